/*
 * Registers Light in Lua as a Behaviour subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_LightWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Light), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
