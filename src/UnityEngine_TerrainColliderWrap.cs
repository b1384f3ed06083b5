/*
 * Registers TerrainCollider in Lua under Collider, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_TerrainColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TerrainCollider), typeof(UnityEngine.Collider));
		L.EndClass();
	}
}
