/*
 * Registers CircleCollider2D in Lua as a Collider2D subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_CircleCollider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CircleCollider2D), typeof(UnityEngine.Collider2D));
		L.EndClass();
	}
}
