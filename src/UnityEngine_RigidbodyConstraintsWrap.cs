/*
 * Exposes RigidbodyConstraints to Lua with read-only names for a subset of its values and an
 * IntToEnum converter for any other value.
 */
using System;
using LuaInterface;

public class UnityEngine_RigidbodyConstraintsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RigidbodyConstraints));
		L.RegVar("None", get_None, null);
		L.RegVar("FreezePosition", get_FreezePosition, null);
		L.RegVar("FreezeRotation", get_FreezeRotation, null);
		L.RegVar("FreezeAll", get_FreezeAll, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Each getter pushes its constant and returns 1, the number of results handed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePosition(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints.FreezePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeRotation(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints.FreezeRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeAll(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints.FreezeAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Truncates argument 1 to int and casts without validation, so flag combinations that are
		// not named here still convert to a RigidbodyConstraints value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RigidbodyConstraints o = (UnityEngine.RigidbodyConstraints)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
