// Stand-in for the game's cloud-save web server (GET api/cloud/<user>, GET api/values/<user>, POST api/values) on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace CloudSave
{
    /// <summary>
    /// Keeps each user's save in memory: its stamp ("ticks,len1,len2,…") and its data bytes.
    /// GET api/cloud/&lt;user&gt; answers the stamp as a JSON string, or "FileNotExist";
    /// GET api/values/&lt;user&gt; answers the data; POST api/values takes a multipart form with the
    /// files "&lt;user&gt;_info" (stamp) and "&lt;user&gt;_data" (data).
    /// </summary>
    public static class CloudSaveServer
    {
        class Save
        {
            public string stamp;
            public byte[] data;
        }

        static HttpListener listener;
        static readonly Dictionary<string, Save> saves = new Dictionary<string, Save>();

        public static int Port { get; private set; }
        public static bool IsRunning => listener != null;

        /// <summary>Listens on http://127.0.0.1:port/ (the game's default address is http://127.0.0.1:8090/).</summary>
        public static void Start(int port)
        {
            Stop();
            var l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            listener = l;
            Port = port;
            var thread = new Thread(() => Serve(l)) { IsBackground = true, Name = "CloudSaveServer " + port };
            thread.Start();
        }

        public static void Stop()
        {
            HttpListener l = listener;
            listener = null;
            if (l != null) { try { l.Close(); } catch (Exception) { } }
        }

        /// <summary>Forgets every save (for tests).</summary>
        public static void Clear() { lock (saves) saves.Clear(); }

        /// <summary>The stored stamp and data of a user, or false.</summary>
        public static bool TryGet(string user, out string stamp, out byte[] data)
        {
            lock (saves)
            {
                Save s;
                if (saves.TryGetValue(user, out s) && s.stamp != null && s.data != null) { stamp = s.stamp; data = s.data; return true; }
            }
            stamp = null;
            data = null;
            return false;
        }

        static void Serve(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            try
            {
                string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
                string method = ctx.Request.HttpMethod;
                if (method == "GET" && path.Length == 3 && path[0] == "api" && path[1] == "cloud")
                {
                    string stamp; byte[] data;
                    string body = TryGet(Uri.UnescapeDataString(path[2]), out stamp, out data) ? "\"" + stamp + "\"" : "\"FileNotExist\"";
                    Reply(ctx, 200, "application/json", Encoding.UTF8.GetBytes(body));
                }
                else if (method == "GET" && path.Length == 3 && path[0] == "api" && path[1] == "values")
                {
                    string stamp; byte[] data;
                    if (TryGet(Uri.UnescapeDataString(path[2]), out stamp, out data)) Reply(ctx, 200, "application/octet-stream", data);
                    else Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("FileNotExist"));
                }
                else if (method == "POST" && path.Length == 2 && path[0] == "api" && path[1] == "values")
                {
                    byte[] body;
                    using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                    int stored = StoreUpload(ctx.Request.ContentType, body);
                    if (stored > 0) Reply(ctx, 200, "application/json", Encoding.UTF8.GetBytes("\"ok\""));
                    else Reply(ctx, 400, "text/plain", Encoding.UTF8.GetBytes("expected <user>_info and <user>_data files"));
                }
                else Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
            }
            catch (Exception e)
            {
                try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
            }
        }

        static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        /// <summary>Reads the multipart parts; a file named "&lt;user&gt;_info" is the stamp, "&lt;user&gt;_data" the data.</summary>
        static int StoreUpload(string contentType, byte[] body)
        {
            string boundary = null;
            foreach (string part in (contentType ?? "").Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase)) boundary = p.Substring(9).Trim('"');
            }
            if (boundary == null) return 0;
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            int stored = 0;
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headerEnd < 0) break;
                string headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
                int next = IndexOf(body, delimiter, headerEnd + 4);
                if (next < 0) break;
                int contentEnd = next - 2; // the CRLF before the delimiter
                var content = new byte[Math.Max(0, contentEnd - (headerEnd + 4))];
                Buffer.BlockCopy(body, headerEnd + 4, content, 0, content.Length);
                string fileName = HeaderValue(headers, "filename");
                if (fileName != null)
                {
                    lock (saves)
                    {
                        if (fileName.EndsWith("_info")) { Entry(fileName.Substring(0, fileName.Length - 5)).stamp = Encoding.ASCII.GetString(content); stored++; }
                        else if (fileName.EndsWith("_data")) { Entry(fileName.Substring(0, fileName.Length - 5)).data = content; stored++; }
                    }
                }
                pos = next;
            }
            return stored;
        }

        static Save Entry(string user)
        {
            Save s;
            if (!saves.TryGetValue(user, out s)) saves[user] = s = new Save();
            return s;
        }

        static string HeaderValue(string headers, string name)
        {
            string key = name + "=\"";
            int i = headers.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            int end = headers.IndexOf('"', i + key.Length);
            return end < 0 ? null : headers.Substring(i + key.Length, end - i - key.Length);
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = Math.Max(0, from); i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
    }
}
