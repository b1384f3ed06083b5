/*
 * Pings several addresses at once and reports the one with the lowest average time. StartPing
 * creates pingTimes pings per address. Update waits until all pings finish or waitTime seconds
 * pass, then averages each address's finished pings. It calls pingResult with the winning index
 * and milliseconds and destroys this component. When no address has a finished ping, the result is
 * index 0 with -1.
 */
using UnityEngine;
using System.Collections;

namespace LuaFramework {
	public class TeldarexPingSearch : MonoBehaviour
	{
		public delegate void PingResult (int index,int ms);
		public PingResult pingResult;
		float speedTime=0;
		float waitTime;
		/// <summary>
		/// Holds one ArrayList of Ping objects per address, in address order, so a list's position
		/// is the index reported back.
		/// </summary>
		public ArrayList allPingList=new ArrayList();
		public void StartPing(string[] address,int pingTimes,int waitTime){
			for (int i = 0; i < address.Length; i++) {
				ArrayList pings = new ArrayList ();
				for(int j=0;j<pingTimes;j++){
					Ping ping = new Ping (address[i]);
					pings.Add (ping);
				}
				allPingList.Add (pings);
			}
			this.waitTime = waitTime;
		}
			
		public void Update(){
			bool isEnd=true;
			for (int i = 0; i < allPingList.Count; i++) {
				ArrayList pingList = (ArrayList)(allPingList [i]);
				for (int j = 0; j < pingList.Count;j ++) {
					Ping ping = (Ping)(pingList [j]);
					if (!ping.isDone) {
						isEnd = false;
					}
				}
			}
			speedTime = speedTime + Time.deltaTime;
			if (speedTime > waitTime || isEnd) {
				ArrayList resultAdd = new ArrayList ();
				for (int i = 0; i < allPingList.Count; i++) {
					ArrayList pingList = (ArrayList)(allPingList [i]);
					int allTime = 0;
					int successCount = 0;
					for (int j = 0; j < pingList.Count;j ++) {
						Ping ping = (Ping)(pingList [j]);
						if (ping.isDone) {
							// Only finished pings count: two of three done, at 30 and 50, average
							// 40.
							allTime += ping.time;
							successCount++;
						}
						ping.DestroyPing ();
					}
					// An address with no finished ping adds -1, which the search below passes over.
					resultAdd.Add (successCount > 0 ? allTime / successCount : -1);
				}
				int resultIndex = 0;
				int resultMs = -1;
				for (int i = 0; i < resultAdd.Count; i++) {
					int ms = (int)resultAdd [i];
					// Only a strictly smaller average replaces the best, so a tie keeps the
					// earlier address.
					if (ms != -1 && (resultMs == -1 || resultMs > ms)) {
						resultMs = ms;
						resultIndex = i;
					}
				}
				if (pingResult!= null) {
					pingResult (resultIndex,resultMs);
				}
				// Removing the component stops later Updates, so the callback fires once per
				// search.
				GameObject.Destroy (this);
			}
		}
		protected void OnDestroy() {
			if (pingResult!=null) {
				DelegateFactory.RemoveDelegate (pingResult, pingResult);
			}
		}
	}
}
