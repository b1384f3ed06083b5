/*
 * Runs one stored callback when Unity destroys this component; SetDestoryItem replaces any earlier
 * callback.
 */
using UnityEngine;

namespace LuaFramework {
public class OnDestoryItem : MonoBehaviour {
	public delegate void DestoryFuc();

	public DestoryFuc destoryFuc;

	public void SetDestoryItem(DestoryFuc destory) {
		destoryFuc= destory;
	}

	protected void OnDestroy() {
		if (destoryFuc!= null) {
			destoryFuc ();
		}
	}
} 
}
