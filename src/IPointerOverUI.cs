/*
 * Answers whether a screen point lies over UI by raycasting a synthetic PointerEventData built on
 * EventSystem.current, either through one canvas's GraphicRaycaster or through every raycaster at
 * once. One shared instance serves all callers, and the joystick scripts use its raw hit list to
 * decide whether a press may reach the stick.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class IPointerOverUI {

    /// <summary>
    /// Created eagerly when the class is first used, so Instance is never null.
    /// </summary>
    private static IPointerOverUI instance = new IPointerOverUI();
    public static IPointerOverUI Instance {
        get {
            return instance;
        }
    }

    /// <summary>
    /// 检查屏幕点是否点击在指定的Canvas下的UI上
    /// </summary>
    /// <param name="canvas">指定一个Canvas</param>
    /// <param name="screenPosition">待检查的屏幕点坐标</param>
    /// <returns>屏幕点是否点击到了指定的Canvas下的UI上</returns>
    public bool IsPointerOverUIObject(Canvas canvas, Vector2 screenPosition) {
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        eventDataCurrentPosition.position = screenPosition;

        // Only this canvas's raycaster is queried, so UI under other canvases is ignored; the
        // canvas object must carry a GraphicRaycaster.
        GraphicRaycaster uiRaycaster = canvas.gameObject.GetComponent<GraphicRaycaster>();

        List<RaycastResult> results = new List<RaycastResult>();
        uiRaycaster.Raycast(eventDataCurrentPosition, results);
        return results.Count > 0;
    }


    /// <summary>
    /// 检查触屏点是否点击在任意Canvas下的UI上
    /// </summary>
    /// <returns>触屏点是否点击在任意Canvas下的UI上</returns>
    public bool IsPointerOverUIObject() {
        // 检查鼠标点击/触摸是否点中UI对象
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        // Queries every raycaster known to the event system, at the current mouse position rather
        // than at any touch.
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }

    //获取指定位置的ui
    public List<RaycastResult> getPointerOverUiObject(float x, float y) {
        // 检查鼠标点击/触摸是否点中UI对象
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(x, y);
        List<RaycastResult> results = new List<RaycastResult>();
        // RaycastAll sorts hits with the topmost element first, and the joystick relies on
        // results[0] being the element under the pointer.
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results;
    }
}
