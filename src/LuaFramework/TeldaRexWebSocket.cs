/*
 * Wraps a WebSocket4Net client in a Unity component and moves its events onto the main thread. The
 * socket's Opened, Error and Closed handlers, which may fire on other threads, only raise the
 * flags openB, errorB and closeB. Text messages are queued in messageList under a lock, and Update
 * then runs the matching public callbacks once per frame. Reconnection, when enabled through
 * setServerAddress and not stopped by close, goes through reConnect, which builds a fresh socket
 * by calling Start again. Converter is a separate helper that swaps the byte order of numbers to
 * give big- or little-endian forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WebSocket4Net;//引入Websocket
using System.Collections.Concurrent;//支持处理异步数据请求
using UnityEngine;//Unity引用
using System.Collections;//支持协程
using SuperSocket.ClientEngine;
using System.IO;
using SuperSocket.ClientEngine.Proxy;


namespace LuaFramework
{
    /// <summary>
    /// Each GetBigEndian or GetLittleEndian overload swaps bytes only when the host order differs
    /// from the requested one, so applying the same overload twice returns the input.
    /// </summary>
    public class Converter
    {
        public static Int32 GetBigEndian(Int32 value)
        {
            if (BitConverter.IsLittleEndian) return swapByteOrder(value);
            else return value;
        }

        public static UInt16 GetBigEndian(UInt16 value)
        {
            if (BitConverter.IsLittleEndian) return swapByteOrder(value);
            else return value;
        }

        public static UInt32 GetBigEndian(UInt32 value)
        {
            if (BitConverter.IsLittleEndian) return swapByteOrder(value);
            else return value;
        }

        public static Int64 GetBigEndian(Int64 value)
        {
            if (BitConverter.IsLittleEndian) return swapByteOrder(value);
            else return value;
        }

        public static Double GetBigEndian(Double value)
        {
            if (BitConverter.IsLittleEndian) return swapByteOrder(value);
            else return value;
        }
        /// <summary>
        /// Single has no swap overload of its own, so its bits are reinterpreted as an Int32,
        /// swapped and reinterpreted back.
        /// </summary>
        public static Single GetBigEndian(Single value)
        {
            if (BitConverter.IsLittleEndian) return BitConverter.Int32BitsToSingle(swapByteOrder(BitConverter.SingleToInt32Bits(value)));
            else return value;
        }

        public static Int32 GetLittleEndian(Int32 value)
        {
            if (BitConverter.IsLittleEndian) return value;
            else return swapByteOrder(value);
        }

        public static UInt32 GetLittleEndian(UInt32 value)
        {
            if (BitConverter.IsLittleEndian) return value;
            else return swapByteOrder(value);
        }

        public static UInt16 GetLittleEndian(UInt16 value)
        {
            if (BitConverter.IsLittleEndian) return value;
            else return swapByteOrder(value);
        }

        public static Double GetLittleEndian(Double value)
        {
            if (BitConverter.IsLittleEndian) return value;
            else return swapByteOrder(value);
        }

        private static Int32 swapByteOrder(Int32 value)
        {
            // Moves each byte to its mirrored position, so 0x11223344 becomes 0x44332211; the
            // masks also drop the sign bits that >> copies in for negative values.
            Int32 newValue = (Int32)((0x00FF) & (value >> 24) |
             (0xFF00) & (value >> 8) |
             (0xFF0000) & (value << 8) |
             (0xFF000000) & (value << 24));
            return newValue;
        }
        private static Int64 swapByteOrder(Int64 value)
        {
            // Working on an unsigned copy makes >> shift in zeros, so each mask only has to pick
            // one byte into its mirrored slot.
            UInt64 uvalue = (UInt64)value;
            UInt64 newValue = (0x00000000000000FF) & (uvalue >> 56) |
             (0x000000000000FF00) & (uvalue >> 40) |
             (0x0000000000FF0000) & (uvalue >> 24) |
             (0x00000000FF000000) & (uvalue >> 8) |
             (0x000000FF00000000) & (uvalue << 8) |
             (0x0000FF0000000000) & (uvalue << 24) |
             (0x00FF000000000000) & (uvalue << 40) |
             (0xFF00000000000000) & (uvalue << 56);
            return (Int64)newValue;
        }
        private static UInt16 swapByteOrder(UInt16 value)
        {
            return (UInt16)((0x00FF & (value >> 8)) | (0xFF00 & (value << 8)));
        }

        private static UInt32 swapByteOrder(UInt32 value)
        {
            UInt32 newValue = (0x000000FF) & (value >> 24) |
             (0x0000FF00) & (value >> 8) |
             (0x00FF0000) & (value << 8) |
             (0xFF000000) & (value << 24);
            return newValue;
        }


        private static Double swapByteOrder(Double value)
        {

            // Shifts are not defined on Double, so the eight bytes of its in-memory form are
            // reversed instead.
            Byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes, 0, bytes.Length);
            return BitConverter.ToDouble(bytes, 0);
        }
    }


    //websocket通讯类用法：typedef函数  classname.messageReceive=函数；  classname.onClose=函数;  classname.onError=函数;  classname.onOpen=函数;  然后将类挂在任意Gameobject上面
    public class TeldaRexWebSocket : MonoBehaviour
    {

        //websocket的引用
        WebSocket4Net.WebSocket websocket;

        //给外部的可以获取消息的回调函数
        public onMessage messageReceive;
        public onEvent onClose;//关闭时回调
        public onEvent onError;//错误时回调
        public onEvent onOpen;//成功连接到服务器时回调

        /// <summary>
        /// Read in Update; automatic reconnects happen only while this is true and close has not
        /// been called.
        /// </summary>
        bool autoReconnect = false;//是否启动自动重连
        bool closeByUser = false;//是否是被用户执行关闭的,用来区分是不是断线离线
        bool isReconnecting = false;
        /// <summary>
        /// Time.time at the moment Start last opened a socket; Update compares it with 3 seconds to
        /// detect a stalled connect.
        /// </summary>
        float connectTime;//本次连接开始的时间


        //返回消息回调函数
        public delegate void onMessage(string message);

        //关于事件的回调函数
        public delegate void onEvent();

        //设置服务器地址
        public string ServerAdress = "ws://127.0.0.0:8888";

        //websocket 接收到的消息队列
        ArrayList messageList = new ArrayList();

        /// <summary>
        /// Must run before Unity calls Start on this component, since Start reads ServerAdress to
        /// build the socket; a later change only takes effect on the next reconnect.
        /// </summary>
        public void setServerAddress(string serverAddress, bool autoReconnect)
        {
            this.ServerAdress = serverAddress;
            this.autoReconnect = autoReconnect;
        }

        //开始执行websocket
        private void Start()
        {
            // Unity calls this once, and reConnectCor calls it again; each call replaces websocket
            // with a new instance and registers every handler on it.
            websocket = new WebSocket4Net.WebSocket(ServerAdress);
            websocket.Opened += new System.EventHandler(websocket_Opened);
            websocket.Error += new System.EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(websocket_Error);
            websocket.Closed += new System.EventHandler(websocket_Closed);
            websocket.MessageReceived += new System.EventHandler<MessageReceivedEventArgs>(websocket_MessageReceived);
            websocket.DataReceived += new System.EventHandler<DataReceivedEventArgs>(websocket_DataReceived);
            // Resets the stall timer, so the 3-second check in Update measures from this attempt.
            connectTime = Time.time;
            websocket.Open();
        }

        //关闭websocket，在关闭游戏或离开游戏场景的时候执行（必须执行，不然会导致下一次进入的时候服务器会有两个连接！！）
        public void close()
        {
            // Set before Close so the Closed event that follows does not start a reconnect in
            // Update; it is never cleared, so no automatic reconnection runs for this component
            // afterwards.
            closeByUser = true;
            websocket.Close();
            websocket.Dispose();
        }

        //给服务器发一条消息，消息类型为字符串
        public void sendMessage(string message)
        {
            // Messages sent while connecting, closed or waiting to reconnect are dropped without
            // any error.
            if (websocket.State == WebSocketState.Open)
            {
                websocket.Send(message);
            }
        }
        bool openB = false;
        //成功连接到服务器时执行
        private void websocket_Opened(object sender, System.EventArgs e)
        {
            // May run on the socket's thread, so it only raises a flag; onOpen is invoked later
            // from Update.
            openB = true;
        }
        //接收消息执行，把消息放到 messageList里面
        void websocket_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            string message = e.Message;
            // Pairs with the lock in Update, which reads and clears the same list on the main
            // thread.
            lock (messageList)
            {
                messageList.Add(message);
            }
        }

        void websocket_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Binary frames are only logged; their bytes never reach messageReceive.
            Debug.Log("TeldaRexWebSocket  websocket_MessageReceived ");
        }

        public void reConnect()
        {
            // The close check and the stall check can both call this on consecutive frames, so the
            // flag keeps only one reconnect coroutine running at a time.
            if (!isReconnecting)
            {
                isReconnecting = true;
                StartCoroutine(reConnectCor());
            }
        }

        IEnumerator reConnectCor()
        {
            // isReconnecting stays true during this one-second wait, so further reConnect calls in
            // that time are ignored.
            yield return new WaitForSeconds(1);
            isReconnecting = false;
            WebSocket4Net.WebSocket oldSocket = websocket;
            Debug.Log("wesocket reconnect");
            Start();
            // Closed after the new socket is in place, so the old one's events are ignored.
            oldSocket.Close();
            oldSocket.Dispose();
        }
        bool closeB = false;
        //连接断开执行
        private void websocket_Closed(object sender, System.EventArgs e)
        {
            // Only the current socket counts, so closing a replaced socket raises no onClose and
            // starts no reconnect.
            if (sender != websocket) return;
            closeB = true;
        }


        //连接出现错误执行
        bool errorB = false;
        private void websocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            // Same current-socket check as in websocket_Closed.
            if (sender != websocket) return;
            Debug.Log("TeldaRexWebSocket  error " + e.Exception.Message + "  " + e.Exception.StackTrace);
            errorB = true;

        }

        //在Update中把 websocket传来的字符串执行回调函数
        private void Update()
        {

            // Work is handled in a fixed order each frame: error, open, close, then the stall
            // check and finally the queued messages.
            if (errorB)
            {
                errorB = false;
                if (onError != null)
                {
                    onError();
                }
            }


            if (openB)
            {
                openB = false;
                if (onOpen != null)
                {
                    onOpen();
                }
            }

            if (closeB)
            {
                closeB = false;
                if (onClose != null)
                {
                    onClose();
                }
                // A close that comes from the server or the network starts reConnect when
                // autoReconnect is on; a close made through close() does not.
                if (autoReconnect && !closeByUser)
                {
                    reConnect();
                }
            }

            // SuperSocket.ClientEngine drops a connect that is refused at once (no Error or Closed
            // follows), so an attempt still connecting after 3 s is tried again.
            if (autoReconnect && !closeByUser && websocket.State == WebSocketState.Connecting && Time.time - connectTime > 3)
            {
                reConnect();
            }


            // Callbacks run while the lock is held, so an Add from the socket thread waits until
            // this frame's batch has been delivered.
            lock (messageList)
            {
                try
                {
                    // Messages are delivered in arrival order; when messageReceive is not set they
                    // are still cleared and so discarded.
                    for (int i = 0; i < messageList.Count; i++)
                    {
                        if (messageReceive != null) { messageReceive((string)messageList[i]); }
                    }
                }
                catch (Exception ee)
                {
                    Debug.Log(ee.Message + "   " + ee.StackTrace);
                }
                // Runs after the catch as well, so if one callback throws, the rest of that
                // frame's messages are dropped rather than delivered later.
                messageList.Clear();
            }
        }

        /// <summary>
        /// Destroying the component closes the socket through close, which also stops any later
        /// automatic reconnection.
        /// </summary>
        private void OnDestroy()
        {
            close();
            Debug.Log("TeldarexWebSocket was destroy");
        }

    }
}
