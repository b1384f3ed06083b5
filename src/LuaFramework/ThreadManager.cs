/*
 * Runs queued background jobs one at a time on a single worker thread and brings their results
 * back to the main thread. AddEvent puts a job on the events queue and starts the worker on first
 * use. Run takes jobs in order and dispatches them by key; the only key handled is the download
 * key. Download steps post notices to the results queue, and Update drains that queue each frame,
 * calling every listener with each notice. The two queues are the state both threads share, each
 * guarded by its own lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Runs the added events one by one on a worker thread and hands what they report to the
    /// listeners in Update, on the main thread.
    /// </summary>
    public class ThreadManager : Manager {
        /// <summary>
        /// One client is shared by every download.
        /// </summary>
        static HttpClient http = new HttpClient();
        private Thread thread;
        /// <summary>
        /// Set true when the worker starts; cleared by OnDestroy so the worker leaves its loop.
        /// </summary>
        private bool running;
        private Queue<ThreadEvent> events = new Queue<ThreadEvent>();
        private Queue<NotiData> results = new Queue<NotiData>();
        private List<Action<NotiData>> listeners = new List<Action<NotiData>>();

        public void addListener(Action<NotiData> func) {
            if (func != null) listeners.Add(func);
        }

        public void removeListener(Action<NotiData> func) {
            listeners.Remove(func);
        }

        /// <summary>
        /// Key "UpdateDownload" with evParams url, path: downloads url to path, creating its
        /// folder, reporting "UpdateProgress" {path, (long)bytes added} per chunk, then
        /// "UpdateDownload" path ("UpdateDownloadError" path when it fails).
        /// </summary>
        public void AddEvent(ThreadEvent ev) {
            lock (events) {
                events.Enqueue(ev);
                // The worker is created lazily on the first event; later events reuse it.
                if (thread == null) {
                    running = true;
                    thread = new Thread(Run);
                    thread.IsBackground = true;
                    thread.Start();
                }
                // Wakes the worker if it is waiting in Run on an empty queue.
                Monitor.Pulse(events);
            }
        }

        void Run() {
            while (true) {
                ThreadEvent ev;
                // Monitor.Wait releases this lock while sleeping, so AddEvent can enqueue in the
                // meantime.
                lock (events) {
                    while (running && events.Count == 0) Monitor.Wait(events);
                    // Once running is false the worker returns, even if jobs are still queued.
                    if (!running) return;
                    ev = events.Dequeue();
                }
                // The job runs outside the lock, so new events can be queued during a long
                // download. Keys other than the download key are logged and skipped.
                switch (ev.Key) {
                    case NotiConst.UPDATE_DOWNLOAD:
                        OnDownloadFile(ev.evParams);
                        break;
                    default:
                        Debug.LogWarning("ThreadManager: unknown event " + ev.Key);
                        break;
                }
            }
        }

        void OnDownloadFile(List<object> evParams) {
            // evParams holds the url first and the target path second.
            string url = evParams[0].ToString();
            string path = evParams[1].ToString();
            try {
                string dir = Path.GetDirectoryName(path);
                // A bare file name has no folder part, so no folder is created for it.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                // Completing on headers lets the body be streamed to disk instead of buffered
                // whole. A non-success status throws on the next line and takes the error path.
                using (HttpResponseMessage response = http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult()) {
                    response.EnsureSuccessStatusCode();
                    using (Stream input = response.Content.ReadAsStream())
                    using (FileStream output = File.Create(path)) {
                        byte[] buffer = new byte[8192];
                        int n;
                        while ((n = input.Read(buffer, 0, buffer.Length)) > 0) {
                            output.Write(buffer, 0, n);
                            // There is one notice per read, carrying the count just written, so
                            // the notices for a file sum to its size. For example, a 20000-byte
                            // body read in full 8192-byte chunks gives 8192, 8192 and 3616.
                            Post(NotiConst.UPDATE_PROGRESS, new object[] { path, (long)n });
                        }
                    }
                }
                Debug.Log("ThreadManager: downloaded " + url);
                Post(NotiConst.UPDATE_DOWNLOAD, path);
            } catch (Exception e) {
                Debug.LogWarning("ThreadManager: download failed " + url + " " + e.Message);
                // Any exception here, the status check included, reports the error with the path,
                // so a listener can tell which file failed.
                Post(NotiConst.UPDATE_DOWNLOAD_ERROR, path);
            }
        }

        void Post(string name, object param) {
            // Called from the worker thread; Update empties this queue on the main thread.
            lock (results) results.Enqueue(new NotiData(name, param));
        }

        void Update() {
            while (true) {
                NotiData data;
                lock (results) {
                    if (results.Count == 0) return;
                    data = results.Dequeue();
                }
                // Listeners are called on a copy of the list, so one that adds or removes a
                // listener mid-dispatch doesn't disturb the loop. Every queued notice is delivered
                // in the same frame.
                foreach (Action<NotiData> func in listeners.ToArray()) func(data);
            }
        }

        void OnDestroy() {
            lock (events) {
                // The pulse wakes a waiting worker so that it sees running is false and exits.
                running = false;
                Monitor.Pulse(events);
            }
        }
    }
}
