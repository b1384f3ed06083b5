using System.IO;

namespace LuaFramework {
    /// <summary>
    /// Appends lines to log.txt in the data folder.
    /// </summary>
    public class LogFileManager : Manager {
        static object locker = new object();

        public static void addLog(string log) {
            lock (locker) {
                Directory.CreateDirectory(Util.DataPath);
                File.AppendAllText(Util.DataPath + "log.txt", log + "\n");
            }
        }

        /// <summary>
        /// One line of the values separated by spaces.
        /// </summary>
        public static void Log(params object[] args) {
            addLog(string.Join(" ", args ?? new object[0]));
        }
    }
}
