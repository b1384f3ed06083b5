/*
 * Registers Spine.AnimationState for Lua as a System.Object subclass with no members.
 */
using System;
using LuaInterface;

public class Spine_AnimationStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationState), typeof(System.Object));
		L.EndClass();
	}
}
