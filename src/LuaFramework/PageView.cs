/*
 * Turns ScrollRect into a horizontal pager. Start lays the content's children side by side, one
 * viewport width each. A drag end picks a target page, and setPage clamps it, notifies pageChange
 * and stores the remaining offset in movePos. Update then eases the content along that offset over
 * later frames. With kind 2 a swipe turns the page by direction; with kind 1 the content snaps to
 * the child nearest the viewport centre.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using LuaInterface;

namespace LuaFramework {
	[ExecuteInEditMode]
	public class PageView:ScrollRect{

		public delegate void PageChangeCallBack(int index);

		public Array objects;
		/// <summary>
		/// Chooses the drag-end behaviour: 2 turns pages by swipe, 1 snaps to the nearest child,
		/// and any other value makes the drag end do nothing.
		/// </summary>
		public int kind=2;
		public PageChangeCallBack pageChange;
		Vector2 startPos;
		/// <summary>
		/// Offset the content still has to travel; Update uses up a tenth of it each frame.
		/// </summary>
		Vector2 movePos;
		int index;
		public void AddGameObject(GameObject obj){
			obj.transform.SetParent (this.transform);
		}
		protected override void OnDestroy(){
			base.OnDestroy ();
			if (pageChange != null) {
				DelegateFactory.RemoveDelegate (pageChange,pageChange);
			}
		}
		public void RemoveAllChild(){
			int count=this.content.transform.childCount;
			for (int i = 0; i < count; i++) {
				// Destroy takes effect at the end of the frame, so childCount and the GetChild
				// indexes stay stable inside this loop.
				Destroy(this.content.transform.GetChild(i).gameObject);
			}
		}
		public void ReLoadData(){
			Start ();
		}
		protected override void Start(){
			base.Start ();
			RectTransform contentRec=this.content.GetComponent<RectTransform> ();
			contentRec.anchorMax = new Vector2 (0, 0.5f);
			contentRec.anchorMin = new Vector2 (0, 0.5f);
			contentRec.pivot= new Vector2 (0, 0.5f);
			int count=this.content.transform.childCount;
			float oneWidth=this.GetComponent<RectTransform>().sizeDelta.x;
			// Content width is the viewport width times the child count, e.g. 300 wide with 4
			// children gives 1200.
			float width=this.GetComponent<RectTransform>().sizeDelta.x * count;
			float height=this.GetComponent<RectTransform>().sizeDelta.y;
			contentRec.sizeDelta=new Vector2(width,height);
			for (int i = 0; i < count; i++) {
				RectTransform cRectTransform=this.content.transform.GetChild(i).gameObject.GetComponent<RectTransform>();
				cRectTransform.anchorMax = new Vector2 (0, 0.5f);
				cRectTransform.anchorMin = new Vector2 (0, 0.5f);
				// Centres child i in page i: with width 300, child 2 sits at 300*2+150 = 750 from
				// the content's left pivot.
				cRectTransform.localPosition=new Vector2(oneWidth*i+oneWidth/2,0);
			}
		}
		public override void OnBeginDrag (PointerEventData eventData)
		{
			base.OnBeginDrag (eventData);
			startPos = eventData.position;
		}

		public override void OnDrag (PointerEventData eventData)
		{
			base.OnDrag (eventData);
		}

		public override void OnEndDrag (PointerEventData eventData)
		{
			Vector2 endPos = eventData.position;
			float oneWidth=this.GetComponent<RectTransform>().sizeDelta.x;
			if (kind == 2) {
				Vector2 move = endPos - startPos;
				// A swipe longer than a tenth of the page width, 30 when the width is 300, turns
				// the page, and a rightward (positive) swipe goes back one; shorter swipes snap
				// back to the current page.
				if (Math.Abs (move.x) > oneWidth / 10) {
					int to = 0;
					if (move.x > 0) {
						to = index - 1;
					} else {
						to = index + 1;
					}
					setPage (to);
				} else {
					setPage (index);
				}
			}
			if (kind == 1) {
				RectTransform contentRec=this.content.GetComponent<RectTransform> ();
				float cX=contentRec.anchoredPosition.x;
				Debug.Log(contentRec.anchoredPosition.x+"    "+contentRec.position.x);
				// Content x of the viewport centre: with cX -600 and width 300 the centre falls at
				// 600+150 = 750.
				float center=-cX+oneWidth/2;
				int count=this.content.transform.childCount;//后去计算出最接近children 的index
				int resultIndex=0;
				float oldDistance=0;
				for (int i = 0; i < count; i++) {
					RectTransform cRectTransform=this.content.transform.GetChild(i).gameObject.GetComponent<RectTransform>();
					float x=cRectTransform.anchoredPosition.x;
					float distance=x-center;
					if (i == 0) {
						resultIndex = i;
						oldDistance = distance;
					} else {
						if (Math.Abs(distance) < Math.Abs(oldDistance)) {
							resultIndex = i;
							oldDistance = distance;
						}
					}
				}
				setPage (resultIndex);
			}
		}
		public void Update(){
			// Zero means no motion is pending.
			if (movePos.x == 0) {
				return;
			}
			// Each frame moves a tenth of what is left, so the motion slows: 100 left becomes 90,
			// then 81, and any remainder under 0.05 is dropped.
			float step = movePos.x / 10;
			movePos.x = movePos.x - step;
			if (Math.Abs (movePos.x) < 0.05) {
				movePos.x = 0;
			}
			RectTransform t = this.content.GetComponent<RectTransform> ();
			t.localPosition = new Vector3 (t.localPosition.x+step,t.localPosition.y,t.localPosition.z);
		}
		public void setPage(int index){
			int count=this.content.transform.childCount;
			// The index is clamped to 0..count-1, so OnEndDrag can pass index-1 or index+1 past
			// either end.
			if (index >= count) {
				index = count-1;
			} else if (index< 0) {
				index = 0;
			}
			this.index = index;
			if (pageChange != null) {
				pageChange (index);
			}
			float oneWidth=this.GetComponent<RectTransform>().sizeDelta.x;
			RectTransform contentRec=this.content.GetComponent<RectTransform> ();
			float cX=contentRec.anchoredPosition.x;
			float center=-cX+oneWidth/2;
			RectTransform target=this.content.transform.GetChild(index).gameObject.GetComponent<RectTransform>();
			float tX=target.anchoredPosition.x;
			float distance=tX-center;
			movePos = new Vector2();
			// The gap is negated because the content moves against it: a target at 1050 with the
			// centre at 750 gives -300, one page left.
			movePos.x = -distance;
		}
	}
}
