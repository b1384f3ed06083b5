/*
 * Drives the joysticks, the page view, pointer listeners, the Android back button and destroy
 * callbacks through the stubbed Input and PlayerLoop. Mouse and Touch set the input and run
 * exactly one frame, so each call is one frame of a gesture, and Input.SetTouches() with no
 * touches clears them between gestures. Stick builds a stick centred at (200,200) with bg and
 * circle images, and OtherButton adds an image on a canvas with its own GraphicRaycaster, which
 * must take the pointer away from the stick.
 */
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class InputTests : TestEnv
{
    /// <summary>
    /// The Image makes the object a target for GraphicRaycaster hits.
    /// </summary>
    static GameObject Ui(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Image>();
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>A button on a canvas of its own, at the given position: UI other than the stick.</summary>
    static void OtherButton(float x, float y)
    {
        GameObject canvas = new GameObject("UI");
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<GraphicRaycaster>();
        Ui("button", canvas).transform.position = new Vector3(x, y, 0);
    }

    /// <summary>
    /// Sets bg and circle through reflection so one builder serves both Joy and JoyOld, which each
    /// have public fields with these names.
    /// </summary>
    static T Stick<T>() where T : MonoBehaviour
    {
        GameObject root = new GameObject("joy");
        root.AddComponent<RectTransform>();
        GameObject bg = Ui("bg", root);
        GameObject c = Ui("circle", bg);
        root.transform.position = new Vector3(200, 200, 0);
        T joy = root.AddComponent<T>();
        typeof(T).GetField("bg").SetValue(joy, bg);
        typeof(T).GetField("circle").SetValue(joy, c);
        return joy;
    }

    static void Mouse(float x, float y, bool down) { Input.SetMouse(new Vector3(x, y, 0), down); PlayerLoop.RunFrame(); }
    static void Touch(int id, float x, float y, TouchPhase p) { Input.SetTouches(new Touch(id, new Vector2(x, y), p)); PlayerLoop.RunFrame(); }

    /// <summary>
    /// Handlers append to R, and T.Get returns the entries joined by spaces and empties R.
    /// </summary>
    const string Rec = "R = {} function T.Get() local s = table.concat(R, ' ') R = {} return s end\n";

    [Fact]
    public void JoystickReportsPressDragReleaseAndTapToLua()
    {
        Joy joy = Stick<Joy>();
        StartLua("T = {} " + Rec + @"function T.Set(j)
            j.onTouchLua = function(p) R[#R+1] = 'touch'..p.x end
            j.onMove = j.onMove + function(v) R[#R+1] = string.format('move%g,%g,%g', v.x, v.y, v.z) end
            j.onDragLua = function(s, n, d) R[#R+1] = 'drag'..d.x end
            j.onUpLua = function() R[#R+1] = 'up' end
            j.onClick = function(p) R[#R+1] = 'click'..p.x end end");
        Util.CallMethod("T", "Set", joy);
        Mouse(150, 150, true);
        Assert.Equal("touch150", Util.CallMethod("T", "Get")[0]);
        Mouse(400, 200, true);
        // The pointer is 200 right of the centre: move gives direction (1,0) with a third value of
        // 4, drag gives 200, and the circle stops 50 from the centre.
        Assert.Equal("move1,0,4 drag200", Util.CallMethod("T", "Get")[0]);
        Assert.Equal(new Vector3(50, 0, 0), joy.circle.transform.localPosition);
        Mouse(400, 200, false);
        Mouse(150, 150, true);
        Mouse(150, 150, false);
        // Each release reports a zero move before up, and a press released in the same spot adds a
        // click between them.
        Assert.Equal("move0,0,0 up touch150 move0,0,0 click150 move0,0,0 up", Util.CallMethod("T", "Get")[0]);
        Assert.Equal(Vector3.zero, joy.circle.transform.localPosition);
        Mouse(200, 150, true);
        Mouse(200, 150, true);
        Mouse(200, 150, false);
        // Held a second frame without moving, the press reports a move 50 below the centre with
        // third value 1, and release at the press point still counts as a click.
        Assert.Equal("touch200 move0,-1,1 drag0 move0,0,0 click200 move0,0,0 up", Util.CallMethod("T", "Get")[0]);
    }

    [Fact]
    public void JoystickAreaTouchesOtherUiAndFixedUpdate()
    {
        Joy joy = Stick<Joy>();
        var log = new List<string>();
        joy.onTouchLua = p => log.Add("touch" + p.x);
        joy.onMove += v => log.Add("move" + v.z);
        joy.onClick = p => log.Add("click");
        joy.onUpLua = () => log.Add("up");
        // A press at (50,50) lies outside the area the stick answers to, so nothing is logged.
        Mouse(50, 50, true);
        Mouse(50, 50, false);
        Assert.Empty(log);
        // Touches follow the same path; 100 from the centre gives a third value of 2.
        Touch(3, 120, 120, TouchPhase.Began);
        Touch(3, 200, 300, TouchPhase.Moved);
        Touch(3, 200, 300, TouchPhase.Ended);
        Input.SetTouches();
        Touch(4, 110, 110, TouchPhase.Began);
        Touch(4, 110, 110, TouchPhase.Ended);
        Input.SetTouches();
        Assert.Equal(new[] { "touch120", "move2", "move0", "up", "touch110", "move0", "click", "move0", "up" }, log);
        log.Clear();
        // With another canvas's button under the pointer, neither mouse nor touch reaches the
        // stick.
        OtherButton(150, 150);
        Mouse(150, 150, true);
        Mouse(150, 150, false);
        Touch(5, 150, 150, TouchPhase.Began);
        Touch(5, 150, 150, TouchPhase.Ended);
        Input.SetTouches();
        Assert.Empty(log);
        // With these settings the press at (50,50), ignored before, is now taken.
        joy.joyAreaEnd = new Vector2(-1, -1);
        joy.setFix = true;
        Mouse(50, 50, true);
        Mouse(50, 50, false);
        Assert.Equal(new[] { "touch50", "move0", "click", "move0", "up" }, log);
        // With dymic set and a Canvas parent, a press moves the stick itself to the pointer.
        joy.dymic = true;
        joy.transform.SetParent(new GameObject("Canvas").AddComponent<Canvas>().transform);
        Mouse(300, 100, true);
        Assert.Equal(new Vector3(300, 100, 0), joy.transform.position);
    }

    [Fact]
    public void OldJoystickMovesAndTaps()
    {
        JoyOld joy = Stick<JoyOld>();
        var log = new List<string>();
        joy.onMove += v => log.Add(v.x + "," + v.y);
        joy.onClick = p => log.Add("click" + p.x);
        Mouse(150, 150, true);
        Mouse(200, 300, true);
        // The pointer is 100 above the centre and the circle is held at 50.
        Assert.Equal(new Vector3(0, 50, 0), joy.circle.transform.localPosition);
        Mouse(200, 300, false);
        Mouse(150, 150, true);
        Mouse(150, 150, false);
        Assert.Equal(new[] { "0,1", "0,0", "0,0", "click150", "0,0" }, log);
        log.Clear();
        Mouse(200, 150, true);
        Mouse(200, 150, true);
        Mouse(200, 150, false);
        // This gesture ends over the other button yet still logs its move and release, with no
        // click since the pointer moved.
        OtherButton(200, 50);
        Mouse(200, 250, true);
        Mouse(200, 300, true);
        Mouse(200, 50, false);
        // dymic re-centres the stick on the press at (300,300), so moving to (300,400) points
        // straight up, 0,1, not the diagonal it would be from (200,200).
        joy.dymic = true;
        Mouse(300, 300, true);
        Mouse(300, 400, true);
        Mouse(300, 400, false);
        Assert.Equal(new[] { "0,-1", "0,0", "click200", "0,0", "0,1", "0,0", "0,1", "0,0" }, log);
    }

    [Fact]
    public void PageViewLaysOutTurnsAndSettlesPages()
    {
        GameObject go = new GameObject("pv");
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(400, 300);
        GameObject content = new GameObject("content");
        content.AddComponent<RectTransform>();
        content.transform.SetParent(go.transform);
        for (int i = 0; i < 3; i++) new GameObject("p" + i).AddComponent<RectTransform>().SetParent(content.transform);
        PageView pv = go.AddComponent<PageView>();
        RectTransform c = pv.content = (RectTransform)content.transform;
        var pages = new List<int>();
        pv.pageChange = pages.Add;
        PlayerLoop.RunFrame();
        // Three 400-wide pages make content 1200 wide; the third page sits at 1000, two widths
        // plus half a page.
        Assert.Equal(new Vector2(1200, 300), c.sizeDelta);
        Assert.Equal(new Vector3(1000, 0, 0), c.GetChild(2).localPosition);
        // Drags from x 500 by the given amount, runs 150 frames so the page settles, then returns
        // the content's x.
        float Drag(float by)
        {
            var e = new PointerEventData(EventSystem.current) { position = new Vector2(500, 0) };
            pv.OnBeginDrag(e);
            e.position = new Vector2(500 + by, 0);
            pv.OnDrag(e);
            pv.OnEndDrag(e);
            PlayerLoop.RunFrames(150);
            return c.anchoredPosition.x;
        }
        // 100 to the left turns to page 1 at -400, 30 to the left is too little to leave it, and
        // 50 to the right goes back to page 0.
        Assert.Equal(-400, Drag(-100), 0);
        Assert.Equal(-400, Drag(-30), 0);
        Assert.Equal(0, Drag(50), 0);
        pv.kind = 1;
        // With kind 1 a 650 drag lands two pages on, at -800.
        Assert.Equal(-800, Drag(-650), 0);
        // Out-of-range pages are clamped, 9 to 2 and -2 to 0.
        pv.setPage(9);
        pv.setPage(-2);
        PlayerLoop.RunFrames(150);
        Assert.Equal(0, c.anchoredPosition.x, 0);
        // pageChange fires on each settle and setPage, even when the page stays the same.
        Assert.Equal(new[] { 1, 1, 0, 2, 2, 0 }, pages);
        GameObject extra = new GameObject("p3");
        pv.AddGameObject(extra);
        Assert.True(extra.transform.IsChildOf(go.transform));
        // The children are gone only after the next frame.
        pv.RemoveAllChild();
        PlayerLoop.RunFrame();
        Assert.Equal(0, c.childCount);
    }

    [Fact]
    public void UiEventsReachListenersBackButtonAndDestroyCallback()
    {
        GameObject btn = new GameObject("btn");
        // EventTriggerListener.Get must return the same listener on its second call, and the back
        // button component is added with a nil target and reports through backEvent.
        StartLua("T = {} " + Rec + @"function T.Set(go)
            local l = EventTriggerListener.Get(go)
            l.onClick = function(g) R[#R+1] = 'click'..tostring(g == go) end
            l.onDown = function(g) R[#R+1] = 'down' end
            l.onDrag = function(g, e) R[#R+1] = 'drag'..tostring(e ~= nil) end
            LuaFramework.LuaHelper.AddComponent(nil, 'TeldarexAndroidBackButton').backEvent = function() R[#R+1] = 'back' end
            return l == EventTriggerListener.Get(go) end");
        Assert.Equal(true, Util.CallMethod("T", "Set", btn)[0]);
        var l = btn.GetComponent<EventTriggerListener>();
        var e = new PointerEventData(EventSystem.current) { position = new Vector2(7, 0) };
        // No onUp handler is set, so the up event adds nothing to R.
        l.OnPointerDown(e);
        l.OnPointerClick(e);
        l.OnDrag(e);
        l.OnPointerUp(e);
        // A single press and a key held for three frames each fire backEvent once.
        Input.PressKey(KeyCode.Escape);
        PlayerLoop.RunFrames(3);
        Input.SetKey(KeyCode.Escape, true);
        PlayerLoop.RunFrames(3);
        Assert.Equal("down clicktrue dragtrue back back", Util.CallMethod("T", "Get")[0]);
        int gone = 0;
        // The callback runs once, in the frame that processes Destroy.
        btn.AddComponent<OnDestoryItem>().SetDestoryItem(() => gone++);
        Object.Destroy(btn);
        PlayerLoop.RunFrame();
        Assert.Equal(1, gone);
    }
}
