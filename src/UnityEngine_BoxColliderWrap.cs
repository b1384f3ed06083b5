/*
 * Registers BoxCollider in Lua as a Collider subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_BoxColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.BoxCollider), typeof(UnityEngine.Collider));
		L.EndClass();
	}
}
