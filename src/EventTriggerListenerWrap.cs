/*
 * Binds EventTriggerListener to Lua: the static Get, the ten event handlers as callable methods,
 * equality and tostring, the fourteen delegate fields as properties, and a constructor per
 * delegate type. Each bound function reads its arguments from the Lua stack, calls the C# member,
 * pushes any result and returns how many values it pushed, handing thrown exceptions to
 * toluaL_exception. Setters accept either a Lua function, wrapped through DelegateFactory, or a
 * delegate object already of the field's type, so Lua handlers end up as ordinary C# delegates the
 * listener invokes when events arrive.
 */
using System;
using LuaInterface;

public class EventTriggerListenerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventTriggerListener), typeof(UnityEngine.EventSystems.EventTrigger));
		L.RegFunction("Get", Get);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("OnPointerExit", OnPointerExit);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnSelect", OnSelect);
		L.RegFunction("OnUpdateSelected", OnUpdateSelected);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		// __eq and __tostring are metamethods, so Lua's == and tostring reach op_Equality and
		// ToLua.op_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each field gets both a getter and a setter, so Lua can read and assign it.
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onDown", get_onDown, set_onDown);
		L.RegVar("onEnter", get_onEnter, set_onEnter);
		L.RegVar("onExit", get_onExit, set_onExit);
		L.RegVar("onUp", get_onUp, set_onUp);
		L.RegVar("onSelect", get_onSelect, set_onSelect);
		L.RegVar("onUpdateSelect", get_onUpdateSelect, set_onUpdateSelect);
		L.RegVar("onBeginDrag", get_onBeginDrag, set_onBeginDrag);
		L.RegVar("onDrag", get_onDrag, set_onDrag);
		L.RegVar("onEndDrag", get_onEndDrag, set_onEndDrag);
		L.RegVar("onCollisionEnter", get_onCollisionEnter, set_onCollisionEnter);
		L.RegVar("onCollisionEnter2D", get_onCollisionEnter2D, set_onCollisionEnter2D);
		L.RegVar("onTriggerEnter", get_onTriggerEnter, set_onTriggerEnter);
		L.RegVar("onTriggerEnter2D", get_onTriggerEnter2D, set_onTriggerEnter2D);
		// These build a delegate from a Lua function, with an optional self table, for code that
		// needs the delegate object itself, e.g. to bind a method with self before assigning it.
		L.RegFunction("VoidDelegate", EventTriggerListener_VoidDelegate);
		L.RegFunction("DragDelegate", EventTriggerListener_DragDelegate);
		L.RegFunction("CollisionDelegate", EventTriggerListener_CollisionDelegate);
		L.RegFunction("Collision2DDelegate", EventTriggerListener_Collision2DDelegate);
		L.RegFunction("ColliderDelegate", EventTriggerListener_ColliderDelegate);
		L.RegFunction("Collider2DDelegate", EventTriggerListener_Collider2DDelegate);
		L.EndClass();
	}

	/// <summary>
	/// Exactly one argument is required; CheckObject rejects anything that is not a GameObject, and
	/// the listener found or added by EventTriggerListener.Get is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			EventTriggerListener o = EventTriggerListener.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua fire onClick by hand: argument 1 is the listener, argument 2 must be
	/// PointerEventData, and because exactly two arguments are required a call with extra values
	/// fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerClick(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as OnPointerClick; the event data is still checked for type even though the
	/// listener does not pass it to onDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Invokes onEnter through the override when one is set; a listener with no delegate makes the
	/// call a no-op.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two arguments in the order listener, PointerEventData; a wrong type in either slot is
	/// reported to Lua instead of reaching the override.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Triggers onUp with the listener's own GameObject, whichever PointerEventData Lua supplies.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes BaseEventData rather than PointerEventData, matching the selection override, so any
	/// event data object is accepted here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSelect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
			obj.OnSelect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Also typed BaseEventData; it fires onUpdateSelect, whose field name differs from this
	/// method's.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateSelected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
			obj.OnUpdateSelected(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the pointer handlers, the drag handlers forward the event data, so the
	/// PointerEventData given here reaches onBeginDrag's second parameter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the listener's GameObject and the supplied PointerEventData on to onDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Completes the drag trio; the checked event data goes to onEndDrag unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EventTriggerListener obj = (EventTriggerListener)ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == for listeners; ToObject does no type check, so a non-Unity object in either
	/// slot fails the cast and is reported as an error, while Unity's operator makes a destroyed
	/// listener equal nil.
	/// </summary>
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

	/// <summary>
	/// Property getter with argument 1 read without a type check. If it is nil the cast gives null
	/// and reading the field throws, which is reported as indexing a nil value; any other failure,
	/// such as a wrong receiver type, keeps the exception's own message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onClick;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same pattern as get_onClick for onDown; Lua receives the C# delegate itself, not the Lua
	/// function it may wrap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDown(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onDown;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDown on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the onEnter delegate; the o == null test in the catch tells a nil receiver from
	/// other failures.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onEnter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads onExit; o is declared outside the try so the catch can still see whether argument 1
	/// was nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onExit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onExit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onExit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes onUp as the single result, so a successful read always reports one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUp(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onUp;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads onSelect; a wrong receiver type surfaces with the cast's own message rather than the
	/// nil message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSelect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onSelect;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onSelect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onUpdateSelect, the delegate fired by OnUpdateSelected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUpdateSelect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate ret = obj.onUpdateSelect;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUpdateSelect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onBeginDrag typed as DragDelegate, the two-parameter delegate that also receives
	/// event data.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onBeginDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate ret = obj.onBeginDrag;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onBeginDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads onDrag, the delegate called on each drag event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate ret = obj.onDrag;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onEndDrag, the DragDelegate fired when a drag finishes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate ret = obj.onEndDrag;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onEndDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onCollisionEnter, whose delegate takes the GameObject and the Collision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.CollisionDelegate ret = obj.onCollisionEnter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onCollisionEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the 2D collision delegate, typed Collision2DDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.Collision2DDelegate ret = obj.onCollisionEnter2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onCollisionEnter2D on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onTriggerEnter, whose delegate takes the other Collider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.ColliderDelegate ret = obj.onTriggerEnter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTriggerEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns onTriggerEnter2D, typed Collider2DDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.Collider2DDelegate ret = obj.onTriggerEnter2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTriggerEnter2D on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Property setter with argument 1 the listener and argument 2 the value. A Lua function is
	/// wrapped by DelegateFactory with no self table, so it is called as f(go); any other value
	/// must already be a VoidDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			// Testing lua_type first lets a plain Lua function through without it being a delegate
			// object; every other value goes through CheckObject for the delegate type.
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			// Replacement, not addition: an earlier handler in the field, Lua-made or not, is
			// dropped, so assigning from Lua never yields two handlers.
			obj.onClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns onDown the same way; to bind a method with self, Lua builds the delegate with the
	/// VoidDelegate constructor first and assigns that object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDown(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDown on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces onEnter; each assignment of a Lua function creates a new delegate and records it
	/// with DelegateFactory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onEnter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onExit; a nil receiver makes the field write throw, reported with the nil-index message
	/// for onExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onExit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onExit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onExit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onUp and returns 0, so the assignment pushes nothing back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUp(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onSelect from a Lua function or an existing VoidDelegate; other values fail CheckObject
	/// and are reported as errors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSelect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onSelect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onSelect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onUpdateSelect with the same two-way choice between a Lua function and a delegate
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUpdateSelect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.VoidDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.VoidDelegate));
			obj.onUpdateSelect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onUpdateSelect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// For the drag fields the Lua function is wrapped as a DragDelegate, so it is called as f(go,
	/// eventData).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onBeginDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.DragDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.DragDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.DragDelegate));
			obj.onBeginDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onBeginDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onDrag; the wrapped Lua function runs for every drag event and its results are
	/// discarded because DragDelegate returns void.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.DragDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.DragDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.DragDelegate));
			obj.onDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets onEndDrag to a DragDelegate built from the Lua function or checked from the argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndDrag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.DragDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.DragDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.DragDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.DragDelegate));
			obj.onEndDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onEndDrag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Wraps a Lua function as a CollisionDelegate, so Lua receives the GameObject and the
	/// Collision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.CollisionDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.CollisionDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.CollisionDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.CollisionDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.CollisionDelegate));
			obj.onCollisionEnter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onCollisionEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same as set_onCollisionEnter for the 2D physics message with a Collision2D argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.Collision2DDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.Collision2DDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collision2DDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.Collision2DDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.Collision2DDelegate));
			obj.onCollisionEnter2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onCollisionEnter2D on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Wraps the Lua function as a ColliderDelegate, called with the GameObject and the other
	/// Collider when a trigger is entered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerEnter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.ColliderDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.ColliderDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.ColliderDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.ColliderDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.ColliderDelegate));
			obj.onTriggerEnter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTriggerEnter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Sets the 2D trigger delegate, which receives a Collider2D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventTriggerListener obj = (EventTriggerListener)o;
			EventTriggerListener.Collider2DDelegate arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (EventTriggerListener.Collider2DDelegate)DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collider2DDelegate), ToLua.ToLuaFunction(L, 2)) : (EventTriggerListener.Collider2DDelegate)ToLua.CheckObject(L, 2, typeof(EventTriggerListener.Collider2DDelegate));
			obj.onTriggerEnter2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTriggerEnter2D on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Lua-side constructor for VoidDelegate. The argument count picks the form: one argument binds
	/// a bare function, e.g. VoidDelegate(f) calls f(go); with two, the second must be a table and
	/// is passed first, so VoidDelegate(f, t) calls f(t, go).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_VoidDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// Any count other than 1, including 3, takes the self branch, and arguments past the
			// second are ignored.
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DragDelegate; with a self table t the function is called as f(t, go, eventData).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_DragDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a CollisionDelegate from a function and an optional self table; argument 1 is checked
	/// as a function before either branch runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_CollisionDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.CollisionDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.CollisionDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Collision2DDelegate; the pushed delegate can be assigned to onCollisionEnter2D
	/// through the setter's delegate branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_Collision2DDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collision2DDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collision2DDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a ColliderDelegate, calling f(go, other) or f(self, go, other) depending on whether a
	/// table was given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_ColliderDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.ColliderDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.ColliderDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Collider2DDelegate the same way; the result is the one value pushed, whichever
	/// branch ran.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventTriggerListener_Collider2DDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collider2DDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collider2DDelegate), func, self);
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
