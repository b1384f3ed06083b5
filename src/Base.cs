/*
 * Gives every subclass the facade and nine managers as protected properties; each property hands
 * its own private cache field to Get, which asks the facade only when that field holds nothing
 * usable. RegisterMessage and RemoveMessage pass a view and its message names straight to the
 * facade, so a subclass can subscribe without touching AppFacade itself.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

/// <summary>
/// Gives views and managers the facade and each manager, fetched by its ManagerName key on first
/// use and again after it was destroyed.
/// </summary>
public class Base : MonoBehaviour {
    private LuaManager m_LuaMgr;
    private ResourceManager m_ResMgr;
    private NetworkManager m_NetMgr;
    private SoundManager m_SoundMgr;
    private TimerManager m_TimerMgr;
    private ThreadManager m_ThreadMgr;
    private PanelManager m_PanelMgr;
    private GameManager m_GameMgr;
    private HttpManager m_HttpMgr;

    protected void RegisterMessage(IView view, List<string> messages) {
        facade.RegisterMessage(view, messages);
    }

    protected void RemoveMessage(IView view, List<string> messages) {
        facade.RemoveMessage(view, messages);
    }

    /// <summary>
    /// Casting to UnityEngine.Object makes == use Unity's overload, under which a destroyed
    /// component equals null; the bare generic comparison would test only the reference and keep
    /// handing back a dead manager.
    /// </summary>
    T Get<T>(ref T cache, string name) where T : Component {
        if ((UnityEngine.Object)cache == null) cache = facade.GetManager<T>(name);
        return cache;
    }

    /// <summary>
    /// Read from AppFacade.Instance on every access, not stored.
    /// </summary>
    protected AppFacade facade {
        get { return AppFacade.Instance; }
    }

    protected LuaManager LuaManager {
        get { return Get(ref m_LuaMgr, ManagerName.Lua); }
    }

    protected ResourceManager ResManager {
        get { return Get(ref m_ResMgr, ManagerName.Resource); }
    }

    protected NetworkManager NetManager {
        get { return Get(ref m_NetMgr, ManagerName.Network); }
    }

    protected SoundManager SoundManager {
        get { return Get(ref m_SoundMgr, ManagerName.Sound); }
    }

    protected TimerManager TimerManager {
        get { return Get(ref m_TimerMgr, ManagerName.Timer); }
    }

    protected ThreadManager ThreadManager {
        get { return Get(ref m_ThreadMgr, ManagerName.Thread); }
    }

    protected PanelManager PanelManager {
        get { return Get(ref m_PanelMgr, ManagerName.Panel); }
    }

    protected GameManager GameManager {
        get { return Get(ref m_GameMgr, ManagerName.Game); }
    }

    protected HttpManager HttpManager {
        get { return Get(ref m_HttpMgr, ManagerName.HttpManager); }
    }
}
