/*
 * Registers Rigidbody in Lua as a Component subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_RigidbodyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rigidbody), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
