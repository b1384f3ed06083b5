/*
 * Registers StaticBatchingUtility in Lua with System.Object as base, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_StaticBatchingUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.StaticBatchingUtility), typeof(System.Object));
		L.EndClass();
	}
}
