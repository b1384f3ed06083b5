/*
 * Pings one address again and again and reports a running average to a Lua function. Update waits
 * waitTime seconds between pings and gives each ping five seconds. setPingResult then records the
 * time, 999 on a timeout, in a window of the last five results. It passes the window's average to
 * pingResult as text.
 */
using System;
using UnityEngine;
using System.Collections;
using LuaInterface;

namespace LuaFramework {
public class TeldarexPing:MonoBehaviour{
	public string address;
	private Ping ping;
	public LuaFunction pingResult;
	public string ms=string.Empty;
	float speedTime=0f;
	/// <summary>
	/// Starts equal to waitTime, so the first ping goes out on the first Update after StartPing.
	/// </summary>
	private float waitTime_now=2f;
	private float waitTime=2f;
	public delegate void PingResult(String ms);
	private ArrayList pingTimes = new ArrayList ();
	private int pingTimesCount = 5;
	public void StartPing(string address){
		this.address=address;
	}
	public void Update(){
		if (address == null) {
			return;
		}
		if (ping == null) {
			waitTime_now += Time.deltaTime;
			if (waitTime_now >= waitTime) {
				ping = new Ping (address);
				speedTime = 0;
				waitTime_now = 0;
			} else {
				return;
			}
		}
		speedTime+=Time.deltaTime;
		if (!ping.isDone) {
			if (speedTime >= 5) {
				setPingResult ();
			}
		} else {
			setPingResult ();
		}
	}
	protected void setPingResult(){
		int pingTime = 0;
		if (speedTime >= 5) {
			ms="-1";
			pingTime = 999;
		} else {
			ms=ping.time+string.Empty;
			pingTime=ping.time;
		}
		// A ping that reports 0 ms is left out of the window.
		if (pingTime != 0) {
			if (pingTimes.Count < pingTimesCount) {
				pingTimes.Add (pingTime);
			} else {
				pingTimes.RemoveAt (0);
				pingTimes.Add (pingTime);
			}
		}
		ping.DestroyPing();
		ping = null;
		if (pingResult!= null) {
			int allTime=0;
			for (int i = 0; i < pingTimes.Count; i++) {
				allTime+=(int)pingTimes[i];
			}
			// An empty window sums to 0, so -1 is reported instead of dividing by zero.
			if (allTime == 0) {
				ms = "-1";
			} else {
				// Integer average: a window of 40, 60 and 999 gives 1099/3, reported as 366.
				ms = string.Empty+allTime / pingTimes.Count;
			}
			pingResult.Call (ms);
		}
	}
	void OnDestroy() {
		if (ping != null) {
			ping.DestroyPing ();
		}
		if (pingResult!=null) {
			pingResult.Dispose ();
		}
	}
}
}
