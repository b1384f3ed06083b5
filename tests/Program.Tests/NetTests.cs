/*
 * Drives the socket, HTTP and WebSocket clients from Lua against local servers that the test
 * builds: a TcpListener, an HttpListener, and an HttpListener that upgrades to WebSockets. The
 * shared Lua Script records each event into table L, and Log reads L back as one comma-joined
 * string. Until pumps PlayerLoop frames until that string matches or the time runs out. Start
 * registers SocketCommand for DISPATCH_MESSAGE, adds the HttpManager and loads Script; the socket
 * tests add their NetworkManager before calling it. Socket event codes are logged as numbers,
 * except 104, whose message text is logged instead.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;
using UnityEngine;
using Xunit;

public class NetTests : TestEnv
{
    /// <summary>
    /// OnSocket sends 'hi' only on a 101 while L holds that single entry, so a second connect in
    /// the same test sends nothing. T.Http fills R[1] to R[5] from five requests: GET, form post,
    /// file post with one missing file, a dead port, and a 500 ms timeout against a 3 s handler. In
    /// T.Ws, onOpen sends 'hi' on the first open and 'again' on later ones, and 'echo:hi' is
    /// answered with 'bye'.
    /// </summary>
    const string Script = @"L, R, T, Network = {}, {}, {}, {}
function log(s) L[#L + 1] = tostring(s) end
function T.Log() return table.concat(L, ',') end
function T.Go(p) LuaFramework.LuaHelper.GetNetManager():SendConnect('127.0.0.1', p) end
function Network.OnSocket(k, d)
    if k == 104 then log(d:ReadString()) else log(k) end
    if k == 101 and #L == 1 then local b = LuaFramework.ByteBuffer.New() b:WriteString('hi') LuaFramework.LuaHelper.GetNetManager():SendMessage(b) end
end
function T.Http(u, dead, f)
    local h = LuaFramework.LuaHelper.GetHttpManager()
    h:httpGetData(u .. 'get?x=1', function(s) R[1] = s end, 3000)
    h:httpPostData(u .. 'post', {a = 'b c'}, function(s) R[2] = s end, 3000)
    h:httpPostData(u .. 'file', {f = 'file:' .. f, g = 'file:/nonexistent/g.txt'}, function(s) R[3] = s end, 3000)
    h:httpGetData(dead, function(s) R[4] = s end, 3000)
    h:httpGetData(u .. 'slow', function(s) R[5] = s end, 500)
end
function T.R() return R[1], R[2], R[3], R[4], R[5] end
function T.Ws(url, re)
    W = LuaFramework.LuaHelper.AddComponent(nil, 'TeldaRexWebSocket')
    W:setServerAddress(url, re)
    W.onOpen = function() log('open') W:sendMessage(#L == 1 and 'hi' or 'again') end
    W.messageReceive = function(m) log(m) if m == 'echo:hi' then W:sendMessage('bye') end end
    W.onClose = function() log('close') end
    W.onError = function() log('error') end
end
function T.Send(s) W:sendMessage(s) end
function T.Re() W:reConnect() end
function T.Close() W:close() end
";

    static object[] Call(string f, params object[] a) => Util.CallMethod("T", f, a);
    static string Log() => (string)Call("Log")[0];
    /// <summary>
    /// Defaults to 8 seconds of frames. Each check calls into Lua for a fresh log string.
    /// </summary>
    static bool Until(Func<string, bool> f, float seconds = 8) => PlayerLoop.RunUntil(() => f(Log()), seconds);

    void Start()
    {
        AppFacade.Instance.RegisterCommand(NotiConst.DISPATCH_MESSAGE, typeof(SocketCommand));
        AppFacade.Instance.AddManager<HttpManager>(ManagerName.HttpManager);
        StartLua(Script);
    }

    /// <summary>
    /// Encodes s with WriteString into one buffer, then writes those bytes into a second buffer
    /// with WriteBytes. The result is one message as the client splits the stream, which the split
    /// test sends back-to-back and cuts at arbitrary offsets.
    /// </summary>
    static byte[] Frame(string s)
    {
        ByteBuffer body = new ByteBuffer(), frame = new ByteBuffer();
        body.WriteString(s);
        frame.WriteBytes(body.ToBytes());
        return frame.ToBytes();
    }

    // Lua connects, sends a ByteBuffer, gets the echo, Disconnect; Unload closes; a refused port gives ConnectFail.
    [Fact]
    public void SocketRoundTripFromLua()
    {
        // Port 0 lets the system pick a free port, read back from LocalEndpoint.
        using var srv = new TcpListener(IPAddress.Loopback, 0);
        srv.Start();
        int port = ((IPEndPoint)srv.LocalEndpoint).Port;
        Task peer = Task.Run(() =>
        {
            // The first connection reads one Int32 length and that many bytes, echoes them with
            // the same prefix and closes. Lua therefore logs 'hi' and then 103.
            using (TcpClient c = srv.AcceptTcpClient())
            {
                BinaryReader r = new BinaryReader(c.GetStream());
                byte[] f = r.ReadBytes(r.ReadInt32());
                c.GetStream().Write(BitConverter.GetBytes(f.Length));
                c.GetStream().Write(f);
            }
            // The second connection is drained until the client closes it, so peer finishes only
            // once Unload has closed the socket.
            using (TcpClient c = srv.AcceptTcpClient())
                while (c.GetStream().Read(new byte[64]) > 0) { }
        });
        NetworkManager net = AppFacade.Instance.AddManager<NetworkManager>(ManagerName.Network);
        Start();
        Call("Go", port);
        Assert.True(Until(s => s.EndsWith("103")));
        Assert.Equal("101,hi,103", Log());
        // L already holds more than one entry, so this connect logs 101 and sends nothing.
        Call("Go", port);
        Assert.True(Until(s => s.EndsWith(",101")));
        net.Unload();
        Assert.True(SpinWait.SpinUntil(() => peer.IsCompletedSuccessfully, 5000));
        // Frames are run so the closed connection is processed before the next connect. Port()
        // gives a port with no listener, so the connect is refused and logs 100.
        PlayerLoop.RunFrames(20);
        Call("Go", Port());
        Assert.True(Until(s => s.EndsWith("100")));
        Assert.Equal("101,hi,103,101,100", Log());
    }

    // Frames joined in one write or split across writes each reach Lua once; a bad length gives Exception.
    [Fact]
    public void SocketFramesSplitOrJoined()
    {
        using var srv = new TcpListener(IPAddress.Loopback, 0);
        srv.Start();
        Task.Run(() =>
        {
            using TcpClient c = srv.AcceptTcpClient();
            // NoDelay keeps each partial write from being merged with the next by the sender.
            c.NoDelay = true;
            NetworkStream s = c.GetStream();
            MemoryStream m = new MemoryStream();
            foreach (string x in new[] { "a", "bb", "ccc", "d" }) m.Write(Frame(x));
            // A length of -1 follows the four good frames and is expected to end in the 102 event
            // after they are delivered.
            m.Write(BitConverter.GetBytes(-1));
            byte[] all = m.ToArray();
            // The first write stops two bytes into the third frame ("ccc"). The second write sends
            // three more bytes, so that frame arrives in three pieces, while "a" and "bb" arrive
            // together in one read.
            int p = Frame("a").Length + Frame("bb").Length + 2;
            s.Write(all, 0, p);
            Thread.Sleep(100);
            s.Write(all, p, 3);
            Thread.Sleep(100);
            s.Write(all, p + 3, all.Length - p - 3);
            // Blocks until the client closes, keeping the connection open while the frames are
            // handled.
            s.ReadByte();
        });
        AppFacade.Instance.AddManager<NetworkManager>(ManagerName.Network);
        Start();
        Call("Go", ((IPEndPoint)srv.LocalEndpoint).Port);
        Assert.True(Until(s => s.EndsWith("102")));
        Assert.Equal("101,a,bb,ccc,d,102", Log());
    }

    // GET, a form post, a file post (a missing file left out), a refused port and a timeout, from Lua.
    [Fact]
    public void HttpFromLua()
    {
        int port = Port();
        using HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext c = await http.GetContextAsync();
                _ = Task.Run(async () =>
                {
                    if (c.Request.Url.AbsolutePath == "/slow") await Task.Delay(3000);
                    // Each reply is the method, path with query, and request body joined by
                    // spaces, so the Lua side gets back what it sent.
                    byte[] b = Encoding.UTF8.GetBytes(c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + " " + await new StreamReader(c.Request.InputStream).ReadToEndAsync());
                    await c.Response.OutputStream.WriteAsync(b);
                    c.Response.Close();
                });
            }
        });
        string file = Path.Combine(Root, "up.txt");
        WriteFile(file, "file body");
        Start();
        // The second base URL comes from another Port() with no listener, so R[4] is a refused
        // connection.
        Call("Http", "http://127.0.0.1:" + port + "/", "http://127.0.0.1:" + Port() + "/", file);
        // Waits until none of the five result slots is nil, meaning every callback has run.
        Assert.True(PlayerLoop.RunUntil(() => Array.IndexOf(Call("R"), null) < 0, 5));
        object[] r = Call("R");
        Assert.Equal("GET /get?x=1 ", r[0]);
        // The form body is URL-encoded, so the space in 'b c' arrives as '+'.
        Assert.Equal("POST /post a=b+c", r[1]);
        string f = (string)r[2];
        Assert.Contains("name=f; filename=up.txt", f);
        Assert.Contains("file body", f);
        Assert.DoesNotContain("name=g", f);
        // Opening the file with FileShare.None throws if the upload still holds it open, so this
        // checks that the file was released.
        new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        // The refused request and the 500 ms timeout both report an empty string to their
        // callbacks.
        Assert.Equal(new object[] { "", "" }, new[] { r[3], r[4] });
    }

    // Accepts WebSocket clients once the gate opens and echoes "echo:" + each text; "bye" makes it close.
    static HttpListener EchoServer(int port, Task gate, ConcurrentQueue<string> got)
    {
        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext c = await http.GetContextAsync();
                // Each request waits on gate before the WebSocket upgrade, so a client connect
                // stays pending until the test opens the gate.
                await gate;
                _ = Task.Run(async () =>
                {
                    WebSocket ws = (await c.AcceptWebSocketAsync(null)).WebSocket;
                    byte[] buf = new byte[256];
                    while (true)
                    {
                        WebSocketReceiveResult r = await ws.ReceiveAsync(buf, default);
                        // A close frame from the client is recorded as "closed" and answered, so
                        // the test can see that the client shut the socket.
                        if (r.MessageType == WebSocketMessageType.Close)
                        {
                            got.Enqueue("closed");
                            await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", default);
                            ws.Dispose();
                            return;
                        }
                        string s = Encoding.UTF8.GetString(buf, 0, r.Count);
                        got.Enqueue(s);
                        // "bye" is recorded, and then the server closes without echoing it.
                        if (s == "bye")
                        {
                            await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", default);
                            ws.Dispose();
                            return;
                        }
                        await ws.SendAsync(Encoding.UTF8.GetBytes("echo:" + s), WebSocketMessageType.Text, true, default);
                    }
                });
            }
        });
        return http;
    }

    // Open, echo and close on the main thread; sends before open dropped; the server's close; reConnect after a second; Destroy closes.
    [Fact]
    public void WebSocketFromLua()
    {
        int port = Port();
        TaskCompletionSource gate = new TaskCompletionSource();
        ConcurrentQueue<string> got = new ConcurrentQueue<string>();
        using HttpListener http = EchoServer(port, gate.Task, got);
        Start();
        Call("Ws", "ws://127.0.0.1:" + port + "/", false);
        // The connect is held by the closed gate, so "early" below is sent before onOpen. got
        // later shows it never reached the server.
        PlayerLoop.RunFrames(2);
        Call("Send", "early");
        gate.SetResult();
        Assert.True(Until(s => s.Contains("close")));
        // After 'bye' the server closes, giving open, the echo of hi, then close on the Lua side.
        Assert.StartsWith("open,echo:hi,close", Log());
        Assert.Equal(new[] { "hi", "bye" }, got.ToArray());
        float t = Time.time;
        Call("Re");
        Assert.True(Until(s => s.Contains("echo:again")));
        // reConnect is expected to wait at least a second before connecting again, measured in
        // frame time.
        Assert.True(Time.time - t >= 1);
        // Destroying the component's GameObject closes the socket, which the server records as the
        // fourth entry, "closed".
        UnityEngine.Object.Destroy(GameObject.Find("TeldaRexWebSocket"));
        Assert.True(PlayerLoop.RunUntil(() => got.Count == 4, 5));
        Assert.Equal(new[] { "hi", "bye", "again", "closed" }, got.ToArray());
    }

    // With autoReconnect a dropped client tries each second while the server is away, opens again by itself and stays open; close() ends it.
    [Fact]
    public void WebSocketReconnectsAfterDrop()
    {
        int port = Port();
        ConcurrentQueue<string> got = new ConcurrentQueue<string>();
        HttpListener http = EchoServer(port, Task.CompletedTask, got);
        Start();
        Call("Ws", "ws://127.0.0.1:" + port + "/", true);
        Assert.True(Until(s => s.Contains("close")));
        // Closing the listener drops the reconnected client. The attempts while the server is away
        // each log error then close.
        http.Close();
        // A connect that the socket library drops unreported is tried again after 3 s, so these waits are longer.
        Assert.True(Until(s => s.EndsWith("error,close,error,close"), 20));
        using HttpListener again = EchoServer(port, Task.CompletedTask, got);
        Assert.True(Until(s => s.Contains("echo:again"), 20));
        // Two and a half seconds with no new log entries show the reopened connection stays open.
        PlayerLoop.RunUntil(() => false, 2.5f);
        Assert.EndsWith("open,echo:again", Log());
        Call("Close");
        Assert.True(PlayerLoop.RunUntil(() => got.Count == 4, 5));
        // The extra wait checks that no reconnect follows close(): got stays at four entries.
        PlayerLoop.RunUntil(() => false, 1.5f);
        Assert.Equal(new[] { "hi", "bye", "again", "closed" }, got.ToArray());
    }
}
