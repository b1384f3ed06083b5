/*
 * Starts the game once Init is called: it keeps its object across scene loads and runs the Lua
 * startup chain. That chain loads Logic/Game and Logic/Network, initialises NetManager and then
 * calls Util.CallMethod("Game", "OnInitOK"). Init also keeps the screen awake and targets 60
 * frames per second. On destroy it unloads the network and closes Lua. When AppConst.showFPS is
 * set, Update counts frames per window of at least one second and OnGUI draws the last result as a
 * coloured label.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LuaFramework {
    public class GameManager : Manager {
        List<string> downloadFiles = new List<string>();

        public GameManager() {
        }

        /// <summary>
        /// Static, so it stays true for every instance once OnInitialize has finished.
        /// </summary>
        protected static bool initialize = false;

        /// <summary>
        /// 初始化游戏管理器
        /// </summary>
        public void Init()
        {
            DontDestroyOnLoad(gameObject);  //防止销毁自己
            OnResourceInited();

            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 60;
        }

        /// <summary>
        /// 初始化完成，可以截取一些回调
        /// </summary>
        public void OnResourceInited() {
            OnInitialize();
        }

        /// <summary>
        /// 初始化Lua
        /// </summary>
        void OnInitialize() {
            // The scripts are loaded and the network initialised before the final Util.CallMethod
            // runs.
            this.LuaManager.InitStart();
            this.LuaManager.DoFile("Logic/Game");
            this.LuaManager.DoFile("Logic/Network");

            NetManager.OnInit();                        //初始化网络

            Util.CallMethod("Game", "OnInitOK");        //初始化完成


            initialize = true;
        }

        //销毁
        void OnDestroy() {
            if (NetManager != null) {
                NetManager.Unload();
            }
            if (LuaManager != null) LuaManager.Close();

            Debug.Log("~GameManager was destroyed");
        }

        void OnGUI() {
            DrawFps();
        }

        #region fps相关
        long mFrameCount = 0;
        long mLastFrameTime = 0;
        static long mLastFps = 0;

        void DrawFps() {
            if (!AppConst.showFPS) return;
            // Above 50 fps the label is green, above 40 yellow, otherwise red.
            if (mLastFps > 50) {
                GUI.color = new Color(0, 1, 0);
            } else if (mLastFps > 40) {
                GUI.color = new Color(1, 1, 0);
            }
            else {
                GUI.color = new Color(1, 0, 0);
            }

            GUI.Label(new Rect(50, 32, 128, 48), "fps: " + mLastFps);
        }

        // Update is called once per frame
        void Update() {
            if (!AppConst.showFPS) return;
            mFrameCount++;
            long curTick = TickToMilliSec(System.DateTime.Now.Ticks);

            // On the first counted frame only the start time is recorded, and the frame counted
            // just above belongs to that window.
            if (mLastFrameTime == 0)
                mLastFrameTime = TickToMilliSec(System.DateTime.Now.Ticks);

            if (curTick - mLastFrameTime >= 1000) {
                // 59 frames over 1020 ms gives 59 / 1.02 ≈ 57.8, truncated to 57.
                long fps = (long)(mFrameCount * 1.0f / ((curTick - mLastFrameTime) / 1000.0f));
                mLastFps = fps;
                mFrameCount = 0;
                mLastFrameTime = curTick;
            }
        }

        public static long TickToMilliSec(long tick) {
            // A DateTime tick is 100 ns, so 10,000 ticks make one millisecond.
            return tick / System.TimeSpan.TicksPerMillisecond;
        }
        #endregion
    }
}
