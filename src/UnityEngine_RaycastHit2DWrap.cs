/*
 * Registers RaycastHit2D in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_RaycastHit2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RaycastHit2D), typeof(System.Object));
		L.EndClass();
	}
}
