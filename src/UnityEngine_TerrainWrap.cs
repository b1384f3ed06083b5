/*
 * Registers Terrain in Lua as a Behaviour subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_TerrainWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Terrain), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
