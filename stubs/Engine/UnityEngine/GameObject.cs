// Stand-in for UnityEngine.GameObject: components, active flag, tags, Find, and the deep copy behind Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;
        string tagName = "Untagged";

        /// <summary>
        /// Unity's layer setter only accepts values from 0 to 31 and logs an error for anything
        /// else; this plain field takes any int without a check.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false) { foreach (Type t in components) AddComponent(t); }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            components.Add(new Transform { go = this });
            if (!asset) PlayerLoop.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        /// <summary>
        /// Unity rejects a tag that is not defined in the project's tag manager; this setter stores
        /// any string, and null becomes "Untagged".
        /// </summary>
        public string tag { get { return tagName; } set { tagName = value ?? "Untagged"; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parentT == null || transform.parentT.go.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!isAsset && !destroyed && was != activeInHierarchy) PlayerLoop.ActivationChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + type);
                return null;
            }
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type.IsInstanceOfType(transform)) return transform;
                Transform t = (Transform)Activator.CreateInstance(type, true);
                t.go = this;
                t.TakeOver(transform);
                components[0] = t;
                return t;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !isAsset)
            {
                PlayerLoop.behaviours.Add(mb);
                if (activeInHierarchy) PlayerLoop.Awaken(mb);
            }
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            object c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string first = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject g in PlayerLoop.objects.ToArray())
                {
                    if (g.destroyed || g.transform.parentT != null || g.name != first) continue;
                    Transform t = cut < 0 ? g.transform : g.transform.Find(path.Substring(cut + 1));
                    if (t != null && t.go.activeInHierarchy) return t.go;
                }
                return null;
            }
            foreach (GameObject g in PlayerLoop.objects)
                if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        /// <summary>
        /// Unity throws for a tag that is not defined in the project; here an unknown tag just
        /// matches nothing, and the method returns null.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject g in PlayerLoop.objects)
                if (!g.destroyed && g.tagName == tag && g.activeInHierarchy) return g;
            return null;
        }

        internal void Collect(List<Object> all)
        {
            all.Add(this);
            all.AddRange(components);
            foreach (Transform ch in transform.children) ch.go.Collect(all);
        }

        // Copies the whole hierarchy: each object is cloned shallowly, then every field is fixed so references
        // into the copied hierarchy point at the copies and serializable containers are not shared.
        internal GameObject CloneTree(Transform parent)
        {
            List<Object> all = new List<Object>();
            Collect(all);
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            foreach (Object o in all) map[o] = o.Copy();
            // Unity's Instantiate carries over serialized data only; this loop remaps or
            // deep-copies every non-string reference field of each copy, whether Unity would
            // serialize it or not, and it clears delegate fields only on MonoBehaviours.
            foreach (Object o in all)
            {
                object c = map[o];
                foreach (FieldInfo f in Fields(c.GetType()))
                {
                    object v = f.GetValue(c);
                    if (v is Delegate && c is MonoBehaviour) f.SetValue(c, null);
                    else if (v != null) f.SetValue(c, DeepCopy(v, map));
                }
            }
            GameObject root = (GameObject)map[this];
            root.transform.parentT = null;
            root.name = name + "(Clone)";
            List<Object> copies = new List<Object>();
            root.Collect(copies);
            foreach (Object o in copies)
            {
                if (o is GameObject g) { g.isAsset = false; PlayerLoop.objects.Add(g); }
                else if (o is MonoBehaviour mb) PlayerLoop.behaviours.Add(mb);
            }
            if (parent != null) root.transform.SetParent(parent, false);
            foreach (Object o in copies)
                if (o is MonoBehaviour mb && mb.go.activeInHierarchy) PlayerLoop.Awaken(mb);
            return root;
        }

        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> Fields(Type type)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(type, out List<FieldInfo> list)) return list;
                list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.FieldType.IsValueType && f.FieldType != typeof(string)) list.Add(f);
                fieldCache[type] = list;
                return list;
            }
        }

        static object DeepCopy(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v is Delegate || v.GetType().IsValueType) return v;
            if (map.TryGetValue(v, out object done)) return done;
            Type t = v.GetType();
            string ns = t.Namespace ?? "";
            if (v is Object || !t.IsArray && (!t.IsDefined(typeof(SerializableAttribute), false) || ns.StartsWith("System") && !ns.StartsWith("System.Collections"))) return v;
            if (v is Array a)
            {
                Array copy = (Array)a.Clone();
                map[v] = copy;
                if (!a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(DeepCopy(copy.GetValue(i), map), i);
                return copy;
            }
            object c = memberwiseClone.Invoke(v, null);
            map[v] = c;
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                object fv = f.GetValue(c);
                if (fv != null) f.SetValue(c, DeepCopy(fv, map));
            }
            return c;
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
    }
}
