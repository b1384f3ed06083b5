/*
 * String constants used as keys for the framework's managers. Callers get one spelling from here
 * instead of typing literals. The Timer key's text is TimeManager, not TimerManager.
 */
namespace LuaFramework {
    public class ManagerName {
        public const string Lua   = "LuaManager";
        public const string Game  = "GameManager";
        public const string Timer = "TimeManager";
        public const string Sound = "SoundManager";
        public const string Panel = "PanelManager";
        public const string Network = "NetworkManager";
        public const string Resource = "ResourceManager";
        public const string Thread = "ThreadManager";
        public const string HttpManager = "HttpManager";
        public const string LuaCall = "LuaCallManager";//lua调用C#静态方法

    }
}
