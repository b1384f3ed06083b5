/*
 * Registers LineRenderer in Lua under Renderer, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_LineRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.LineRenderer), typeof(UnityEngine.Renderer));
		L.EndClass();
	}
}
