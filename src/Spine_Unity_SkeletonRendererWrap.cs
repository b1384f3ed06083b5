/*
 * Registers Spine.Unity.SkeletonRenderer for Lua under MonoBehaviour, adding no members of its
 * own.
 */
using System;
using LuaInterface;

public class Spine_Unity_SkeletonRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Unity.SkeletonRenderer), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
