/*
 * Exposes four UnityEngine.AudioType values to Lua as read-only enum fields, and IntToEnum
 * converts a number into the enum. Each getter pushes its constant and returns 1.
 */
using System;
using LuaInterface;

public class UnityEngine_AudioTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AudioType));
		L.RegVar("UNKNOWN", get_UNKNOWN, null);
		L.RegVar("MPEG", get_MPEG, null);
		L.RegVar("OGGVORBIS", get_OGGVORBIS, null);
		L.RegVar("WAV", get_WAV, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UNKNOWN(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.UNKNOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPEG(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.MPEG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OGGVORBIS(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.OGGVORBIS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAV(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.WAV);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double, and the cast truncates toward zero, so 2.9 becomes 2. Any
		// integer is cast, whether or not it names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AudioType o = (UnityEngine.AudioType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
