using System;
using LuaInterface;

public class UnityEngine_AudioTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AudioType));
		L.RegVar("UNKNOWN", get_UNKNOWN, null);
		L.RegVar("ACC", get_ACC, null);
		L.RegVar("AIFF", get_AIFF, null);
		L.RegVar("IT", get_IT, null);
		L.RegVar("MOD", get_MOD, null);
		L.RegVar("MPEG", get_MPEG, null);
		L.RegVar("OGGVORBIS", get_OGGVORBIS, null);
		L.RegVar("S3M", get_S3M, null);
		L.RegVar("WAV", get_WAV, null);
		L.RegVar("XM", get_XM, null);
		L.RegVar("XMA", get_XMA, null);
		L.RegVar("VAG", get_VAG, null);
		L.RegVar("AUDIOQUEUE", get_AUDIOQUEUE, null);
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
	static int get_ACC(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.ACC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIFF(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.AIFF);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IT(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.IT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MOD(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.MOD);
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
	static int get_S3M(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.S3M);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAV(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.WAV);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XM(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.XM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XMA(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.XMA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VAG(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.VAG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AUDIOQUEUE(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AudioType.AUDIOQUEUE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AudioType o = (UnityEngine.AudioType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
