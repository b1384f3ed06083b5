/*
 * Registers the experimental DirectorPlayer type in Lua under Behaviour, adding no members of its
 * own.
 */
using System;
using LuaInterface;

public class UnityEngine_Experimental_Director_DirectorPlayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Experimental.Director.DirectorPlayer), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
