/*
 * Runs the full start-up path against a local update server. The constructor copies project Assets
 * into the data path and the packaged Lua into an upd folder. It also points the packaged ini at
 * an HttpListener on a fresh port. Serve answers getMd5List with an MD5 listing of upd and any
 * other path with the upd file named in the request, and gets records every path requested. Play
 * builds the scene objects, registers START_UP, adds Main and pumps frames until Game.OnInitOK is
 * logged, collecting the update screen's top and bottom texts into shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : TestEnv
{
    readonly HttpListener http = new HttpListener();
    readonly List<string> gets = new List<string>();
    readonly HashSet<string> shown = new HashSet<string>();
    readonly string upd;
    readonly int port;
    GameObject ui, err;
    /// <summary>
    /// When set, a download request runs this action and gets no reply, leaving the client waiting.
    /// </summary>
    System.Action stall;

    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time, and the Assets folder is
    /// found relative to it.
    /// </summary>
    static string Here([CallerFilePath] string f = "") => f;

    public StartTests()
    {
        Copy(Path.GetFullPath(Path.Combine(Here(), "../../../Assets")), Application.dataPath);
        Copy(Util.AppContentPath() + "lua", (upd = Path.Combine(Root, "upd")) + "/lua");
        port = Port();
        string ini = Util.AppContentPath() + "ini";
        // Rewrites the packaged server address so every update request reaches this test's
        // listener.
        File.WriteAllText(ini, File.ReadAllText(ini).Replace("127.0.0.1:8080", "127.0.0.1:" + port));
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (true)
        {
            HttpListenerContext c;
            // GetContextAsync throws once the listener is stopped or closed, which ends the loop.
            try { c = await http.GetContextAsync(); } catch (Exception) { return; }
            string p = c.Request.Url.AbsolutePath;
            lock (gets) gets.Add(p);
            if (stall != null && p.Contains("downFile")) { stall(); continue; }
            // The listing holds timeStr plus, for each file in upd, its relative path, lower-case
            // hex MD5 and size as a string. Any other request is split on "-_-". For
            // "/update/downFile/-_-14-_-lua/Logic/Game.lua-_-…", part 2 is "lua/Logic/Game.lua".
            byte[] b = p.EndsWith("getMd5List") ? JsonSerializer.SerializeToUtf8Bytes(new
            {
                timeStr = "1",
                md5List = Directory.GetFiles(upd, "*", SearchOption.AllDirectories).Select(f => new { filePath = Path.GetRelativePath(upd, f), md5Value = Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(f))), fileSize = new FileInfo(f).Length.ToString() })
            }) : File.ReadAllBytes(Path.Combine(upd, p.Split("-_-")[2]));
            c.Response.OutputStream.Write(b);
            c.Response.Close();
        }
    }

    static void Copy(string from, string to)
    {
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string d = Path.Combine(to, Path.GetRelativePath(from, f));
            Directory.CreateDirectory(Path.GetDirectoryName(d));
            File.Copy(f, d, true);
        }
    }

    void Extracted()
    {
        // Fills the data folder with the current upd files and an empty files.txt, as if packaged
        // files had already been extracted.
        Copy(upd, Util.DataPath);
        File.WriteAllText(Util.DataPath + "files.txt", "");
    }

    /// <summary>
    /// Logs is locked while scanned.
    /// </summary>
    bool Has(string s) { lock (Logs) return Logs.Any(l => l.Contains(s)); }

    T UI<T>(string name) where T : Component => TeldaRexBehaviour.FindChild(ui, name).GetComponent<T>();

    bool Play(float seconds = 20)
    {
        AppFacade.Instance.RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
        new GameObject("Canvas").AddComponent<RectTransform>();
        new GameObject("GuiCamera").tag = "GuiCamera";
        new GameObject("Main").AddComponent<Main>();
        return PlayerLoop.RunUntil(() =>
        {
            // The update screen and its error text are found once they exist. Each frame records
            // the current top and bottom texts so tests can check messages that appear only
            // briefly.
            ui = ui ?? GameObject.Find("update");
            err = err ?? TeldaRexBehaviour.FindChild(ui, "TextUpdateError");
            if (ui != null) foreach (string n in new[] { "TextTop", "TextBottom" }) shown.Add(UI<Text>(n).text);
            return Has("Game.OnInitOK");
        }, seconds);
    }

    [Fact] // Main -> AppFacade -> StartUpCommand: managers, SocketCommand, update, then Lua's Game and Network
    public void StartUpCreatesManagersAndEntersGame()
    {
        Extracted();
        Assert.True(Play());
        GameObject gm = GameObject.Find("GameManager");
        foreach (Type t in new[] { typeof(LuaManager), typeof(ResourceManager), typeof(ThreadManager), typeof(TimerManager), typeof(NetworkManager), typeof(HttpManager),
            typeof(PanelManager), typeof(SoundManager), typeof(AudioSource), typeof(LuaCallJavaObjManager), typeof(GameManager), typeof(UpdateManager) })
            Assert.NotNull(gm.GetComponent(t));
        // Network.Start must be logged before Game.OnInitOK.
        Assert.True(Logs.FindIndex(l => l.Contains("Network.Start")) < Logs.FindIndex(l => l.Contains("Game.OnInitOK")));
        // A DISPATCH_MESSAGE carrying code 7 and "hi" must reach Lua's Network.OnSocket through
        // the registered SocketCommand.
        AppFacade.Instance.SendMessageCommand(NotiConst.DISPATCH_MESSAGE, new KeyValuePair<int, object>(7, "hi"));
        Assert.True(Has("Network.OnSocket 7 hi"));
    }

    [Fact] // an empty data folder gets files.txt and the files it lists, with the progress on the update screen
    public void FirstRunExtractsPackagedFiles()
    {
        // Deleting the data folder forces extraction from the packaged content.
        Directory.Delete(Util.DataPath, true);
        Assert.True(Play());
        foreach (string f in new[] { "files.txt", "lua/Logic/Game.lua", "lua/Logic/Network.lua" })
            Assert.Equal(File.ReadAllText(Util.AppContentPath() + f), File.ReadAllText(Util.DataPath + f));
        Assert.Subset(shown, new HashSet<string> { "正在解压资源，解压过程不消耗流量", "解包成功，检查资源更新" });
        // upd matches the packaged Lua, so only the MD5 list is fetched and nothing is downloaded.
        Assert.Equal(new[] { "/update/getMd5List" }, gets);
    }

    [Fact] // a changed script is downloaded once and run; the next start downloads nothing
    public void HotUpdateDownloadsChangedFileOnce()
    {
        // The appended function changes Game.lua's MD5, so it is the one file to download. The
        // download path carries game id 14 and the file path.
        File.AppendAllText(upd + "/lua/Logic/Game.lua", "function Game.OnInitOK() print('Game.OnInitOK updated') end\n");
        Directory.Delete(Util.DataPath, true);
        Assert.True(Play());
        Assert.True(Has("Game.OnInitOK updated"));
        Assert.Single(gets, g => g.StartsWith("/update/downFile/-_-14-_-lua/Logic/Game.lua-_-"));
        Assert.Equal(File.ReadAllBytes(upd + "/lua/Logic/Game.lua"), File.ReadAllBytes(Util.DataPath + "lua/Logic/Game.lua"));
        Assert.Subset(shown, new HashSet<string> { "更新完成,正在进入游戏。", "共 0.00M，已下载 0.00M 文件：1/1" });
        // The second start keeps the downloaded file. Its MD5 now matches, so only the list is
        // fetched.
        PlayerLoop.Reset();
        Logs.Clear();
        gets.Clear();
        ui = null;
        Assert.True(Play());
        Assert.True(Has("Game.OnInitOK updated"));
        Assert.Equal(new[] { "/update/getMd5List" }, gets);
    }

    [Fact] // no server: after the retries TextUpdateError shows and the local files run
    public void ServerDownShowsErrorAndEntersGame()
    {
        http.Stop();
        Extracted();
        Assert.True(Play());
        Assert.True(err.activeSelf);
        // Three LoadUpdate log lines mean three attempts were made before the error text was
        // shown.
        Assert.Equal(3, Logs.Count(l => l.Contains("LoadUpdate")));
    }

    [Fact] // a stalled download is checked again after 10 s; a check that finds nothing to update enters the game once
    public void StalledDownloadRetriesAndEntersGameOnce()
    {
        Extracted();
        string game = upd + "/lua/Logic/Game.lua", old = File.ReadAllText(game);
        File.AppendAllText(game, "-- changed\n");
        // The first download stalls and puts the old Game.lua back in upd, so the check repeated
        // after 10 s finds nothing to download.
        stall = () => File.WriteAllText(game, old);
        Assert.True(Play(15));
        // Twelve more seconds without a second Game.OnInitOK show the game is entered only once,
        // after two LoadUpdate attempts.
        Assert.False(PlayerLoop.RunUntil(() => { lock (Logs) return Logs.Count(l => l.Contains("Game.OnInitOK")) > 1; }, 12));
        Assert.Equal(2, Logs.Count(l => l.Contains("LoadUpdate")));
    }

    [Fact] // teldarex: the debug panel shows the saved fields; btnStart saves them, sets URLs and modes, updates
    public void DebugPanelStartRunsUpdate()
    {
        PlayerPrefs.SetString("InputFieldIp", "127.0.0.1:" + port);
        PlayerPrefs.SetString("InputFieldGameServer", "127.0.0.1:7");
        PlayerPrefs.SetString("ToggleAssetsBundle", "false");
        // The empty teldarex file in the data path makes start-up stop at the debug panel. Play(1)
        // times out there and no request is made.
        File.WriteAllText(Util.DataPath + "teldarex", "");
        Assert.False(Play(1));
        Assert.True(TeldaRexBehaviour.FindChild(ui, "debug").activeSelf);
        // The fields show the saved PlayerPrefs. The game id field, with nothing saved, shows 14.
        Assert.Equal(new[] { "127.0.0.1:" + port, "14", "127.0.0.1:7" }, new[] { "InputFieldIp", "InputFieldGameId", "InputFieldGameServer" }.Select(n => UI<InputField>(n).text));
        Assert.False(UI<Toggle>("Toggle").isOn);
        Assert.Empty(gets);
        UI<InputField>("InputFieldGameId").text = "15";
        UI<Toggle>("ToggleLuaByte").isOn = true;
        // The click saves the edited id 15, builds both URLs from the address and id, sets the
        // modes from the toggles and starts the update.
        UI<EventTriggerListener>("btnStart").OnPointerClick(null);
        Assert.Equal("15", PlayerPrefs.GetString("InputFieldGameId", null));
        Assert.StartsWith("http://127.0.0.1:" + port + "/update/getMd5List?gameId=15&time=", AppConst.FileListUrl);
        Assert.Equal("http://127.0.0.1:" + port + "/update/downFile/-_-15-_-", AppConst.DownFileUrl);
        Assert.Equal((true, false, "127.0.0.1:7"), (AppConst.LuaByteMode, AppConst.MustBundleMode, UpdateManager.serverAddress));
        Assert.True(PlayerLoop.RunUntil(() => Has("Game.OnInitOK"), 20));
        Assert.Equal("/update/getMd5List", gets[0]);
    }

    [Fact] // showFPS (on in the shipped ini) makes GameManager.OnGUI draw the frame rate, off draws nothing
    public void FpsLabelIsDrawn()
    {
        Extracted();
        Assert.True(Play());
        // The label must read "fps: " followed by a positive whole number.
        Assert.True(PlayerLoop.RunUntil(() => GUI.labels.Any(l => Regex.IsMatch(l, @"^fps: [1-9]\d*$")), 5));
        AppConst.showFPS = false;
        PlayerLoop.RunFrame();
        Assert.Empty(GUI.labels);
    }

    public override void Dispose()
    {
        // Closing the listener ends Serve's loop, and LuaByteMode is reset because the debug panel
        // test turns it on.
        http.Close();
        AppConst.LuaByteMode = false;
        base.Dispose();
    }
}
