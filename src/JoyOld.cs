/*
 * Runs a single-pointer joystick from Update, using the first touch or else the mouse. Each frame
 * a UI raycast gates the work: it proceeds only while a press is active or when nothing, bg or
 * circle is under the pointer. Inside, a press shows the stick, movement drags the circle through
 * OnDrag1, and a release either recentres it or, if it never moved, reports a click through
 * OnDragOut. onMove carries only the unit direction, with no strength.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 摇杆
/// </summary>
public class JoyOld : MonoBehaviour {
	/// <summary>
	/// bg's local position at Start, used unconverted by OnDragOut.
	/// </summary>
	private Vector3 Origin;
	private Transform mTrans;
	private Vector3 CircleOrigin;
	[SerializeField]
	private float ActiveMoveDistance = 2.0f;

	#region 本地参数
	[SerializeField]
	public GameObject bg;
	public GameObject circle;
	private bool haveDrag=false;

	public bool dymic=false;

	private bool isUp=true;
	public Vector2 startPos;

    public delegate void OnClick(Vector2 pos);
    public OnClick onClick;
    public delegate void JoyMove(Vector2 value);
    public event JoyMove onMove;
	#endregion

	void Awake () {
		if (bg == null || circle == null) {
			Debug.Log ("bg or circle is null");
		}
	}
	
	// Use this for initialization
	void Start () {
		Origin = bg.transform.localPosition;
		EventTriggerListener.Get (bg).onClick = onClickBg;
		EventTriggerListener.Get (circle).onClick = onClickBg;
		mTrans = circle.transform;
		CircleOrigin = mTrans.position;
	}


	public void onClickBg(GameObject go){
	}
	// Update is called once per frame
	void Update() {
        

        float dx=Input.mousePosition.x;
        float dy=Input.mousePosition.y;

        Touch[] touches = Input.touches;
        if (touches.Length > 0) {
            dx = touches[0].position.x;
            dy = touches[0].position.y;
        }

        List<RaycastResult> results = IPointerOverUI.Instance.getPointerOverUiObject(dx, dy);
        // If the point lands on other UI, the whole update is skipped, unless the stick is already
        // pressed, so a drag that leaves the stick still moves and releases it.
        if (!isUp || results.Count == 0 || (results.Count > 0 && results[0].gameObject == circle) || (results.Count > 0 && results[0].gameObject == bg))
        {
            // A live first touch drives the stick and returns early, so the mouse handling below
            // runs only without one. An ended or cancelled touch falls through to it.
            if (touches.Length>0) {
                Touch touch2 = touches[0];
                if (touch2.phase != TouchPhase.Ended && touch2.phase != TouchPhase.Canceled)
                {
                    if (!isUp)
                    {
                        OnDrag1(circle, touch2.position);
                        if (!touch2.position.Equals(startPos))
                        {
                            haveDrag = true;
                        }
                    }
                    else
                    {
                        onDown();
                        isUp = false;
                        startPos = touch2.position;
                        if (dymic)
                        {
                            // Places the stick directly at the touch's screen position, with no
                            // canvas conversion.
                            transform.position = touch2.position;
                        }
                    }
                    return;
                }
            }

            // A press starts on button-down, drags while held and is released on button-up.
            if ( Input.GetMouseButtonDown (0) || !isUp) {
				if (!UnityEngine.Input.GetMouseButtonUp(0)) {
					if (!isUp) {
                        OnDrag1(circle, Input.mousePosition);
						Vector2 drag=new Vector2(Input.mousePosition.x,Input.mousePosition.y);
						if (!drag.Equals(startPos)) {
							haveDrag=true;
						}
					} else {
						onDown();
						isUp=false;
						startPos=Input.mousePosition;
						if(dymic){
							transform.position=startPos;
						}
					}
				}else{
					// A press that never moved counts as a click through OnDragOut, before onUp
					// resets the circle.
					if(!isUp && !haveDrag){
						OnDragOut(null);
					}
					if(!isUp){
						onUp ();
					}
					haveDrag=false;
					isUp=true;
				}
			} else {
				// Also runs with no active press, where only haveDrag and isUp are reset.
				if(!isUp && !haveDrag){
					OnDragOut(null);
				}
				if(!isUp){
					onUp ();
				}
				haveDrag=false;
				isUp=true;
			}
		}
	}



	/// <summary>
	/// Hides the images only in dymic mode, recentres the circle and sends a zero onMove.
	/// </summary>
	public void onUp() {
		if (dymic) {
			bg.GetComponent<Image> ().color = new Color (1, 1, 1, 0);
			circle.GetComponent<Image> ().color = new Color (1, 1, 1, 0);
		}
		mTrans.localPosition = Vector3.zero;
        if (onMove != null)
        {
            onMove(Vector2.zero);
        }
    }

	private void onDown(){
		bg.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		circle.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
	}

    private void OnBeginDrag1(GameObject go, Vector2 delta){
		startPos = delta;
	}
	
	/// <summary>
	/// Offsets the pointer from startPos, or from CircleOrigin in fixed mode, and clamps the result
	/// to bg's radius. With r = 50, an offset of (30,40) has length 50 and stays as is, while
	/// (60,80) has length 100 and is pinned to (30,40). onMove gets (0.6,0.8) in both cases.
	/// </summary>
	private void OnDrag1(GameObject go, Vector2 delta) {
		Vector2 from = startPos;
		if (!dymic) {
			from = CircleOrigin;
		}
		delta -=  from;

		Vector3 nDelta = new Vector3 (delta.x, delta.y, 0);

		// Distance and direction both come from the delta to the start point.
		float disToOrigin = nDelta.magnitude;
		float r = bg.GetComponent<RectTransform> ().rect.width / 2;
		// A zero offset returns before the divisions, leaving the circle where it is.
		if (disToOrigin == 0) {
			return;
		}
		float sinA = delta.y / disToOrigin;
		float cosA = delta.x / disToOrigin;
		if (disToOrigin / r > 1) {
			float YPO = r * sinA;
			float XPO = r * cosA;
			nDelta.x = XPO;
			nDelta.y = YPO;
		}
		mTrans.localPosition = nDelta;
        if (onMove != null)
        {
            onMove(new Vector2(cosA, sinA));
        }
    }

    /// <summary>
    /// Click path: the circle goes to Origin, onMove gets zero, then onClick receives the press
    /// point.
    /// </summary>
    private void OnDragOut(GameObject go){
		mTrans.localPosition = Origin;
        if (onMove != null)
        {
            onMove(Vector2.zero);
        }

        if (onClick != null)
        {
            onClick(startPos);
        }
    }

	protected void OnDestroy() {
        if (onMove != null)
        {
            DelegateFactory.RemoveDelegate(onMove, onMove);
        }
        if (onClick != null)
        {
            DelegateFactory.RemoveDelegate(onClick, onClick);
        }
    }
}
