/*
 * Registers ContactPoint2D in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ContactPoint2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ContactPoint2D), typeof(System.Object));
		L.EndClass();
	}
}
