/*
 * Gives Lua static access to the framework's manager instances and to component creation through
 * LuaHelper. Every callback here is static and has no self slot. Each getter accepts no Lua
 * arguments, asks LuaHelper for one manager and pushes it as the single result. AddComponent
 * forwards a GameObject and a string and pushes the component that comes back.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		// Because the base is System.Object, no framework members are inherited. These are plain
		// static functions, so Lua must call them with dot syntax.
		L.BeginClass(typeof(LuaFramework.LuaHelper), typeof(System.Object));
		L.RegFunction("GetGameManager", GetGameManager);
		L.RegFunction("GetResManager", GetResManager);
		L.RegFunction("GetThreadManager", GetThreadManager);
		L.RegFunction("GetPanelManager", GetPanelManager);
		L.RegFunction("GetSoundManager", GetSoundManager);
		L.RegFunction("GetNetManager", GetNetManager);
		L.RegFunction("GetHttpManager", GetHttpManager);
		L.RegFunction("GetLuaCallManager", GetLuaCallManager);
		L.RegFunction("GetTimerManager", GetTimerManager);
		L.RegFunction("AddComponent", AddComponent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameManager(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are allowed. Calling LuaHelper:GetGameManager() with a colon
			// passes the class table as an argument and fails this check, and the same holds for
			// every getter below.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.GameManager o = LuaFramework.LuaHelper.GetGameManager();
			// The manager is pushed as the one return value, as in every getter here.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ResourceManager o = LuaFramework.LuaHelper.GetResManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetThreadManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ThreadManager o = LuaFramework.LuaHelper.GetThreadManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPanelManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.PanelManager o = LuaFramework.LuaHelper.GetPanelManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSoundManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.SoundManager o = LuaFramework.LuaHelper.GetSoundManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.NetworkManager o = LuaFramework.LuaHelper.GetNetManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHttpManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This is the same HttpManager type whose httpGetData and httpPostData are bound in
			// LuaFramework_HttpManagerWrap, so Lua can call those methods on the returned value.
			LuaFramework.HttpManager o = LuaFramework.LuaHelper.GetHttpManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaCallManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The Lua name GetLuaCallManager maps to a method that returns LuaCallJavaObjManager,
			// so Lua receives that type here.
			LuaFramework.LuaCallJavaObjManager o = LuaFramework.LuaHelper.GetLuaCallManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimerManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.TimerManager o = LuaFramework.LuaHelper.GetTimerManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must be a GameObject and slot 2 a string. The string is passed through
			// unchanged, and the Component that LuaHelper.AddComponent returns is pushed as the
			// single result.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.Component o = LuaFramework.LuaHelper.AddComponent(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
