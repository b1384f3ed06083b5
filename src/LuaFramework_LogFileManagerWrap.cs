/// <summary>
/// Exposes the static LuaFramework.LogFileManager calls to Lua through ToLua. Register opens a
/// class table based on Manager, binds the addLog, Log, __eq and __tostring entries to the
/// callbacks below, and then closes it with EndClass. Each callback returns the number of values it
/// pushed. Exceptions go to toluaL_exception so they surface as Lua errors instead of escaping into
/// native code.
/// </summary>
public class LuaFramework_LogFileManagerWrap
{
	public static void Register( LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LogFileManager), typeof(Manager), null);
		L.RegFunction("addLog", new LuaInterface.LuaCSFunction(addLog));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(Log));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int addLog(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			LuaFramework.LogFileManager.addLog(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Log(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Every stack value from index 1 to the top becomes one params element, so Log("a", 3)
			// passes a two-item array and a call with no arguments passes an empty one.
			object[] arg0 = LuaInterface.ToLua.ToParamsObject(L, 1, count - 0);
			LuaFramework.LogFileManager.Log(arg0);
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
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
