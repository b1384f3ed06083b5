/*
 * Lets Lua drive a TeldaRexWebSocket component: set the server address, send, close and reconnect,
 * and read or assign its messageReceive, onClose, onError and onOpen callbacks and its
 * ServerAdress string as properties. Callback setters accept either a Lua function, which
 * DelegateFactory wraps into the field's delegate type, or an existing delegate object. The
 * onMessage and onEvent entries build such delegates explicitly, optionally binding a self table.
 * Property accessors remember the object they read so a nil self yields an index-on-nil message,
 * and every callback converts C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_TeldaRexWebSocketWrap
{
	public static void Register(LuaState L)
	{
		// The base is MonoBehaviour, so component members not listed here come from that binding.
		L.BeginClass(typeof(LuaFramework.TeldaRexWebSocket), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("setServerAddress", setServerAddress);
		L.RegFunction("close", close);
		L.RegFunction("sendMessage", sendMessage);
		L.RegFunction("reConnect", reConnect);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The four callback properties are typed by delegate: messageReceive uses the onMessage
		// type, and onClose, onError and onOpen use the onEvent type.
		L.RegVar("messageReceive", get_messageReceive, set_messageReceive);
		L.RegVar("onClose", get_onClose, set_onClose);
		L.RegVar("onError", get_onError, set_onError);
		L.RegVar("onOpen", get_onOpen, set_onOpen);
		L.RegVar("ServerAdress", get_ServerAdress, set_ServerAdress);
		// These register the delegate types, not the fields. Calling onMessage(fn) from Lua
		// returns a delegate that can be assigned to messageReceive.
		L.RegFunction("onMessage", LuaFramework_TeldaRexWebSocket_onMessage);
		L.RegFunction("onEvent", LuaFramework_TeldaRexWebSocket_onEvent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setServerAddress(IntPtr L)
	{
		try
		{
			// Three slots: the socket, an address string and a boolean. setServerAddress receives
			// both values unchanged.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldaRexWebSocket));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.setServerAddress(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldaRexWebSocket));
			obj.close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldaRexWebSocket));
			string arg0 = ToLua.CheckString(L, 2);
			// sendMessage accepts only a string; tables must be serialised in Lua first.
			obj.sendMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldaRexWebSocket));
			obj.reConnect();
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
	static int get_messageReceive(IntPtr L)
	{
		// Kept outside the try so the catch can see whether slot 1 held an object. If it is null,
		// the NullReferenceException from obj.messageReceive is reported as an index-on-nil error.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onMessage ret = obj.messageReceive;
			// The stored delegate is pushed as it is. A delegate created from a Lua function is
			// returned to Lua in whatever form ToLua.Push gives it, not as the original Lua
			// function.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index messageReceive on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClose(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onEvent ret = obj.onClose;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClose on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onError(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onEvent ret = obj.onError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onError on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onOpen(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onEvent ret = obj.onOpen;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onOpen on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerAdress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			string ret = obj.ServerAdress;
			// The field is pushed as a plain Lua string, not as userdata.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerAdress on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_messageReceive(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			// If slot 2 is a Lua function, it is wrapped in a new onMessage delegate. Otherwise
			// slot 2 must already hold an onMessage delegate object, such as one built by the
			// onMessage entry below, and anything else fails CheckObject.
			LuaFramework.TeldaRexWebSocket.onMessage arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.TeldaRexWebSocket.onMessage)DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onMessage), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.TeldaRexWebSocket.onMessage)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldaRexWebSocket.onMessage));
			// Assignment replaces any earlier handler; it does not add another handler alongside
			// it.
			obj.messageReceive = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index messageReceive on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClose(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			// The same function-or-delegate rule as messageReceive applies, with the onEvent
			// delegate type.
			LuaFramework.TeldaRexWebSocket.onEvent arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.TeldaRexWebSocket.onEvent)DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.TeldaRexWebSocket.onEvent)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldaRexWebSocket.onEvent));
			obj.onClose = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClose on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onError(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onEvent arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.TeldaRexWebSocket.onEvent)DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.TeldaRexWebSocket.onEvent)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldaRexWebSocket.onEvent));
			obj.onError = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onError on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onOpen(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			LuaFramework.TeldaRexWebSocket.onEvent arg0 = LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION ? (LuaFramework.TeldaRexWebSocket.onEvent)DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), ToLua.ToLuaFunction(L, 2)) : (LuaFramework.TeldaRexWebSocket.onEvent)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldaRexWebSocket.onEvent));
			obj.onOpen = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onOpen on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ServerAdress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.TeldaRexWebSocket obj = (LuaFramework.TeldaRexWebSocket)o;
			// The new address must be a string; the connection is not touched here, which
			// setServerAddress and reConnect handle.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ServerAdress = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerAdress on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaFramework_TeldaRexWebSocket_onMessage(IntPtr L)
	{
		try
		{
			// One argument produces a delegate that calls the function alone. With a second
			// argument, which must be a table, the delegate is bound to that table as self, so a
			// method-style Lua handler keeps its object. Extra arguments are ignored.
			int count = LuaDLL.lua_gettop(L);
			// The function is validated before the count branch, so a call with no arguments
			// raises a Lua error here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onMessage), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				// CheckLuaTable rejects userdata and other non-table values in slot 2.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onMessage), func, self);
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
	static int LuaFramework_TeldaRexWebSocket_onEvent(IntPtr L)
	{
		try
		{
			// This follows the same pattern as onMessage but produces an onEvent delegate, the
			// type used by onClose, onError and onOpen.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), func, self);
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
