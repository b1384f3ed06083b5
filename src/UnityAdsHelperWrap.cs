/// <summary>
/// Exposes UnityAdsHelper to Lua scripts through the ToLua binding layer. Register declares the
/// class with MonoBehaviour as its base type and maps Lua names onto the static callbacks below.
/// Each callback receives the raw Lua state, reads its arguments from the stack, calls the matching
/// static method, field or property on UnityAdsHelper, pushes any result and returns how many
/// values it pushed. Instance fields are read from the object at stack index 1, while the static
/// properties ignore the stack. Every callback turns a thrown C# exception into a Lua error through
/// toluaL_exception. The adsAccton entry lets Lua turn its own functions into the delegate type
/// that ShowAd and ShowAdWithContinue take.
/// </summary>
public class UnityAdsHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call below sits between BeginClass and EndClass, so each
		// name is registered on the UnityAdsHelper class.
		L.BeginClass(typeof(UnityAdsHelper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("IsReady", IsReady);
		L.RegFunction("ShowAd", ShowAd);
		L.RegFunction("ShowAdWithContinue", ShowAdWithContinue);
		// "__eq" is the Lua metamethod for ==, so comparing two UnityAdsHelper values in Lua runs
		// op_Equality instead of Lua's default identity test on userdata.
		L.RegFunction("__eq", op_Equality);
		// ToLua's shared op_ToString handles the conversion when Lua turns a UnityAdsHelper value
		// into a string.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Entries given both a getter and a setter can be read and assigned from Lua. The three
		// entries below with a null setter (isShowing, isSupported, isInitialized) are read-only.
		L.RegVar("iosGameID", get_iosGameID, set_iosGameID);
		L.RegVar("androidGameID", get_androidGameID, set_androidGameID);
		L.RegVar("enableTestMode", get_enableTestMode, set_enableTestMode);
		L.RegVar("showInfoLogs", get_showInfoLogs, set_showInfoLogs);
		L.RegVar("showDebugLogs", get_showDebugLogs, set_showDebugLogs);
		L.RegVar("showWarningLogs", get_showWarningLogs, set_showWarningLogs);
		L.RegVar("showErrorLogs", get_showErrorLogs, set_showErrorLogs);
		L.RegVar("isShowing", get_isShowing, null);
		L.RegVar("isSupported", get_isSupported, null);
		L.RegVar("isInitialized", get_isInitialized, null);
		// This is registered as a function, not a value. Calling adsAccton(f) or adsAccton(f,
		// self) in Lua builds the delegate type that the callback slots of ShowAd and
		// ShowAdWithContinue accept.
		L.RegFunction("adsAccton", UnityAdsHelper_adsAccton);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code. Ahead-of-time
	/// compiled platforms such as iOS require this for callbacks handed to native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsReady(System.IntPtr L)
	{
		try
		{
			// The argument count chooses the overload. With 0 arguments it calls IsReady(); with 1
			// string argument it calls IsReady(string). For example, IsReady(5) or a call with two
			// arguments falls through to the error below.
			int argc = LuaInterface.LuaDLL.lua_gettop(L);

			if (argc == 0)
			{
				System.Boolean o = UnityAdsHelper.IsReady();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (argc == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.Boolean o = UnityAdsHelper.IsReady(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// This line is reached for any other argument count or type, and it raises a Lua error
			// that names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityAdsHelper.IsReady");
		}
		catch (System.Exception e)
		{
			// Exceptions thrown inside UnityAdsHelper.IsReady are converted into a Lua error here
			// instead of crossing into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAd(System.IntPtr L)
	{
		try
		{
			int argc = LuaInterface.LuaDLL.lua_gettop(L);

			// As with IsReady, dispatch is by count. The method takes either no arguments or
			// exactly four (a string and three adsAccton callbacks). Any other count reaches the
			// error at the end.
			if (argc == 0)
			{
				UnityAdsHelper.ShowAd();
				return 0;
			}
			else if (argc == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string), typeof(UnityAdsHelper.adsAccton), typeof(UnityAdsHelper.adsAccton), typeof(UnityAdsHelper.adsAccton)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				UnityAdsHelper.adsAccton arg1 = null;
				// Each callback slot accepts either a Lua function, which DelegateFactory wraps
				// into a new delegate, or a value that already holds an adsAccton delegate, such
				// as one returned by adsAccton. The same pattern repeats for stack slots 3 and 4.
				LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 // The cast relies on CheckTypes above having accepted slot 2 as an adsAccton.
					 // A mismatch would throw InvalidCastException, which the catch reports to
					 // Lua.
					 arg1 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg1 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
				}

				UnityAdsHelper.adsAccton arg2 = null;
				LuaInterface.LuaTypes funcType5 = LuaInterface.LuaDLL.lua_type(L, 3);

				if (funcType5 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg2 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					arg2 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
				}

				UnityAdsHelper.adsAccton arg3 = null;
				LuaInterface.LuaTypes funcType7 = LuaInterface.LuaDLL.lua_type(L, 4);

				if (funcType7 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg3 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					arg3 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
				}

				// The callbacks are passed in stack order: slot 2 becomes the second parameter,
				// slot 3 the third and slot 4 the fourth.
				UnityAdsHelper.ShowAd(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityAdsHelper.ShowAd");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAdWithContinue(System.IntPtr L)
	{
		try
		{
			// Unlike ShowAd, this method has a single signature, so the count must be exactly 5.
			// For example, a call with 4 arguments makes CheckArgsCount raise a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			// CheckString validates slot 1 directly, because no CheckTypes test runs before it as
			// in ShowAd.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityAdsHelper.adsAccton arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				// CheckObject verifies the value against the adsAccton type and raises an error on
				// a mismatch. It takes the place of the CheckTypes test that ShowAd runs first.
				arg1 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityAdsHelper.adsAccton));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
			}

			UnityAdsHelper.adsAccton arg2 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityAdsHelper.adsAccton));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
			}

			UnityAdsHelper.adsAccton arg3 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg3 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityAdsHelper.adsAccton));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg3 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
			}

			UnityAdsHelper.adsAccton arg4 = null;
			LuaInterface.LuaTypes funcType5 = LuaInterface.LuaDLL.lua_type(L, 5);

			if (funcType5 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg4 = (UnityAdsHelper.adsAccton)LuaInterface.ToLua.CheckObject(L, 5, typeof(UnityAdsHelper.adsAccton));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				arg4 = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func) as UnityAdsHelper.adsAccton;
			}

			// The four callbacks come from slots 2 to 5, in that order.
			UnityAdsHelper.ShowAdWithContinue(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so any two Unity objects can be
			// compared. A value that is not a Unity object fails the cast and is reported through
			// the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded == operator, which treats a destroyed
			// object as equal to null. The result can therefore differ from plain reference
			// identity.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_iosGameID(System.IntPtr L)
	{
		// The variable is declared outside try so the catch can tell a nil receiver apart from
		// other failures.
		object o = null;

		try
		{
			// Slot 1 holds the instance whose field is read, as in obj.iosGameID in Lua.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil receiver gives a null obj, and the field access on the next line then throws.
			// A value that is not a UnityAdsHelper throws InvalidCastException here.
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.String ret = obj.iosGameID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// If o is still null, the message names the field, for example "attempt to index
			// iosGameID on a nil value". Otherwise the exception's own message is passed on. The
			// other instance getters and setters follow the same pattern.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index iosGameID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_androidGameID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.String ret = obj.androidGameID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index androidGameID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableTestMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.Boolean ret = obj.enableTestMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enableTestMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showInfoLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.Boolean ret = obj.showInfoLogs;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showInfoLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showDebugLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.Boolean ret = obj.showDebugLogs;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showDebugLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showWarningLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.Boolean ret = obj.showWarningLogs;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showWarningLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showErrorLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			System.Boolean ret = obj.showErrorLogs;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showErrorLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isShowing(System.IntPtr L)
	{
		try
		{
			// isShowing is read from UnityAdsHelper itself, so no instance is taken from the
			// stack. isSupported and isInitialized below work the same way.
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityAdsHelper.isShowing);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSupported(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityAdsHelper.isSupported);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isInitialized(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityAdsHelper.isInitialized);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_iosGameID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			// Slot 1 is the receiver and slot 2 holds the value being assigned. The receiver is
			// cast before the value is checked.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.iosGameID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index iosGameID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_androidGameID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.androidGameID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index androidGameID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableTestMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			// luaL_checkboolean raises a Lua error when slot 2 does not hold a usable boolean, so
			// the field is left unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enableTestMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enableTestMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showInfoLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showInfoLogs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showInfoLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showDebugLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showDebugLogs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showDebugLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showWarningLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showWarningLogs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showWarningLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showErrorLogs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityAdsHelper obj = (UnityAdsHelper)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showErrorLogs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index showErrorLogs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityAdsHelper_adsAccton(System.IntPtr L)
	{
		try
		{
			// The count decides whether the delegate is bound to a self table. adsAccton(f) gives
			// a count of 1 and a plain delegate. adsAccton(f, t) gives a count of 2 and a delegate
			// created with t as self.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The function is checked before the count test, so adsAccton() with no arguments
			// raises an error here rather than reaching either branch.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				// Any count above 1 takes this branch and requires slot 2 to be a table. Arguments
				// after slot 2 are not read.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), func, self);
				LuaInterface.ToLua.Push(L, ret);
			}

			// Both branches push exactly one value, the new delegate.
			return 1;

		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
