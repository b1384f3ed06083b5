/*
 * Turns a Lua function, with an optional self table, into a delegate of a requested type: a
 * LuaDelegate holds the pair, and a maker compiled once per type from expression trees wraps it in
 * a delegate whose parameters are boxed and passed to LuaDelegate.Call. Each delegate made here is
 * recorded against its LuaDelegate in a weak table, which is how both RemoveDelegate overloads
 * find the Lua function behind an invocation-list entry and dispose it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using LuaInterface;

/// <summary>
/// Builds a delegate of any delegate type that calls a Lua function (with self first when given)
/// and converts its first result to the delegate's return type.
/// </summary>
public static class DelegateFactory {
    sealed class LuaDelegate {
        public LuaFunction func;
        public LuaTable self;

        public object Call(object[] args, Type returnType) {
            // With self set, the arguments shift right by one, so a call with (go) reaches Lua as
            // (self, go), matching a Lua method that takes self first.
            if (self != null) {
                object[] withSelf = new object[args.Length + 1];
                withSelf[0] = self;
                args.CopyTo(withSelf, 1);
                args = withSelf;
            }
            object[] results = func.Call(args);
            // Void delegates skip conversion; otherwise a null or empty result array is treated as
            // nil, which ToType maps to the return type's default.
            if (returnType == typeof(void)) return null;
            return ToType(results != null && results.Length > 0 ? results[0] : null, returnType);
        }
    }

    static Dictionary<Type, Func<LuaDelegate, Delegate>> makers = new Dictionary<Type, Func<LuaDelegate, Delegate>>();
    /// <summary>
    /// Weak keys: an entry does not keep its delegate alive and goes away once the delegate is
    /// collected.
    /// </summary>
    static ConditionalWeakTable<Delegate, LuaDelegate> targets = new ConditionalWeakTable<Delegate, LuaDelegate>();

    public static Delegate CreateDelegate(Type t, LuaFunction func) {
        return CreateDelegate(t, func, null);
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self) {
        if (func == null) return null;
        LuaDelegate target = new LuaDelegate();
        target.func = func;
        target.self = self;
        Delegate d = Maker(t)(target);
        // The delegate was just created, so Add never meets an existing key here.
        targets.Add(d, target);
        return d;
    }

    /// <summary>
    /// Returns obj without dg, and lets go of the Lua functions dg calls.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg) {
        if (dg == null) return obj;
        foreach (Delegate d in dg.GetInvocationList()) {
            LuaDelegate target;
            if (targets.TryGetValue(d, out target)) target.func.Dispose();
        }
        return Delegate.Remove(obj, dg);
    }

    /// <summary>
    /// Returns obj without its last entry that calls func, and lets go of that entry's function.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func) {
        if (obj == null || func == null) return obj;
        Delegate[] list = obj.GetInvocationList();
        // Searching from the end removes the most recent matching entry, e.g. in [f, g, f] the
        // third one, and only that entry's function is disposed.
        for (int i = list.Length - 1; i >= 0; i--) {
            LuaDelegate target;
            if (targets.TryGetValue(list[i], out target) && target.func.Equals(func)) {
                target.func.Dispose();
                return Delegate.Remove(obj, list[i]);
            }
        }
        return obj;
    }

    /// <summary>
    /// One compiled maker per delegate type: target => (args...) => target.Call(args, returnType).
    /// </summary>
    static Func<LuaDelegate, Delegate> Maker(Type t) {
        // Lookup and compile share one lock, so two threads asking for the same new type end up
        // with one maker.
        lock (makers) {
            Func<LuaDelegate, Delegate> maker;
            if (makers.TryGetValue(t, out maker)) return maker;
            if (!typeof(Delegate).IsAssignableFrom(t)) throw new ArgumentException(t + " is not a delegate type");
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterExpression target = Expression.Parameter(typeof(LuaDelegate), "target");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
            Expression call = Expression.Call(target, typeof(LuaDelegate).GetMethod("Call"), args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? Expression.Block(typeof(void), call) : Expression.Convert(call, invoke.ReturnType);
            LambdaExpression inner = Expression.Lambda(t, body, ps);
            // The inner lambda closes over target, so each call of the compiled maker returns a
            // fresh delegate bound to the LuaDelegate it was given.
            maker = Expression.Lambda<Func<LuaDelegate, Delegate>>(Expression.Convert(inner, typeof(Delegate)), target).Compile();
            makers[t] = maker;
            return maker;
        }
    }

    /// <summary>
    /// Lua gives numbers as double, the float-field structs as tables, and C# objects as
    /// themselves; nil gives the type's default.
    /// </summary>
    static object ToType(object value, Type t) {
        if (value == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
        if (t.IsInstanceOfType(value)) return value;
        // Enums go through Int64, so a Lua 3.0 becomes the member with value 3.
        if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(value));
        if (t == typeof(string)) return value.ToString();
        if (t == typeof(char)) {
            string s = value as string;
            // A string gives its first character, or the null character when empty; a number gives
            // the character with that code, e.g. 65 gives 'A'.
            return s != null ? (s.Length > 0 ? s[0] : '\0') : (char)Convert.ToInt32(value);
        }
        LuaTable table = value as LuaTable;
        // Struct fields missing from the table keep their defaults; each present value is
        // converted with ChangeType to the field's type.
        if (table != null && t.IsValueType) {
            object result = Activator.CreateInstance(t);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                object v = table[f.Name];
                if (v != null) f.SetValue(result, Convert.ChangeType(v, f.FieldType));
            }
            return result;
        }
        // Anything else goes through Convert.ChangeType, which turns a double 2.5 asked for as int
        // into 2 and throws when no conversion exists.
        return Convert.ChangeType(value, t);
    }
}
