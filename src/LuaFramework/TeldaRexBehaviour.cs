using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Scene helpers for the update screen: clearing the Canvas, instantiating a Resources prefab
    /// and finding a descendant by name.
    /// </summary>
    public class TeldaRexBehaviour : MonoBehaviour {
        public delegate void LuaFucBack(GameObject go);

        /// <summary>
        /// Destroys every child of the object named "Canvas" (at the end of the frame, as Destroy
        /// does).
        /// </summary>
        public static void RemoveAllGameObject() {
            GameObject canvas = GameObject.Find("Canvas");
            if (canvas == null) return;
            Transform t = canvas.transform;
            for (int i = t.childCount - 1; i >= 0; i--) {
                Destroy(t.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// An instance of the Resources prefab at path ("update/update.prefab" or without the
        /// extension), or null when there is none.
        /// </summary>
        public static GameObject CreatePerfabOnlyResources(string path) {
            GameObject prefab = Resources.Load<GameObject>(path.Replace(".prefab", string.Empty));
            if (prefab == null) return null;
            GameObject go = Instantiate(prefab);
            go.name = prefab.name;
            return go;
        }

        /// <summary>
        /// The first descendant of root with the name, depth first, active or not; null when none.
        /// </summary>
        public static GameObject FindChild(GameObject root, string name) {
            if (root == null) return null;
            Transform t = root.transform;
            for (int i = 0; i < t.childCount; i++) {
                GameObject child = t.GetChild(i).gameObject;
                if (child.name == name) return child;
                GameObject found = FindChild(child, name);
                if (found != null) return found;
            }
            return null;
        }
    }
}
