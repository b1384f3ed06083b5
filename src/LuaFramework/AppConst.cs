namespace LuaFramework {
    /// <summary>
    /// Settings that the ini file or the debug update panel set at start.
    /// </summary>
    public class AppConst {
        public const string AppName = "Game";               //数据目录名

        public static bool UpdateMode = true;               //检查热更新
        public static bool MustBundleMode = false;          //资源只从AssetBundle加载
        public static bool LuaByteMode = false;             //Lua字节码模式
        public static bool LuaBundleMode = false;           //Lua脚本从AssetBundle加载
        public static bool showFPS = false;                 //显示帧率

        public static string FileListUrl = string.Empty;    //更新文件列表地址
        public static string DownFileUrl = string.Empty;    //更新文件下载地址
    }
}
