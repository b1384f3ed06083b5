/*
 * Drives an on-screen joystick from mouse or touch input, once per frame in Update or in
 * FixedUpdate depending on setFix. FixedUpdateAction decides each frame whether the pointer may
 * use the stick from UI raycasts, the joyArea rectangle and the tracked finger, then presses,
 * drags or releases it. Dragging goes through OnDrag1, which clamps the circle inside bg and
 * reports direction and strength through onMove and onDragLua. A release without movement goes
 * through OnDragOut and fires onClick. isUp, haveDrag, startPos and startPoint carry the press
 * state from frame to frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 摇杆
/// </summary>
public class Joy : MonoBehaviour {
	#region LUA回掉脚本
	public delegate void OnClick(Vector2 pos);
	public delegate void JoyMove(Vector3 value);
	public delegate void OnDragType(Vector3 start, Vector3 now, Vector3 changed);

	public delegate void simpleEvent();
	#endregion

	/// <summary>
	/// bg's local position at Start, converted once into canvas offsets by
	/// mousePosition2UiPositionInit, and the spot where OnDragOut puts the circle.
	/// </summary>
	private Vector3 Origin;
	private Transform mTrans;
	/// <summary>
	/// World position of the circle at Start, used as the drag origin when dymic is false.
	/// </summary>
	private Vector3 CircleOrigin;
	[SerializeField]
	private float ActiveMoveDistance = 2.0f;

	/// <summary>
	/// Screen-pixel rectangle where a new press may start, and setting joyAreaEnd to (-1,-1)
	/// removes the limit. With the defaults, a press at (150,250) is accepted and one at (350,250)
	/// is not.
	/// </summary>
	public Vector2 joyAreaStart= new Vector2(100,100);
	public Vector2 joyAreaEnd= new Vector2(300,300);

    #region LUA回掉对像
    [SerializeField]
	public GameObject bg;
	public GameObject circle;
	/// <summary>
	/// When true, the stick jumps under the press point and both images are hidden on release.
	/// </summary>
	public bool dymic;
    public bool setFix=false;

    /// <summary>
    /// Set once the pointer leaves startPos during a press; a release while it is still false
    /// counts as a click.
    /// </summary>
    private bool haveDrag;
    /// <summary>
    /// pointCanUse and touchEnd are cleared at the start of every FixedUpdateAction and rebuilt
    /// from that frame's input.
    /// </summary>
    private bool pointCanUse;
    private bool touchEnd;
    public Vector2 startPos;
    /// <summary>
    /// True while no press is active; the first usable frame with it true becomes the press, later
    /// frames become drags.
    /// </summary>
    private bool isUp = true;
    /// <summary>
    /// -1 when no pointer is tracked, otherwise the fingerId of the tracked touch, or 0 for the
    /// mouse.
    /// </summary>
    private int startPoint = -1;
    private Touch currentTouch = new Touch();

    //离横坐标的距离百分比
    private float biWidth;
    //离纵坐标的距离百分比
    private float biHeight;

    //Canvas的宽度和高度
    private float canvasWidth;
    private float canvasHeight;
    //Canvas中心的世界坐标
    private Vector3 canvasCentre;


    public OnClick onClick;
	public OnDragType onDragLua;
	/// <summary>
	/// Receives (cos, sin, distance / radius) while dragging, and Vector3.zero on release or click.
	/// </summary>
	public event JoyMove onMove;
	public simpleEvent onUpLua;
	public OnClick onTouchLua;

    #endregion

    void Awake () {
		if (bg == null || circle == null) {
			Debug.Log ("bg or circle is null");
		}
	}

	/// <summary>
	/// bg and circle must be assigned by now, because Awake only logs when they are missing.
	/// </summary>
	void Start () {
		Origin = bg.transform.localPosition;
		EventTriggerListener.Get (bg).onClick = onClickBg;
		EventTriggerListener.Get (circle).onClick = onClickBg;
		mTrans = circle.transform;
		CircleOrigin = mTrans.position;
    }

	public void onClickBg(GameObject go){
	}

    private void FixedUpdate()
    {
        if (setFix)
        {
            FixedUpdateAction();
        }
    }

    void Update() {
        if (!setFix)
        {
            FixedUpdateAction();
        }
    }

    void FixedUpdateAction() {
        float dx = UnityEngine.Input.mousePosition.x;
        float dy = UnityEngine.Input.mousePosition.y;

        // The first touch, when present, replaces the mouse position for the checks below.
        Touch[] touches = UnityEngine.Input.touches;
        if (touches.Length > 0) {
            dx = touches[0].position.x;
            dy = touches[0].position.y;
        }

        pointCanUse = false;
        touchEnd = false;
        //没有触摸点时，只有固定区域的才能使用摇杆移动
        if (touches.Length == 0) {
            // A press may start only when nothing, bg or circle is the topmost hit under the
            // mouse.
            List<RaycastResult> results = IPointerOverUI.Instance.getPointerOverUiObject(dx, dy);
            if (results.Count == 0 || (results.Count > 0 && results[0].gameObject == circle) || (results.Count > 0 && results[0].gameObject == bg)) {
                if (joyAreaEnd.x == -1 && joyAreaEnd.y == -1) {
                    pointCanUse = true;
                    startPoint = 0;
                }
                else if (dx >= joyAreaStart.x && dx <= joyAreaEnd.x && dy >= joyAreaStart.y && dy <= joyAreaEnd.y) {
                    pointCanUse = true;
                    startPoint = 0;
                }
                else if (!isUp) {
                    pointCanUse = true;
                }
            }
            else if (!isUp) {
                pointCanUse = true;
            }
        }

        for (int i = 0; i < touches.Length; i++) {
            Touch touch = touches[i];
            dx = touch.position.x;
            dy = touch.position.y;
            List<RaycastResult> results = IPointerOverUI.Instance.getPointerOverUiObject(dx, dy);
            //没有起始点时，只有固定区域的才能使用摇杆移动
            if (startPoint == -1) {
                // A touch needs exactly two hits with bg or circle on top, while the mouse path
                // above accepts any count.
                if (results.Count == 0 || (results.Count == 2 && results[0].gameObject == circle) || (results.Count == 2 && results[0].gameObject == bg)) {
                    if (joyAreaEnd.x == -1 && joyAreaEnd.y == -1) {
                        startPoint = touch.fingerId;
                        pointCanUse = true;
                        currentTouch = touch;
                    }
                    else if (dx >= joyAreaStart.x && dx <= joyAreaEnd.x && dy >= joyAreaStart.y && dy <= joyAreaEnd.y) {
                        startPoint = touch.fingerId;
                        pointCanUse = true;
                        currentTouch = touch;
                    }
                }
            }

            // For the tracked finger, an ended or cancelled phase flags the release handled
            // further down.
            if (touch.fingerId == startPoint) {
                currentTouch = touch;
                //touch end or cancel
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
                    Debug.Log("touch end or cancel");
                    touchEnd = true;
                    pointCanUse = true;
                }
                else if (!isUp) {
                    pointCanUse = true;
                    startPoint = touch.fingerId;
                    currentTouch = touch;
                }
            }
            // While a finger is tracked and has not ended, every pass through the loop sets
            // pointCanUse again.
            if (!touchEnd && startPoint!=-1) {
                pointCanUse = true;
            }
        }

        // Without braces this guards the whole if/else below, so when pointCanUse is false neither
        // drag nor release code runs this frame.
        if (pointCanUse)
		//如果没有点击到UI, 执行摇杆操作.
		if (touches.Length > 0 && !touchEnd) {
            // Uses the tracked finger's latest state, which need not be touches[0].
            Touch touch = currentTouch;
                Vector2 pos = touch.position;
                if (!isUp)
                {
                    OnDrag1(circle, pos);
                    if (!pos.Equals(startPos))
                    {
                        haveDrag = true;
                    }
                }
                else
                {
                    // startPos is set before onDown because onDown passes it to onTouchLua.
                    startPos = pos;
                    onDown();
                    isUp = false;
                    if (dymic)
                    {
                        // Moves the stick under the finger, converting screen pixels to an offset
                        // from the canvas centre.
                        transform.position = changeMousePosition2UiPosition(pos) + canvasCentre;
                    }
                }
        }
        else
        {
            if (touches.Length == 0)//电脑版
            {
                 // Entered on the frame the left button goes down, or on every frame while a press
                 // is active.
                 if (UnityEngine.Input.GetMouseButtonDown(0) || !isUp)
                {
                    //没有抬起，一直按下状态
                    if (!UnityEngine.Input.GetMouseButtonUp(0))
                    {
                        if (!isUp)
                        {
                            OnDrag1(circle, UnityEngine.Input.mousePosition);
                            Vector2 mousePoint= new Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y);
                            if (!mousePoint.Equals(startPos))
                            {
                                haveDrag = true;
                            }
                        }
                        else
                        {
                            startPos = UnityEngine.Input.mousePosition;
                            onDown();
                            isUp = false;
                            if (dymic)
                            {
                                transform.position = changeMousePosition2UiPosition(startPos) + canvasCentre;
                            }
                        }
                       
                    }
                    else
                    {
                        startPoint = -1;
                        // A press that never moved is reported as a click through OnDragOut before
                        // onUp. That makes onClick fire before onUpLua, and onUp then puts the
                        // circle back at local zero.
                        if (!isUp && !haveDrag)
                        {
                            OnDragOut(null);
                        }
                        if (!isUp)
                        {
                            Debug.Log("onUp  " + gameObject.name);
                            onUp();
                        }
                        haveDrag = false;
                        isUp = true;
                    }
                }
                else
                {
                    // Also reached with no active press, and then only startPoint and haveDrag are
                    // reset, with no callback fired.
                    startPoint = -1;
                    if (!isUp && !haveDrag)
                    {
                        OnDragOut(null);
                    }
                    if (!isUp)
                    {
                        Debug.Log("onUp  " + gameObject.name);
                        onUp();
                    }
                    haveDrag = false;
                    isUp = true;
                }
            }
            else//手机多点触摸版
            {
                // Reached only when the tracked finger ended or was cancelled.
                startPoint = -1;
                if (!isUp && !haveDrag)
                {
                    OnDragOut(null);
                }
                if (!isUp)
                {
                    Debug.Log("onUp  " + gameObject.name);
                    onUp();
                }
                haveDrag = false;
                isUp = true;
            }
           
        }
    }

    /// <summary>
    /// Images are hidden only in dymic mode, so a fixed stick stays visible. The circle is
    /// recentred and a zero onMove is sent before onUpLua.
    /// </summary>
    public void onUp()
    {
        if (dymic) {
            bg.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            circle.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }
        mTrans.localPosition = Vector3.zero;
        if (onMove != null) {
            onMove(Vector3.zero);
        }

        if (onUpLua != null) {
            onUpLua();
        }
    }

    /// <summary>
    /// Makes both images fully opaque, undoing the hiding onUp does in dymic mode, then reports the
    /// press point.
    /// </summary>
    private void onDown()
    {
        bg.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        circle.GetComponent<Image>().color = new Color(1, 1, 1, 1);

        if (onTouchLua != null) {
            onTouchLua(startPos);
        }
    }
    
	private void OnBeginDrag1(GameObject go, Vector2 delta){
		startPos = delta;
	}
	
	/// <summary>
	/// delta arrives as a screen position and becomes the offset from the origin; beyond bg's
	/// radius the circle is pinned to the rim in the same direction. With bg width 200 (r = 100),
	/// press at (500,300) and pointer at (650,300): offset (150,0), distance 150, circle at
	/// (100,0), onMove gets (1,0,1.5), and onDragLua gets (500,300,0), (650,300,0), (150,0,0). The
	/// strength value is not clamped, so it can exceed 1.
	/// </summary>
	private void OnDrag1(GameObject go, Vector2 delta) {
		Vector2 from = startPos;
		if (!dymic) {
			// In fixed mode the drag is measured from the original circle position; the recorded
			// press point is kept for the tap check and onClick.
			from = CircleOrigin;
		}

		Vector3 start = new Vector3 (from.x, from.y, 0);

		Vector3 nDelta = new Vector3 (delta.x, delta.y, 0);
		// Keeps the unshifted pointer position for onDragLua, since delta is reduced below.
		Vector3 lastDelta = new Vector3 (delta.x, delta.y, 0);

        //鼠标相对于中心点距离
        delta -= from;
		// Both vectors have z 0, so this equals the length of the offset.
		float disToOrigin = Vector3.Distance (nDelta, start);
		float r = bg.GetComponent<RectTransform> ().rect.width / 2;
		// A zero offset returns before the divisions, leaving the circle and the callbacks
		// untouched.
		if (disToOrigin == 0) {
			return;
		}
		float sinA = delta.y / disToOrigin;
		float cosA = delta.x / disToOrigin;
		if (disToOrigin > r) {
			float YPO = r * sinA;
			float XPO = r * cosA;
			nDelta.x = XPO;
			nDelta.y = YPO;
		} else {
			nDelta.x = delta.x;
			nDelta.y = delta.y;
		}
		mTrans.localPosition = nDelta;
        if (onMove != null) {
			onMove (new Vector3 (cosA, sinA, disToOrigin / r));
		}

		if (onDragLua != null) {
			onDragLua (start, lastDelta, lastDelta - start);
		}
	}

    #region screenpos 转 UIpos
    //mousePosition2UiPositionInit获取Canvas的宽高
    //和Screen的宽高的比值用于后面位置转换
    void mousePosition2UiPositionInit()
    {
        // Runs its body once, because biWidth stays 0 until the ratios are set, and Origin is
        // converted only on that call. With the scene object named Canvas 1280 wide at scale 0.01,
        // canvasWidth is 12.8, and on a 1920-pixel screen biWidth is 12.8 / 1920.
        if (biWidth==0)
        {
            GameObject go = GameObject.Find("Canvas");
            RectTransform rect = go.GetComponent<RectTransform>();
            canvasWidth = rect.rect.width*rect.localScale.x;
            canvasHeight = rect.rect.height * rect.localScale.y;
            canvasCentre = rect.position;

            float currentScreenWidth = UnityEngine.Screen.width;
            float currentScreenHeight = UnityEngine.Screen.height;

            biWidth = canvasWidth / currentScreenWidth;
            biHeight = canvasHeight / currentScreenHeight;

            Origin = changeMousePosition2UiPosition(Origin);
        }
    }

    //修改宽度
    float changeMouseWidth2UiWidth(float width)
    {
        mousePosition2UiPositionInit();
        return width * biWidth;
     }

    //修改位置，因为坐标原点不一样
    Vector3 changeMousePosition2UiPosition(Vector3 position)
    {
        mousePosition2UiPositionInit();
        // Moves the origin from the screen's bottom-left corner to the canvas centre. With canvas
        // 12.8 × 7.2 on a 1920 × 1080 screen, pixel (960,540) maps to (0,0) and pixel (0,0) maps
        // to (-6.4,-3.6).
        position.x = position.x * biWidth - canvasWidth / 2;
        position.y = position.y * biHeight - canvasHeight / 2;
        return position;
    }

    #endregion

    /// <summary>
    /// Click path for a press released without movement: the circle goes to Origin, onMove gets
    /// zero, and onClick gets the press point.
    /// </summary>
    private void OnDragOut(GameObject go) {
		mTrans.localPosition = Origin;
		if (onMove != null) {
			onMove (Vector3.zero);
		}

		if (onClick != null) {
			onClick (startPos);
		}
	}

	protected void OnDestroy() {
        
    }
}
