/*
 * Exposes RigidbodyConstraints2D to Lua as read-only names backed by getters, plus IntToEnum to
 * turn a plain number into the enum type. BeginEnum and EndEnum must bracket every RegVar and
 * RegFunction call.
 */
using System;
using LuaInterface;

public class UnityEngine_RigidbodyConstraints2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RigidbodyConstraints2D));
		L.RegVar("None", get_None, null);
		L.RegVar("FreezePositionX", get_FreezePositionX, null);
		L.RegVar("FreezePositionY", get_FreezePositionY, null);
		L.RegVar("FreezeRotation", get_FreezeRotation, null);
		// FreezePosition and FreezeAll are combined flag values of the enum, yet each is
		// registered under its own name like a single flag.
		L.RegVar("FreezePosition", get_FreezePosition, null);
		L.RegVar("FreezeAll", get_FreezeAll, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePositionX(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePositionX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePositionY(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePositionY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeRotation(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezeRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePosition(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeAll(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezeAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast never checks for a defined member, so flag combinations built as numbers in Lua
		// pass through as one enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RigidbodyConstraints2D o = (UnityEngine.RigidbodyConstraints2D)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
