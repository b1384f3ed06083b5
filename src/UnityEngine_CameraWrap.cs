/*
 * Registers Camera in Lua as a Behaviour subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_CameraWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Camera), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
