// Stands in for the Lua binding library's ToLua and TypeChecker: C# <-> Lua value conversion and argument checks.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        static readonly Dictionary<Type, FieldInfo[]> structs = new Dictionary<Type, FieldInfo[]>();

        // Public float fields of a UnityEngine struct (Vector3, Color, Rect...), else null.
        internal static FieldInfo[] FloatFields(Type t)
        {
            if (structs.TryGetValue(t, out var f)) return f;
            f = t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Namespace == "UnityEngine" ? t.GetFields(BindingFlags.Public | BindingFlags.Instance) : null;
            return structs[t] = f == null || f.Length == 0 || Array.Exists(f, x => x.FieldType != typeof(float)) ? null : f;
        }

        internal static bool IsNumeric(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            var c = Type.GetTypeCode(t);
            return !t.IsEnum && c >= TypeCode.Char && c <= TypeCode.Decimal;
        }

        public static void Push(IntPtr L, object o)
        {
            var l = LuaState.K(L);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: LuaDLL.PushStr(l, s); return;
                case bool b: l.PushBoolean(b); return;
                case LuaBaseRef r: l.RawGetInteger(LuaRegistry.Index, r.reference); return;
                case byte[] bytes: l.PushBuffer(bytes); return;
                case LuaByteBuffer bb: l.PushBuffer(bb.buffer ?? new byte[0]); return;
            }
            var t = o.GetType();
            if (IsNumeric(t)) { LuaDLL.PushNum(l, o is char ch ? ch : Convert.ToDouble(o)); return; }
            var f = FloatFields(t);
            if (f == null) { LuaState.Get(L).PushUd(l, o); return; }
            // In this stub, a struct whose public fields are all floats becomes a plain Lua table
            // keyed by field name, with no metatable. In tolua, a Vector3, Quaternion or Color
            // comes back as a table that carries the matching Lua-side type's metatable, so
            // methods and operators defined in Lua for those types work on it; they do not work on
            // these tables.
            l.CreateTable(0, f.Length);
            foreach (var x in f)
            {
                LuaDLL.PushStr(l, x.Name);
                LuaDLL.PushNum(l, (float)x.GetValue(o));
                l.RawSet(-3);
            }
        }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null) LuaDLL.lua_pushnil(L); else LuaState.Get(L).PushUd(LuaState.K(L), o);
        }

        public static object ToObject(IntPtr L, int i)
        {
            var l = LuaState.K(L);
            switch (l.Type(i))
            {
                case LuaType.Number: return l.ToNumber(i);
                case LuaType.String: return LuaDLL.ToStr(l, i);
                case LuaType.Boolean: return l.ToBoolean(i);
                case LuaType.Table: return new LuaTable(LuaState.Get(L), l, i);
                case LuaType.Function: return new LuaFunction(LuaState.Get(L), l, i);
                case LuaType.UserData: return LuaState.Get(L).GetObj(l, i);
                case LuaType.LightUserData: return l.ToUserData(i);
                default: return null;
            }
        }

        internal static LuaException ArgError(IntPtr L, int i, string expected)
        {
            var l = LuaState.K(L);
            var t = l.Type(i);
            string got = t == LuaType.UserData ? LuaState.Get(L).GetObj(l, i)?.GetType().FullName ?? "null userdata" : t == LuaType.None ? "no value" : l.TypeName(t);
            return new LuaException("bad argument #" + i + " (" + expected + " expected, got " + got + ")");
        }

        static bool Nil(IntPtr L, int i, LuaType want, string name)
        {
            var t = LuaState.K(L).Type(i);
            if (t == LuaType.None || t == LuaType.Nil) return true;
            if (t != want) throw ArgError(L, i, name);
            return false;
        }

        public static object CheckObject(IntPtr L, int i, Type t)
        {
            var l = LuaState.K(L);
            var u = Nullable.GetUnderlyingType(t);
            switch (l.Type(i))
            {
                case LuaType.None:
                case LuaType.Nil:
                    if (!t.IsValueType || u != null) return null;
                    break;
                case LuaType.Number:
                    double d = l.ToNumber(i);
                    t = u ?? t;
                    if (t.IsEnum) return Enum.ToObject(t, (long)d);
                    if (t == typeof(object)) return d;
                    if (!IsNumeric(t)) break;
                    var c = Type.GetTypeCode(t);
                    return c >= TypeCode.Single ? Convert.ChangeType(d, t) : Convert.ChangeType((long)d, t);
                case LuaType.String:
                    if (t == typeof(string) || t == typeof(object)) return LuaDLL.ToStr(l, i);
                    if (t == typeof(byte[])) return l.ToBuffer(i, false);
                    break;
                case LuaType.Boolean:
                    if (t == typeof(bool) || t == typeof(object) || u == typeof(bool)) return l.ToBoolean(i);
                    break;
                case LuaType.Table:
                    if (t.IsAssignableFrom(typeof(LuaTable))) return new LuaTable(LuaState.Get(L), l, i);
                    var f = FloatFields(u ?? t);
                    if (f != null) return ToStruct(l, i, u ?? t, f);
                    break;
                case LuaType.Function:
                    if (t.IsAssignableFrom(typeof(LuaFunction))) return new LuaFunction(LuaState.Get(L), l, i);
                    break;
                case LuaType.UserData:
                    var o = LuaState.Get(L).GetObj(l, i);
                    if (o == null ? !t.IsValueType : t.IsInstanceOfType(o)) return o;
                    break;
            }
            throw ArgError(L, i, t.FullName);
        }

        static object ToStruct(Lua l, int i, Type t, FieldInfo[] f)
        {
            i = l.AbsIndex(i);
            object o = Activator.CreateInstance(t);
            foreach (var x in f)
            {
                LuaDLL.PushStr(l, x.Name);
                l.RawGet(i);
                x.SetValue(o, (float)l.ToNumber(-1));
                l.Pop(1);
            }
            return o;
        }

        public static string CheckString(IntPtr L, int i)
        {
            return LuaState.K(L).Type(i) == LuaType.Number || !Nil(L, i, LuaType.String, "string") ? LuaDLL.ToStr(LuaState.K(L), i) : null;
        }

        public static string ToString(IntPtr L, int i)
        {
            return LuaDLL.lua_tostring(L, i) ?? ToObject(L, i)?.ToString();
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int i)
        {
            return LuaState.K(L).Type(i) == LuaType.Function ? new LuaFunction(LuaState.Get(L), LuaState.K(L), i) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int i)
        {
            if (LuaState.K(L).Type(i) == LuaType.None) throw ArgError(L, i, "function");
            return Nil(L, i, LuaType.Function, "function") ? null : ToLuaFunction(L, i);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int i)
        {
            if (LuaState.K(L).Type(i) != LuaType.Table) throw ArgError(L, i, "table");
            return new LuaTable(LuaState.Get(L), LuaState.K(L), i);
        }

        public static string[] CheckStringArray(IntPtr L, int i)
        {
            var l = LuaState.K(L);
            var t = l.Type(i);
            if (t == LuaType.None || t == LuaType.Nil) return null;
            if (t == LuaType.UserData && LuaState.Get(L).GetObj(l, i) is string[] a) return a;
            if (t != LuaType.Table) throw ArgError(L, i, "string[]");
            i = l.AbsIndex(i);
            var r = new string[l.RawLen(i)];
            for (int j = 0; j < r.Length; j++)
            {
                l.RawGetInteger(i, j + 1);
                r[j] = LuaDLL.lua_tostring(L, -1);
                l.Pop(1);
            }
            return r;
        }

        public static byte[] CheckByteBuffer(IntPtr L, int i)
        {
            var l = LuaState.K(L);
            switch (l.Type(i))
            {
                case LuaType.None:
                case LuaType.Nil: return null;
                case LuaType.String: return l.ToBuffer(i, false);
                case LuaType.UserData:
                    var o = LuaState.Get(L).GetObj(l, i);
                    if (o is byte[] b) return b;
                    if (o is LuaByteBuffer bb) return bb.buffer;
                    break;
            }
            throw ArgError(L, i, "string");
        }

        public static object[] ToParamsObject(IntPtr L, int start, int count)
        {
            var r = new object[Math.Max(count, 0)];
            for (int j = 0; j < r.Length; j++) r[j] = ToObject(L, start + j);
            return r;
        }

        public static void CheckArgsCount(IntPtr L, int n)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c != n) throw new LuaException("no overload for method takes '" + c + "' arguments");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, ToObject(L, 1)?.ToString() ?? "null");
            return 1;
        }

        public static void Destroy(IntPtr L)
        {
            LuaState.Get(L).Drop(LuaState.K(L), 1, false);
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int j = 0; j < types.Length; j++)
                if (!CheckType(L, types[j], begin + j)) return false;
            return true;
        }

        public static bool CheckType(IntPtr L, Type t, int pos)
        {
            var l = LuaState.K(L);
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(object)) return l.Type(pos) != LuaType.None;
            switch (l.Type(pos))
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType || u != t;
                case LuaType.Number: return ToLua.IsNumeric(u) || u.IsEnum;
                case LuaType.String: return t == typeof(string) || t == typeof(byte[]) || t == typeof(LuaByteBuffer);
                case LuaType.Boolean: return u == typeof(bool);
                case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table: return t == typeof(LuaTable) || t.IsArray || ToLua.FloatFields(u) != null;
                case LuaType.UserData:
                    var o = LuaState.Get(L).GetObj(l, pos);
                    return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
                case LuaType.LightUserData: return t == typeof(IntPtr);
            }
            return false;
        }
    }
}
