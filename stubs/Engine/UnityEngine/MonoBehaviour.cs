// Stand-in for UnityEngine.MonoBehaviour, coroutines, Time and Unity's player loop (PlayerLoop, driven by the example and tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;

        internal override Object Copy()
        {
            MonoBehaviour c = (MonoBehaviour)base.Copy();
            c.awoken = c.started = c.onEnabled = false;
            return c;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (go == null || destroyed || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = this, root = routine };
            c.stack.Push(routine);
            PlayerLoop.coroutines.Add(c);
            PlayerLoop.Step(c);
            return c;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in PlayerLoop.coroutines) if (c.owner == this && c.root == routine) c.done = true;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.done = true; }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in PlayerLoop.coroutines) if (c.owner == this) c.done = true;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;
        internal float until;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static double lastFrame;

        /// <summary>
        /// The stopwatch starts when the Time class is first touched, not when the player starts as
        /// in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            double now = clock.Elapsed.TotalSeconds;
            // deltaTime is the raw wall-clock time between frames, with no time scale and no cap
            // such as Unity's maximumDeltaTime. A long pause between RunFrame calls therefore
            // shows up in full in both deltaTime and time.
            deltaTime = (float)(now - lastFrame);
            lastFrame = now;
            time += deltaTime;
            frameCount++;
        }

        internal static void Restart() { lastFrame = clock.Elapsed.TotalSeconds; }
    }

    // Unity's engine loop. RunFrame runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI,
    // end-of-frame coroutines, then deferred Destroy.
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        public static void RunFrame()
        {
            Time.BeginFrame();
            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour b in list)
                if (Live(b) && !b.started) { b.started = true; Send(b, "Start"); }
            // Unity runs FixedUpdate zero or more times per frame on a fixed timestep; here it
            // runs exactly once per frame, right before Update.
            Call(list, "FixedUpdate");
            Call(list, "Update");
            StepCoroutines(false);
            Call(list, "LateUpdate");
            GUI.labels.Clear();
            Call(list, "OnGUI");
            StepCoroutines(true);
            ProcessDestroy();
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) { RunFrame(); Pace(); } }

        public static bool RunUntil(Func<bool> done, float timeoutSeconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > timeoutSeconds) return false;
                RunFrame();
                Pace();
            }
            return true;
        }

        static void Pace()
        {
            int fps = Application.targetFrameRate;
            double left = fps > 0 ? Time.lastFrame + 1.0 / fps - Time.realtimeSinceStartup : 0.001;
            if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left));
        }

        // Destroys every object (OnDestroy is called) and clears the loop's state, input and labels.
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) if (g.transform.parentT == null) DestroyNow(g);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            doomed.Clear();
            GUI.labels.Clear();
            Input.Reset();
            Resources.cache.Clear();
            Time.Restart();
        }

        static bool Live(MonoBehaviour b) { return b.awoken && !b.destroyed && b.enabled && b.go.activeInHierarchy; }

        static void Call(MonoBehaviour[] list, string message)
        {
            foreach (MonoBehaviour b in list) if (b.started && Live(b)) Send(b, message);
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Find(b.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, null);
                if (r is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        static MethodInfo Find(Type type, string message)
        {
            lock (messages)
            {
                if (!messages.TryGetValue(type, out Dictionary<string, MethodInfo> byName))
                    messages[type] = byName = new Dictionary<string, MethodInfo>();
                if (byName.TryGetValue(message, out MethodInfo m)) return m;
                for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                return byName[message] = m;
            }
        }

        internal static void Awaken(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Send(b, "Awake");
            if (!b.destroyed && b.enabled && b.go.activeInHierarchy) Enable(b);
        }

        internal static void Enable(MonoBehaviour b)
        {
            if (b.onEnabled) return;
            b.onEnabled = true;
            Send(b, "OnEnable");
        }

        internal static void Disable(MonoBehaviour b)
        {
            if (!b.onEnabled) return;
            b.onEnabled = false;
            Send(b, "OnDisable");
        }

        internal static void ActivationChanged(GameObject g, bool active)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                if (!active)
                {
                    Disable(b);
                    b.StopAllCoroutines();
                }
                else if (!b.awoken) Awaken(b);
                else if (b.enabled) Enable(b);
            }
            foreach (Transform t in g.transform.children.ToArray())
                if (t.go.activeSelf) ActivationChanged(t.go, active);
        }

        internal static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.wait = y;
                c.frame = Time.frameCount;
                c.until = y is WaitForSeconds w ? Time.time + w.seconds : 0;
                return;
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || Time.frameCount <= c.frame) return false;
            if (c.wait is WaitForSeconds) return Time.time >= c.until;
            if (c.wait is WWW www) return www.isDone;
            if (c.wait is Coroutine other) return other.done;
            if (c.wait is AsyncOperation op) return op.isDone;
            return true;
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && (c.owner.destroyed || !c.owner.go.activeInHierarchy)) c.done = true;
                if (!c.done && Ready(c, endOfFrame)) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ScheduleDestroy(Object o, float delay)
        {
            doomed.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
        }

        static void ProcessDestroy()
        {
            List<KeyValuePair<Object, float>> due = doomed.FindAll(d => d.Value <= Time.time);
            doomed.RemoveAll(d => d.Value <= Time.time);
            foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            List<Object> all = new List<Object>();
            if (o is GameObject g) g.Collect(all); else all.Add(o);
            foreach (Object x in all) if (x is MonoBehaviour b) Disable(b);
            foreach (Object x in all) if (x is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
            foreach (Object x in all)
            {
                x.destroyed = true;
                if (x is GameObject dg) objects.Remove(dg);
                else if (x is MonoBehaviour b)
                {
                    behaviours.Remove(b);
                    b.StopAllCoroutines();
                }
            }
            if (o is GameObject root)
            {
                Transform p = root.transform.parentT;
                if (p != null) p.children.Remove(root.transform);
            }
            else if (o is Component c && c.go != null) c.go.components.Remove(c);
        }
    }
}
