/*
 * Registers Spine.Bone for Lua as a System.Object subclass with no members.
 */
using System;
using LuaInterface;

public class Spine_BoneWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Bone), typeof(System.Object));
		L.EndClass();
	}
}
