/*
 * Moves three floats together from start to end values over a duration in seconds. Each frame it
 * reports the current values and the change since the last frame, both to a Lua function and to
 * onChange. StartTween stores the values and clears the clock, and Update starts the clock on its
 * first run after that. Movement is linear, or uses constant acceleration once setA has been
 * called. When the duration has passed, Update reports the exact end values and sets isOver.
 */
using System;
using UnityEngine;
using LuaInterface;


namespace LuaFramework {
	public class TweenValue : MonoBehaviour
	{
		public delegate void ValueChange (float value1Now, float value2Now, float value3Now,float valueStep1,float valueStep2,float valueStep3);
		private LuaFunction callBack;
		private float value1 = 0;
		private float value2 = 0;
		private float value3 = 0;
		private float endValue1 = 0;
		private float endValue2 = 0;
		private float endValue3 = 0;
		/// <summary>
		/// Values reported in the previous frame; each step is measured from them, so all steps add
		/// up to end minus start.
		/// </summary>
		private float lastValue1 = 0;
		private float lastValue2 = 0;
		private float lastValue3 = 0;
		private float time = 0;
		private DateTime startTime;

		public bool isOver = false;
		public event ValueChange onChange;
		/// <summary>
		/// a is the acceleration; v1..v3 are the starting rates setA solves so each value lands on
		/// its end at time.
		/// </summary>
		private float a = 0;
		private float v1 = 0;
		private float v2 = 0;
		private float v3 = 0;
		public void StartTween(float value1,float value2,float value3,
			float endValue1,float endValue2,float endValue3,
			float time,LuaFunction fuc){
			this.value1 = value1;
			this.value2 = value2;
			this.value3 = value3;
			this.endValue1 = endValue1;
			this.endValue2 = endValue2;
			this.endValue3 = endValue3;
			this.lastValue1 = value1;
			this.lastValue2 = value2;
			this.lastValue3 = value3;
			this.time = time;
			this.callBack=fuc;
			// The clock starts again on the next Update.
			startTime = default(DateTime);
			// A new tween is linear until setA solves v for it.
			a = 0;
			isOver = false;
		}
		/// <summary>
		/// Call after StartTween, since this reads the start, end and time values StartTween
		/// stores.
		/// </summary>
		public void setA(float a){
			this.a = a;
			// Solved from end = start + v*t + a*t*t/2: going 0 to 100 in 2 seconds with a = 10
			// gives v = (100 - 20) / 2 = 40.
			this.v1 = (endValue1 - value1 - a * time * time / 2) / time;
			this.v2 = (endValue2 - value2 - a * time * time / 2) / time;
			this.v3 = (endValue3 - value3 - a * time * time / 2) / time;
		}

			
		// Update is called once per frame
		void Update ()
		{
			if (isOver) {
				return;
			}
			// default(DateTime) has year 1, which marks a clock not yet started; wall time is
			// used, so Unity's time scale does not change the tween's speed.
			if (startTime.Year == 1) {
				startTime = DateTime.Now;
			}
			TimeSpan elapsed = DateTime.Now - startTime;
			float nowTime = (float)(elapsed.TotalMilliseconds * 0.001);
			if (nowTime >= this.time) {//结束
				// The final step is end minus the last report, so this call closes any gap left by
				// frame timing.
				float valueStep1=endValue1 - lastValue1;
				float valueStep2=endValue2 - lastValue2;
				float valueStep3=endValue3 - lastValue3;
				if (callBack != null) {
					callBack.Call (endValue1, endValue2, endValue3, valueStep1,valueStep2,valueStep3);
				}
				if (onChange != null) {
					onChange (endValue1, endValue2, endValue3, valueStep1,valueStep2,valueStep3);
				}
				// Later Updates return early until StartTween clears this.
				isOver = true;
			} else {
				float nowValue1 = 0;
				float nowValue2 = 0;
				float nowValue3 = 0;
				if (a == 0) {
					// Start plus the change so far: going from 10 to 110, a quarter of the way
					// reports 35.
					nowValue1 = value1 + (endValue1 - value1) * nowTime / this.time;
					nowValue2 = value2 + (endValue2 - value2) * nowTime / this.time;
					nowValue3 = value3 + (endValue3 - value3) * nowTime / this.time;
				} else {
					// start + v*t + a*t²/2, with t in seconds as setA solved v.
					nowValue1 = value1 + v1 * nowTime + a * nowTime * nowTime / 2;
					nowValue2 = value2 + v2 * nowTime + a * nowTime * nowTime / 2;
					nowValue3 = value3 + v3 * nowTime + a * nowTime * nowTime / 2;
				}
				float valueStep1=nowValue1 - lastValue1;
				float valueStep2=nowValue2 - lastValue2;
				float valueStep3=nowValue3 - lastValue3;
				lastValue1 = nowValue1;
				lastValue2=nowValue2;
				lastValue3=nowValue3;
				if (callBack != null) {
					callBack.Call (nowValue1, nowValue2, nowValue3,valueStep1,valueStep2,valueStep3);
				}
				if (onChange != null) {
					onChange (nowValue1, nowValue2, nowValue3,valueStep1,valueStep2,valueStep3);
				}
			}
		}
		void OnDestroy(){
			if (callBack != null) {
				callBack.Dispose ();
			}
			if (onChange != null) {
				DelegateFactory.RemoveDelegate (onChange, onChange);
			}
		}
	}
}
