// Stand-in for UnityEngine.WWW, WWWForm and Ping: real HTTP through HttpClient, local files, ICMP ping.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    // http(s) runs on a background task; a path without a scheme, or a file:// URL, is read at once.
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        string err;
        byte[] data = new byte[0];

        public string url { get; private set; }
        public WWW(string url) { this.url = url; Begin(null); }
        public WWW(string url, WWWForm form) { this.url = url; Begin(form.Content()); }

        public bool isDone { get { return done; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done && err == null ? data : new byte[0]; } }
        public string text { get { return done && err == null ? new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF') : ""; } }
        /// <summary>
        /// Jumps straight from 0 to 1 when the request ends, unlike Unity, which reports the
        /// fraction downloaded so far.
        /// </summary>
        public float progress { get { return done ? 1 : 0; } }
        public void Dispose() { cancel.Cancel(); }

        void Begin(HttpContent post)
        {
            Uri uri;
            bool hasScheme = url != null && url.Contains("://") && Uri.TryCreate(url, UriKind.Absolute, out uri);
            if (!hasScheme || url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                string path = hasScheme ? new Uri(url).LocalPath : url;
                try { data = File.ReadAllBytes(path); }
                catch (Exception) { err = "Couldn't open file " + path; }
                done = true;
                return;
            }
            Task.Run(async () =>
            {
                try
                {
                    using (HttpRequestMessage req = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = post })
                    using (HttpResponseMessage resp = await client.SendAsync(req, cancel.Token))
                    {
                        data = await resp.Content.ReadAsByteArrayAsync();
                        if ((int)resp.StatusCode >= 400) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                catch (Exception e) { err = e.Message; }
                done = true;
            });
        }
    }

    // Fields only: url-encoded; with binary data: multipart/form-data.
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        internal HttpContent Content()
        {
            if (files.Count == 0) return new FormUrlEncodedContent(fields);
            MultipartFormDataContent m = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in fields) m.Add(new StringContent(f.Value), f.Key);
            foreach (Tuple<string, byte[], string, string> f in files)
            {
                ByteArrayContent b = new ByteArrayContent(f.Item2);
                if (MediaTypeHeaderValue.TryParse(f.Item4, out MediaTypeHeaderValue type)) b.Headers.ContentType = type;
                m.Add(b, f.Item1, f.Item3);
            }
            return m;
        }
    }

    // Done when a reply arrives; an address that never answers stays not done, as in Unity.
    public sealed class Ping
    {
        volatile bool done;
        int ms = -1;

        public string ip { get; private set; }

        public Ping(string address)
        {
            ip = address;
            Task.Run(async () =>
            {
                try
                {
                    using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                    {
                        PingReply r = await p.SendPingAsync(address, 4000);
                        if (r.Status == IPStatus.Success) { ms = (int)r.RoundtripTime; done = true; }
                    }
                }
                catch (Exception) { }
            });
        }

        public bool isDone { get { return done; } }
        public int time { get { return done ? ms : -1; } }
        /// <summary>
        /// Empty in this stub; in Unity it frees the ping's resources.
        /// </summary>
        public void DestroyPing() { }
    }
}
