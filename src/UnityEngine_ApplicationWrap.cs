/*
 * Registers UnityEngine.Application for Lua as a System.Object subclass with no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ApplicationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Application), typeof(System.Object));
		L.EndClass();
	}
}
