/*
 * Registers Input in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_InputWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Input), typeof(System.Object));
		L.EndClass();
	}
}
