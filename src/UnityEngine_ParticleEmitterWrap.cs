/*
 * Registers ParticleEmitter in Lua under Component, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleEmitterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleEmitter), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
