/*
 * Plays a frame animation on the attached SpriteRenderer. Awake calls playAnimaTion, which loads
 * numbered textures through TeldaRexUtils and starts a coroutine. The coroutine shows the frames
 * in turn at param_fps. It builds a new Sprite for each frame and destroys the one before. Passes
 * repeat as param_times allows, and a negative value loops forever.
 */
using System;
using UnityEngine;
using System.Collections;

namespace LuaFramework {
	public class SpriteAnimation : MonoBehaviour
	{
		public String param_path;
		public int param_fps;
		public int param_times;
		ArrayList textures=new ArrayList();
		int index=0;
		int times=0;
		SpriteRenderer render;
		int fps;
		Coroutine running;
		Sprite shown;
	
		void Awake ()
		{
			playAnimaTion ();
		}
	
		//path is resource only path not contain suffix
		public void playAnimaTion(){
			if (param_path == null || param_times == 0) {
				return;
			}
			fps = param_fps;
			times = param_times;
			if (this.GetComponent<SpriteRenderer> () == null) {
				Debug.Log ("playAnimaTion error SpriteRenderer 组件 害狗狗没有添加组件");
				return;
			}
			render = this.GetComponent<SpriteRenderer> ();
			stop ();
			textures.Clear ();
			// Frames are numbered from 1 with four digits, so path walk asks for walk0001.png,
			// walk0002.png and so on up to 99. The first missing frame ends the list.
			for (int i = 1; i <100; i++) {
				String texturePath = string.Format (param_path + "{0:D4}.png", i);
				Texture2D t2d = TeldaRexUtils.getTexture2DByName (texturePath);
				if(t2d==null){
					if (textures.Count == 0) {
						Debug.Log ("playAnimaTion "+param_path+" null");
						return;
					}
					break;
				}
				textures.Add (t2d);
			}
			running = StartCoroutine (AnimationUpdate ());
		}
		public void stop(){
			if (running != null) {
				StopCoroutine (running);
			}
		}
		IEnumerator AnimationUpdate()
		{
			index = 0;
			while (true) {
				if (index >= textures.Count) {
					index = 0;
					// times counts the passes still allowed after the current one: param_times 1
					// gives two passes, and a negative value never reaches zero.
					if (times == 0) {
						yield break;
					}
					if (times < 0) {
						index = 0;
					} else {
						times--;
					}
				}
				Texture2D t=(Texture2D)textures[index];
				Vector2 pivot = new Vector2(0.5f, 0.5f);
				Sprite sp = Sprite.Create(t, new Rect(0, 0, t.width, t.height), pivot);
				render.sprite=sp;
				// The sprite made for the previous frame is no longer shown.
				if (shown != null) {
					Destroy (shown);
				}
				shown = sp;
				// Frame delay in seconds: fps 20 waits 0.05.
				yield return new WaitForSeconds(1f/fps);
				index++;
			}
		}
	}		
}
