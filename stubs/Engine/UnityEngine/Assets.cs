// Stand-in for UnityEngine's assets: Resources, AssetBundle (zip) and manifest, prefab text files, TextAsset, Texture2D, Sprite, audio, Material, Shader, ScriptableObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

        // Makes the asset for a file by its extension; null when it cannot be the requested type.
        internal static Object Make(string name, string ext, Func<byte[]> read, Type want)
        {
            Object o;
            switch (ext.ToLowerInvariant())
            {
                case ".prefab": o = Prefab(name, Encoding.UTF8.GetString(read())); break;
                case ".png": case ".jpg": case ".jpeg": o = new Texture2D(read()); break;
                case ".txt": case ".bytes": case ".lua": case ".json": case ".xml": case ".csv": o = new TextAsset(read()); break;
                case ".mp3": case ".ogg": case ".wav": o = new AudioClip(); break;
                case ".mat": o = new Material((Shader)null); break;
                case ".asset": o = typeof(ScriptableObject).IsAssignableFrom(want) && !want.IsAbstract ? ScriptableObject.CreateInstance(want) : null; break;
                default: o = want == typeof(TextAsset) ? new TextAsset(read()) : null; break;
            }
            if (o == null) return null;
            o.name = name;
            return want.IsInstanceOfType(o) ? o : null;
        }

        internal static Object As(Object o, Type want)
        {
            if (o is Texture2D t && want == typeof(Sprite))
            {
                Sprite s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
                s.name = t.name;
                return s;
            }
            return want.IsInstanceOfType(o) ? o : null;
        }

        // A prefab file: lines "child/path|Comp1,Comp2" (an empty path means the root); '#' starts a comment.
        internal static GameObject Prefab(string name, string text)
        {
            GameObject root = new GameObject(name, true);
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int bar = line.IndexOf('|');
                string path = bar < 0 ? line : line.Substring(0, bar);
                GameObject g = root;
                foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Transform t = g.transform.Find(part.Trim());
                    if (t == null)
                    {
                        t = new GameObject(part.Trim(), true).transform;
                        t.SetParent(g.transform, false);
                    }
                    g = t.go;
                }
                if (bar < 0) continue;
                foreach (string c in line.Substring(bar + 1).Split(','))
                {
                    if (c.Trim().Length == 0) continue;
                    Type type = ComponentType(c.Trim());
                    if (type == null) Debug.LogWarning("Prefab " + name + ": unknown component " + c.Trim());
                    else g.AddComponent(type);
                }
            }
            return root;
        }

        static Type ComponentType(string name)
        {
            lock (componentTypes)
            {
                if (componentTypes.TryGetValue(name, out Type found)) return found;
                int rank = 3;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    catch (Exception) { continue; }
                    foreach (Type t in types)
                    {
                        if (t == null || t.Name != name || !typeof(Component).IsAssignableFrom(t)) continue;
                        int r = t.Namespace == "UnityEngine" ? 0 : t.Namespace == "UnityEngine.UI" ? 1 : 2;
                        if (r < rank) { rank = r; found = t; }
                    }
                }
                if (found != null) componentTypes[name] = found;
                return found;
            }
        }
    }

    public class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }

        // Finds dataPath/Resources/<path>.<ext>, any extension that gives the requested type.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Resources.Load in this stub reads loose files on disk under dataPath/Resources and
            // builds each asset from its file extension, unlike Unity, which loads assets that
            // were built into the player; the first matching file that yields the requested type
            // wins.
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir, file + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(f) != file || f.EndsWith(".meta")) continue;
                if (!cache.TryGetValue(f, out Object o) || o.destroyed)
                {
                    o = AssetFiles.Make(file, Path.GetExtension(f), () => File.ReadAllBytes(f), systemTypeInstance == typeof(Sprite) ? typeof(Object) : systemTypeInstance);
                    if (o == null) continue;
                    cache[f] = o;
                }
                string key = f + "|" + systemTypeInstance.Name;
                if (systemTypeInstance == typeof(Sprite) && o is Texture2D)
                {
                    if (!cache.TryGetValue(key, out Object s)) cache[key] = s = AssetFiles.As(o, typeof(Sprite));
                    return s;
                }
                Object r = AssetFiles.As(o, systemTypeInstance);
                if (r != null) return r;
            }
            return null;
        }
    }

    // A zip file of assets; entries are found by full path or by file name (with or without extension), case-insensitive.
    public class AssetBundle : Object
    {
        ZipArchive zip;
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle b = LoadFromMemory(File.ReadAllBytes(path));
            if (b != null) b.name = Path.GetFileName(path);
            return b;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            // The bundle is read as a plain zip archive, unlike Unity's own bundle format, so a
            // bundle built by Unity fails here with the logged error and a null result.
            try { return new AssetBundle { zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read) }; }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'.");
                return null;
            }
        }

        ZipArchiveEntry Entry(string name)
        {
            name = name.Replace('\\', '/');
            ZipArchiveEntry byName = null;
            foreach (ZipArchiveEntry e in zip.Entries)
            {
                if (e.FullName.EndsWith("/")) continue;
                if (string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase)) return e;
                if (byName == null && (e.FullName.EndsWith("/" + name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(e.Name), name, StringComparison.OrdinalIgnoreCase))) byName = e;
            }
            return byName;
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            if (destroyed || name == null) return null;
            lock (loaded)
            {
                ZipArchiveEntry e = Entry(name);
                if (e == null) return null;
                Func<byte[]> read = () =>
                {
                    using (Stream s = e.Open())
                    using (MemoryStream m = new MemoryStream())
                    {
                        s.CopyTo(m);
                        return m.ToArray();
                    }
                };
                string key = e.FullName + (type == typeof(Sprite) ? "|Sprite" : "");
                if (loaded.TryGetValue(key, out Object o) && !o.destroyed) return AssetFiles.As(o, type);
                if (e.Name == "AssetBundleManifest") o = new AssetBundleManifest(Encoding.UTF8.GetString(read())) { name = "AssetBundleManifest" };
                else
                {
                    o = AssetFiles.Make(Path.GetFileNameWithoutExtension(e.Name), Path.GetExtension(e.Name), read, type == typeof(Sprite) ? typeof(Object) : type);
                    if (type == typeof(Sprite) && o != null) o = AssetFiles.As(o, type);
                }
                if (o != null) loaded[key] = o;
                return o == null ? null : AssetFiles.As(o, type);
            }
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in loaded.Values) o.destroyed = true;
            loaded.Clear();
            zip?.Dispose();
            destroyed = true;
        }
    }

    // Parsed from the text entry "AssetBundleManifest": lines "bundle|dep1,dep2[|variant]".
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>();
        readonly List<string> variants = new List<string>();

        internal AssetBundleManifest(string text)
        {
            foreach (string raw in text.Split('\n'))
            {
                string[] p = raw.Trim().Split('|');
                if (p[0].Length == 0 || p[0].StartsWith("#")) continue;
                deps[p[0]] = p.Length > 1 ? p[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                if (p.Length > 2 && p[2].Trim().Length > 0) variants.Add(p[0]);
            }
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Stack<string> todo = new Stack<string>();
            todo.Push(assetBundleName);
            while (todo.Count > 0)
            {
                if (!deps.TryGetValue(todo.Pop(), out string[] d)) continue;
                foreach (string x in d)
                {
                    string dep = x.Trim();
                    if (dep == assetBundleName || all.Contains(dep)) continue;
                    all.Add(dep);
                    todo.Push(dep);
                }
            }
            return all.ToArray();
        }

        public string[] GetAllAssetBundlesWithVariant() { return variants.ToArray(); }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public byte[] bytes { get { return data; } }
        public string text { get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); } }
        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        internal int w, h;
        public virtual int width { get { return w; } set { w = value; } }
        public virtual int height { get { return h; } set { h = value; } }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { w = width; h = height; }

        // Size from the PNG header, or from the JPEG start-of-frame marker.
        internal Texture2D(byte[] d)
        {
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return;
            }
            for (int i = 2; i + 9 < d.Length && d[0] == 0xFF && d[1] == 0xD8;)
            {
                if (d[i] != 0xFF) { i++; continue; }
                byte m = d[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                {
                    h = (d[i + 5] << 8) | d[i + 6];
                    w = (d[i + 7] << 8) | d[i + 8];
                    return;
                }
                i += 2 + ((d[i + 2] << 8) | d[i + 3]);
            }
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), name = texture == null ? "" : texture.name };
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        /// <summary>
        /// The length is always 0 in this stub, unlike Unity, where it is the clip's duration in
        /// seconds; as a result PlayClipAtPoint destroys its object right away.
        /// </summary>
        public float length { get { return 0; } }
    }

    // Keeps the playing state; there is no sound device.
    public sealed class AudioSource : Behaviour
    {
        AudioClip current;
        bool playing;
        float vol = 1;

        public bool loop;
        public AudioClip clip { get { return current; } set { current = value; playing = false; } }
        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
        /// <summary>
        /// isPlaying stays true until Stop is called, a clip is assigned or the source is disabled,
        /// because nothing advances playback; in Unity it turns false once a non-looping clip ends.
        /// </summary>
        public bool isPlaying { get { return playing && isActiveAndEnabled; } }
        public void Play() { playing = current != null; }
        public void Stop() { playing = false; }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
        /// <summary>
        /// Nothing is played in this stub, and the only effect is a warning for a null clip; Unity
        /// plays the clip once at the given volume scale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip == null) Debug.LogWarning("PlayOneShot was called with a null AudioClip."); }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
        {
            GameObject g = new GameObject("One shot audio");
            g.transform.position = position;
            AudioSource s = g.AddComponent<AudioSource>();
            s.clip = clip;
            s.volume = volume;
            s.Play();
            Destroy(g, clip == null ? 0 : clip.length);
        }
    }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Find always returns a new shader carrying the given name, unlike Unity, which returns
        /// null when no shader of that name exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; name = source.name; }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress jumps from 0 to 1 when isDone is set, whereas Unity reports fractional progress
        /// while a load runs.
        /// </summary>
        public float progress { get { return isDone ? 1 : 0; } }
    }
}
