/*
 * Registers the Snake class for Lua with four static helpers and a zero-argument constructor named
 * New. The helpers take plain Lua numbers or tables, forward them unchanged to the matching static
 * C# method, and push back a number, a table or a boolean. No __eq is registered, so only
 * __tostring is overridden for Snake values.
 */
using System;
using LuaInterface;

public class LuaFramework_SnakeWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object, so no Manager or MonoBehaviour members are reachable through
		// this class.
		L.BeginClass(typeof(LuaFramework.Snake), typeof(System.Object));
		L.RegFunction("twoPointLength", twoPointLength);
		L.RegFunction("changePointListToLineList", changePointListToLineList);
		L.RegFunction("getViewListByLineKind1", getViewListByLineKind1);
		L.RegFunction("rectWithRect", rectWithRect);
		L.RegFunction("New", _CreateLuaFramework_Snake);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int twoPointLength(IntPtr L)
	{
		try
		{
			// These are static calls, so slot 1 is already the first number and no self is
			// expected. Exactly four numbers are required.
			ToLua.CheckArgsCount(L, 4);
			double arg0 = LuaDLL.luaL_checknumber(L, 1);
			double arg1 = LuaDLL.luaL_checknumber(L, 2);
			double arg2 = LuaDLL.luaL_checknumber(L, 3);
			double arg3 = LuaDLL.luaL_checknumber(L, 4);
			// luaL_checknumber raises a Lua error for a value that is neither a number nor a
			// numeric string.
			double o = LuaFramework.Snake.twoPointLength(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changePointListToLineList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			LuaTable o = LuaFramework.Snake.changePointListToLineList(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getViewListByLineKind1(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			double arg1 = LuaDLL.luaL_checknumber(L, 2);
			double arg2 = LuaDLL.luaL_checknumber(L, 3);
			// The table in slot 1 is passed as a LuaTable reference, not copied into C#
			// collections.
			LuaTable o = LuaFramework.Snake.getViewListByLineKind1(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rectWithRect(IntPtr L)
	{
		try
		{
			// All eight numbers must be present; a shorter call raises a Lua error before
			// rectWithRect runs.
			ToLua.CheckArgsCount(L, 8);
			double arg0 = LuaDLL.luaL_checknumber(L, 1);
			double arg1 = LuaDLL.luaL_checknumber(L, 2);
			double arg2 = LuaDLL.luaL_checknumber(L, 3);
			double arg3 = LuaDLL.luaL_checknumber(L, 4);
			double arg4 = LuaDLL.luaL_checknumber(L, 5);
			double arg5 = LuaDLL.luaL_checknumber(L, 6);
			double arg6 = LuaDLL.luaL_checknumber(L, 7);
			double arg7 = LuaDLL.luaL_checknumber(L, 8);
			bool o = LuaFramework.Snake.rectWithRect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_Snake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Each call to Snake.New from Lua builds a fresh instance.
			LuaFramework.Snake o = new LuaFramework.Snake();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
