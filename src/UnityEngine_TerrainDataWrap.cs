/*
 * Registers TerrainData in Lua as a UnityEngine.Object subclass, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_TerrainDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TerrainData), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
