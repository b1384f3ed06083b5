/*
 * Registers Collision in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_CollisionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collision), typeof(System.Object));
		L.EndClass();
	}
}
