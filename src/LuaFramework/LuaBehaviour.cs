using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Hands its object's Awake, Start and OnDestroy to the Lua table named after the object,
    /// where that table has them, with the object as the argument.
    /// </summary>
    public class LuaBehaviour : MonoBehaviour {
        public delegate void LuaFucBack(GameObject go);

        protected void Awake() {
            Util.CallMethod(name, "Awake", gameObject);
        }

        protected void Start() {
            Util.CallMethod(name, "Start", gameObject);
        }

        protected void OnDestroy() {
            Util.CallMethod(name, "OnDestroy", gameObject);
        }
    }
}
