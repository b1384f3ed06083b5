/// <summary>
/// Binds the LuaFramework.TeldarexPing MonoBehaviour into Lua. Register declares StartPing, Update,
/// equality, tostring and three properties on one class table between BeginClass and EndClass.
/// StartPing and Update check the instance in slot 1 before calling the component. Property
/// accessors read or write the component's fields, with nil-instance errors reported in Lua's own
/// wording. Unlike the search wrapper, pingResult here holds a LuaFunction reference directly, so
/// no delegate conversion happens on either read or write.
/// </summary>
public class LuaFramework_TeldarexPingWrap
{
	public static void Register( LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TeldarexPing), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("StartPing", new LuaInterface.LuaCSFunction(StartPing));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// ms and address are exchanged with Lua as plain strings, and pingResult as a Lua function
		// value.
		L.RegVar("ms", new LuaInterface.LuaCSFunction(get_ms), new LuaInterface.LuaCSFunction(set_ms));
		L.RegVar("address", new LuaInterface.LuaCSFunction(get_address), new LuaInterface.LuaCSFunction(set_address));
		L.RegVar("pingResult", new LuaInterface.LuaCSFunction(get_pingResult), new LuaInterface.LuaCSFunction(set_pingResult));
		L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StartPing(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the instance and one string argument; a mismatch raises a
			// Lua error before StartPing runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPing));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.StartPing(arg0);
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
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPing));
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
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == applies here, so a destroyed component compares equal to nil.
			// An operand that is not a UnityEngine.Object makes the cast throw, which is reported
			// to Lua as an error.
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
    static int get_ms(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			string ret = obj.ms;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// o stays null only when slot 1 was nil, so a missing self gets the nil-index message;
			// any other failure, such as a wrong-typed self, reports the exception text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ms on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_address(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			string ret = obj.address;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index address on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_pingResult(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			// The stored LuaFunction is pushed back as it was assigned, so Lua receives the same
			// function it set through set_pingResult.
			LuaInterface.LuaFunction ret = obj.pingResult;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pingResult on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_ms(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			// The value in slot 2 must pass CheckString; the field is replaced without any further
			// validation of its content.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ms = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ms on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_address(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.address = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index address on a nil value" : e.Message);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_pingResult(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)o;
			// Only a Lua function is taken here, with no DelegateFactory wrapping, because the
			// field stores the LuaFunction itself rather than a C# delegate.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.pingResult = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pingResult on a nil value" : e.Message);
		}
	}
}
