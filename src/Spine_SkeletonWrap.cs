/*
 * Registers Spine.Skeleton for Lua as a System.Object subclass with no members.
 */
using System;
using LuaInterface;

public class Spine_SkeletonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Skeleton), typeof(System.Object));
		L.EndClass();
	}
}
