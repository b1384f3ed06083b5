/*
 * Registers Collider2D in Lua under Behaviour, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_Collider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collider2D), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
