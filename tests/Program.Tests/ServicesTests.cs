/*
 * Checks the smaller services that Lua and C# use: TweenValue callbacks, TeldarexPing and
 * TeldarexPingSearch, the native call bridge in LuaCallJavaObjManager, the ads helper, the log
 * file writer, TimerManager ticking, and AppFacade message dispatch to commands and views. Most
 * tests load a script that defines table T, call its functions through the T helper, and advance
 * time with PlayerLoop. AndroidJavaClass.calls and Advertisement are inspected or reset directly
 * to see what reached the platform side.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServicesTests : TestEnv
{
    object[] T(string f, params object[] a) { return Util.CallMethod("T", f, a); }

    [Fact]
    public void TweenReportsValuesAndStepsToLuaUntilTheEnd()
    {
        // tw moves (0,0,0) to (10,20,30) over 0.1. Its callback counts calls in n, sums the fifth
        // argument in sum, keeps the last position, and flags bad if a drops below the start or d
        // is negative. ta moves 1 to 5 with setA(3) applied. Its onChange handler sums d into ch,
        // so a full run from 1 to 5 gives ch = 4.
        StartLua(@"T = {} local n, sum, ch, last, ends, bad = 0, 0, 0
            local tw = LuaFramework.LuaHelper.AddComponent(nil, 'TweenValue')
            local function go(v) n, sum = 0, 0 tw:StartTween(v, 0, 0, 10, 20, 30, 0.1, function(a, b, c, d, e, f)
                n = n + 1 sum = sum + e last = string.format('%g %g %g', a, b, c) bad = bad or a < v or d < 0 end) end
            go(0)
            local ta = LuaFramework.LuaHelper.AddComponent(nil, 'TweenValue')
            ta:StartTween(1, 1, 1, 5, 5, 5, 0.1, function(a, b, c, d) ends = a bad = bad or a > 5 or d < 0 end)
            ta:setA(3)
            ta.onChange = ta.onChange + function(a, b, c, d) ch = ch + d end
            function T.Over() return tw.isOver and ta.isOver end
            function T.Again() go(5) ta:StartTween(5, 5, 5, 1, 1, 1, 0.1, function(a, b, c, d) ends = a bad = bad or a > 5 or d > 0 end) end
            function T.Get() return last, string.format('%g', sum), n > 2, ends, string.format('%g', ch), bad, n end");
        Assert.True(PlayerLoop.RunUntil(() => (bool)T("Over")[0], 2));
        object[] r = T("Get");
        // r is taken once both tweens are over. Three more frames must leave n equal to r[6],
        // meaning no callbacks arrive after the end.
        PlayerLoop.RunFrames(3);
        Assert.Equal(new object[] { "10 20 30", "20", true, 5.0, "4", false, r[6] }, T("Get"));
        // Tweening again from a start of 5 runs its full time, rising from 5; without setA it is linear.
        T("Again");
        Assert.True(PlayerLoop.RunUntil(() => (bool)T("Over")[0], 2));
        Assert.Equal(new object[] { "10 20 30", "20", true, 1.0, "0", false }, T("Get")[..6]);
    }

    [Fact]
    public void PingReportsEveryTwoSecondsToLua()
    {
        StartLua(@"T = {} local r = {}
            local p = LuaFramework.LuaHelper.AddComponent(nil, 'TeldarexPing')
            p.pingResult = function(ms) r[#r+1] = ms end
            p:StartPing('127.0.0.1')
            function T.Get() return #r, r[#r], p.ms end");
        var sw = Stopwatch.StartNew();
        // The first report arrives within 2 s and the second within 4 s more. The total elapsed
        // time of 1.9 s to 4 s matches one report every two seconds.
        Assert.True(PlayerLoop.RunUntil(() => (double)T("Get")[0] == 1, 2));
        Assert.True(PlayerLoop.RunUntil(() => (double)T("Get")[0] == 2, 4));
        Assert.InRange(sw.Elapsed.TotalSeconds, 1.9, 4);
        object[] g = T("Get");
        // A report is either -1 or a whole number of milliseconds as text, and p.ms holds the same
        // last value.
        Assert.Matches("^(-1|[0-9]+)$", (string)g[1]);
        Assert.Equal(g[1], g[2]);
    }

    [Fact]
    public void UnansweredPingCountsAs999()
    {
        var p = new GameObject("p").AddComponent<TeldarexPing>();
        StartLua("T = {} function T.Set(p) p.pingResult = function(ms) T.ms = ms end end function T.Get() return T.ms end");
        T("Set", p);
        // An empty host gets no reply. After five seconds of wall time, one frame delivers the
        // "999" report.
        p.StartPing("");
        PlayerLoop.RunFrame();
        System.Threading.Thread.Sleep(5000);
        PlayerLoop.RunFrame();
        Assert.Equal("999", T("Get")[0]);
    }

    [Fact]
    public void PingSearchReportsFastestOnceAndRemovesItself()
    {
        StartLua(@"T = {} local r = {}
            local s = LuaFramework.LuaHelper.AddComponent(nil, 'TeldarexPingSearch')
            s.pingResult = function(i, ms) r[#r+1] = i .. ':' .. ms end
            s:StartPing({'', '127.0.0.1'}, 2, 1)
            function T.Get() return table.concat(r, ' ') end");
        GameObject go = GameObject.Find("TeldarexPingSearch");
        Assert.True(PlayerLoop.RunUntil(() => go.GetComponent<TeldarexPingSearch>() == null, 4));
        PlayerLoop.RunFrames(3);
        Assert.Matches("^1:[0-9]+$", (string)T("Get")[0]);
    }

    [Fact]
    public void NativeBridgePassesIdAndRunsTheLuaCallbackOnce()
    {
        LuaCallJavaObjManager mgr = AppFacade.Instance.AddManager<LuaCallJavaObjManager>(ManagerName.LuaCall);
        AndroidJavaClass.calls.Clear();
        StartLua(@"T = {} local r = {}
            function T.Call(p, cb) LuaFramework.LuaCallJavaObjManager.CallJava('com.x.Pay', 'pay', p, cb and function(v) r[#r+1] = v end or nil) end
            function T.Get() local s = table.concat(r, ' ') r = {} return s end");
        T("Call", "abc", true);
        var c = AndroidJavaClass.calls[0];
        // The third argument sent to the native class is "<id>-+-<payload>", and the id is the
        // part before the first '-'.
        string id = ((string)c.args[2]).Split('-')[0];
        Assert.Equal(new object[] { "com.x.Pay", "pay", id + "-+-abc" }, c.args);
        mgr.onCallBackMessage(id + "-+-ok");
        // A second message for the same id is ignored, so only 'ok' reaches Lua.
        mgr.onCallBackMessage(id + "-+-again");
        Assert.Equal("ok", T("Get")[0]);
        T("Call", "x", false);
        // Without a callback the id sent is 0.
        Assert.Equal("0-+-x", AndroidJavaClass.calls[1].args[2]);
        T("Call", "y", true);
        string id2 = ((string)AndroidJavaClass.calls[2].args[2]).Split('-')[0];
        // Id 0, an id never issued, and an id dropped by clearAllFuction all leave r empty.
        mgr.onCallBackMessage("0-+-zero");
        mgr.onCallBackMessage("9999-+-unknown");
        LuaCallJavaObjManager.clearAllFuction();
        mgr.onCallBackMessage(id2 + "-+-cleared");
        Assert.Equal("", T("Get")[0]);
    }

    [Fact]
    public void AdsFromLuaFollowTheServiceState()
    {
        Advertisement.Reset();
        StartLua(@"T = {} local r = {}
            local function f(s) return function() r[#r+1] = s end end
            function T.Set() LuaFramework.LuaHelper.AddComponent(nil, 'UnityAdsHelper').androidGameID = '123' end
            function T.Show()
                UnityAdsHelper.ShowAdWithContinue('', f('fin'), f('skip'), f('fail'), f('notready'))
                UnityAdsHelper.ShowAd('z', f('fin'), f('skip'), f('fail'))
                return table.concat(r, ' '), UnityAdsHelper.IsReady(), UnityAdsHelper.isInitialized, UnityAdsHelper.isSupported, UnityAdsHelper.isShowing end");
        T("Set");
        // Before a frame has run the service is not initialised. ShowAdWithContinue takes its
        // not-ready callback and ShowAd its failure callback.
        Assert.Equal(new object[] { "notready fail", false, false, true, false }, T("Show"));
        // One frame initialises the service with the id set on the helper, after which both calls
        // finish.
        PlayerLoop.RunFrame();
        Assert.Equal("123", Advertisement.gameId);
        Assert.Equal(new object[] { "notready fail fin fin", true, true, true, false }, T("Show"));
    }

    [Fact]
    public void LogLinesFromLuaAreAppendedToTheDataFolder()
    {
        Lua("LuaFramework.LogFileManager.addLog('line one') LuaFramework.LogFileManager.Log('a', 1, true)");
        // addLog writes one line. Log joins its arguments with spaces, with the boolean in .NET
        // form, "True".
        Assert.Equal("line one\na 1 True\n", File.ReadAllText(Util.DataPath + "log.txt"));
    }

    [Fact]
    public void TimersTickWhileRunning()
    {
        TimerManager tm = AppFacade.Instance.AddManager<TimerManager>(ManagerName.Timer);
        tm.Interval = 0.01f;
        GameObject target = new GameObject("t");
        TimerInfo a = new TimerInfo("A", null), b = new TimerInfo("B", target), c = new TimerInfo("C", null), d = new TimerInfo("D", null);
        // a is added twice. Run waits until a has ticked n more times and is the clock for the
        // checks below.
        foreach (TimerInfo i in new[] { a, b, c, d, a }) tm.AddTimerEvent(i);
        void Run(long n) { long end = a.tick + n; Assert.True(PlayerLoop.RunUntil(() => a.tick >= end, 2)); }
        Run(2);
        Assert.Equal(a.tick, b.tick);
        tm.StopTimerEvent(b);
        tm.RemoveTimerEvent(c);
        d.delete = true;
        long bt = b.tick, ct = c.tick, dt = d.tick;
        Run(2);
        // A stopped, a removed and a deleted timer all stay frozen while a ticks.
        Assert.Equal(new[] { bt, ct, dt }, new[] { b.tick, c.tick, d.tick });
        tm.ResumeTimerEvent(b);
        d.delete = false;
        long at = a.tick;
        Run(1);
        // A resumed timer ticks in step with a, but clearing delete does not bring d back.
        Assert.Equal(a.tick - at, b.tick - bt);
        Assert.Equal(dt, d.tick);
        // Destroying b's target GameObject stops b from ticking.
        Object.Destroy(target);
        PlayerLoop.RunFrame();
        bt = b.tick;
        Run(2);
        Assert.Equal(bt, b.tick);
    }

    /// <summary>
    /// The command is registered by type, so the facade creates the instances. The static list
    /// collects calls from whichever instance runs.
    /// </summary>
    class Cmd : ControllerCommand
    {
        public static List<string> got = new List<string>();
        public override void Execute(IMessage m) { got.Add("cmd " + m.Name + " " + m.Body); }
    }

    class V : View
    {
        public List<string> got = new List<string>();
        /// <summary>
        /// The view subscribes in Awake, which runs when AddComponent creates it.
        /// </summary>
        void Awake() { RegisterMessage(this, new List<string> { "T4.hi" }); }
        public override void OnMessage(IMessage m) { got.Add("view " + m.Name + " " + m.Body); }
    }

    [Fact]
    public void CommandsAndViewsGetTheirMessages()
    {
        Cmd.got.Clear();
        V v = new GameObject("v").AddComponent<V>();
        AppFacade.Instance.RegisterCommand("T4.hi", typeof(Cmd));
        AppFacade.Instance.SendMessageCommand("T4.hi", 1);
        AppFacade.Instance.SendMessageCommand("T4.hi", 2);
        // Removing the command stops it but not the view, which still gets message 3. An
        // unregistered name reaches neither.
        AppFacade.Instance.RemoveMultiCommand("T4.hi");
        AppFacade.Instance.SendMessageCommand("T4.hi", 3);
        AppFacade.Instance.SendMessageCommand("T4.other", 4);
        Assert.Equal(new[] { "cmd T4.hi 1", "cmd T4.hi 2" }, Cmd.got);
        Assert.Equal(new[] { "view T4.hi 1", "view T4.hi 2", "view T4.hi 3" }, v.got);
    }
}
