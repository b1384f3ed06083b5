/*
 * Registers MeshFilter in Lua as a Component subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_MeshFilterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MeshFilter), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
