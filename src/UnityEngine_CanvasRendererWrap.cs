/*
 * Registers CanvasRenderer in Lua under Component, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_CanvasRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CanvasRenderer), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
