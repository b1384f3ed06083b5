/*
 * Tests the bridge between C# and the embedded Lua state, using the StartLua, Lua, WriteFile and
 * Logs members of TestEnv. Scripts are loaded into a LuaManager, and Lua functions are reached by
 * table and name through Util.CallMethod. Script errors are expected to show up as log lines
 * starting with "Error" rather than as exceptions. The tests also cover reading scripts from zip
 * archives in bundle mode, generated bindings for components and events, delegates built from Lua
 * functions, and the LuaHelper manager accessors. Callbacks that depend on frames are driven with
 * PlayerLoop.RunFrames before they are checked.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaBridgeTests : TestEnv
{
    /// <summary>
    /// LuaFileUtils.Instance is reached statically, so its zip flag is cleared here, before the
    /// base cleanup, to keep it from reaching later tests.
    /// </summary>
    public override void Dispose()
    {
        LuaFileUtils.Instance.beZip = false;
        base.Dispose();
    }

    [Fact]
    public void LuaManagerRunsScriptsCallsByNameAndLogsErrors()
    {
        LuaManager lua = StartLua("T = {}\nfunction T.Add(a, b) return a + b end\nfunction T.Bad() error('boom') end");
        // Lua numbers come back as double, so Add(2, 3) yields 5.0. A Lua error() and an undefined
        // function both make CallMethod return null instead of throwing.
        Assert.Equal(new object[] { 5.0 }, Util.CallMethod("T", "Add", 2, 3));
        Assert.Null(Util.CallMethod("T", "Bad"));
        Assert.Null(Util.CallMethod("T", "Missing"));
        // The parse error is expected in the log with the file name and line, as "Syntax.lua:1:".
        WriteFile(Util.DataPath + "lua/Logic/Syntax.lua", "x = = 1");
        lua.DoFile("Logic/Syntax");
        // A module with no file behind it is logged as an error that names the requested path.
        lua.DoFile("Logic/Nope");
        Assert.Contains(Logs, l => l.StartsWith("Error") && l.Contains("boom"));
        Assert.Contains(Logs, l => l.StartsWith("Error") && l.Contains("Syntax.lua:1:"));
        Assert.Contains(Logs, l => l.StartsWith("Error") && l.Contains("Logic/Nope"));
        // With isEditor set, the script written under streamingAssetsPath is found after
        // InitStart, as the 'packaged' result below shows.
        Application.isEditor = true;
        WriteFile(Application.streamingAssetsPath + "/lua/Logic/Ed.lua", "T = {E = function() return 'packaged' end}");
        lua.InitStart();
        lua.DoFile("Logic/Ed");
        Assert.Equal("packaged", Util.CallMethod("T", "E")[0]);
        // After Close the Lua state no longer answers, so the same call returns null.
        lua.Close();
        Assert.Null(Util.CallMethod("T", "E"));
    }

    [Fact]
    public void BundleModeReadsScriptsFromTheLuaBundles()
    {
        AppConst.LuaBundleMode = true;
        // Script entries are stored as lua/<path>.lua.bytes, split over a main archive and a logic
        // archive, so require has to search across archives.
        using (ZipArchive z = ZipFile.Open(Util.DataPath + "lua/lua.unity3d", ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(z.CreateEntry("lua/Logic/Test.lua.bytes").Open()))
            w.Write("T = {R = function() return require('Logic.Req') end}");
        using (ZipArchive z = ZipFile.Open(Util.DataPath + "lua/lua_logic.unity3d", ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(z.CreateEntry("lua/Logic/Req.lua.bytes").Open()))
            w.Write("return 'bundle'");
        // The inline script's T.R would return 'plain'. Getting 'bundle' shows that the archived
        // Logic/Test replaced T, and that its require of Logic.Req was served from
        // lua_logic.unity3d.
        StartLua("T = {R = function() return 'plain' end}");
        Assert.Equal("bundle", Util.CallMethod("T", "R")[0]);
    }

    [Fact]
    public void BindingsCallSetFieldsRaiseEventsAndNameBadArguments()
    {
        // onChange is combined with + and - like a multicast delegate. T.f counts into n and the
        // anonymous handler counts into m, so N shows how many times each handler ran. The three
        // pcalls capture the error text for a string passed as a number, a write to an unknown
        // field, and a plain assignment to the event field.
        object[] r = Lua(@"
            local tv = LuaFramework.LuaHelper.AddComponent(nil, 'TweenValue')
            local n, m = 0, 0
            T.f = function() n = n + 1 end
            T.N = function() return n, m end
            T.Sub = function() tv.onChange = tv.onChange - T.f end
            tv.onChange = tv.onChange + T.f
            tv.onChange = tv.onChange + function() m = m + 1 end
            tv:StartTween(0, 0, 0, 100, 0, 0, 100, nil)
            tv.isOver = true
            local over = tv.isOver
            tv.isOver = false
            local _, e1 = pcall(LuaFramework.Snake.twoPointLength, 'x', 0, 3, 4)
            local _, e2 = pcall(function() tv.nothing = 1 end)
            local _, e3 = pcall(function() tv.onChange = T.f end)
            return LuaFramework.Snake.twoPointLength(0, 0, 3, 4), over, e1, e2, e3");
        // twoPointLength from (0,0) to (3,4) is the 3-4-5 distance, 5.0. over is the isOver value
        // read back right after it was set to true.
        Assert.Equal(new object[] { 5.0, true }, r[..2]);
        Assert.Contains("number expected, got string", (string)r[2]);
        Assert.Contains("'nothing'", (string)r[3]);
        Assert.Contains("onChange", (string)r[4]);
        // Two frames make each handler run twice, so n = m = 2. After Sub removes T.f, two more
        // frames raise only m, giving 2 and 4.
        PlayerLoop.RunFrames(2);
        Assert.Equal(new object[] { 2.0, 2.0 }, Util.CallMethod("T", "N"));
        Util.CallMethod("T", "Sub");
        PlayerLoop.RunFrames(2);
        Assert.Equal(new object[] { 2.0, 4.0 }, Util.CallMethod("T", "N"));
    }

    [Fact]
    public void DelegateFactoriesCallLuaWithSelfAndRemoveLetsGo()
    {
        // Each factory takes a Lua function and an optional self table, which arrives as the first
        // argument t. With s.k = 's', ValueChange(1, 2, ...) appends 's3', the NotiData callback
        // appends 's' plus the tostring of d, and TweenCallback appends 's'. DOGetter_float is
        // built without self.
        object[] r = Lua(@"
            local s = {k = 's'}
            local out = {}
            T.Out = function() return table.concat(out, ' ') end
            local ps = LuaFramework.LuaHelper.AddComponent(nil, 'TeldarexPingSearch')
            ps.pingResult = LuaFramework.TeldarexPingSearch.PingResult(function(t, i, ms) out[#out + 1] = t.k .. ms end, s)
            return LuaFramework.TweenValue.ValueChange(function(t, a, b) out[#out + 1] = t.k .. ('%g'):format(a + b) end, s),
                System.Action_NotiData(function(t, d) out[#out + 1] = t.k .. tostring(d) end, s),
                DG.Tweening.TweenCallback(function(t) out[#out + 1] = t.k end, s),
                DG.Tweening.Core.DOGetter_float(function() return 2.5 end), ps");
        ((TweenValue.ValueChange)r[0])(1, 2, 0, 0, 0, 0);
        ((Action<NotiData>)r[1])(new NotiData("ev", null));
        ((DG.Tweening.TweenCallback)r[2])();
        Assert.Equal(2.5f, ((DG.Tweening.Core.DOGetter<float>)r[3])());
        TeldarexPingSearch ps = (TeldarexPingSearch)r[4];
        // The ping search reports during these frames through pingResult, adding the last entry,
        // 's-1', after the three direct calls.
        PlayerLoop.RunFrames(2);
        Assert.Equal("s3 sNotiData s s-1", Util.CallMethod("T", "Out")[0]);
        // Calling the kept delegate after the search has reported throws LuaException instead of
        // appending to out.
        Assert.Throws<LuaException>(() => ps.pingResult(0, 1));
    }

    [Fact]
    public void LuaHelperGivesEachManager()
    {
        // StartUpCommand executed with a null message creates the managers that each LuaHelper
        // getter then returns. The type names are compared in the order the getters are called.
        new StartUpCommand().Execute(null);
        object[] r = Lua(@"local H = LuaFramework.LuaHelper
            return H.GetGameManager(), H.GetResManager(), H.GetThreadManager(), H.GetPanelManager(), H.GetSoundManager(),
                H.GetNetManager(), H.GetHttpManager(), H.GetLuaCallManager(), H.GetTimerManager()");
        Assert.Equal("GameManager ResourceManager ThreadManager PanelManager SoundManager NetworkManager HttpManager LuaCallJavaObjManager TimerManager",
            string.Join(" ", r.Select(o => o.GetType().Name)));
    }
}
