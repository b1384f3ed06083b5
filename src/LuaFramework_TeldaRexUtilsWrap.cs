/*
 * Binds TeldaRexUtils to Lua as a collection of static lookups that take an asset name and push
 * back a Sprite, Texture, prefab, skeleton data, clip or material, together with clearCache and a
 * static gameItemsCache property. None of the methods expect a self in slot 1. getPrefabByName has
 * a one- or two-argument form chosen by count. Each callback reports how many values it pushed and
 * converts C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_TeldaRexUtilsWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object, so only the members registered here are reachable.
		L.BeginClass(typeof(LuaFramework.TeldaRexUtils), typeof(System.Object));
		L.RegFunction("getSpriteByTexture", getSpriteByTexture);
		L.RegFunction("getSpriteByName", getSpriteByName);
		L.RegFunction("getTexture2DByName", getTexture2DByName);
		L.RegFunction("getTextureByName", getTextureByName);
		L.RegFunction("getPrefabByName", getPrefabByName);
		L.RegFunction("getSkeletonDataByName", getSkeletonDataByName);
		L.RegFunction("getAudioClipByName", getAudioClipByName);
		L.RegFunction("getMaterialByName", getMaterialByName);
		L.RegFunction("clearCache", clearCache);
		L.RegFunction("New", _CreateLuaFramework_TeldaRexUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A static property: the getter and setter work on the class-wide field, not on any
		// instance.
		L.RegVar("gameItemsCache", get_gameItemsCache, set_gameItemsCache);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSpriteByTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a Texture2D object, not a name; the other getters here take
			// strings.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 1, typeof(UnityEngine.Texture2D));
			UnityEngine.Sprite o = LuaFramework.TeldaRexUtils.getSpriteByTexture(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSpriteByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Sprite o = LuaFramework.TeldaRexUtils.getSpriteByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTexture2DByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Texture2D o = LuaFramework.TeldaRexUtils.getTexture2DByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTextureByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Texture o = LuaFramework.TeldaRexUtils.getTextureByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPrefabByName(IntPtr L)
	{
		try
		{
			// Count alone chooses the overload. One slot passes only the name, two add a boolean
			// from slot 2, and any other count raises the Lua error below.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject o = LuaFramework.TeldaRexUtils.getPrefabByName(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.GameObject o = LuaFramework.TeldaRexUtils.getPrefabByName(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TeldaRexUtils.getPrefabByName");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSkeletonDataByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Spine.Unity.SkeletonDataAsset o = LuaFramework.TeldaRexUtils.getSkeletonDataByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAudioClipByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.AudioClip o = LuaFramework.TeldaRexUtils.getAudioClipByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMaterialByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Material o = LuaFramework.TeldaRexUtils.getMaterialByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearCache(IntPtr L)
	{
		try
		{
			// Zero arguments; clearCache(anything) from Lua raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.TeldaRexUtils.clearCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_TeldaRexUtils(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// An instance can be made, although every method registered here is static.
			LuaFramework.TeldaRexUtils o = new LuaFramework.TeldaRexUtils();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameItemsCache(IntPtr L)
	{
		try
		{
			// Stack slot 1 is never read, so the getter returns the same dictionary however it is
			// reached.
			ToLua.Push(L, LuaFramework.TeldaRexUtils.gameItemsCache);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameItemsCache(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, and slot 1 is not read. It must be a C#
			// Dictionary<object, object> object; a plain Lua table fails the check.
			System.Collections.Generic.Dictionary<object, object> arg0 = (System.Collections.Generic.Dictionary<object, object>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<object, object>));
			LuaFramework.TeldaRexUtils.gameItemsCache = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
