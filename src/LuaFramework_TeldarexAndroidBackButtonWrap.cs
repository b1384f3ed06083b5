/*
 * Makes LuaFramework.TeldarexAndroidBackButton usable from Lua as a subclass of MonoBehaviour.
 * Register binds Lua names to the static callbacks below. Each callback reads its arguments from
 * the Lua stack, calls the C# member, pushes any result and returns how many values it pushed. An
 * exception inside a callback is turned into a Lua error rather than escaping into native code.
 * The backEvent field can be read, or set from a Lua function or an existing delegate. BackEvent
 * builds such a delegate on its own.
 */
using System;
using LuaInterface;

public class LuaFramework_TeldarexAndroidBackButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TeldarexAndroidBackButton), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("backEvent", get_backEvent, set_backEvent);
		L.RegFunction("BackEvent", LuaFramework_TeldarexAndroidBackButton_BackEvent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed object compares equal to
			// nil on the Lua side.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backEvent(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexAndroidBackButton obj = (LuaFramework.TeldarexAndroidBackButton)o;
			LuaFramework.TeldarexAndroidBackButton.BackEvent ret = obj.backEvent;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is still null only if reading slot 1 failed or gave nothing, so the nil-index
			// message replaces the raw exception text in that case.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index backEvent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backEvent(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexAndroidBackButton obj = (LuaFramework.TeldarexAndroidBackButton)o;
			// A plain Lua function is wrapped in a new BackEvent delegate. Any other value must
			// already be a BackEvent, or CheckObject raises a Lua error.
			LuaFramework.TeldarexAndroidBackButton.BackEvent arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.TeldarexAndroidBackButton.BackEvent)DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.TeldarexAndroidBackButton.BackEvent)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent));
			obj.backEvent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index backEvent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaFramework_TeldarexAndroidBackButton_BackEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// With one argument the delegate calls the function alone. With a second argument,
			// which must be a table, that table is bound as self.
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
