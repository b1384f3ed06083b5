/*
 * Registers CombineInstance in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_CombineInstanceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CombineInstance), typeof(System.Object));
		L.EndClass();
	}
}
