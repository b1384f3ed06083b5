/*
 * Finds the game's managers by name and adds components to scene objects from a class name given
 * as a string, so Lua code can do both. Component classes are found by reflection over the loaded
 * assemblies. They are kept in a name-keyed cache, so only the first lookup of a name pays for the
 * scan.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Gives Lua (and C#) each manager, and adds components by class name.
    /// </summary>
    public static class LuaHelper {
        /// <summary>
        /// Keyed by the exact string asked for, so "Foo" and "Game.Foo" are separate entries that
        /// may point at one type. Only hits are stored, so a name that matches nothing is searched
        /// again on every call.
        /// </summary>
        static Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static GameManager GetGameManager() {
            // Each getter returns whatever the facade holds under its ManagerName key, cast to
            // that manager's type.
            return AppFacade.Instance.GetManager<GameManager>(ManagerName.Game);
        }

        public static ResourceManager GetResManager() {
            return AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
        }

        public static ThreadManager GetThreadManager() {
            return AppFacade.Instance.GetManager<ThreadManager>(ManagerName.Thread);
        }

        public static PanelManager GetPanelManager() {
            return AppFacade.Instance.GetManager<PanelManager>(ManagerName.Panel);
        }

        public static SoundManager GetSoundManager() {
            return AppFacade.Instance.GetManager<SoundManager>(ManagerName.Sound);
        }

        public static NetworkManager GetNetManager() {
            return AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network);
        }

        public static HttpManager GetHttpManager() {
            return AppFacade.Instance.GetManager<HttpManager>(ManagerName.HttpManager);
        }

        public static LuaCallJavaObjManager GetLuaCallManager() {
            return AppFacade.Instance.GetManager<LuaCallJavaObjManager>(ManagerName.LuaCall);
        }

        public static TimerManager GetTimerManager() {
            return AppFacade.Instance.GetManager<TimerManager>(ManagerName.Timer);
        }

        /// <summary>
        /// Adds the component class named by its full or simple name (project classes first) to go,
        /// or to a new object named after the class when go is null.
        /// </summary>
        public static Component AddComponent(GameObject go, string className) {
            Type t = FindComponentType(className);
            // Checked before anything is created, so an unknown name throws without leaving a new
            // empty object in the scene.
            if (t == null) throw new ArgumentException("no component class named " + className);
            if (go == null) go = new GameObject(className);
            return go.AddComponent(t);
        }

        static Type FindComponentType(string className) {
            Type t;
            // Holds the lock across the cache check, the scan and the store, so concurrent callers
            // don't interleave on the dictionary.
            lock (types) {
                if (types.TryGetValue(className, out t)) return t;
                List<Assembly> assemblies = new List<Assembly>();
                // This assembly is searched first, so a project class wins over a same-named class
                // elsewhere; the scan stops at the first match.
                assemblies.Add(typeof(LuaHelper).Assembly);
                assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
                foreach (Assembly a in assemblies) {
                    Type[] all;
                    // When some types fail to load, the exception still carries the ones that did,
                    // with nulls for the rest; hence the null test below.
                    try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types; }
                    foreach (Type x in all) {
                        if (x != null && (x.FullName == className || x.Name == className) && typeof(Component).IsAssignableFrom(x)) {
                            types[className] = x;
                            return x;
                        }
                    }
                }
                return null;
            }
        }
    }
}
