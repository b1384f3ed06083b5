// Does Unity's part for the client: the paths, the scene objects the code looks up, Main, and the frames.
// usage: Play [persistentDataFolder] [seconds]   (run from the repository root; seconds 0 = until stopped)
using System;
using System.IO;
using UnityEngine;

class Play
{
    static void Main(string[] args)
    {
        Application.dataPath = Path.GetFullPath("Assets");
        Application.streamingAssetsPath = Application.dataPath + "/StreamingAssets";
        Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "play-data");
        float seconds = args.Length > 1 ? float.Parse(args[1]) : 0;

        new GameObject("Canvas").AddComponent<Canvas>();
        new GameObject("GuiCamera").tag = "GuiCamera";
        new GameObject("Main").AddComponent<LuaFramework.Main>();

        PlayerLoop.RunUntil(() => false, seconds > 0 ? seconds : float.MaxValue);
    }
}
