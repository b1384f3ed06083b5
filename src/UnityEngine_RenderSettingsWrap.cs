/*
 * Registers RenderSettings in Lua under UnityEngine.Object, adding no members.
 */
using System;
using LuaInterface;

public class UnityEngine_RenderSettingsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RenderSettings), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
