using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs commands by message name, forwards messages to the views registered for them, and keeps
/// the managers by name as components of one object named "GameManager".
/// </summary>
public class Facade {
    private Dictionary<string, Type> m_Commands = new Dictionary<string, Type>();
    private Dictionary<string, List<IView>> m_Views = new Dictionary<string, List<IView>>();
    private Dictionary<string, object> m_Managers = new Dictionary<string, object>();
    private GameObject m_GameManager;

    protected Facade() {
        InitFramework();
    }

    protected virtual void InitFramework() {
    }

    GameObject AppGameManager {
        get {
            if (m_GameManager == null) {
                m_GameManager = GameObject.Find("GameManager");
                if (m_GameManager == null) m_GameManager = new GameObject("GameManager");
            }
            return m_GameManager;
        }
    }

    public void RegisterCommand(string commandName, Type commandType) {
        m_Commands[commandName] = commandType;
    }

    public void RemoveCommand(string commandName) {
        m_Commands.Remove(commandName);
    }

    public void RemoveMultiCommand(params string[] commandName) {
        foreach (string name in commandName) RemoveCommand(name);
    }

    /// <summary>
    /// Runs a new instance of the command registered for the name, then each view registered for
    /// it, all with the same message.
    /// </summary>
    public void SendMessageCommand(string message, object body = null) {
        IMessage msg = new Message(message, body);
        Type type;
        if (m_Commands.TryGetValue(message, out type)) {
            ICommand command = (ICommand)Activator.CreateInstance(type);
            command.Execute(msg);
        }
        List<IView> views;
        if (m_Views.TryGetValue(message, out views)) {
            foreach (IView view in views.ToArray()) view.OnMessage(msg);
        }
    }

    public void RegisterMessage(IView view, List<string> messages) {
        foreach (string name in messages) {
            List<IView> views;
            if (!m_Views.TryGetValue(name, out views)) m_Views[name] = views = new List<IView>();
            if (!views.Contains(view)) views.Add(view);
        }
    }

    public void RemoveMessage(IView view, List<string> messages) {
        foreach (string name in messages) {
            List<IView> views;
            if (m_Views.TryGetValue(name, out views)) views.Remove(view);
        }
    }

    /// <summary>
    /// Adds the manager to the manager object under the name; a live one already there is kept.
    /// </summary>
    public T AddManager<T>(string typeName) where T : Component {
        object result;
        if (m_Managers.TryGetValue(typeName, out result) && (result as UnityEngine.Object) != null) {
            return (T)result;
        }
        T c = AppGameManager.AddComponent<T>();
        m_Managers[typeName] = c;
        return c;
    }

    public T GetManager<T>(string typeName) where T : class {
        object result;
        if (!m_Managers.TryGetValue(typeName, out result)) return null;
        return result as T;
    }
}
