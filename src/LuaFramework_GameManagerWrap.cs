/*
 * Exposes GameManager to Lua through ToLua. Register declares the class with Manager as its base
 * and binds each Lua name to a static callback. Each callback reads its arguments off the Lua
 * stack, calls the C# member and returns the number of results it pushed. Exceptions thrown inside
 * a callback go to toluaL_exception, which raises them as Lua errors instead of letting them cross
 * the native boundary.
 */
using System;
using LuaInterface;

public class LuaFramework_GameManagerWrap
{
	public static void Register(LuaState L)
	{
		// __eq and __tostring are metamethods, so Lua's == and tostring on a GameManager run
		// op_Equality and ToLua.op_ToString.
		L.BeginClass(typeof(LuaFramework.GameManager), typeof(Manager));
		L.RegFunction("Init", Init);
		L.RegFunction("OnResourceInited", OnResourceInited);
		L.RegFunction("TickToMilliSec", TickToMilliSec);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Self counts as argument 1, so Lua has to call obj:Init() with colon syntax; calling
			// obj.Init() leaves the stack empty and fails this check.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager obj = (LuaFramework.GameManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnResourceInited(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager obj = (LuaFramework.GameManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			obj.OnResourceInited();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TickToMilliSec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so 1500.9 becomes
			// 1500. The long result is pushed back to Lua as a double.
			long arg0 = (long)LuaDLL.luaL_checknumber(L, 1);
			long o = LuaFramework.GameManager.TickToMilliSec(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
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
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object
			// as equal to null.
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
