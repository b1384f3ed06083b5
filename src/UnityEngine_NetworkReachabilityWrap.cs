/*
 * Exposes NetworkReachability to Lua as an enum table whose read-only names push their values,
 * plus IntToEnum for numeric conversion. Every registration sits between BeginEnum and EndEnum.
 */
using System;
using LuaInterface;

public class UnityEngine_NetworkReachabilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.NetworkReachability));
		L.RegVar("NotReachable", get_NotReachable, null);
		L.RegVar("ReachableViaCarrierDataNetwork", get_ReachableViaCarrierDataNetwork, null);
		L.RegVar("ReachableViaLocalAreaNetwork", get_ReachableViaLocalAreaNetwork, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Each getter pushes one enum value and returns 1, the count of results Lua receives from the
	/// call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotReachable(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.NotReachable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReachableViaCarrierDataNetwork(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReachableViaLocalAreaNetwork(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional argument such as 2.9 truncates to 2 before the unchecked cast to the enum.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.NetworkReachability o = (UnityEngine.NetworkReachability)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
