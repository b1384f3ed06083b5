/*
 * Registers Mesh in Lua as a UnityEngine.Object subclass, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_MeshWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Mesh), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
