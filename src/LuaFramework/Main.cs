/*
 * Hands startup to AppFacade.Instance.StartUp when this component's Start runs.
 */
using UnityEngine;

namespace LuaFramework {
    public class Main : MonoBehaviour {
        void Start() {
            AppFacade.Instance.StartUp();   //启动游戏
        }
    }
}
