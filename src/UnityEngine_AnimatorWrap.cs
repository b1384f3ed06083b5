/*
 * Registers UnityEngine.Animator for Lua under Behaviour, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_AnimatorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Animator), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
