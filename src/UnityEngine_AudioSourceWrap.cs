/*
 * Registers UnityEngine.AudioSource for Lua under Behaviour, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_AudioSourceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AudioSource), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
