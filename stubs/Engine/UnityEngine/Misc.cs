// Stand-in for UnityEngine's services: Application, Screen, Cursor, PlayerPrefs, Debug, GUI, Input, Touch, LayerMask, Camera, Canvas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string streaming;

        /// <summary>
        /// Unity derives dataPath and persistentDataPath from the install folder and the project
        /// settings and exposes them read-only; here they are writable fields built from the
        /// working directory and the local application data folder.
        /// </summary>
        public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Program");
        public static string streamingAssetsPath { get { return streaming ?? dataPath + "/StreamingAssets"; } set { streaming = value; } }
        /// <summary>
        /// isEditor, platform and internetReachability are fixed, writable values here; Unity
        /// reports the real editor, platform and network state through read-only properties.
        /// </summary>
        public static bool isEditor = false;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate = -1;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public class Screen
    {
        /// <summary>
        /// The screen size stays at 1280 by 720 unless code assigns it; Unity reports the real
        /// window size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public enum CursorLockMode { None = 0, Locked = 1, Confined = 2 }

    public class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState = CursorLockMode.None;
    }

    // Kept as "key<TAB>type<TAB>value" lines in persistentDataPath/PlayerPrefs.txt, written on every change.
    public class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;
        static readonly object gate = new object();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Prefs()
        {
            if (prefs != null && loadedFrom == FilePath) return prefs;
            prefs = new Dictionary<string, object>();
            loadedFrom = FilePath;
            if (!File.Exists(loadedFrom)) return prefs;
            foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string k = Unescape(p[0]), v = Unescape(p[2]);
                prefs[k] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
            return prefs;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                b.Append(c);
            }
            return b.ToString();
        }

        static object Get(string key) { lock (gate) { Prefs().TryGetValue(key, out object v); return v; } }
        static void Set(string key, object value) { lock (gate) { Prefs()[key] = value; Save(); } }

        public static string GetString(string key, string defaultValue = "") { return Get(key) as string ?? defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key) is int i ? i : defaultValue; }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static bool HasKey(string key) { return Get(key) != null; }
        public static void DeleteKey(string key) { lock (gate) { if (Prefs().Remove(key)) Save(); } }

        public static void Save()
        {
            lock (gate)
            {
                StringBuilder b = new StringBuilder();
                foreach (KeyValuePair<string, object> kv in Prefs())
                {
                    string t = kv.Value is int ? "i" : "s";
                    b.Append(Escape(kv.Key)).Append('\t').Append(t).Append('\t').Append(Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
                }
                Directory.CreateDirectory(Path.GetDirectoryName(loadedFrom));
                File.WriteAllText(loadedFrom, b.ToString(), Encoding.UTF8);
            }
        }
    }

    // Each log line goes to Console.Out as "[Log] ...", "[Warning] ..." or "[Error] ...", and to onLog(type, text).
    public class Debug
    {
        public static Action<string, string> onLog;
        static readonly object gate = new object();

        static void Write(string type, string text)
        {
            Action<string, string> handlers;
            lock (gate)
            {
                Console.Out.WriteLine("[" + type + "] " + text);
                handlers = onLog;
            }
            handlers?.Invoke(type, text);
        }

        public static void Log(object message) { Write("Log", Convert.ToString(message, CultureInfo.InvariantCulture)); }
        /// <summary>
        /// The context object is ignored here; Unity uses it to link the console entry to that
        /// object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write("Warning", Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write("Error", Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogError(object message, Object context) { LogError(message); }
        /// <summary>
        /// Unity records an exception with LogType.Exception; here it is printed and passed to
        /// onLog tagged "Error".
        /// </summary>
        public static void LogException(Exception exception) { Write("Error", exception.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }

    public class GUI
    {
        public static Color color = Color.white;
        public static readonly List<string> labels = new List<string>();
        /// <summary>
        /// Nothing is drawn here: the text is only appended to labels, which PlayerLoop clears each
        /// frame just before OnGUI runs.
        /// </summary>
        public static void Label(Rect position, string text) { labels.Add(text); }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;

        public Touch(int fingerId, Vector2 position, TouchPhase phase)
        {
            this.fingerId = fingerId;
            this.position = position;
            this.phase = phase;
            deltaPosition = Vector2.zero;
            tapCount = 1;
        }
    }

    // The state is set by the example or a test between frames (SetMouse, SetKey, PressKey, SetTouches);
    // the "Down"/"Up" queries are true only during the frame that follows the change.
    public class Input
    {
        static readonly Dictionary<KeyCode, int[]> keys = new Dictionary<KeyCode, int[]>();
        static Touch[] current = new Touch[0];

        public static Vector3 mousePosition { get; private set; }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static int touchCount { get { return current.Length; } }
        public static Touch GetTouch(int index) { return current[index]; }

        static int[] State(KeyCode k)
        {
            if (!keys.TryGetValue(k, out int[] s)) keys[k] = s = new int[2];
            return s;
        }

        static bool Held(int[] s, int f) { return s[0] > 0 && s[0] <= f && !(s[1] >= s[0] && f >= s[1]); }
        public static bool GetKey(KeyCode k) { return Held(State(k), Time.frameCount); }
        public static bool GetKeyDown(KeyCode k) { return State(k)[0] == Time.frameCount && Time.frameCount > 0; }
        public static bool GetKeyUp(KeyCode k) { return State(k)[1] == Time.frameCount && Time.frameCount > 0; }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        public static void SetKey(KeyCode k, bool down)
        {
            if (Held(State(k), Time.frameCount + 1) == down) return;
            State(k)[down ? 0 : 1] = Time.frameCount + 1;
        }

        // Down during the next frame, up during the one after.
        public static void PressKey(KeyCode k)
        {
            int[] s = State(k);
            s[0] = Time.frameCount + 1;
            s[1] = Time.frameCount + 2;
        }

        public static void SetMouse(Vector3 position, bool down)
        {
            mousePosition = position;
            SetKey(KeyCode.Mouse0, down);
        }

        public static void SetTouches(params Touch[] touches) { current = touches ?? new Touch[0]; }

        internal static void Reset()
        {
            keys.Clear();
            current = new Touch[0];
            mousePosition = Vector3.zero;
        }
    }

    public struct LayerMask
    {
        static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// Only the built-in layer names are known, so a layer name defined in the project gives -1
        /// here, and a user layer index gives "" from LayerToName.
        /// </summary>
        public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(builtin, layerName); }
        public static string LayerToName(int layer) { return layer >= 0 && layer < builtin.Length ? builtin[layer] : ""; }
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
        public int sortingOrder;
    }

    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
    }
}
