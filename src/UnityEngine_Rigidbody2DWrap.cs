/*
 * Registers Rigidbody2D in Lua as a Component subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_Rigidbody2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rigidbody2D), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
