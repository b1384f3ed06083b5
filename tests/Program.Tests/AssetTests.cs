/*
 * Exercises asset loading end to end: bundle loading against a dependency manifest, the lookup
 * order of the TeldaRexUtils getters and their cache, panel creation with Lua lifecycle calls,
 * persistent sound switches and frame-by-frame sprite animation. Each test first builds its inputs
 * on disk, with Zip writing fake bundles as zip archives under Util.DataPath and Res writing loose
 * files under the Resources folder, then drives the managers from C# or through Lua via the
 * TestEnv helpers. Rm runs before bundle loads so the manager starts from a cleared record, and Do
 * works only after Boot has defined T.Do in Lua.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using LuaFramework;
using UnityEngine;
using Xunit;

public class AssetTests : TestEnv
{
    /// <summary>
    /// Builds only the PNG signature and the start of the IHDR chunk, whose width and height are
    /// big-endian 32-bit fields with only the low byte set here, so sizes must stay below 256.
    /// There is no pixel data; the tests read the size back as texture width to tell which copy of
    /// an image was loaded.
    /// </summary>
    static byte[] Png(int w, int h) => new byte[] { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, (byte)w, 0, 0, 0, (byte)h };

    /// <summary>
    /// Arguments alternate entry name and content; content that is not a byte array is cast to
    /// string and written as UTF-8. ZipArchiveMode.Create refuses an existing file, so each archive
    /// name can be written only once per test.
    /// </summary>
    void Zip(string file, params object[] e)
    {
        using ZipArchive z = ZipFile.Open(Util.DataPath + file, ZipArchiveMode.Create);
        for (int i = 0; i < e.Length; i += 2)
            using (Stream s = z.CreateEntry((string)e[i]).Open()) s.Write(e[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)e[i + 1]));
    }

    /// <summary>
    /// Creates the folders first, then stores the content, with a string written as UTF-8 as in
    /// Zip.
    /// </summary>
    void Res(string path, object b)
    {
        string f = Application.dataPath + "/Resources/" + path;
        Directory.CreateDirectory(Path.GetDirectoryName(f));
        File.WriteAllBytes(f, b as byte[] ?? Encoding.UTF8.GetBytes((string)b));
    }

    /// <summary>
    /// Clears the manager's record of loaded names before initializing it, so loads from earlier
    /// tests don't carry over.
    /// </summary>
    ResourceManager Rm()
    {
        ResourceManager rm = AppFacade.Instance.AddManager<ResourceManager>(ManagerName.Resource);
        rm.clearAllLoadedName();
        rm.Initialize();
        return rm;
    }

    /// <summary>
    /// Runs a Lua chunk through T.Do, which Boot defines, and returns its results.
    /// </summary>
    object[] Do(string code) => Util.CallMethod("T", "Do", code);

    [Fact]
    public void BundlesLoadOnceAfterTheirDependencies()
    {
        // No manifest exists yet, so the first load works from these archives alone.
        Zip("login.unity3d", "Assets/Login/LoginPanel.prefab", "|RectTransform", "Assets/Login/Icon.png", Png(2, 3));
        Zip("common.unity3d", "a.txt", "");
        Zip("skin.hd.unity3d", "b.txt", "");
        ResourceManager rm = Rm();
        // The bundle and asset names differ in case from the archive, yet the load finds them,
        // reads only login.unity3d and logs a request to initialize.
        Assert.NotNull(rm.LoadAsset<GameObject>("Login", "loginpanel"));
        Assert.Equal(new[] { "login.unity3d" }, rm.bundles.Keys);
        AssetBundle first = rm.bundles["login.unity3d"];
        Assert.Contains(Logs, l => l.Contains("Please initialize"));
        // The manifest lists each bundle with its dependencies after a bar: login needs common,
        // and common needs skin.hd.
        Zip("StreamingAssets", "AssetBundleManifest", "login.unity3d|common.unity3d\ncommon.unity3d|skin.hd\nskin.hd||hd");
        rm.Initialize();
        Assert.True(first == null); // a second Initialize unloads the bundles it drops
        // 'nothing' matches no asset and is left out of the callback's array, 'icon' finds
        // Icon.png without its extension, and the second LoadPrefab must cope with a nil callback;
        // unloading login and common leaves their dependency skin.hd loaded.
        object[] r = Lua(@"local rm = LuaFramework.LuaHelper.GetResManager()
            rm:LoadPrefab('LOGIN', {'LoginPanel', 'nothing', 'icon'}, function(a) R = a end)
            rm:LoadPrefab('Login', {'LoginPanel'}, nil)
            rm:unLoadAssetBundle({'login.unity3d', 'common.unity3d'})
            return R");
        Object[] a = (Object[])r[0];
        Assert.Equal(new[] { "LoginPanel", "Icon" }, a.Select(o => o.name));
        Assert.Equal(new[] { "skin.hd.unity3d" }, rm.bundles.Keys);
        // An asset taken from a bundle stays alive after that bundle is unloaded.
        Assert.True(a[0] != null);
        // Loading by full asset path brings login back in.
        Assert.NotNull(rm.LoadAsset<Texture2D>("login", "Assets/Login/Icon.png"));
        // A bundle with no file gives null rather than an exception.
        Assert.Null(rm.LoadAsset<Object>("none", "x"));
        // The count covers every file read in the test, so a bundle read again while still loaded
        // would change it.
        Assert.Equal(6, Logs.Count(l => l.Contains("LoadFile")));
    }

    [Fact]
    public void UtilsTakeResourcesFirstThenBundlesAndCache()
    {
        Rm();
        // Loose copies: a 1-wide a.png, a sound, and a prefab that yields a child named R.
        Res("ui/a.png", Png(1, 1)); Res("ui/s.mp3", ""); Res("ui/p.prefab", "R|");
        // The ui bundle holds a 2-wide a.png and a prefab with child B under the same paths, plus
        // a material found nowhere else; ui_res holds the only b.png, 3 wide, and the skeleton
        // asset.
        Zip("ui.unity3d", "Assets/Resources/ui/a.png", Png(2, 2), "Assets/Resources/ui/p.prefab", "B|", "Assets/Resources/ui/s.mp3", "", "Assets/Resources/ui/m.mat", "");
        Zip("ui_res.unity3d", "Assets/Resources1/ui/b.png", Png(3, 3), "Assets/Resources1/ui/k.asset", "");
        // a.png comes from Resources and then from the cache, and b.png can only come from ui_res
        // and stays cached after that bundle is unloaded. Under MustBundleMode the cached a.png is
        // still returned, and only after clearCache do the getters switch to bundle copies.
        object[] r = Lua(@"local U = LuaFramework.TeldaRexUtils
            local t = {U.getTexture2DByName('ui/a.png'), U.getTextureByName('ui/a.png'), U.getSpriteByName('ui/b.png')}
            LuaFramework.LuaHelper.GetResManager():unLoadAssetBundle({'ui_res.unity3d'})
            t[4], t[5], t[6] = U.getSpriteByName('ui/b.png'), U.getAudioClipByName('ui/s.mp3'), U.getPrefabByName('ui/p.prefab')
            LuaFramework.AppConst.MustBundleMode = true
            t[7] = U.getTexture2DByName('ui/a.png')
            U.clearCache()
            t[8], t[9], t[10] = U.getTexture2DByName('ui/a.png'), U.getPrefabByName('ui/p.prefab'), U.getAudioClipByName('ui/s.mp3')
            U.clearCache()
            t[11], t[12], t[13] = U.getPrefabByName('ui/p.prefab', true), U.getMaterialByName('ui/m.mat'), U.getSkeletonDataByName('ui/k.asset')
            return table.unpack(t, 1, 13)");
        Assert.Equal(1, ((Texture2D)r[0]).width);
        Assert.Same(r[0], r[1]);
        Assert.Equal(3, ((Sprite)r[2]).texture.width);
        Assert.Same(r[2], r[3]);
        Assert.Equal("s", ((AudioClip)r[4]).name);
        Assert.NotNull(((GameObject)r[5]).transform.Find("R"));
        Assert.Same(r[0], r[6]);
        // Width 2 shows the bundle copy once the cache was cleared.
        Assert.Equal(2, ((Texture2D)r[7]).width);
        Assert.NotNull(((GameObject)r[8]).transform.Find("B"));
        // The sound is now a new object from the bundle, not the earlier Resources one.
        Assert.NotSame(r[4], Assert.IsType<AudioClip>(r[9]));
        // Passing true gets the Resources prefab even with MustBundleMode still set.
        Assert.NotNull(((GameObject)r[10]).transform.Find("R"));
        Assert.IsType<Material>(r[11]);
        // The skeleton asset loads although ui_res was unloaded earlier, so the getter must read
        // that bundle again.
        Assert.IsType<Spine.Unity.SkeletonDataAsset>(r[12]);
    }

    [Fact]
    public void PanelFromBundleUnderGuiCameraGetsLuaBehaviour()
    {
        // Panels are parented under the object tagged GuiCamera.
        GameObject gui = new GameObject("GuiCamera") { tag = "GuiCamera" };
        Zip("StreamingAssets", "AssetBundleManifest", "login.unity3d|common.unity3d");
        Zip("common.unity3d", "c.txt", "");
        Zip("login.unity3d", "Assets/Login/LoginPanel.prefab", "Title|Text");
        ResourceManager rm = Rm();
        AppFacade.Instance.AddManager<PanelManager>(ManagerName.Panel);
        // Each lifecycle function appends its name to L and the CreatePanel callback appends Fn,
        // so L records the order of the calls.
        object[] r = Lua(@"LoginPanel, L = {}, ''
            for _, m in ipairs({'Awake', 'Start', 'OnDestroy'}) do LoginPanel[m] = function(go) L = L .. m end end
            function T.L() return L end
            LuaFramework.LuaHelper.GetPanelManager():CreatePanel('Login', function(go) G = go L = L .. 'Fn' end)
            return G, L");
        GameObject g = (GameObject)r[0];
        // Awake runs before the callback, while Start waits for a frame.
        Assert.Equal("AwakeFn", r[1]);
        // The dependency common is listed ahead of the panel's own bundle.
        Assert.Equal(new[] { "common.unity3d", "login.unity3d" }, rm.bundles.Keys);
        Assert.Equal("LoginPanel", g.name);
        Assert.Same(gui.transform, g.transform.parent);
        Assert.NotNull(g.GetComponent<LuaBehaviour>());
        Assert.NotNull(g.transform.Find("Title"));
        PlayerLoop.RunFrame();
        Object.Destroy(g);
        PlayerLoop.RunFrame();
        // OnDestroy runs in the frame that processes Destroy.
        Assert.Equal("AwakeFnStartOnDestroy", Util.CallMethod("T", "L")[0]);
        LuaHelper.GetPanelManager().CreatePanel("Login");
        LuaHelper.GetPanelManager().CreatePanel("Login");
        // With the first panel destroyed, two more calls leave a single child under GuiCamera, so
        // a second call does not make a duplicate panel.
        Assert.Equal(1, gui.transform.childCount);
    }

    /// <summary>
    /// Runs one frame after adding the AudioSource, then starts Lua with S bound to the sound
    /// manager and T.Do running chunks; after PlayerLoop.Reset it must be called again.
    /// </summary>
    SoundManager Boot()
    {
        SoundManager s = AppFacade.Instance.AddManager<SoundManager>(ManagerName.Sound);
        s.gameObject.AddComponent<AudioSource>();
        PlayerLoop.RunFrame();
        StartLua("T = {} S = LuaFramework.LuaHelper.GetSoundManager() function T.Do(c) return load(c)() end");
        return s;
    }

    [Fact]
    public void SoundSwitchesPersistAndMusicResumes()
    {
        Res("m/bg.mp3", ""); Res("m/hit.wav", "");
        AudioSource a = Boot().GetComponent<AudioSource>();
        // Turning music on before any track was played must not fail.
        Assert.Equal(new object[] { true }, Do("S:SetCanPlayBackSound(false) S:SetCanPlayBackSound(true) S:PlayBacksound('m/bg.mp3') return true"));
        Assert.True(a.isPlaying && a.loop && a.clip.name == "bg");
        // With both switches off, the music stops and the effect makes no one-shot object.
        Do("S:SetCanPlayBackSound(false) S:SetCanPlayEffect(false) S:PlayEffect('m/hit.wav', {x = 0, y = 0, z = 0})");
        Assert.False(a.isPlaying);
        Assert.Null(GameObject.Find("One shot audio"));
        // After the reset both switches must come back off, so they outlive the manager.
        PlayerLoop.Reset();
        a = Boot().GetComponent<AudioSource>();
        // Asking for music while it is switched off loads no clip.
        Assert.Equal(new object[] { false, false }, Do("S:PlayBacksound('m/bg.mp3') return S:CanPlayBackSound(), S:CanPlaySoundEffect()"));
        Assert.Null(a.clip);
        Do("S:SetCanPlayEffect(true) S:PlayEffect('m/hit.wav', {x = 1, y = 2, z = 3}) S:SetCanPlayBackSound(true)");
        Assert.Equal("hit", GameObject.Find("One shot audio").GetComponent<AudioSource>().clip.name);
        // Turning music on plays the track last asked for, though it never started, and the effect
        // spawned a one-shot object holding its clip.
        Assert.True(a.isPlaying && a.clip.name == "bg");
    }

    [Fact]
    public void SpriteAnimationShowsFramesInTurn()
    {
        Rm();
        // Frames 1, 2, 3 and 5 exist, each as wide as its number; the gap at 4 ends the sequence,
        // so frame 5 never shows.
        for (int i = 1; i < 6; i++) if (i != 4) Res($"anim/run{i:D4}.png", Png(i, i));
        GameObject go = new GameObject("a");
        go.SetActive(false);
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        SpriteAnimation an = go.AddComponent<SpriteAnimation>();
        an.param_path = "anim/run"; an.param_fps = 20; an.param_times = 1;
        go.SetActive(true);
        List<int> seen = new List<int>();
        List<float> at = new List<float>();
        List<Sprite> made = new List<Sprite>();
        Sprite last = null;
        for (int run = 0; run < 2; run++)
        {
            seen.Clear(); at.Clear();
            PlayerLoop.RunUntil(() =>
            {
                if (sr.sprite != last) { made.Add(last = sr.sprite); seen.Add(last.texture.width); at.Add(Time.realtimeSinceStartup); }
                // Records each new sprite with its width and time, and stops once six changes are
                // seen and 0.15 s has passed without another.
                return at.Count >= 6 && Time.realtimeSinceStartup - at[5] > 0.15f;
            }, 3);
            Assert.Equal(new[] { 1, 2, 3, 1, 2, 3 }, seen);
            // At 20 fps five frame steps take 0.25 s; the range leaves room for frame timing.
            Assert.InRange(at[5] - at[0], 0.2f, 0.45f);
            // Only the sprite on show is still alive.
            Assert.All(made.GetRange(0, made.Count - 1), s => Assert.True(s == null));
            // Playing again, twice over, starts one fresh run of the same frames.
            an.playAnimaTion(); an.playAnimaTion();
        }
        // 99 frames with widths 101 to 199, all below the 256 that Png allows.
        for (int i = 1; i < 100; i++) Res($"anim/all{i:D4}.png", Png(i + 100, 1));
        an.param_path = "anim/all";
        an.playAnimaTion();
        // Playing shows the first frame at once, without waiting for a frame.
        Assert.Equal(101, sr.sprite.texture.width);
        an.stop();
        last = sr.sprite;
        PlayerLoop.RunUntil(() => false, 0.15f);
        // After stop the sprite stays as it was for 0.15 s.
        Assert.Same(last, sr.sprite);
    }
}
