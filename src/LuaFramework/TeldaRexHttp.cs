/*
 * Holds the settings of one HTTP request: target url, Lua callback, GET or POST, form data and a
 * timeout, with startTime stamped by GetTimeStamp when the object is built.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class TeldaRexHttp {

        public string url;
        public LuaFunction luaFuc;
        public bool isPost;///False get True post

        public Dictionary<string,string> data;

        public  long startTime = GetTimeStamp();//http请求开始时间
        public  long timeOut = 10000;//ms计算的超时时间  10s=10 000毫秒,如果超过10000则判定为失败  

        public TeldaRexHttp() { }

        public static long GetTimeStamp()
        {
            // Seconds since the Unix epoch, rounded to a whole number.
            return System.Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
        }
    }
}
