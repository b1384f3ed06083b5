/*
 * Registers Scrollbar in Lua as a Selectable subclass, adding no members of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ScrollbarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar), typeof(UnityEngine.UI.Selectable));
		L.EndClass();
	}
}
