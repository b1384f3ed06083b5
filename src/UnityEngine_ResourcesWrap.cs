/*
 * Registers Resources in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ResourcesWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Resources), typeof(System.Object));
		L.EndClass();
	}
}
