/*
 * Registers Debugger with Lua as a class exposing no members.
 */
using System;
using LuaInterface;

public class DebuggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Debugger), typeof(System.Object));
		L.EndClass();
	}
}
