using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace LuaFramework {
    public class Util {
        /// <summary>
        /// The writable data folder: the persistent-data path plus the lowercased app name, ending
        /// with "/".
        /// </summary>
        public static string DataPath {
            get { return Application.persistentDataPath + "/" + AppConst.AppName.ToLower() + "/"; }
        }

        /// <summary>
        /// The packaged files' folder, ending with "/".
        /// </summary>
        public static string AppContentPath() {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// Lowercase hex MD5 of the file's bytes, 32 characters.
        /// </summary>
        public static string md5file(string file) {
            using (FileStream fs = File.OpenRead(file))
            using (MD5 md5 = MD5.Create()) {
                byte[] hash = md5.ComputeHash(fs);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Calls the Lua function module.func; null when Lua is not started or the function is
        /// missing.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
