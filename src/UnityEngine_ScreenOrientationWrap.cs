/*
 * Exposes ScreenOrientation to Lua. Register opens an enum table, binds each name to a getter that
 * pushes that orientation, registers IntToEnum and closes the table with EndEnum.
 */
using System;
using LuaInterface;

public class UnityEngine_ScreenOrientationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.ScreenOrientation));
		// Names are read-only in Lua because each RegVar passes a null setter.
		L.RegVar("Unknown", get_Unknown, null);
		L.RegVar("Portrait", get_Portrait, null);
		L.RegVar("PortraitUpsideDown", get_PortraitUpsideDown, null);
		L.RegVar("LandscapeLeft", get_LandscapeLeft, null);
		L.RegVar("LandscapeRight", get_LandscapeRight, null);
		L.RegVar("AutoRotation", get_AutoRotation, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Getters are marked for native callback marshalling and return 1, the count of values pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unknown(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Portrait(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.Portrait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PortraitUpsideDown(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.PortraitUpsideDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LandscapeLeft(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.LandscapeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LandscapeRight(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.LandscapeRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoRotation(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.ScreenOrientation.AutoRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 is truncated toward zero, so 3.8 becomes 3, and any int is cast whether or
		// not it names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.ScreenOrientation o = (UnityEngine.ScreenOrientation)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
