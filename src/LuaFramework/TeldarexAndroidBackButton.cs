/*
 * Calls backEvent, if set, on each frame the Escape key goes down; Unity reports Android's back
 * button as Escape.
 */
using UnityEngine;

namespace LuaFramework {
	public class TeldarexAndroidBackButton : MonoBehaviour
	{
		public delegate void BackEvent();

		public BackEvent backEvent;

		void Update ()
		{
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if (backEvent != null) {
					backEvent ();
				}
			}
		}
	}
}
