/*
 * Registers Spine.Skin for Lua as a System.Object subclass with no members.
 */
using System;
using LuaInterface;

public class Spine_SkinWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Skin), typeof(System.Object));
		L.EndClass();
	}
}
