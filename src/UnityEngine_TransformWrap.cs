/*
 * Registers Transform in Lua as a Component subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_TransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
