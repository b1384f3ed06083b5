/*
 * Registers UnityEngine.AssetBundle for Lua under UnityEngine.Object, adding no members of its
 * own.
 */
using System;
using LuaInterface;

public class UnityEngine_AssetBundleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AssetBundle), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
