/*
 * Registers DOTween with Lua as a class exposing no members.
 */
using System;
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.DOTween), typeof(System.Object));
		L.EndClass();
	}
}
