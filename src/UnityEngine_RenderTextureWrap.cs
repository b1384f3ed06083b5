/*
 * Registers RenderTexture in Lua as a Texture subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_RenderTextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RenderTexture), typeof(UnityEngine.Texture));
		L.EndClass();
	}
}
