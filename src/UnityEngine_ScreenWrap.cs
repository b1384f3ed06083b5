/*
 * Registers Screen in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Screen), typeof(System.Object));
		L.EndClass();
	}
}
