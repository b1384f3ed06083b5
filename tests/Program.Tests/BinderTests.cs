/*
 * Checks from Lua that bound C# types are reachable: a static Snake method, AppConst fields read
 * and written, the sound manager through LuaHelper, and a PageView.PageChangeCallBack built from a
 * Lua function and then called from C#.
 */
using LuaFramework;
using Xunit;

public class BinderTests : TestEnv
{
    [Fact]
    public void BoundClassesAreReachedFromLua()
    {
        AppFacade.Instance.AddManager<SoundManager>(ManagerName.Sound);
        object[] r = Lua(@"
            LuaFramework.AppConst.showFPS = true
            T.P = function() return P end
            return LuaFramework.Snake.rectWithRect(0, 0, 2, 2, 2, 2, 4, 4), LuaFramework.AppConst.UpdateMode,
                LuaFramework.LuaHelper.GetSoundManager():CanPlayBackSound(), LuaFramework.PageView.PageChangeCallBack(function(i) P = i end)");
        ((PageView.PageChangeCallBack)r[3])(7);
        Assert.Equal(new object[] { true, true, true }, r[..3]);
        Assert.True(AppConst.showFPS);
        // The delegate passed 7 into Lua, which stored it in P; it comes back as a double.
        Assert.Equal(7.0, Util.CallMethod("T", "P")[0]);
        Assert.Contains(Logs, l => l.Contains("Register lua type cost time"));
    }
}
