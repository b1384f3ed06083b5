/*
 * Passes Lua calls to Android Java static methods and routes replies back to Lua callbacks. Each
 * callback gets a new id from a static counter and is stored in callBackDict. The id is then
 * prefixed to the parameter as "id-+-param". onCallBackMessage reads the id back from a message in
 * the same format, removes the callback and calls it with the rest. An id of 0 means no callback.
 */
using System;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LuaFramework
{
    public class LuaCallJavaObjManager : Manager
    {

        private static int fucIndex = 1;

        public static Dictionary<int, LuaFunction> callBackDict = new Dictionary<int, LuaFunction>();

        public static void CallJava(string className, string staticFucName, string param, LuaFunction callback)
        {
            Debug.Log("className  :" + className + " : " + staticFucName);
            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.cymeria.sdk.otherCall.OtherCall"))
            {
                if (javaClass == null)
                {
                    Debug.Log("LuaCallJavaObjManager CallJava className is nil");
                    return;
                }
                int callBackIndex = 0;
                if (callback != null)
                {
                    // The counter is increased before use, so the first id handed out is 2 and 0
                    // stays free to mean "no callback".
                    fucIndex++;
                    callBackIndex = fucIndex;
                    callBackDict[fucIndex] = callback;
                }
                param = callBackIndex + "-+-" + param;
                javaClass.CallStatic("CallFuction", className, staticFucName, param);
            }

        }

        public static void clearAllFuction()
        {
            callBackDict.Clear();
        }

        public static void CallObjc(string className, string staticFucName, string param, LuaFunction callback)
        {
            int index = 0;
            if (callback != null)
            {
                fucIndex++;
                index = fucIndex;
                callBackDict[fucIndex] = callback;
            }
            param = index + "-+-" + param;
        }

        public void onCallBackMessage(string data)
        {
            // Only the text before the first separator is parsed as the id, and int.Parse throws
            // if that text is not an integer.
            string[] splits = Regex.Split(data, "-\\+-", RegexOptions.IgnoreCase);
            int callbackIndex = int.Parse(splits[0]);
            if (callbackIndex == 0)
            {
                return;
            }
            // Unknown or already used ids are ignored, since each callback is removed before it
            // runs.
            if (callBackDict.ContainsKey(callbackIndex))
            {
                LuaFunction callback = callBackDict[callbackIndex];
                callBackDict.Remove(callbackIndex);
                // Replace removes every occurrence of "id-+-", not only the prefix. For id 3, the
                // message "3-+-a3-+-b" gives "ab".
                string param = data.Replace(callbackIndex + "-+-", string.Empty);
                callback.Call(param);
            }
        }
    }
}
