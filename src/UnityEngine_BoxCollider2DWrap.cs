/*
 * Registers UnityEngine.BoxCollider2D for Lua under Collider2D, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_BoxCollider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.BoxCollider2D), typeof(UnityEngine.Collider2D));
		L.EndClass();
	}
}
