/*
 * Makes the Joy component usable from Lua through the ToLua runtime. Register declares the class
 * once, with MonoBehaviour as its base type, and then lists its methods, getter/setter pairs,
 * metamethods and delegate constructors. Each callback reads its arguments from the Lua stack,
 * calls or reads a Joy member, pushes any result and returns how many values it pushed. Every path
 * except get_onMove catches exceptions and hands them to toluaL_exception, which turns them into
 * Lua errors. In getters and setters the Joy object is at stack index 1 and the new value at index
 * 2.
 */
using System;
using LuaInterface;

public class JoyWrap
{
	public static void Register(LuaState L)
	{
		// Every member registered between BeginClass and EndClass belongs to Joy, so any new
		// member has to be added before the EndClass call.
		L.BeginClass(typeof(Joy), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("onClickBg", onClickBg);
		L.RegFunction("onUp", onUp);
		// __eq goes to op_Equality, so two Lua references are compared with UnityEngine.Object's
		// == operator instead of by raw identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("joyAreaStart", get_joyAreaStart, set_joyAreaStart);
		L.RegVar("joyAreaEnd", get_joyAreaEnd, set_joyAreaEnd);
		L.RegVar("bg", get_bg, set_bg);
		L.RegVar("circle", get_circle, set_circle);
		L.RegVar("dymic", get_dymic, set_dymic);
		L.RegVar("setFix", get_setFix, set_setFix);
		L.RegVar("startPos", get_startPos, set_startPos);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onDragLua", get_onDragLua, set_onDragLua);
		L.RegVar("onMove", get_onMove, set_onMove);
		L.RegVar("onUpLua", get_onUpLua, set_onUpLua);
		L.RegVar("onTouchLua", get_onTouchLua, set_onTouchLua);
		// These four entries are named after Joy's delegate types, not its methods; each one lets
		// Lua build a delegate of that type from a function.
		L.RegFunction("OnClick", Joy_OnClick);
		L.RegFunction("JoyMove", Joy_JoyMove);
		L.RegFunction("OnDragType", Joy_OnDragType);
		L.RegFunction("simpleEvent", Joy_simpleEvent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onClickBg(IntPtr L)
	{
		try
		{
			// The count includes self, so a call needs exactly the Joy and one GameObject; any
			// other count raises an error before the Joy is touched.
			ToLua.CheckArgsCount(L, 2);
			Joy obj = (Joy)ToLua.CheckObject(L, 1, typeof(Joy));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.onClickBg(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// The return value of toluaL_exception is passed back as the callback's result, so the
			// error reaches Lua rather than escaping as a C# exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Joy obj = (Joy)ToLua.CheckObject(L, 1, typeof(Joy));
			obj.onUp();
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
			// ToObject is used instead of CheckObject, so either side may be nil; a value that is
			// not a UnityEngine.Object makes the cast throw, and the catch below handles that.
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
	static int get_joyAreaStart(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell the cases apart: if self was
		// nil, then o is null, (Joy)o is null, reading the field throws, and Lua receives "attempt
		// to index joyAreaStart on a nil value" instead of the raw message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.Vector2 ret = obj.joyAreaStart;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When o is not null, the exception's own message is passed on, for example when index
			// 1 holds something that is not a Joy.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joyAreaStart on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_joyAreaEnd(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.Vector2 ret = obj.joyAreaEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joyAreaEnd on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bg(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.GameObject ret = obj.bg;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bg on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_circle(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.GameObject ret = obj.circle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index circle on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dymic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			bool ret = obj.dymic;
			// Booleans go straight to lua_pushboolean, while Vector2, GameObject and delegate
			// values use ToLua.Push.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dymic on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_setFix(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			bool ret = obj.setFix;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setFix on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.Vector2 ret = obj.startPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			Joy.OnClick ret = obj.onClick;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDragLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			Joy.OnDragType ret = obj.onDragLua;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDragLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMove(IntPtr L)
	{
		// This getter never reads the Joy or the stack, so Lua cannot reach the current onMove
		// delegates through it; it only pushes a fresh EventObject named "Joy.onMove" for
		// set_onMove to consume.
		ToLua.Push(L, new EventObject("Joy.onMove"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUpLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			Joy.simpleEvent ret = obj.onUpLua;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUpLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTouchLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			Joy.OnClick ret = obj.onTouchLua;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTouchLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joyAreaStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// CheckObject requires a Vector2 at index 2; a wrong type throws, and because o is
			// already set, the catch passes e.Message on.
			UnityEngine.Vector2 arg0 = (UnityEngine.Vector2)ToLua.CheckObject(L, 2, typeof(UnityEngine.Vector2));
			obj.joyAreaStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joyAreaStart on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joyAreaEnd(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.Vector2 arg0 = (UnityEngine.Vector2)ToLua.CheckObject(L, 2, typeof(UnityEngine.Vector2));
			obj.joyAreaEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joyAreaEnd on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bg(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.bg = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bg on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_circle(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.circle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index circle on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dymic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// luaL_checkboolean accepts only a boolean at index 2, so nil or a number is rejected
			// here and not treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.dymic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dymic on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setFix(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setFix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setFix on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			UnityEngine.Vector2 arg0 = (UnityEngine.Vector2)ToLua.CheckObject(L, 2, typeof(UnityEngine.Vector2));
			obj.startPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// A Lua function is wrapped in a new Joy.OnClick by DelegateFactory; any other value
			// must already be a Joy.OnClick. The assignment replaces whatever delegate was there,
			// so unlike onMove it does not add to it.
			Joy.OnClick arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Joy.OnClick)DelegateFactory.CreateDelegate(typeof(Joy.OnClick), ToLua.ToLuaFunction(L, 2)) : (Joy.OnClick)ToLua.CheckObject(L, 2, typeof(Joy.OnClick));
			obj.onClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDragLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// Follows the same rule as set_onClick, but for Joy.OnDragType; assigning replaces any
			// earlier handler.
			Joy.OnDragType arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Joy.OnDragType)DelegateFactory.CreateDelegate(typeof(Joy.OnDragType), ToLua.ToLuaFunction(L, 2)) : (Joy.OnDragType)ToLua.CheckObject(L, 2, typeof(Joy.OnDragType));
			obj.onDragLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDragLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMove(IntPtr L)
	{
		try
		{
			// Unlike the other setters, self is checked with CheckObject, so a nil or wrong self
			// fails there and there is no "nil value" message.
			Joy obj = (Joy)ToLua.CheckObject(L, 1, typeof(Joy));
			EventObject arg0 = ToLua.ToObject(L, 2) as EventObject;
			// A plain assignment puts something other than an EventObject at index 2, and it is
			// refused with the error below; only values that carry op and func get through.
			if (arg0 == null)
			{
				return LuaDLL.luaL_throw(L, "The event 'Joy.onMove' can only appear on the left hand side of += or -= when used outside of the type 'Joy'");
			}
			if (arg0.op == EventOp.Add)
			{
				// On Add, the Lua function in arg0.func is wrapped in a new Joy.JoyMove, which is
				// combined with the existing handlers.
				obj.onMove += (Joy.JoyMove)DelegateFactory.CreateDelegate(typeof(Joy.JoyMove), arg0.func);
			}
			else if (arg0.op == EventOp.Sub)
			{
				// On Sub, the private instance field behind onMove is read through reflection, and
				// RemoveDelegate takes out the entry tied to arg0.func instead of subtracting a
				// freshly built wrapper; the result is written back into the field. An op that is
				// neither Add nor Sub changes nothing.
				System.Reflection.FieldInfo f = typeof(Joy).GetField("onMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				f.SetValue(obj, DelegateFactory.RemoveDelegate((Delegate)f.GetValue(obj), arg0.func));
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUpLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// Same pattern for Joy.simpleEvent: a Lua function is wrapped, otherwise a
			// Joy.simpleEvent object is required.
			Joy.simpleEvent arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Joy.simpleEvent)DelegateFactory.CreateDelegate(typeof(Joy.simpleEvent), ToLua.ToLuaFunction(L, 2)) : (Joy.simpleEvent)ToLua.CheckObject(L, 2, typeof(Joy.simpleEvent));
			obj.onUpLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUpLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTouchLua(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Joy obj = (Joy)o;
			// onTouchLua uses the same Joy.OnClick type as onClick, so either kind of value
			// produced for one also fits the other.
			Joy.OnClick arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (Joy.OnClick)DelegateFactory.CreateDelegate(typeof(Joy.OnClick), ToLua.ToLuaFunction(L, 2)) : (Joy.OnClick)ToLua.CheckObject(L, 2, typeof(Joy.OnClick));
			obj.onTouchLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTouchLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Joy_OnClick(IntPtr L)
	{
		try
		{
			// The number of arguments picks the form: OnClick(fn) gives a delegate that calls fn
			// alone, while OnClick(fn, tbl) requires index 2 to be a table and binds it as self.
			// In both cases one delegate is pushed and 1 is returned.
			int count = LuaDLL.lua_gettop(L);
			// Index 1 must be a Lua function in both forms, so the check comes before the branch.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.OnClick), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				// Any count other than 1 lands here, so OnClick(fn, tbl, x) still binds only tbl
				// and ignores the extra argument.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.OnClick), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Joy_JoyMove(IntPtr L)
	{
		try
		{
			// Same two forms as Joy_OnClick, but building a Joy.JoyMove.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.JoyMove), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.JoyMove), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Joy_OnDragType(IntPtr L)
	{
		try
		{
			// Same two forms, building a Joy.OnDragType, which is the type that set_onDragLua
			// accepts when it is given a non-function value.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.OnDragType), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.OnDragType), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Joy_simpleEvent(IntPtr L)
	{
		try
		{
			// Same two forms, building a Joy.simpleEvent for use with onUpLua.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.simpleEvent), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				// With a table, the delegate keeps that table as self for each call it makes into
				// func.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(Joy.simpleEvent), func, self);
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
