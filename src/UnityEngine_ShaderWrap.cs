/*
 * Registers Shader in Lua as a UnityEngine.Object subclass, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_ShaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Shader), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
