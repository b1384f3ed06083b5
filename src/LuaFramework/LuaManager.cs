using System.IO;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Owns the Lua state: binds the C# classes, finds scripts in the data folder's lua/ (or in the
    /// lua bundles there in bundle mode), runs them and calls Lua functions by name. Lua errors are
    /// logged, and the call then gives null.
    /// </summary>
    public class LuaManager : Manager {
        private LuaState lua;

        public void InitStart() {
            Close();
            lua = new LuaState();
            lua.Start();
            lua.BeginModule(null);
            lua.BeginModule("LuaInterface");
            LuaInterface_EventObjectWrap.Register(lua);
            LuaInterface_LuaConstructorWrap.Register(lua);
            LuaInterface_LuaFieldWrap.Register(lua);
            lua.EndModule();
            lua.EndModule();
            LuaBinder.Bind(lua);
            InitLuaPath();
        }

        void InitLuaPath() {
            string luaPath = Util.DataPath + "lua/";
            lua.AddSearchPath(Application.isEditor ? Application.streamingAssetsPath + "/lua/" : luaPath);
            LuaFileUtils.Instance.beZip = AppConst.LuaBundleMode;
            if (!AppConst.LuaBundleMode || !Directory.Exists(luaPath)) return;
            foreach (string file in Directory.GetFiles(luaPath, "*.unity3d")) {
                AssetBundle bundle = AssetBundle.LoadFromFile(file);
                if (bundle != null) LuaFileUtils.Instance.AddSearchBundle(Path.GetFileName(file), bundle);
            }
        }

        public void DoFile(string filename) {
            if (lua == null) return;
            try {
                lua.DoFile(filename);
            } catch (System.Exception e) {
                Debug.LogError(e.Message);
            }
        }

        /// <summary>
        /// Calls the function at the dotted name; null when it is missing or raises an error.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args) {
            if (lua == null) return null;
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) return null;
            try {
                return func.Call(args);
            } catch (LuaException e) {
                Debug.LogError(e.Message);
                return null;
            } finally {
                func.Dispose();
            }
        }

        public void Close() {
            if (lua == null) return;
            lua.Dispose();
            lua = null;
        }
    }
}
