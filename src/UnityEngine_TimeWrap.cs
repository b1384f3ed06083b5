/*
 * Registers Time in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_TimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Time), typeof(System.Object));
		L.EndClass();
	}
}
