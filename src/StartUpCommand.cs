using UnityEngine;
using LuaFramework;

/// <summary>
/// Creates the manager object with every manager, registers the socket command, then starts the
/// update, whose Awake needs the managers in place.
/// </summary>
public class StartUpCommand : ControllerCommand {
    public override void Execute(IMessage message) {
        AppFacade facade = AppFacade.Instance;
        GameObject gameMgr = facade.AddManager<LuaManager>(ManagerName.Lua).gameObject;
        facade.AddManager<ResourceManager>(ManagerName.Resource);
        facade.AddManager<ThreadManager>(ManagerName.Thread);
        facade.AddManager<TimerManager>(ManagerName.Timer);
        facade.AddManager<NetworkManager>(ManagerName.Network);
        facade.AddManager<HttpManager>(ManagerName.HttpManager);
        facade.AddManager<PanelManager>(ManagerName.Panel);
        if (gameMgr.GetComponent<AudioSource>() == null) gameMgr.AddComponent<AudioSource>();
        facade.AddManager<SoundManager>(ManagerName.Sound);
        facade.AddManager<LuaCallJavaObjManager>(ManagerName.LuaCall);
        facade.AddManager<GameManager>(ManagerName.Game);

        facade.RegisterCommand(NotiConst.DISPATCH_MESSAGE, typeof(SocketCommand));

        gameMgr.AddComponent<UpdateManager>();
    }
}
