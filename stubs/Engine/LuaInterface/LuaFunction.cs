// Stands in for the Lua binding library's references to Lua values: LuaFunction, LuaTable, LuaDictTable, LuaByteBuffer.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState state;
        internal int reference;
        readonly IntPtr ptr;

        internal LuaBaseRef(LuaState s, Lua l, int i)
        {
            state = s;
            l.PushCopy(i);
            ptr = l.ToPointer(-1);
            reference = l.Ref(LuaRegistry.Index);
        }

        ~LuaBaseRef()
        {
            if (reference > 0 && state.lua != null) state.dead.Enqueue(reference);
        }

        public void Dispose()
        {
            if (reference > 0 && state.lua != null) state.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        public LuaState GetLuaState() { return state; }

        public override bool Equals(object o) { return o is LuaBaseRef r && r.ptr == ptr; }

        public override int GetHashCode() { return ptr.GetHashCode(); }
    }

    /// <summary>
    /// Only Call is offered here; the library's LuaFunction also offers a step-by-step BeginPCall,
    /// Push, PCall and EndPCall sequence and typed Invoke calls.
    /// </summary>
    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(LuaState s, Lua l, int i) : base(s, l, i) { }

        public object[] Call(params object[] args)
        {
            if (reference <= 0) throw new LuaException("LuaFunction already disposed");
            var l = state.lua;
            state.Collect();
            int top = l.GetTop(), n = args == null ? 0 : args.Length;
            l.CheckStack(n + 3);
            l.RawGetInteger(LuaRegistry.Index, state.R[LuaState.RMsgh]);
            l.RawGetInteger(LuaRegistry.Index, reference);
            for (int i = 0; i < n; i++) ToLua.Push(state.L, args[i]);
            state.Check(l.PCall(n, -1, top + 1), top);
            int nr = l.GetTop() - top - 1;
            object[] r = null;
            if (nr > 0)
            {
                r = new object[nr];
                for (int i = 0; i < nr; i++) r[i] = ToLua.ToObject(state.L, top + 2 + i);
            }
            l.SetTop(top);
            return r;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState s, Lua l, int i) : base(s, l, i) { }

        public object this[string key]
        {
            get { return state.Helper(LuaState.RGet, true, this, key); }
            set { state.Helper(LuaState.RSet, false, this, key, value); }
        }

        public object this[int key]
        {
            get { return state.Helper(LuaState.RGet, true, this, key); }
            set { state.Helper(LuaState.RSet, false, this, key, value); }
        }

        public int Length
        {
            get
            {
                var l = state.lua;
                l.RawGetInteger(LuaRegistry.Index, reference);
                int n = (int)l.RawLen(-1);
                l.Pop(1);
                return n;
            }
        }

        public object[] ToArray()
        {
            var l = state.lua;
            l.RawGetInteger(LuaRegistry.Index, reference);
            var r = new object[l.RawLen(-1)];
            for (int i = 0; i < r.Length; i++)
            {
                l.RawGetInteger(-1, i + 1);
                r[i] = ToLua.ToObject(state.L, -1);
                l.Pop(1);
            }
            l.Pop(1);
            return r;
        }

        public LuaDictTable ToDictTable()
        {
            var l = state.lua;
            var list = new List<DictionaryEntry>();
            l.RawGetInteger(LuaRegistry.Index, reference);
            l.PushNil();
            while (l.Next(-2))
            {
                list.Add(new DictionaryEntry(ToLua.ToObject(state.L, -2), ToLua.ToObject(state.L, -1)));
                l.Pop(1);
            }
            l.Pop(1);
            return new LuaDictTable(list);
        }
    }

    public class LuaDictTable : IEnumerable<DictionaryEntry>
    {
        readonly List<DictionaryEntry> entries;

        internal LuaDictTable(List<DictionaryEntry> e) { entries = e; }

        public IEnumerator<DictionaryEntry> GetEnumerator() { return entries.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return entries.GetEnumerator(); }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] b) { buffer = b; }
    }
}
