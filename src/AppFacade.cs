/*
 * Provides one shared facade. During framework setup it registers StartUpCommand under the
 * START_UP name. StartUp sends that message with no body, then calls RemoveMultiCommand for the
 * same name.
 */
using LuaFramework;

public class AppFacade : Facade {
    private static AppFacade _instance;
    public AppFacade() {
    }
    public static AppFacade Instance {
        get {
            if (_instance == null) {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }
    protected override void InitFramework() {
        base.InitFramework();
        RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
    }
    public void StartUp() {
        SendMessageCommand(NotiConst.START_UP, null);
        RemoveMultiCommand(NotiConst.START_UP);
    }
}
