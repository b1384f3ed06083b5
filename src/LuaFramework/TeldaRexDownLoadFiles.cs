/*
 * Starts a batch of file downloads on the thread manager and reports their progress to subscribers
 * of downloadStatus. BeginDownload totals the expected size, registers OnThreadCompleted with the
 * thread manager and queues one UPDATE_DOWNLOAD event per URL. The thread manager then calls back
 * with UPDATE_PROGRESS notices, which add to the received byte count, and with UPDATE_DOWNLOAD
 * notices as files finish. removeListener detaches the callback; until it runs, every notice from
 * the thread manager reaches this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;
using UnityEngine;



namespace LuaFramework
{
    public class TeldaRexDownLoadFiles
    {
        /// <summary>
        /// Arguments are the file count, the finished count, the finished file's message (empty for
        /// progress notices), the expected total bytes and the bytes received so far.
        /// </summary>
        public delegate void DownLoadStatus(int max, int process, string message, long mostLength, long currentLength);

        public event DownLoadStatus downloadStatus;


        //文件列表
        int max;
        /// <summary>
        /// Count of UPDATE_DOWNLOAD notices handled; reported next to max so subscribers can see
        /// how many files are done.
        /// </summary>
        int process;

        long mostFileSize;//文件总大小
        long currentFileSize;//当前下载过的文件大小

        private ArrayList files;


 
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="url"></param>
        /// <param name="files"></param>
        public void BeginDownload(ArrayList url, ArrayList files, ArrayList fileInfo)
        {

            // The counters are reset so a new batch starts from zero, but an earlier listener
            // registration is not undone here.
            mostFileSize = 0;
            currentFileSize = 0;
            process = 0;

            max = url.Count;
            this.files = files;
            // fileInfo holds sizes as decimal strings, so "100" and "250" give a total of 350;
            // long.Parse throws on any entry that is not a whole number.
            foreach (string fi in fileInfo)
            {
                mostFileSize += long.Parse(fi);
            }
            LuaHelper.GetThreadManager().addListener(OnThreadCompleted);
            for (int i = 0; i < url.Count; i++)
            {
                // files must have at least url.Count entries. A null path becomes an empty string
                // and backslashes become forward slashes; each event carries the URL first, then
                // the target path.
                object[] param = new object[2] { url[i], (files[i] + string.Empty).Replace("\\", "/") };
                ThreadEvent data = new ThreadEvent();
                data.Key = NotiConst.UPDATE_DOWNLOAD;
                data.evParams.AddRange(param);

                //线程批量下载
                LuaHelper.GetThreadManager().AddEvent(data);
            }
        }

        /// <summary>
        /// 线程完成
        /// </summary>
        /// <param name="data"></param>
        void OnThreadCompleted(NotiData data)
        {
            switch (data.evName)
            {
                case NotiConst.UPDATE_EXTRACT:
                    break;
                case NotiConst.UPDATE_DOWNLOAD:
                    {
                        // process is advanced inside this check, so it only counts completions
                        // that arrive while a subscriber is attached.
                        if (downloadStatus != null)
                        {
                            string str = data.evParam + string.Empty;
                            process++;
                            downloadStatus(max, process, str, mostFileSize, currentFileSize);
                        }

                    }
                    break;
                case NotiConst.UPDATE_PROGRESS:
                    {
                        // Progress notices carry an object array whose second element must be a
                        // boxed long holding the newly received bytes; any other type makes the
                        // unboxing cast throw.
                        object[] param = (object[])data.evParam;
                        long length = (long)param[1];
                        // Added even when nobody is subscribed, so later reports still show the
                        // full running total.
                        this.currentFileSize += length;
                        if (downloadStatus != null)
                        {
                            downloadStatus(max, process, string.Empty, mostFileSize, currentFileSize);
                        }
                    }
                    break;
            }
        }

        public void removeListener()
        {
            LuaHelper.GetThreadManager().removeListener(OnThreadCompleted);
            UnityEngine.Debug.Log("~NetworkManager was destroy");
        }
    }
}
