/*
 * Exposes TeldaRexBehaviour's static helpers to Lua, along with a constructor for its LuaFucBack
 * delegate type. The static wrappers take no self, so they are called with dot syntax. The
 * LuaFucBack entry turns a Lua function, optionally bound to a table, into a C# delegate that can
 * be passed wherever that delegate type is expected. Exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_TeldaRexBehaviourWrap
{
	public static void Register(LuaState L)
	{
		// The base is MonoBehaviour, so inherited component members resolve through that binding.
		L.BeginClass(typeof(LuaFramework.TeldaRexBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RemoveAllGameObject", RemoveAllGameObject);
		L.RegFunction("CreatePerfabOnlyResources", CreatePerfabOnlyResources);
		L.RegFunction("FindChild", FindChild);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegFunction("LuaFucBack", LuaFramework_TeldaRexBehaviour_LuaFucBack);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllGameObject(IntPtr L)
	{
		try
		{
			// This static call takes no arguments; passing anything, even a self, raises a Lua
			// error.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.TeldaRexBehaviour.RemoveAllGameObject();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePerfabOnlyResources(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.GameObject o = LuaFramework.TeldaRexBehaviour.CreatePerfabOnlyResources(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must be a GameObject; the name to search for is in slot 2.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = LuaFramework.TeldaRexBehaviour.FindChild(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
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
	static int LuaFramework_TeldaRexBehaviour_LuaFucBack(IntPtr L)
	{
		try
		{
			// One argument wraps the bare function. With two or more, slot 2 must be a table, and
			// the delegate is created with that table as its self. Slots past 2 are not read.
			int count = LuaDLL.lua_gettop(L);
			// The function is checked before the count branch, so a call with no arguments fails
			// here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexBehaviour.LuaFucBack), func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexBehaviour.LuaFucBack), func, self);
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
