/*
 * Registers SleepTimeout in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_SleepTimeoutWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SleepTimeout), typeof(System.Object));
		L.EndClass();
	}
}
