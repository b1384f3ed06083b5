/*
 * Binds PageView, a ScrollRect subclass, into Lua. It exposes methods for filling, clearing and
 * reloading its content, drag-event entry points, Update and page selection, three fields as Lua
 * properties, and a factory for its page-change delegate type. Method callbacks resolve self with
 * CheckObject and check argument counts. The property accessors instead fetch self with the
 * unchecked ToObject and store it in a local declared outside the try. That lets the catch tell a
 * nil receiver apart from other failures. Setting pageChange accepts either a raw Lua function or
 * a delegate that is already built.
 */
using System;
using LuaInterface;

public class LuaFramework_PageViewWrap
{
	public static void Register(LuaState L)
	{
		// ScrollRect is given as the base type, so ScrollRect's Lua bindings are reachable from a
		// PageView.
		L.BeginClass(typeof(LuaFramework.PageView), typeof(UnityEngine.UI.ScrollRect));
		L.RegFunction("AddGameObject", AddGameObject);
		L.RegFunction("RemoveAllChild", RemoveAllChild);
		L.RegFunction("ReLoadData", ReLoadData);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("Update", Update);
		L.RegFunction("setPage", setPage);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter under one name, so a read of pv.kind or an
		// assignment pv.kind = 2 runs get_kind or set_kind.
		L.RegVar("objects", get_objects, set_objects);
		L.RegVar("kind", get_kind, set_kind);
		L.RegVar("pageChange", get_pageChange, set_pageChange);
		// This is registered as a function on the class, so Lua builds the delegate with
		// PageChangeCallBack(fn) or PageChangeCallBack(fn, self).
		L.RegFunction("PageChangeCallBack", LuaFramework_PageView_PageChangeCallBack);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.AddGameObject(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			obj.RemoveAllChild();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReLoadData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			obj.ReLoadData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			// The drag callbacks need a PointerEventData userdata in slot 2; a value of any other
			// type fails CheckObject.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			// Calling this from Lua runs PageView.Update once more, on top of the calls Unity
			// makes each frame while the component is enabled.
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView obj = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			// The int cast drops any fraction, so setPage(2.8) passes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.setPage(arg0);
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
	static int get_objects(IntPtr L)
	{
		object o = null;
		try
		{
			// ToObject does no type check. If slot 1 is nil, o stays null and the cast still
			// succeeds, but reading obj.objects throws NullReferenceException. The catch then
			// swaps the message for the nil-index text.
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			System.Array ret = obj.objects;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The nil-index message is used only when o is null; any other failure, such as a
			// wrong receiver type, keeps e.Message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objects on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_kind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			int ret = obj.kind;
			// The int field is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index kind on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pageChange(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			LuaFramework.PageView.PageChangeCallBack ret = obj.pageChange;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pageChange on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objects(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			// Slot 2 must pass CheckObject as a System.Array before it replaces the field.
			System.Array arg0 = (System.Array)ToLua.CheckObject(L, 2, typeof(System.Array));
			obj.objects = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objects on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_kind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			// The int cast drops any fraction, so pv.kind = 1.9 stores 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.kind = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index kind on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pageChange(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.PageView obj = (LuaFramework.PageView)o;
			// The Lua type of slot 2 chooses the path. A Lua function is wrapped in a new
			// PageChangeCallBack through DelegateFactory. Anything else must already be a
			// PageChangeCallBack userdata, such as one returned by the PageChangeCallBack factory.
			LuaFramework.PageView.PageChangeCallBack arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.PageView.PageChangeCallBack)DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.PageView.PageChangeCallBack)ToLua.CheckObject(L, 2, typeof(LuaFramework.PageView.PageChangeCallBack));
			obj.pageChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// This follows the getters' rule: a null o reports the nil-index message, and any
			// other failure keeps e.Message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pageChange on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaFramework_PageView_PageChangeCallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function; the argument count decides whether a self table is
			// also bound.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// One argument gives a delegate that calls the function directly. Otherwise slot 2
			// must be a table, which DelegateFactory binds as self, and slots past 2 are ignored.
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), func, self);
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
