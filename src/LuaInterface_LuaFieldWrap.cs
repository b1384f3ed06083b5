/*
 * Registers tolua bindings exposing LuaField to Lua as Get and Set plus tostring. Get and Set hand
 * the Lua stack to the field object, and its return value becomes the number of results Lua
 * receives.
 */
using System;
using UnityEngine;
using LuaInterface;

public class LuaInterface_LuaFieldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaField), typeof(System.Object));
		L.RegFunction("Get", Get);
		L.RegFunction("Set", Set);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			LuaField luaField = (LuaField)ToLua.CheckObject(L, 1, typeof(LuaField));
			return luaField.Get(L);
		}
		catch (Exception e)
		{
			// Argument errors and exceptions thrown by the field become Lua errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		try
		{
			LuaField luaField = (LuaField)ToLua.CheckObject(L, 1, typeof(LuaField));
			return luaField.Set(L);
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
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
