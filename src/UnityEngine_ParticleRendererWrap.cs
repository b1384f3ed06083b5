/*
 * Registers ParticleRenderer in Lua under Renderer, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleRenderer), typeof(UnityEngine.Renderer));
		L.EndClass();
	}
}
