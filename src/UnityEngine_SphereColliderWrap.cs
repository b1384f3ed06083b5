/*
 * Registers SphereCollider in Lua under Collider, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_SphereColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SphereCollider), typeof(UnityEngine.Collider));
		L.EndClass();
	}
}
