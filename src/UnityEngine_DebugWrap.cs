/*
 * Registers Debug in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_DebugWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Debug), typeof(System.Object));
		L.EndClass();
	}
}
