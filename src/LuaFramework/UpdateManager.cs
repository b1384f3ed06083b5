/*
 * Runs the hot-update step before the game starts. Awake sets up the screen and then either starts
 * the game at once or shows the update prefab. It configures the update server from a debug panel
 * or from an "ini" file, then calls CheckExtractResource. On a first run that copies the packaged
 * files listed in files.txt into Util.DataPath. OnUpdateResource then compares a server md5 list
 * against the sizes and md5 hashes of local files, and downloads any file that is missing or
 * differs. Coroutines and the download callback only store texts, slider_value, lastTime and
 * canEnterGame. Update copies these to the UI each frame, restarts a stalled check and starts the
 * game once.
 */
#region System
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
#endregion

#region Unity
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
#endregion


namespace LuaFramework
{
    
    /// <summary>
    /// Holds the state for one timer: a tick count, stop and delete flags, the target object and a
    /// class name. The constructor sets delete to false.
    /// </summary>
    public class TimerInfo
    {
        public long tick;
        public bool stop;
        public bool delete;
        public UnityEngine.Object target;
        public string className;

        public TimerInfo(string className, UnityEngine.Object target)
        {
            this.className = className;
            this.target = target;
            this.delete = false;
        }
    }

    public class UpdateManager : Base
    {
      
        protected static bool initialize = false;
        private Text textTop;
        private Text textBottom;
        private Text textTip;
        private Slider slider;
        private GameObject TextUpdateError;
        private string textBottom_message;
        private string textTop_message;
        private string textTip_message;
        private int slider_value;
        private bool canEnterGame = false;
        private float lastTime;
        /// <summary>
        /// Set from the debug panel's game-server field when its start button is clicked.
        /// </summary>
        public static string serverAddress = string.Empty;

        /// <summary>
        /// The current download batch. OnUpdateResource detaches its listener before starting a new
        /// check.
        /// </summary>
        private TeldaRexDownLoadFiles downLoadFiles;

        /// <summary>
        /// Counts calls to OnUpdateResource, including retries and watchdog restarts. On the third
        /// call the check gives up and the game starts.
        /// </summary>
        private int tryTimes = 0;
        void Awake()
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

            // Init either starts the game directly or builds the update UI and starts the update
            // flow.
            Init();

            LuaCallJavaObjManager manager = new LuaCallJavaObjManager();
            manager.onCallBackMessage("1-+-adsfads");
        }
        /// <summary>
        /// Keeps this object alive across scene loads, stops the screen from sleeping and caps the
        /// frame rate at 60 before the update check runs.
        /// </summary>
        void Init()
        {
            DontDestroyOnLoad(gameObject);  //防止销毁自己

            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Application.targetFrameRate = 60;

            // If update mode is off, the game manager starts here and no update UI is built. An
            // exception in either init call is only logged, and the update path below runs
            // instead.
            try
            {
                ResManager.Initialize();
                if (!AppConst.UpdateMode)
                {
                    LuaHelper.GetGameManager().Init();
                    return;
                }
            }
            catch (Exception eException)
            {
                Debug.Log("updateManager  " + eException.Message);
            }
            TeldaRexBehaviour.RemoveAllGameObject();
            GameObject prefab = TeldaRexBehaviour.CreatePerfabOnlyResources("update/update.prefab");
            if (prefab != null)
            {
                // Parented under the scene's "Canvas" without keeping world position, so the
                // prefab keeps its layout.
                prefab.transform.SetParent(GameObject.Find("Canvas").transform, false);
                GameObject child = TeldaRexBehaviour.FindChild(prefab, "TextTop");
                if (child != null)
                {
                    textTop = child.GetComponent<Text>();
                }

                child = TeldaRexBehaviour.FindChild(prefab, "TextBottom");
                if (child != null)
                {
                    textBottom = child.GetComponent<Text>();
                }

                child = TeldaRexBehaviour.FindChild(prefab, "Slider");
                if (child != null)
                {
                    slider = child.GetComponent<Slider>();
                }
                child = TeldaRexBehaviour.FindChild(prefab, "TextTip");
                if (child != null)
                {
                    textTip = child.GetComponent<Text>();
                }
                // slider_value is always a percentage, so the slider range is 0 to 100.
                slider.maxValue = 100;
                slider.minValue = 0;
            }
            // Without the update prefab there is nothing to show, so the game starts after one
            // second.
            if (prefab == null)
            {
                StartCoroutine(startEnterGameWaitSeconds());
                return;
            }
            GameObject debug = TeldaRexBehaviour.FindChild(prefab, "debug");
            if (debug != null)
            {
                debug.SetActive(false);
            }
            TextUpdateError = TeldaRexBehaviour.FindChild(prefab, "TextUpdateError");
            // Hidden until OnUpdateResource gives up on updating.
            TextUpdateError.SetActive(false);

            Debug.Log(Util.DataPath);
            // A file named "teldarex" in the data path switches to the debug panel, where the
            // update server is typed in by hand. Nothing is checked or downloaded until its start
            // button is clicked.
            if (File.Exists(Util.DataPath + "teldarex"))
            {
                debug = TeldaRexBehaviour.FindChild(prefab, "debug");
                if (debug != null)
                {
                    debug.SetActive(true);
                }
                textTop.text = "等待输入热更新地址";
                GameObject btnStart = TeldaRexBehaviour.FindChild(debug, "btnStart");
                InputField InputFieldGameId = TeldaRexBehaviour.FindChild(debug, "InputFieldGameId").GetComponent<InputField>();
                InputField InputFieldIp = TeldaRexBehaviour.FindChild(debug, "InputFieldIp").GetComponent<InputField>();
                InputField InputFieldGameServer = TeldaRexBehaviour.FindChild(debug, "InputFieldGameServer").GetComponent<InputField>();


                // Restores the previous entries from PlayerPrefs, or the built-in defaults on the
                // first run.
                string gameId = PlayerPrefs.GetString("InputFieldGameId", "14");
                string ip = PlayerPrefs.GetString("InputFieldIp", "192.168.1.13");
                string lastBundle = PlayerPrefs.GetString("ToggleAssetsBundle", "true");
                string gameServer = PlayerPrefs.GetString("InputFieldGameServer", "192.168.1.13");
                InputFieldGameId.text = gameId;
                InputFieldIp.text = ip;
                InputFieldGameServer.text = gameServer;
                Toggle toggleBundle = TeldaRexBehaviour.FindChild(debug, "Toggle").GetComponent<Toggle>();
                if (lastBundle == "true")
                {
                    toggleBundle.isOn = true;
                }
                else
                {
                    toggleBundle.isOn = false;
                }
                Toggle tLuaByte = TeldaRexBehaviour.FindChild(debug, "ToggleLuaByte").GetComponent<Toggle>();
                Toggle tBundle = TeldaRexBehaviour.FindChild(debug, "ToggleLuaBundle").GetComponent<Toggle>();
                // On click, saves the entries to PlayerPrefs, sets the bundle, Lua byte and Lua
                // bundle modes from the toggles, builds both update URLs and starts the
                // extract-or-update check.
                EventTriggerListener.Get(btnStart).onClick = delegate (GameObject value)
                {
                    string updateIp = InputFieldIp.text;
                    string updateGameId = InputFieldGameId.text;
                    gameServer = InputFieldGameServer.text;
                    PlayerPrefs.SetString("InputFieldGameId", updateGameId);
                    PlayerPrefs.SetString("InputFieldIp", updateIp);
                    PlayerPrefs.SetString("InputFieldGameServer", gameServer);
                    if (toggleBundle.isOn)
                    {
                        PlayerPrefs.SetString("ToggleAssetsBundle", "true");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ToggleAssetsBundle", "false");
                    }
                    if (toggleBundle.isOn)
                    {
                        AppConst.MustBundleMode = true;
                    }
                    else
                    {
                        AppConst.MustBundleMode = false;
                    }
                    if (tLuaByte.isOn)
                    {
                        AppConst.LuaByteMode = true;
                    }
                    else
                    {
                        AppConst.LuaByteMode = false;
                    }
                    if (tBundle.isOn)
                    {
                        AppConst.LuaBundleMode = true;
                        LuaInterface.LuaFileUtils.Instance.beZip = true;
                    }
                    else
                    {
                        AppConst.LuaBundleMode = false;
                        LuaInterface.LuaFileUtils.Instance.beZip = false;
                    }

                    serverAddress = gameServer;

                    // The time parameter is the current Unix time in seconds, so the request URL
                    // changes from one second to the next.
                    AppConst.FileListUrl = "http://" + updateIp + "/update/getMd5List?gameId=" + updateGameId + "&time=" + GetTimeStamp();
                    AppConst.DownFileUrl = "http://" + updateIp + "/update/downFile/-_-" + updateGameId + "-_-";

                    CheckExtractResource();
                };
            }
            else
            {
                string res = string.Empty;
                string initFile = Util.AppContentPath() + "ini";
                if (Application.platform == RuntimePlatform.Android)
                {
                    WWW re = new WWW(initFile);
                    while (!re.isDone)
                    {
                        if (re.error != null)
                        {
                            break;
                        }
                        Thread.Sleep(10);
                    }
                    res = re.text;
                }
                else if (File.Exists(initFile))
                {
                    res = File.ReadAllText(initFile);
                }
                // Splits on '-', so no field can contain a dash. Fields 0 to 5 are the server
                // host, the game id, MustBundleMode, showFPS, LuaByteMode and LuaBundleMode. For
                // example "host-14-true-false-true-false" gives bundle mode on, FPS off, byte mode
                // on and Lua bundle off. With fewer than six fields, the URLs and modes are left
                // unchanged.
                string[] strs = Regex.Split(res, "-", RegexOptions.IgnoreCase);
                if (strs.Length >= 6)
                {
                    string ip = strs[0];
                    string gameId = strs[1];
                    if (strs[2] == "true")
                    {
                        AppConst.MustBundleMode = true;
                    }
                    else
                    {
                        AppConst.MustBundleMode = false;
                    }
                    // showFPS is off only for the exact text "false", while the other flags are on
                    // only for "true".
                    if (strs[3] == "false")
                    {
                        AppConst.showFPS = false;
                    }
                    else
                    {
                        AppConst.showFPS = true;
                    }
                    if (strs[4] == "true")
                    {
                        AppConst.LuaByteMode = true;
                    }
                    else
                    {
                        AppConst.LuaByteMode = false;
                    }
                    if (strs[5] == "true")
                    {
                        AppConst.LuaBundleMode = true;
                    }
                    else
                    {
                        AppConst.LuaBundleMode = false;
                    }
                    ip = "http://" + ip;
                    AppConst.FileListUrl = ip + "/update/getMd5List?gameId=" + gameId + "&time=" + GetTimeStamp();
                    AppConst.DownFileUrl = ip + "/update/downFile/-_-" + gameId + "-_-";
                }
                if (prefab != null)
                {
                    debug = TeldaRexBehaviour.FindChild(prefab, "debug");
                    if (debug != null)
                    {
                        debug.SetActive(false);
                    }
                }
                CheckExtractResource();
            }

        }

       

        /// <summary>
        /// Returns whole seconds since the Unix epoch in UTC as a decimal string.
        /// </summary>
        public static string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 检查解压资源
        /// </summary>
        public void CheckExtractResource()
        {
            // The local copy counts as present only when both the directory and its files.txt
            // exist.
            bool isExists = Directory.Exists(Util.DataPath) && File.Exists(Util.DataPath + "files.txt");
            // In the editor the game starts at once, with no extraction and no download.
            if (Application.isEditor)
            {
                enterGame();

            }
            else if (isExists)
            {
                StartCoroutine(OnUpdateResource());
            }
            else
            {
                StartCoroutine(OnExtractResource());
            }
        }

        /// <summary>
        /// Copies every packaged file named in files.txt into the data directory, then starts
        /// OnUpdateResource.
        /// </summary>
        IEnumerator OnExtractResource()
        {
            string dataPath = Util.DataPath;  //数据目录
            string resPath = Util.AppContentPath(); //游戏包资源目录

            // Deletes the whole data directory first, so no files from an earlier copy remain.
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
            Directory.CreateDirectory(dataPath);


            string infile = resPath + "files.txt";
            string outfile = dataPath + "files.txt";

            if (File.Exists(outfile))
            {
                File.Delete(outfile);
            }

            WWW wwwin = new WWW(infile);
            // If files.txt cannot be opened from the package, extraction is skipped and the update
            // check runs against whatever is local.
            if (wwwin.error != null)
            {
                StartCoroutine(OnUpdateResource());
                yield break;
            }
            showTop("正在解压资源，解压过程不消耗流量");
            string message = "正在解包文件:>files.txt";
            showMessage(message);

            
            Debug.Log(infile);
            Debug.Log(outfile);
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(infile);
                yield return www;

                if (www.isDone)
                {
                    File.WriteAllBytes(outfile, www.bytes);
                }
                yield return 0;
            }
            else
            {
                bool exists = File.Exists(infile);
                FileStream fs = new FileInfo(outfile).Create();
                fs.Close();

                if (exists)
                    File.Copy(infile, outfile, true);
            }
            yield return  new  WaitForEndOfFrame();
            string[] files = File.ReadAllLines(outfile);
            int fileProcess = 0;
            foreach (var file in files)
            {
                // Each line is split on '|' and field 0 is used as the path relative to both
                // roots.
                string[] fs = file.Split('|');
                infile = resPath + fs[0];
                outfile = dataPath + fs[0];
                message = "正在解包文件:>" + fs[0];
                Debug.Log("正在解包文件:>" + infile);
                showMessage(message);
                
                // Creates the parent folders so that nested paths can be written.
                string dir = Path.GetDirectoryName(outfile);
                 
                if (!Directory.Exists(dir))
                {
                    
                    Directory.CreateDirectory(dir);
                }

                if (Application.platform == RuntimePlatform.Android)
                {
                    WWW www = new WWW(infile);
                    yield return www;

                    if (www.isDone)
                    {
                        File.WriteAllBytes(outfile, www.bytes);
                    }
                    yield return 0;
                }
                else
                {
                    if (File.Exists(outfile))
                    {
                        File.Delete(outfile);
                    }
                    File.Copy(infile, outfile, true);
                }
                fileProcess++;
                // Integer percentage. For example, the 3rd of 8 files gives 3*100/8 = 37.
                this.slider_value = fileProcess * 100 / files.Length;
                yield return new WaitForEndOfFrame();
            }
            message = "解包成功，检查资源更新";
            showMessage(message);


            yield return new WaitForSeconds(0.1f);
            message = string.Empty;
            //释放完成，开始启动更新资源
            StartCoroutine(OnUpdateResource());
        }
        private void showMessage(string message)
        {
            textBottom_message = message;
        }
        private void showTop(string message)
        {
            textTop_message = message;
        }
        private void showTip(string message)
        {
            textTip_message = message;
        }

        /// <summary>
        /// Applies on the main thread the messages and progress stored by coroutines and by
        /// downStatus.
        /// </summary>
        void Update()
        {

            float currentTime = Time.realtimeSinceStartup;
            // Acts as a stall watchdog. lastTime is nonzero only while a batch is downloading and
            // is refreshed on every progress callback. After more than 10 seconds without progress
            // the check restarts, and each restart counts toward the limit in tryTimes.
            if (lastTime != 0 && (currentTime - lastTime > 10))
            {
                lastTime = currentTime;
                StartCoroutine(OnUpdateResource());
            }
            if (textBottom != null && textBottom_message != null)
            {
                textBottom.text = textBottom_message;
            }
            if (textTop != null && textTop_message != null)
            {
                textTop.text = textTop_message;
            }
            if (textTip != null && textTip_message != null)
            {
                textTip.text = textTip_message;
            }
            if (slider != null)
            {
                slider.value = slider_value;
            }
            // The flag is cleared before use, so the delayed start is scheduled only once.
            if (canEnterGame)
            {
                canEnterGame = false;
                StartCoroutine(startEnterGameWaitSeconds());
            }
        }
        IEnumerator startEnterGameWaitSeconds()
        {
            yield return new WaitForSeconds(1);
            enterGame();
            // Removes only this component, so Update and the watchdog stop, while the GameObject
            // itself stays alive.
            Destroy(this);
        }
        /// <summary>
        /// Progress callback from the downloader. Each call restarts the stall clock, and max ==
        /// process marks the batch complete.
        /// </summary>
        void downStatus(int max, int process, string message, long mostLength, long currentLength)
        {
            lastTime = Time.realtimeSinceStartup;
            if (max == process)
            {
                message = "更新完成,正在进入游戏。";
                showTop(message);
                canEnterGame = true;
            }
            // Converts bytes to MB with two decimals. For example, 5242880 bytes shows as "5.00".
            double sizeMost = mostLength / 1024f / 1024f;
            string sizeMostText = sizeMost.ToString("#0.00");
            double size = currentLength / 1024f / 1024f;
            string sizeText = size.ToString("#0.00");
            showMessage("共 " + sizeMostText + "M，" + "已下载 " + sizeText + "M" + " 文件：" + process + "/" + max);
            // mostLength must be nonzero. For example, 2621440 of 5242880 bytes gives 50.
            slider_value = (int)(currentLength * 100L / mostLength);
        }

        /// <summary>
        /// Initializes resources again and clears the scene, which removes the update UI, before
        /// the game manager starts.
        /// </summary>
        private void enterGame()
        {
            ResManager.Initialize();
            TeldaRexBehaviour.RemoveAllGameObject();
            LuaHelper.GetGameManager().Init();
        }

        IEnumerator OnUpdateResource()
        {
            if (downLoadFiles != null)
            {
                downLoadFiles.removeListener();
            }
            lastTime = 0;   // the dropped batch's stall clock stops; a new batch starts it again
            tryTimes++;
            showTop("正在检查资源更新");
            string dataPath = Util.DataPath;
            string url = AppConst.FileListUrl;

            Debug.LogWarning("LoadUpdate---->>>" + url);

            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            // With no network, or on the third attempt, shows the error text and starts the game
            // with the files already on disk.
            if (Application.internetReachability == NetworkReachability.NotReachable || tryTimes >= 3)
            {
                TextUpdateError.SetActive(true);
                enterGame();
                yield break;
            }
            //localfiles
            Dictionary<string, string[]> dict = getAllLocalFileMap(dataPath);


            WWW www = new WWW(url);
            float time = 0;
            // Waits up to about 10 seconds of frame time. A timeout leaves isDone false, which
            // leads to the failure branch below.
            while (!www.isDone && www.error == null)
            {
                yield return 0;
                time += Time.deltaTime;
                
                if (time > 10)
                {
                    break;
                }
            }
            if (www.isDone && www.text != null)
            {
                try
                {
                    ArrayList downLoadList = new ArrayList();
                    ArrayList urlList = new ArrayList();
                    ArrayList fileInfo = new ArrayList();
                    JSONObject obj = new JSONObject(www.text, -2, false, false);
                    www.Dispose();
                    string timeStr = obj["timeStr"].str;
                    // A reply with no md5List retries the check, and the retry counts toward
                    // tryTimes.
                    obj = obj["md5List"];
                    if (obj == null)
                    {
                        Debug.Log("获取热更新文件列表失败,正在重试");
                        StartCoroutine(OnUpdateResource());
                        yield break;
                    }
                    if (obj.IsArray)
                    {
                        foreach (JSONObject item in obj.list)
                        {
                            string filePath = item["filePath"].str;
                            string md5Str = item["md5Value"].str;
                            // Collapses doubled backslashes. The path is then checked in slash
                            // form so it cannot point outside dataPath.
                            filePath = filePath.Replace("\\\\", "\\");
                            string slashPath = filePath.Replace("\\", "/");
                            if (!IsInsideFolder(dataPath, slashPath))
                            {
                                Debug.LogWarning("忽略无效的文件路径:" + filePath);
                                continue;
                            }
                            string fileSize = item["fileSize"].str;
                            string localSize = null;
                            string localMd5 = null;
                            // Local keys may use either separator, so both forms are looked up.
                            // The slash form wins when both exist.
                            if (dict.ContainsKey(filePath))
                            {
                                localSize = dict[filePath][0];
                                localMd5 = dict[filePath][1];
                            }
                            if (dict.ContainsKey(slashPath))
                            {
                                localSize = dict[slashPath][0];
                                localMd5 = dict[slashPath][1];
                            }
                            // A file is queued when it is missing locally or when its size or md5
                            // differs. The three lists stay parallel: index i of each describes
                            // the same file.
                            if (localSize == null)
                            {
                                downLoadList.Add(dataPath + filePath);
                                // Download URL is DownFileUrl, then the slash path, then "-_-",
                                // the md5 and ".png".
                                urlList.Add(AppConst.DownFileUrl + filePath.Replace("\\", "/") + "-_-" + md5Str + ".png");
                                fileInfo.Add(fileSize);
                            }
                            else
                            {
                              
                                if (!fileSize.Equals(localSize) || !md5Str.Equals(localMd5))
                                {
                                    
                                    downLoadList.Add(dataPath + filePath);
                                    urlList.Add(AppConst.DownFileUrl + filePath.Replace("\\", "/") + "-_-" + md5Str + ".png");
                                    fileInfo.Add(fileSize);
                                }
                            }

                        }
                        if (downLoadList.Count == 0)
                        {
                            Debug.Log("没有需要更新的文件");
                            showTop("检查完毕，快乐的游戏吧！");
                            enterGame();
                            yield break;
                        }
                        else
                        {
                            //启动下载
                            showTop("正在下载新的游戏资源，请稍候");
                            downLoadFiles = new TeldaRexDownLoadFiles();
                            downLoadFiles.downloadStatus += new TeldaRexDownLoadFiles.DownLoadStatus(downStatus);
                            downLoadFiles.BeginDownload(urlList, downLoadList, fileInfo);
                            // Starts the stall clock that Update watches.
                            lastTime = Time.realtimeSinceStartup;
                        }

                    }
                }
                catch (Exception e)
                {
                    // Any exception while parsing or queuing is logged and the whole check
                    // restarts, which counts toward tryTimes.
                    Debug.LogError(e.Message + e.StackTrace);
                    showTop("出现错误，正在重试！");
                    StartCoroutine(OnUpdateResource());
                }

            }
            else
            {
                www.Dispose();
                Debug.Log("获取热更新文件列表失败");
                enterGame();
                yield break;
            }

        }

        /// <summary>
        /// Resolves both paths and requires the combined path to start with the base path plus a
        /// separator. For example, base "/a/data/" with "../x" resolves to "/a/x" and is rejected.
        /// The added separator also stops "/a/data2/f" from passing for base "/a/data". An empty
        /// relative path returns false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
            {
                return false;
            }
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            return fullPath.StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Maps each file's path, with folderPath removed, to its size as text and its md5. For
        /// example, "/d/lua/a.lua" under "/d/" gives the key "lua/a.lua".
        /// </summary>
        Dictionary<string, string[]> getAllLocalFileMap(string folderPath)
        {
            Dictionary<string, string[]> resultMap = new Dictionary<string, string[]>();
            ArrayList localFiles = GetAllFilesInDir(folderPath);
            for (int i = 0; i < localFiles.Count; i++)
            {
                long fileSize = new FileInfo((string)localFiles[i]).Length;
                string key = ((string)localFiles[i]).Replace(folderPath, string.Empty);
                resultMap[key] = new string[2];
                resultMap[key][0] = fileSize + string.Empty;
                string md5Str = Util.md5file((string)localFiles[i]);
                Debug.Log((string)localFiles[i] + "----" + md5Str);
                resultMap[key][1] = md5Str;
            }
            return resultMap;
        }


        /// <summary>
        /// Returns full paths of all files below strBaseDir, at every depth.
        /// </summary>
        public static ArrayList GetAllFilesInDir(string strBaseDir)
        {
            ArrayList alList = new ArrayList();
            GetAllDirList(strBaseDir, alList);

            return alList;
        }

        /// <summary>
        /// Depth-first: a directory's own files come before the files in its subdirectories, and
        /// files ending in ".meta" are skipped.
        /// </summary>
        static void GetAllDirList(string strBaseDir, ArrayList al)
        {
            string[] strDirs = Directory.GetDirectories(strBaseDir);
            
            string[] strFiles = Directory.GetFiles(strBaseDir);
            for (int i = 0; i < strFiles.Length; i++)
            {
                if (strFiles[i].EndsWith(".meta"))
                {
                    continue;
                }
                al.Add(strFiles[i]);
            }

            for (int i = 0; i < strDirs.Length; i++)
            {
                GetAllDirList(strDirs[i], al);
            }
        }
    }


}
