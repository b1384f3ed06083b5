/*
 * Runs HTTP GET and POST requests as coroutines on the manager and hands the response text to a
 * Lua callback. Both public methods fill a TeldaRexHttp record and start startDownLoad.
 * startDownLoad builds a WWW request, checks it every half second against the remaining timeout,
 * and then calls the callback. The callback gets the body on success, or an empty string on
 * timeout or error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

namespace LuaFramework
{
    public class HttpManager : Manager
    {
        private ArrayList httpList = new ArrayList();

        public HttpManager()
        {
        }

        /// <summary>
        /// timeOut is in milliseconds, because startDownLoad subtracts 500 from it for each
        /// 0.5-second wait.
        /// </summary>
        public void httpGetData(String url, LuaFunction luafuc, int timeOut)
        {
            TeldaRexHttp http = new TeldaRexHttp();
            http.url = url;
            http.luaFuc = luafuc;
            http.timeOut = timeOut;
            StartCoroutine(startDownLoad(http));
        }

        public void httpPostData(String url, LuaTable table, LuaFunction callBack, int timeOut)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            LuaDictTable map = table.ToDictTable();
            IEnumerator<DictionaryEntry> iterator = map.GetEnumerator();
            while (iterator.MoveNext())
            {
                // Keys and values become strings by concatenation with an empty string, so a Lua
                // number 5 becomes "5". A key whose string form repeats overwrites the earlier
                // entry.
                data["" + iterator.Current.Key] = "" + iterator.Current.Value;
            }
            TeldaRexHttp http = new TeldaRexHttp();
            http.url = url;
            http.luaFuc = callBack;
            http.timeOut = timeOut;
            http.isPost = true;
            http.data = data;
            StartCoroutine(startDownLoad(http));
        }

        private IEnumerator startDownLoad(TeldaRexHttp http)
        {

            WWW www = null;
            if (!http.isPost)
            {
                www = new WWW(http.url);
            }
            else
            {
                WWWForm form = new WWWForm();
                foreach (string key in http.data.Keys) 
                {
                    string str = http.data[key];
                    // A value of the form "file:<path>" uploads that file's bytes as binary form
                    // data, under the file's own name. If the file does not exist, this is only
                    // logged and the field is left out of the form.
                    if (str.StartsWith("file:"))
                    {
                        str = str.Substring("file:".Length, str.Length - "file:".Length);
                        Debug.Log("find aFile  " + str);
                        if (File.Exists(str))
                        {
                            FileStream fs = File.OpenRead(str);
                            int len = (int)fs.Length;
                            byte[] b = new byte[len];
                            fs.Read(b, 0, len);
                            fs.Close();
                            Debug.Log("find file  size:" + len);
                            form.AddBinaryData(key, b, new FileInfo(str).Name, "multipart/form-data");
                        }
                        else
                        {
                            Debug.Log("file not exist " + str);
                        }
                    }
                    else
                    {
                        form.AddField(key, str);
                    }

                }

                www = new WWW(http.url, form);
            }

            // Example: with timeOut 1200, the loop waits at 1200, 700 and 200, then gives up at
            // -300, so a request can run for about 1.5 seconds. A timeOut of 0 or less gives up
            // before any wait.
            while (!www.isDone)
            {
                //超时判定
                if (http.timeOut <= 0)
                {
                    Debug.Log("网络超时------------" + http.url);
                    http.luaFuc.Call("");
                    www.Dispose();
                    yield break;
                }
                else
                {
                    http.timeOut -= 500;
                    yield return new WaitForSeconds(0.5f);
                }
            }
            // An error and a null body both lead to the empty-string callback, so Lua cannot tell
            // a failure from an empty response.
            if (www.error != null || www.text == null)
            {
                Debug.Log("发生错误------------" + www.text + www.error);
                http.luaFuc.Call("");
                www.Dispose();
                yield break;
            }
            http.luaFuc.Call(www.text);
            www.Dispose();

        }

    }
}
