/*
 * Registers PlayerPrefs in Lua with System.Object as base, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_PlayerPrefsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.PlayerPrefs), typeof(System.Object));
		L.EndClass();
	}
}
