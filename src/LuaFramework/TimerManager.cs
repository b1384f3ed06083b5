/*
 * Advances the tick count of registered timer entries once per fixed interval of game time, driven
 * by Update.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Every Interval seconds each running TimerInfo gets tick + 1. Entries marked delete, or whose
    /// target was destroyed, are dropped then.
    /// </summary>
    public class TimerManager : Manager {
        public float Interval = 1f;
        private float elapsed;
        private List<TimerInfo> objects = new List<TimerInfo>();

        public void AddTimerEvent(TimerInfo info) {
            if (info != null && !objects.Contains(info)) objects.Add(info);
        }

        public void RemoveTimerEvent(TimerInfo info) {
            objects.Remove(info);
        }

        public void StopTimerEvent(TimerInfo info) {
            if (info != null) info.stop = true;
        }

        public void ResumeTimerEvent(TimerInfo info) {
            if (info != null) info.stop = false;
        }

        void Update() {
            // A zero or negative interval disables ticking; otherwise the loop below would never
            // end.
            if (Interval <= 0) return;
            elapsed += Time.deltaTime;
            // Catches up after a long frame: with Interval 1 and 2.5 seconds elapsed, RunTimer
            // runs twice and 0.5 carries over.
            while (elapsed >= Interval) {
                elapsed -= Interval;
                RunTimer();
            }
        }

        void RunTimer() {
            // Casting to object tests the plain reference, so an entry with no target is kept. The
            // second test goes through the target type's own equality.
            objects.RemoveAll(info => info.delete || ((object)info.target != null && info.target == null));
            foreach (TimerInfo info in objects) {
                if (!info.stop) info.tick++;
            }
        }
    }
}
