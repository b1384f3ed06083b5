using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// The game's TCP socket. Each frame is ByteBuffer.WriteBytes(body): an int32 little-endian
    /// length, then the body. Socket events are queued from the socket's threads and handed to
    /// SocketCommand in Update, on the main thread.
    /// </summary>
    public class NetworkManager : Manager {
        private TcpClient client;
        private Queue<KeyValuePair<int, object>> events = new Queue<KeyValuePair<int, object>>();

        public void OnInit() {
            Util.CallMethod("Network", "Start");
        }

        public void Unload() {
            Close();
        }

        /// <summary>
        /// Connects on a background thread, closing any earlier connection; Lua then gets Connect or
        /// ConnectFail, then Message per frame, then Disconnect or Exception.
        /// </summary>
        public void SendConnect(string host, int port) {
            Close();
            TcpClient c = new TcpClient();
            c.NoDelay = true;
            lock (events) client = c;
            Thread thread = new Thread(delegate () { Run(c, host, port); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends the buffer's bytes as one frame.
        /// </summary>
        public void SendMessage(ByteBuffer buffer) {
            ByteBuffer frame = new ByteBuffer();
            frame.WriteBytes(buffer.ToBytes());
            byte[] data = frame.ToBytes();
            frame.Close();
            TcpClient c = client;
            if (c == null || !c.Connected) {
                Debug.LogWarning("NetworkManager: not connected, message dropped");
                return;
            }
            try {
                lock (c) c.GetStream().Write(data, 0, data.Length);
            } catch (Exception e) {
                Fail(c, Protocal.Exception, e.Message);
            }
        }

        void Run(TcpClient c, string host, int port) {
            try {
                c.Connect(host, port);
            } catch (Exception e) {
                Fail(c, Protocal.ConnectFail, e.Message);
                return;
            }
            AddEvent(c, Protocal.Connect, null);
            try {
                NetworkStream stream = c.GetStream();
                byte[] pending = new byte[0];
                byte[] buf = new byte[8192];
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0) {
                    byte[] data = new byte[pending.Length + n];
                    Buffer.BlockCopy(pending, 0, data, 0, pending.Length);
                    Buffer.BlockCopy(buf, 0, data, pending.Length, n);
                    pending = ReadFrames(c, data);
                }
                Fail(c, Protocal.Disconnect, "closed by the server");
            } catch (Exception e) {
                Fail(c, Protocal.Exception, e.Message);
            }
        }

        /// <summary>
        /// Queues a Message for each whole frame in data and returns the bytes of the frame not yet
        /// complete.
        /// </summary>
        byte[] ReadFrames(TcpClient c, byte[] data) {
            ByteBuffer reader = new ByteBuffer(data);
            int pos = 0;
            while (data.Length - pos >= 4) {
                int len = BitConverter.ToInt32(data, pos);
                if (len < 0) throw new InvalidOperationException("bad frame length " + len);
                if (data.Length - pos - 4 < len) break;
                AddEvent(c, Protocal.Message, new ByteBuffer(reader.ReadBytes()));
                pos += 4 + len;
            }
            reader.Close();
            byte[] rest = new byte[data.Length - pos];
            Buffer.BlockCopy(data, pos, rest, 0, rest.Length);
            return rest;
        }

        void AddEvent(TcpClient c, int evt, object data) {
            lock (events) {
                if (client == c) events.Enqueue(new KeyValuePair<int, object>(evt, data));
            }
        }

        /// <summary>
        /// Reports the event and drops the connection, unless it was already closed here.
        /// </summary>
        void Fail(TcpClient c, int evt, string message) {
            lock (events) {
                if (client != c) return;
                client = null;
                events.Enqueue(new KeyValuePair<int, object>(evt, message));
            }
            c.Close();
        }

        void Close() {
            TcpClient c;
            lock (events) {
                c = client;
                client = null;
            }
            if (c != null) c.Close();
        }

        void Update() {
            while (true) {
                KeyValuePair<int, object> evt;
                lock (events) {
                    if (events.Count == 0) return;
                    evt = events.Dequeue();
                }
                facade.SendMessageCommand(NotiConst.DISPATCH_MESSAGE, evt);
            }
        }

        void OnDestroy() {
            Close();
        }
    }
}
