/*
 * Registers PolygonCollider2D in Lua as a Collider2D subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_PolygonCollider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.PolygonCollider2D), typeof(UnityEngine.Collider2D));
		L.EndClass();
	}
}
