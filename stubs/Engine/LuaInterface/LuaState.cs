// Stands in for the Lua binding library's LuaState: a Lua 5.4 VM (KeraLua) holding the modules, classes and enums the wraps register.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        /// <summary>
        /// The VM here is Lua 5.4, not the 5.1-level runtime that the library binds. This chunk
        /// therefore restores the 5.1 globals unpack and loadstring and builds class lookup,
        /// inheritance and error raising in Lua.
        /// </summary>
        const string Boot = @"
local gc, tostr, aget, log, loader = ...
local S, GET, SET, BASE = {}, '.get', '.set', '.base'
local function chk(a, ...)
  if rawequal(a, S) then error((...), 2) end
  return a, ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
tostr, aget, log, loader = wrap(tostr), wrap(aget), wrap(log), wrap(loader)
local function find(c, o, k)
  while c do
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = rawget(c, GET)
    g = g and g[k]
    if g then return g(o) end
    c = rawget(c, BASE)
  end
end
local function put(c, o, k, v)
  while c do
    local s = rawget(c, SET)
    s = s and s[k]
    if s then return true, s(o, v) end
    c = rawget(c, BASE)
  end
end
local function iidx(o, k)
  local v, m = find(getmetatable(o), o, k)
  if rawequal(v, S) then error(m, 2) end
  if v == nil and type(k) == 'number' then return aget(o, k) end
  return v
end
local function inew(o, k, v)
  local c = getmetatable(o)
  local f, a, m = put(c, o, k, v)
  if not f then error(""field or property '"" .. tostring(k) .. ""' does not exist or is read-only in "" .. tostring(rawget(c, '__name')), 2) end
  if rawequal(a, S) then error(m, 2) end
end
local SM = {__index = function(t, k)
    local v, m = find(t, t, k)
    if rawequal(v, S) then error(m, 2) end
    return v
  end,
  __newindex = function(t, k, v)
    local f, a, m = put(t, t, k, v)
    if not f then rawset(t, k, v) elseif rawequal(a, S) then error(m, 2) end
  end}
local function class(C, name)
  rawset(C, '__index', iidx) rawset(C, '__newindex', inew) rawset(C, '__gc', gc) rawset(C, '__name', name)
  if rawget(C, '__tostring') == nil then rawset(C, '__tostring', tostr) end
  if rawget(C, GET) == nil then rawset(C, GET, {}) rawset(C, SET, {}) end
  return setmetatable(C, SM)
end
local function inherit(C, B)
  rawset(C, BASE, B)
  for k, v in pairs(B) do
    if type(k) == 'string' and k:sub(1, 2) == '__' and rawget(C, k) == nil then rawset(C, k, v) end
  end
end
local function getpath(name)
  local v = _G
  for p in name:gmatch('[^%.]+') do
    local tv = type(v)
    if tv ~= 'table' and tv ~= 'userdata' then return nil end
    v = v[p]
  end
  return v
end
local function setpath(name, val)
  local t = _G
  for p in name:gmatch('([^%.]+)%.') do
    local n = t[p]
    if n == nil then n = {} t[p] = n end
    t = n
  end
  t[name:match('[^%.]+$')] = val
end
print = function(...)
  local n, t = select('#', ...), {...}
  for i = 1, n do t[i] = tostring(t[i]) end
  log(table.concat(t, '\t', 1, n))
end
table.insert(package.searchers, 2, loader)
unpack = unpack or table.unpack
loadstring = loadstring or load
return {S, wrap, class, inherit, function(t, k) return t[k] end, function(t, k, v) t[k] = v end, getpath, setpath,
  function(m) return debug.traceback(type(m) == 'string' and m or tostring(m), 2) end, setmetatable({}, {__mode = 'v'})}
";
        const int Magic = 0x7A11C0DE;
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        [ThreadStatic] static IntPtr lastP;
        [ThreadStatic] static LuaState lastS;
        [ThreadStatic] static Lua lastK;

        internal Lua lua;
        internal IntPtr L;
        internal const int RS = 0, RWrap = 1, RClass = 2, RInherit = 3, RGet = 4, RSet = 5, RGetPath = 6, RSetPath = 7, RMsgh = 8, RUD = 9;
        internal readonly int[] R = new int[10];
        readonly List<KeraLua.LuaFunction> keep = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> bases = new Dictionary<Type, Type>();
        readonly HashSet<Type> resolved = new HashSet<Type>();
        readonly List<object> objs = new List<object> { null };
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new ObjComparer());
        internal readonly ConcurrentQueue<int> dead = new ConcurrentQueue<int>();
        int depth;
        bool dirty;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            lock (states) states[L] = this;
            Check(lua.LoadBuffer(Encoding.UTF8.GetBytes(Boot), "=boot"), 0);
            keep.Add(Gc);
            lua.PushCFunction(Gc);
            foreach (var f in new LuaCSFunction[] { ToLua.op_ToString, ArrGet, Log, Loader }) lua.PushCFunction(Safe(f));
            if (lua.PCall(5, 1, 0) != LuaStatus.OK) throw new LuaException(LuaDLL.ToStr(lua, -1));
            for (int i = 0; i < R.Length; i++)
            {
                lua.RawGetInteger(-1, i + 1);
                R[i] = lua.Ref(LuaRegistry.Index);
            }
            lua.Pop(1);
            lua.NewTable();
            NewClass(typeof(object), null, "System.Object");
            lua.NewTable();
            NewClass(typeof(Array), typeof(object), "System.Array");
            RegVar("Length", ArrLen, null);
            lua.Pop(2);
        }

        public static LuaState Get(IntPtr L)
        {
            if (L == lastP && lastS != null && lastS.lua != null) return lastS;
            LuaState s;
            lock (states)
            {
                if (!states.TryGetValue(L, out s))
                {
                    var m = Lua.FromIntPtr(L)?.MainThread;
                    if (m != null) states.TryGetValue(m.Handle, out s);
                }
            }
            lastP = L;
            lastS = s;
            lastK = s == null ? null : L == s.L ? s.lua : Lua.FromIntPtr(L);
            return s;
        }

        internal static Lua K(IntPtr L)
        {
            if (L != lastP || lastS == null || lastS.lua == null) Get(L);
            return lastK;
        }

        /// <summary>
        /// Does nothing in this stub, while the library's Start loads its base Lua scripts.
        /// </summary>
        public void Start() { }

        public void Dispose()
        {
            if (lua == null) return;
            lua.Close();
            lock (states) states.Remove(L);
            lua = null;
            lastS = null;
            objs.Clear();
            ids.Clear();
        }

        public void Close() { Dispose(); }

        public void AddSearchPath(string dir) { LuaFileUtils.Instance.AddSearchPath(dir); }

        public void DoString(string chunk, string chunkName = "chunk") { Run(Encoding.UTF8.GetBytes(chunk), "=" + chunkName); }

        public void DoFile(string name)
        {
            if (name.EndsWith(".lua")) name = name.Substring(0, name.Length - 4);
            byte[] b = LuaFileUtils.Instance.ReadFile(name);
            if (b == null) throw new LuaException("cannot open " + name + ".lua: not found in LuaFileUtils search paths");
            Run(b, "@" + name + ".lua");
        }

        void Run(byte[] code, string chunk)
        {
            Collect();
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, R[RMsgh]);
            var st = lua.LoadBuffer(NoBom(code), chunk);
            if (st == LuaStatus.OK) st = lua.PCall(0, 0, top + 1);
            Check(st, top);
            lua.SetTop(top);
        }

        internal void Check(LuaStatus st, int top)
        {
            if (st == LuaStatus.OK) return;
            string m = LuaDLL.ToStr(lua, -1) ?? st.ToString();
            lua.SetTop(top);
            throw new LuaException(m);
        }

        static byte[] NoBom(byte[] b)
        {
            return b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? b.Skip(3).ToArray() : b;
        }

        internal void Collect()
        {
            while (dead.TryDequeue(out int r)) lua.Unref(LuaRegistry.Index, r);
        }

        // Calls boot helper R[which] with args under pcall; returns its first result when ret.
        internal object Helper(int which, bool ret, params object[] args)
        {
            Collect();
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, R[which]);
            foreach (var a in args) ToLua.Push(L, a);
            Check(lua.PCall(args.Length, 1, 0), top);
            object r = ret ? ToLua.ToObject(L, -1) : null;
            lua.SetTop(top);
            return r;
        }

        public object this[string name]
        {
            get { return Helper(RGetPath, true, name); }
            set { Helper(RSetPath, false, name, value); }
        }

        /// <summary>
        /// A missing name gives null silently here; the library's GetFunction and GetTable take a
        /// flag, on by default, that logs the miss.
        /// </summary>
        public LuaFunction GetFunction(string name) { return this[name] as LuaFunction; }

        public LuaTable GetTable(string name) { return this[name] as LuaTable; }

        public LuaTable NewTable()
        {
            Collect();
            lua.NewTable();
            var t = new LuaTable(this, lua, -1);
            lua.Pop(1);
            return t;
        }

        public LuaTable newTable() { return NewTable(); }

        public void BeginModule(string name)
        {
            depth++;
            if (name == null) lua.PushGlobalTable(); else SubTable(name);
        }

        void SubTable(string name)
        {
            LuaDLL.PushStr(lua, name);
            if (lua.RawGet(-2) == LuaType.Table) return;
            lua.Pop(1);
            lua.NewTable();
            LuaDLL.PushStr(lua, name);
            lua.PushCopy(-2);
            lua.RawSet(-4);
        }

        public void EndModule()
        {
            lua.Pop(1);
            if (--depth == 0 && dirty) ResolveBases();
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            SubTable(name ?? t.Name.Split('`')[0]);
            NewClass(t, baseType, t.FullName);
        }

        void NewClass(Type t, Type baseType, string fullName)
        {
            lua.RawGetInteger(LuaRegistry.Index, R[RClass]);
            lua.PushCopy(-2);
            LuaDLL.PushStr(lua, fullName);
            Check(lua.PCall(2, 0, 0), lua.GetTop() - 1);
            lua.PushCopy(-1);
            if (classes.TryGetValue(t, out int old)) lua.Unref(LuaRegistry.Index, old);
            classes[t] = lua.Ref(LuaRegistry.Index);
            bases[t] = baseType;
            resolved.Remove(t);
            dirty = true;
        }

        public void EndClass() { lua.Pop(1); }

        public void BeginEnum(Type t) { BeginClass(t, null); }

        public void EndEnum() { lua.Pop(1); }

        public void RegFunction(string name, LuaCSFunction f)
        {
            LuaDLL.PushStr(lua, name);
            PushWrapped(f);
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            for (int i = 0; i < 2; i++)
            {
                if ((i == 0 ? get : set) == null) continue;
                LuaDLL.PushStr(lua, i == 0 ? ".get" : ".set");
                lua.RawGet(-2);
                LuaDLL.PushStr(lua, name);
                lua.PushCFunction(Safe(i == 0 ? get : set));
                lua.RawSet(-3);
                lua.Pop(1);
            }
        }

        // Every C# function runs behind this adapter, so no managed exception reaches native Lua frames.
        KeraLua.LuaFunction Safe(LuaCSFunction f)
        {
            KeraLua.LuaFunction k = p =>
            {
                try { return f(p); }
                catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
            };
            keep.Add(k);
            return k;
        }

        void PushWrapped(LuaCSFunction f)
        {
            lua.RawGetInteger(LuaRegistry.Index, R[RWrap]);
            lua.PushCFunction(Safe(f));
            lua.PCall(1, 1, 0);
        }

        static int Depth(Type t)
        {
            int d = 0;
            while ((t = t.BaseType) != null) d++;
            return d;
        }

        void ResolveBases()
        {
            dirty = false;
            foreach (var t in classes.Keys.Where(x => !resolved.Contains(x)).OrderBy(Depth).ToList())
            {
                resolved.Add(t);
                if (bases[t] == null) continue;
                int c = classes[t], b = Nearest(bases[t]);
                if (b == c) continue;
                lua.RawGetInteger(LuaRegistry.Index, R[RInherit]);
                lua.RawGetInteger(LuaRegistry.Index, c);
                lua.RawGetInteger(LuaRegistry.Index, b);
                Check(lua.PCall(2, 0, 0), lua.GetTop() - 1);
            }
        }

        int Nearest(Type t)
        {
            for (int r; t != null; t = t.BaseType)
                if (classes.TryGetValue(t, out r)) return r;
            return classes[typeof(object)];
        }

        internal void PushUd(Lua l, object o)
        {
            if (ids.TryGetValue(o, out int id))
            {
                l.RawGetInteger(LuaRegistry.Index, R[RUD]);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (dirty && depth == 0) ResolveBases();
            id = free.Count > 0 ? free.Pop() : objs.Count;
            if (id == objs.Count) objs.Add(o); else objs[id] = o;
            ids[o] = id;
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, id);
            Marshal.WriteInt32(p, 4, Magic);
            l.RawGetInteger(LuaRegistry.Index, Nearest(o.GetType()));
            l.SetMetaTable(-2);
            l.RawGetInteger(LuaRegistry.Index, R[RUD]);
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        internal static int UdId(Lua l, int i)
        {
            if (l.Type(i) != LuaType.UserData || l.RawLen(i) != 8) return 0;
            IntPtr p = l.ToUserData(i);
            return Marshal.ReadInt32(p, 4) == Magic ? Marshal.ReadInt32(p) : 0;
        }

        internal object GetObj(Lua l, int i)
        {
            int id = UdId(l, i);
            return id > 0 && id < objs.Count ? objs[id] : null;
        }

        internal void Drop(Lua l, int i, bool free)
        {
            int id = UdId(l, i);
            if (id <= 0 || id >= objs.Count) return;
            var o = objs[id];
            if (o != null && ids.TryGetValue(o, out int j) && j == id) ids.Remove(o);
            objs[id] = null;
            if (free) this.free.Push(id);
        }

        static int Gc(IntPtr L)
        {
            try { Get(L)?.Drop(K(L), 1, true); }
            catch { }
            return 0;
        }

        static int ArrGet(IntPtr L)
        {
            var list = ToLua.ToObject(L, 1) as System.Collections.IList;
            int k = (int)LuaDLL.lua_tonumber(L, 2);
            if (list != null && k >= 0 && k < list.Count) ToLua.Push(L, list[k]); else LuaDLL.lua_pushnil(L);
            return 1;
        }

        static int ArrLen(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, ((Array)ToLua.ToObject(L, 1)).Length);
            return 1;
        }

        static int Log(IntPtr L)
        {
            Debugger.Log(LuaDLL.lua_tostring(L, 1));
            return 0;
        }

        static int Loader(IntPtr L)
        {
            var l = K(L);
            string file = LuaDLL.lua_tostring(L, 1) ?? "";
            if (file.EndsWith(".lua")) file = file.Substring(0, file.Length - 4);
            file = file.Replace('.', '/');
            byte[] b = LuaFileUtils.Instance.ReadFile(file);
            if (b == null)
            {
                LuaDLL.PushStr(l, "no file '" + file + ".lua' in LuaFileUtils");
                return 1;
            }
            if (l.LoadBuffer(NoBom(b), "@" + file + ".lua") != LuaStatus.OK) return LuaDLL.luaL_throw(L, LuaDLL.ToStr(l, -1));
            LuaDLL.PushStr(l, file);
            return 2;
        }

        class ObjComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return a is ValueType ? a.Equals(b) : ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return o is ValueType ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }
    }
}
