/*
 * Registers MeshCollider in Lua under Collider, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_MeshColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MeshCollider), typeof(UnityEngine.Collider));
		L.EndClass();
	}
}
