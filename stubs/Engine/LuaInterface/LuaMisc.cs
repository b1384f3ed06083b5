// Stands in for the Lua binding library's helpers: EventObject/EventOp, LuaConstructor, LuaField, LuaFileUtils, Debugger.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LuaInterface
{
    public enum EventOp { None, Add, Sub }

    public class EventObject
    {
        public LuaFunction func;
        public EventOp op = EventOp.None;
        readonly string name;

        public EventObject(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public class LuaConstructor
    {
        ConstructorInfo ctor;

        public LuaConstructor(ConstructorInfo c) { ctor = c; }

        // Arg 1 is this object; the constructor's parameters follow.
        public int Call(IntPtr L)
        {
            var p = ctor.GetParameters();
            var args = new object[p.Length];
            for (int i = 0; i < p.Length; i++) args[i] = ToLua.CheckObject(L, i + 2, p[i].ParameterType);
            ToLua.Push(L, ctor.Invoke(args));
            return 1;
        }

        public void Destroy() { ctor = null; }
    }

    public class LuaField
    {
        readonly FieldInfo field;

        public LuaField(FieldInfo f) { field = f; }

        // Arg 1 is this object, then the target (instance fields only), then the value for Set.
        public int Get(IntPtr L)
        {
            object target = field.IsStatic ? null : ToLua.CheckObject(L, 2, field.DeclaringType);
            ToLua.Push(L, field.GetValue(target));
            return 1;
        }

        public int Set(IntPtr L)
        {
            int i = field.IsStatic ? 2 : 3;
            object target = field.IsStatic ? null : ToLua.CheckObject(L, 2, field.DeclaringType);
            field.SetValue(target, ToLua.CheckObject(L, i, field.FieldType));
            return 0;
        }
    }

    public class LuaFileUtils
    {
        static LuaFileUtils instance;
        public static LuaFileUtils Instance { get { return instance ?? (instance = new LuaFileUtils()); } }

        public bool beZip;
        readonly List<string> paths = new List<string>();
        readonly Dictionary<string, UnityEngine.AssetBundle> bundles = new Dictionary<string, UnityEngine.AssetBundle>();

        // A dir, or a pattern with '?' standing for the script name (e.g. "dir/?.lua").
        public void AddSearchPath(string dir)
        {
            dir = dir.Replace('\\', '/');
            if (!paths.Contains(dir)) paths.Add(dir);
        }

        public void AddSearchBundle(string name, UnityEngine.AssetBundle bundle) { bundles[name] = bundle; }

        // "Logic/Game" -> beZip false: <searchPath>/Logic/Game.lua; true: bundle asset "Logic/Game.lua.bytes".
        public byte[] ReadFile(string fileName)
        {
            fileName = fileName.Replace('\\', '/');
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            if (beZip)
            {
                foreach (var b in bundles.Values)
                {
                    var t = b?.LoadAsset<UnityEngine.TextAsset>(fileName + ".lua.bytes");
                    if (t != null) return t.bytes;
                }
                return null;
            }
            foreach (var p in paths)
            {
                string f = p.Contains('?') ? p.Replace("?", fileName) : p.TrimEnd('/') + "/" + fileName + ".lua";
                if (File.Exists(f)) return File.ReadAllBytes(f);
            }
            return Path.IsPathRooted(fileName) && File.Exists(fileName + ".lua") ? File.ReadAllBytes(fileName + ".lua") : null;
        }
    }

    /// <summary>
    /// This stub always forwards to Unity's console, while the library's Debugger can be switched
    /// off through its useLog flag.
    /// </summary>
    public static class Debugger
    {
        static string F(string fmt, object[] args) { return args == null || args.Length == 0 ? fmt : string.Format(fmt, args); }

        public static void Log(string fmt, params object[] args) { UnityEngine.Debug.Log(F(fmt, args)); }

        public static void LogWarning(string fmt, params object[] args) { UnityEngine.Debug.LogWarning(F(fmt, args)); }

        public static void LogError(string fmt, params object[] args) { UnityEngine.Debug.LogError(F(fmt, args)); }
    }
}
