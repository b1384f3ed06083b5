/*
 * Makes LuaFramework.ThreadManager callable from Lua as a subclass of Manager, with addListener,
 * removeListener, AddEvent and Unity-style equality. Each callback checks that there are exactly
 * two arguments: the manager in slot 1 and the argument in slot 2. It converts them and forwards
 * the call, then returns 0 because nothing is pushed back. Listener arguments may be a Lua
 * function or an existing Action<NotiData>.
 */
using System;
using LuaInterface;

public class LuaFramework_ThreadManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ThreadManager), typeof(Manager));
		L.RegFunction("addListener", addListener);
		L.RegFunction("removeListener", removeListener);
		L.RegFunction("AddEvent", AddEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.ThreadManager));
			// A Lua function becomes a new Action<NotiData> through DelegateFactory. Any other
			// value must already be an Action<NotiData>.
			Action<NotiData> arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Action<NotiData>)DelegateFactory.CreateDelegate(typeof(Action<NotiData>), ToLua.ToLuaFunction(L, 2)) : (Action<NotiData>)ToLua.CheckObject(L, 2, typeof(Action<NotiData>));
			obj.addListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.ThreadManager));
			// Built the same way as in addListener. Whatever the ThreadManager does with it
			// decides which listener is removed.
			Action<NotiData> arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Action<NotiData>)DelegateFactory.CreateDelegate(typeof(Action<NotiData>), ToLua.ToLuaFunction(L, 2)) : (Action<NotiData>)ToLua.CheckObject(L, 2, typeof(Action<NotiData>));
			obj.removeListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.ThreadManager));
			// ThreadEvent has no function shortcut, so slot 2 must hold a ThreadEvent object or
			// CheckObject raises a Lua error.
			ThreadEvent arg0 = (ThreadEvent)ToLua.CheckObject(L, 2, typeof(ThreadEvent));
			obj.AddEvent(arg0);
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
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == applies, so a destroyed manager equals nil.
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
