// Stand-in for the game's servers on 127.0.0.1: the hot-update HTTP endpoints and the game's TCP socket (echo).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;

class Server
{
    static string folder;

    static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("usage: Server <httpPort> <updateFolder> [socketPort]");
            return;
        }
        folder = Path.GetFullPath(args[1]);
        if (args.Length > 2) Task.Run(() => Echo(int.Parse(args[2])));
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        http.Start();
        Console.WriteLine("update server on 127.0.0.1:" + args[0] + " serving " + folder + (args.Length > 2 ? ", socket on 127.0.0.1:" + args[2] : ""));
        while (true)
        {
            var ctx = http.GetContext();
            try { Answer(ctx); }
            catch (Exception e) { Console.WriteLine(e.Message); ctx.Response.StatusCode = 500; }
            ctx.Response.Close();
        }
    }

    static void Answer(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        Console.WriteLine("GET " + ctx.Request.Url.PathAndQuery);
        byte[] body;
        if (path == "/update/getMd5List")
        {
            var list = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => new
            {
                filePath = Path.GetRelativePath(folder, f).Replace('\\', '/'),
                md5Value = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(f))).ToLowerInvariant(),
                fileSize = new FileInfo(f).Length.ToString()
            });
            body = JsonSerializer.SerializeToUtf8Bytes(new { timeStr = DateTime.Now.ToString("yyyyMMddHHmmss"), md5List = list });
        }
        else if (path.StartsWith("/update/downFile/-_-") && path.EndsWith(".png"))
        {
            // -_-G-_-PATH-_-MD5.png
            string rest = Uri.UnescapeDataString(path.Substring("/update/downFile/-_-".Length));
            int start = rest.IndexOf("-_-") + 3, end = rest.LastIndexOf("-_-");
            string file = Path.GetFullPath(Path.Combine(folder, rest.Substring(start, end - start)));
            if (end < start || !file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            body = File.ReadAllBytes(file);
        }
        else
        {
            ctx.Response.StatusCode = 404;
            return;
        }
        ctx.Response.OutputStream.Write(body, 0, body.Length);
    }

    // Sends each frame (int32 little-endian length, then the body) back to its sender.
    static void Echo(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            Task.Run(() =>
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new BinaryReader(stream);
                    try
                    {
                        while (true)
                        {
                            int len = reader.ReadInt32();
                            byte[] frame = reader.ReadBytes(len);
                            Console.WriteLine("socket frame of " + len + " bytes");
                            stream.Write(BitConverter.GetBytes(len));
                            stream.Write(frame);
                        }
                    }
                    catch (Exception) { }
                }
            });
        }
    }
}
