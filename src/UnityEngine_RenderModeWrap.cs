/*
 * Exposes RenderMode to Lua. Register opens an enum table, binds each name to a getter that pushes
 * its constant, registers IntToEnum and closes the table.
 */
using System;
using LuaInterface;

public class UnityEngine_RenderModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RenderMode));
		L.RegVar("ScreenSpaceOverlay", get_ScreenSpaceOverlay, null);
		L.RegVar("ScreenSpaceCamera", get_ScreenSpaceCamera, null);
		L.RegVar("WorldSpace", get_WorldSpace, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Getters return 1 so that Lua receives exactly the one value just pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScreenSpaceOverlay(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderMode.ScreenSpaceOverlay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScreenSpaceCamera(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderMode.ScreenSpaceCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldSpace(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderMode.WorldSpace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Any number is truncated and cast, so undefined values reach Lua as RenderMode too.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RenderMode o = (UnityEngine.RenderMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
