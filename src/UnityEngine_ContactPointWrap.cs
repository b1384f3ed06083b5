/*
 * Registers ContactPoint in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ContactPointWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ContactPoint), typeof(System.Object));
		L.EndClass();
	}
}
