// Stands in for the Lua binding library's raw C API layer (LuaDLL, LuaTypes, LuaCSFunction), done through KeraLua.
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING, LUA_TTABLE, LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaState.K(L).GetTop(); }
        public static void lua_settop(IntPtr L, int top) { LuaState.K(L).SetTop(top); }
        public static LuaTypes lua_type(IntPtr L, int i) { return (LuaTypes)(int)LuaState.K(L).Type(i); }
        public static void lua_pushnil(IntPtr L) { LuaState.K(L).PushNil(); }
        public static void lua_pushboolean(IntPtr L, bool b) { LuaState.K(L).PushBoolean(b); }
        public static void lua_pushinteger(IntPtr L, long n) { LuaState.K(L).PushInteger(n); }
        public static void lua_pushstring(IntPtr L, string s) { PushStr(LuaState.K(L), s); }
        public static bool lua_toboolean(IntPtr L, int i) { return LuaState.K(L).ToBoolean(i); }
        public static bool lua_isnil(IntPtr L, int i) { return LuaState.K(L).IsNil(i); }
        public static bool lua_isuserdata(IntPtr L, int i) { return LuaState.K(L).IsUserData(i); }
        public static double lua_tonumber(IntPtr L, int i) { return LuaState.K(L).ToNumber(i); }

        // Integral values go in as Lua integers so they print as 3, not 3.0 (the scripts expect 5.1-style numbers).
        public static void lua_pushnumber(IntPtr L, double d) { PushNum(LuaState.K(L), d); }

        public static string lua_tostring(IntPtr L, int i)
        {
            var l = LuaState.K(L);
            var t = l.Type(i);
            return t == LuaType.String || t == LuaType.Number ? ToStr(l, i) : null;
        }

        public static double luaL_checknumber(IntPtr L, int i)
        {
            var d = LuaState.K(L).ToNumberX(i);
            if (d == null) throw ToLua.ArgError(L, i, "number");
            return d.Value;
        }

        public static long luaL_checkinteger(IntPtr L, int i)
        {
            double d = luaL_checknumber(L, i);
            // A number with a fractional part raises an error here, whereas the Lua 5.1 C function
            // of this name truncates it instead.
            if (d != Math.Floor(d)) throw new LuaException("bad argument #" + i + " (number has no integer representation)");
            return (long)d;
        }

        public static bool luaL_checkboolean(IntPtr L, int i)
        {
            var l = LuaState.K(L);
            if (l.Type(i) != LuaType.Boolean) throw ToLua.ArgError(L, i, "boolean");
            return l.ToBoolean(i);
        }

        // Pushes the error sentinel and the message; the Lua trampoline around every C# function raises the error.
        public static int luaL_throw(IntPtr L, string msg)
        {
            var l = LuaState.K(L);
            l.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).R[LuaState.RS]);
            PushStr(l, msg ?? "error");
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            return luaL_throw(L, msg ?? e.Message);
        }

        internal static void PushStr(Lua l, string s)
        {
            if (s == null) l.PushNil(); else l.PushBuffer(Encoding.UTF8.GetBytes(s));
        }

        internal static string ToStr(Lua l, int i)
        {
            var b = l.ToBuffer(i, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        internal static void PushNum(Lua l, double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992.0 && !(d == 0 && double.IsNegative(d))) l.PushInteger((long)d);
            else l.PushNumber(d);
        }
    }
}
