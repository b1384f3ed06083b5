/*
 * Registers tolua bindings so that Lua's + and - operators on an EventObject record a Lua function
 * and an Add or Sub operation, and tostring shows the object's ToString.
 */
using System;
using UnityEngine;
using LuaInterface;

public class LuaInterface_EventObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventObject), typeof(System.Object));
		L.RegFunction("__add", op_Addition);
		L.RegFunction("__sub", op_Subtraction);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Subtraction(IntPtr L)
	{
		// Mutates the event object in place and returns it, so ev - f yields the same object
		// marked Sub. Any argument check failure is turned into a Lua error by toluaL_exception.
		try
		{
			EventObject eventObject = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
			eventObject.func = ToLua.CheckLuaFunction(L, 2);
			eventObject.op = EventOp.Sub;
			ToLua.Push(L, eventObject);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Addition(IntPtr L)
	{
		try
		{
			EventObject eventObject = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
			eventObject.func = ToLua.CheckLuaFunction(L, 2);
			eventObject.op = EventOp.Add;
			ToLua.Push(L, eventObject);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // Not wrapped in try; a null object yields nil instead of a string.
        object obj = ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }

        return 1;
    }
}
