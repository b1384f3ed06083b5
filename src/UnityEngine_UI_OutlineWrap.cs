/*
 * Registers Outline in Lua as a Shadow subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_OutlineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Outline), typeof(UnityEngine.UI.Shadow));
		L.EndClass();
	}
}
