/*
 * Makes LuaFramework.TweenValue usable from Lua as a MonoBehaviour subclass. Register exposes
 * StartTween, setA, the isOver flag, the onChange event and a ValueChange delegate constructor.
 * Reading onChange gives only a marker object. Changes to the event go through set_onChange, which
 * adds or removes handlers according to the operation the marker carries. The other callbacks
 * convert arguments, call the C# member and turn exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_TweenValueWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TweenValue), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("StartTween", StartTween);
		L.RegFunction("setA", setA);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("isOver", get_isOver, set_isOver);
		L.RegVar("onChange", get_onChange, set_onChange);
		L.RegFunction("ValueChange", LuaFramework_TweenValue_ValueChange);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTween(IntPtr L)
	{
		try
		{
			// Nine slots are read: self, seven numbers that are each narrowed to float, and a Lua
			// function in slot 9. Any other count is rejected.
			ToLua.CheckArgsCount(L, 9);
			LuaFramework.TweenValue obj = (LuaFramework.TweenValue)ToLua.CheckObject(L, 1, typeof(LuaFramework.TweenValue));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			float arg6 = (float)LuaDLL.luaL_checknumber(L, 8);
			// The Lua function is passed to StartTween as a LuaFunction object, not wrapped in a
			// delegate.
			LuaFunction arg7 = ToLua.CheckLuaFunction(L, 9);
			obj.StartTween(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setA(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TweenValue obj = (LuaFramework.TweenValue)ToLua.CheckObject(L, 1, typeof(LuaFramework.TweenValue));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.setA(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	static int get_isOver(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TweenValue obj = (LuaFramework.TweenValue)o;
			bool ret = obj.isOver;
			// Pushed as a Lua boolean, so Lua tests it directly.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isOver on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onChange(IntPtr L)
	{
		// A C# event can't be read from outside its type, so a named EventObject marker is
		// returned in place of the delegate. Lua's += and -= on that marker produce the
		// EventObject that set_onChange expects.
		ToLua.Push(L, new EventObject("LuaFramework.TweenValue.onChange"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOver(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TweenValue obj = (LuaFramework.TweenValue)o;
			// luaL_checkboolean raises a Lua error if slot 2 is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isOver on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onChange(IntPtr L)
	{
		try
		{
			LuaFramework.TweenValue obj = (LuaFramework.TweenValue)ToLua.CheckObject(L, 1, typeof(LuaFramework.TweenValue));
			EventObject arg0 = ToLua.ToObject(L, 2) as EventObject;
			// A plain assignment, such as a bare function, arrives without an EventObject and is
			// refused. Only += and -= may change the event.
			if (arg0 == null)
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.TweenValue.onChange' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.TweenValue'");
			}
			if (arg0.op == EventOp.Add)
			{
				// The Lua function is wrapped in a new ValueChange delegate and added to the
				// event's invocation list.
				obj.onChange += (LuaFramework.TweenValue.ValueChange)DelegateFactory.CreateDelegate(typeof(LuaFramework.TweenValue.ValueChange), arg0.func);
			}
			else if (arg0.op == EventOp.Sub)
			{
				// Removing needs the current delegate, which is only reachable through the
				// non-public instance field named onChange. RemoveDelegate takes the entry tied to
				// arg0.func out of that delegate, and the result is written back to the field.
				System.Reflection.FieldInfo f = typeof(LuaFramework.TweenValue).GetField("onChange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				f.SetValue(obj, DelegateFactory.RemoveDelegate((Delegate)f.GetValue(obj), arg0.func));
			}
			// An EventObject with neither Add nor Sub leaves the event unchanged.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaFramework_TweenValue_ValueChange(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// One argument makes a delegate that calls the function alone. A second argument,
			// which must be a table, is bound as self for method-style handlers.
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TweenValue.ValueChange), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TweenValue.ValueChange), func, self);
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
