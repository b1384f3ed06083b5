/*
 * Registers MovingJoystick for Lua as a System.Object subclass exposing no members.
 */
using System;
using LuaInterface;

public class MovingJoystickWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MovingJoystick), typeof(System.Object));
		L.EndClass();
	}
}
