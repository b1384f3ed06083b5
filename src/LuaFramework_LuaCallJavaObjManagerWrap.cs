/// <summary>
/// Exposes the static and instance members of LuaFramework.LuaCallJavaObjManager to Lua through
/// ToLua bindings. Register opens a class table with Manager as its base type, binds each callback
/// and the callBackDict property, then closes the table. Each callback validates the Lua stack
/// arguments and forwards them to the managed member. It returns how many values it pushed, and any
/// exception is turned into a Lua error. onCallBackMessage needs a manager instance at stack index
/// 1; the other members act on statics.
/// </summary>
public class LuaFramework_LuaCallJavaObjManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaCallJavaObjManager), typeof(Manager));
		L.RegFunction("CallJava", new LuaInterface.LuaCSFunction(CallJava));
		L.RegFunction("clearAllFuction", new LuaInterface.LuaCSFunction(clearAllFuction));
		L.RegFunction("CallObjc", new LuaInterface.LuaCSFunction(CallObjc));
		L.RegFunction("onCallBackMessage", new LuaInterface.LuaCSFunction(onCallBackMessage));
		// Lua equality uses UnityEngine.Object's overloaded ==, so a destroyed object compares
		// equal to null rather than being compared by reference alone.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("callBackDict", new LuaInterface.LuaCSFunction(get_callBackDict), new LuaInterface.LuaCSFunction(set_callBackDict));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallJava(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required, or an exception is thrown and converted to a
			// Lua error below.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			// The fourth argument must be a Lua function, which is handed to the manager along
			// with the three strings.
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaFramework.LuaCallJavaObjManager.CallJava(arg0, arg1, arg2, arg3);
			// Zero means nothing is returned to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error on this state.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int clearAllFuction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LuaFramework.LuaCallJavaObjManager.clearAllFuction();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallObjc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaFramework.LuaCallJavaObjManager.CallObjc(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int onCallBackMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A method call such as obj:onCallBackMessage(msg) passes the instance first, so the
			// count of two includes it.
			LuaFramework.LuaCallJavaObjManager obj = (LuaFramework.LuaCallJavaObjManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaCallJavaObjManager));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.onCallBackMessage(arg0);
			return 0;
		}
		catch (System.Exception e)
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
			// ToObject does no type check; a non-Unity value fails the cast, and that exception is
			// reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One result, the boolean just pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callBackDict(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, LuaFramework.LuaCallJavaObjManager.callBackDict);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callBackDict(System.IntPtr L)
	{
		try
		{
			// The assigned value is read from index 2, and there is no argument count check.
			System.Collections.Generic.Dictionary<int, LuaInterface.LuaFunction> arg0 = (System.Collections.Generic.Dictionary<int, LuaInterface.LuaFunction>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, LuaInterface.LuaFunction>));
			LuaFramework.LuaCallJavaObjManager.callBackDict = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
