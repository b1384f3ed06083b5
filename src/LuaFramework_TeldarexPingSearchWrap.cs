/// <summary>
/// Binds the LuaFramework.TeldarexPingSearch MonoBehaviour into Lua. Register must run between
/// BeginClass and EndClass so that the methods, the pingResult and allPingList properties and the
/// PingResult constructor land on one class table. Methods take the instance from stack slot 1, as
/// a colon call supplies it, and then check the remaining arguments. Property accessors read or
/// replace the instance's fields directly. The PingResult constructor and set_pingResult both use
/// DelegateFactory to turn Lua functions into the PingResult delegate type that the component
/// stores.
/// </summary>
public class LuaFramework_TeldarexPingSearchWrap
{
	public static void Register( LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TeldarexPingSearch), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("StartPing", new LuaInterface.LuaCSFunction(StartPing));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Properties are registered as getter/setter pairs, so reading obj.pingResult in Lua runs
		// get_pingResult and assigning to it runs set_pingResult.
		L.RegVar("pingResult", new LuaInterface.LuaCSFunction(get_pingResult), new LuaInterface.LuaCSFunction(set_pingResult));
		L.RegVar("allPingList", new LuaInterface.LuaCSFunction(get_allPingList), new LuaInterface.LuaCSFunction(set_allPingList));
		// PingResult becomes a callable entry that builds the delegate type from a Lua function,
		// letting Lua prepare a value to assign to pingResult.
		L.RegFunction("PingResult", new LuaInterface.LuaCSFunction(LuaFramework_TeldarexPingSearch_PingResult));
		L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StartPing(System.IntPtr L)
	{
		try
		{
			// Exactly four slots are required: the instance plus three arguments; any other count
			// raises a Lua error before the instance is checked.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPingSearch));
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			// The cast truncates the Lua number toward zero, so 2.9 arrives as 2 and -2.9 as -2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.StartPing(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPingSearch));
			obj.Update();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type, so an operand that is not a UnityEngine.Object
			// makes the cast throw, which becomes a Lua error. The comparison uses Unity's
			// overloaded ==, so a destroyed object compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_pingResult(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)o;
			LuaFramework.TeldarexPingSearch.PingResult ret = obj.pingResult;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// o is still null when slot 1 held nil, which gives the Lua-style nil-index message. A
			// self of the wrong type fails the cast and reports the cast's own message instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pingResult on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_allPingList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)o;
			System.Collections.ArrayList ret = obj.allPingList;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allPingList on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_pingResult(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)o;
			LuaFramework.TeldarexPingSearch.PingResult arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// The setter accepts either an existing PingResult delegate object or a plain Lua
			// function; a function is wrapped through DelegateFactory so C# code can invoke it as
			// the delegate.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (LuaFramework.TeldarexPingSearch.PingResult)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldarexPingSearch.PingResult));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				 arg0 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), func) as LuaFramework.TeldarexPingSearch.PingResult;
			}

			obj.pingResult = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pingResult on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_allPingList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)o;
			System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.ArrayList));
			obj.allPingList = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allPingList on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LuaFramework_TeldarexPingSearch_PingResult(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate calls the function plainly. With any other count the
			// second argument must be a table bound as self, so PingResult(t.OnResult, t) runs the
			// function as a method of t.
			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
