/*
 * Registers Collision2D in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_Collision2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collision2D), typeof(System.Object));
		L.EndClass();
	}
}
