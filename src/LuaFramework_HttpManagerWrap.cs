/*
 * Binds HttpManager's two request methods and the shared equality and tostring metamethods into
 * Lua. Each request callback checks the exact argument count, with self in slot 1. It then
 * converts each slot to its C# type and forwards the call to the manager. No result is pushed, so
 * the Lua caller gets nothing back from these calls directly.
 */
using System;
using LuaInterface;

public class LuaFramework_HttpManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.HttpManager), typeof(Manager));
		L.RegFunction("httpGetData", httpGetData);
		L.RegFunction("httpPostData", httpPostData);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpGetData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.HttpManager obj = (LuaFramework.HttpManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			// The slots are 1 self, 2 string, 3 Lua function and 4 number. The int cast drops any
			// fraction, so 2.9 becomes 2.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.httpGetData(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpPostData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.HttpManager obj = (LuaFramework.HttpManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			// The layout matches httpGetData with a table inserted at slot 3, which moves the
			// function and the number to slots 4 and 5.
			LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.httpPostData(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes this
			// cast throw, and the catch reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
