/*
 * Registers ParticleAnimator in Lua as a Component subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleAnimatorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleAnimator), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
