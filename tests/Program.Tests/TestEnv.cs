using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LuaFramework;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, default settings and fresh folders: Assets under Root
/// (dataPath) and the persistent data under Root/data, so Util.DataPath is Root/data/game/.
/// </summary>
public abstract class TestEnv : IDisposable
{
    protected readonly string Root = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
    protected readonly List<string> Logs = new List<string>();

    protected TestEnv()
    {
        PlayerLoop.Reset();
        Application.dataPath = Path.Combine(Root, "Assets");
        Application.streamingAssetsPath = null;
        Application.persistentDataPath = Path.Combine(Root, "data");
        Application.isEditor = false;
        Application.targetFrameRate = -1;
        AppConst.UpdateMode = true;
        AppConst.MustBundleMode = AppConst.LuaBundleMode = AppConst.showFPS = false;
        TeldaRexUtils.clearCache();
        Directory.CreateDirectory(Util.DataPath + "lua");
        Debug.onLog += OnLog;
    }

    void OnLog(string type, string text)
    {
        lock (Logs) Logs.Add(type + ": " + text);
    }

    protected void WriteFile(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>A port on 127.0.0.1 that is free now.</summary>
    protected static int Port() { using var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); return ((IPEndPoint)l.LocalEndpoint).Port; }

    /// <summary>Starts Lua as GameManager does, with the given script as lua/Logic/Test.lua loaded.</summary>
    protected LuaManager StartLua(string script = "")
    {
        WriteFile(Util.DataPath + "lua/Logic/Test.lua", script);
        LuaManager lua = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        lua.InitStart();
        lua.DoFile("Logic/Test");
        return lua;
    }

    /// <summary>Runs a Lua function body in a started state and gives its results.</summary>
    protected object[] Lua(string body)
    {
        StartLua("T = {}\nfunction T.Run()\n" + body + "\nend\n");
        return Util.CallMethod("T", "Run");
    }

    public virtual void Dispose()
    {
        Debug.onLog -= OnLog;
        PlayerLoop.Reset();
        try { Directory.Delete(Root, true); } catch (Exception) { }
    }
}
