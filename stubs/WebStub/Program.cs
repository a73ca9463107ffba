// 替身（stand-in）：更新、广告和词典网站。监听 127.0.0.1，作为 http_proxy 回答 GET http://host/path 请求。
// 文件来自 <root>/<host>/<path>；http://dict.cn/ws.php?q=WORD 由 <root>/dict.cn/words.txt 生成 XML。
// 用法：WebStub.exe [port] [root]（默认 18080 和 <exe 目录>/www），一直运行到被结束。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace WebStub
{
    /// <summary>
    /// Runs a loopback HTTP server whose background thread accepts connections and hands each one
    /// to its own thread. That thread reads the request line and headers and turns a path-only
    /// target into an absolute URL using the Host header. It then answers dict.cn/ws.php lookups
    /// with XML built from words.txt, and otherwise serves the mapped file under Root, giving 404
    /// when a host or path holds a . or .. segment. Only GET is accepted, and anything else gets
    /// 405. Each connection carries one request, since every reply is sent with Content-Length and
    /// Connection: close.
    /// </summary>
    public static class Program
    {
        public const int DefaultPort = 18080;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: WebStub.exe [port] [root]");
                return 2;
            }
            string root = args.Length > 1 ? args[1] : DefaultRoot();
            Server server = Start(port, root);
            server.Log = Console.WriteLine;
            Console.WriteLine("WebStub listening on 127.0.0.1:" + server.Port + " (root " + server.Root + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>The www folder beside WebStub.exe.</summary>
        public static string DefaultRoot()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "www");
        }

        /// <summary>Starts serving root on 127.0.0.1:port (0 picks a free port; see Server.Port).</summary>
        public static Server Start(int port, string root)
        {
            return new Server(port, root);
        }
    }

    public sealed class Server : IDisposable
    {
        private readonly TcpListener listener;

        /// <summary>The port actually listened on.</summary>
        public int Port { get; private set; }
        /// <summary>Full path of the served folder.</summary>
        public string Root { get; private set; }
        /// <summary>If set, called with "METHOD target -> status" for each request.</summary>
        public Action<string> Log;

        public Server(int port, string root)
        {
            Root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop() { listener.Stop(); }

        public void Dispose() { Stop(); }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // listener stopped
                Thread t = new Thread(() => Handle(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    string requestLine = reader.ReadLine();
                    if (string.IsNullOrEmpty(requestLine)) return;
                    string host = null;
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                            host = line.Substring(5).Trim();
                    }
                    string[] parts = requestLine.Split(' ');
                    int status = Respond(stream, parts, host);
                    Action<string> log = Log;
                    if (log != null) log(requestLine + " -> " + status);
                }
                catch (Exception) { } // a broken connection only ends itself
            }
        }

        private int Respond(Stream stream, string[] parts, string hostHeader)
        {
            if (parts.Length < 2 || parts[0] != "GET")
                return Send(stream, 405, "Method Not Allowed", "text/plain", Encoding.UTF8.GetBytes("Method Not Allowed"));
            string target = parts[1];
            if (target.StartsWith("/") && hostHeader != null) target = "http://" + hostHeader + target;
            Uri uri;
            if (!Uri.TryCreate(target, UriKind.Absolute, out uri) || uri.Scheme != "http")
                return NotFound(stream);
            string host = uri.Host.ToLowerInvariant();
            string path = Uri.UnescapeDataString(uri.AbsolutePath);

            if (host == "dict.cn" && path == "/ws.php")
            {
                string xml = DictXml(GetQuery(uri.Query, "q") ?? "");
                return Send(stream, 200, "OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(xml));
            }

            string file = MapFile(host, path);
            if (file == null || !File.Exists(file)) return NotFound(stream);
            return Send(stream, 200, "OK", ContentType(file), File.ReadAllBytes(file));
        }

        /// <summary>&lt;root&gt;/&lt;host&gt;/&lt;path&gt;, or null if it would leave root.</summary>
        private string MapFile(string host, string path)
        {
            if (host.Length == 0 || host.Contains("..") || host.IndexOfAny(new[] { '/', '\\' }) >= 0) return null;
            foreach (string segment in path.Split('/', '\\'))
                if (segment == ".." || segment == ".") return null;
            string full = Path.GetFullPath(Path.Combine(Root, host, path.TrimStart('/')));
            return full.StartsWith(Root + Path.DirectorySeparatorChar) ? full : null;
        }

        private static string GetQuery(string query, string name)
        {
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name)
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return null;
        }

        /// <summary>
        /// Looks word up in &lt;root&gt;/dict.cn/words.txt, one word a line:
        /// word|pron|definition|audiofile|orig1=trans1|orig2=trans2 ('#' lines are comments).
        /// </summary>
        private string DictXml(string word)
        {
            string dictDir = Path.Combine(Root, "dict.cn");
            string wordFile = Path.Combine(dictDir, "words.txt");
            string[] fields = null;
            if (File.Exists(wordFile))
            {
                foreach (string line in File.ReadAllLines(wordFile, Encoding.UTF8))
                {
                    if (line.StartsWith("#")) continue;
                    string[] f = line.Split('|');
                    if (f.Length >= 3 && string.Equals(f[0].Trim(), word.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        fields = f;
                        break;
                    }
                }
            }
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><dict>");
            if (fields == null)
            {
                xml.Append("<key>").Append(Esc(word)).Append("</key><def>Not Found</def></dict>");
                return xml.ToString();
            }
            xml.Append("<key>").Append(Esc(fields[0].Trim())).Append("</key>");
            xml.Append("<pron>").Append(Esc(fields[1].Trim())).Append("</pron>");
            xml.Append("<def>").Append(Esc(fields[2].Trim())).Append("</def>");
            string audio = fields.Length > 3 ? fields[3].Trim() : "";
            if (audio != "" && File.Exists(Path.Combine(dictDir, "audio", audio)))
                xml.Append("<audio>http://dict.cn/audio/").Append(Esc(Uri.EscapeDataString(audio))).Append("</audio>");
            for (int i = 4; i < fields.Length; i++)
            {
                int eq = fields[i].IndexOf('=');
                if (eq < 0) continue;
                xml.Append("<sent><orig>").Append(Esc(fields[i].Substring(0, eq).Trim())).Append("</orig>");
                xml.Append("<trans>").Append(Esc(fields[i].Substring(eq + 1).Trim())).Append("</trans></sent>");
            }
            return xml.Append("</dict>").ToString();
        }

        private static string Esc(string text) { return SecurityElement.Escape(text); }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".htm":
                case ".html": return "text/html; charset=utf-8";
                case ".txt": return "text/plain; charset=utf-8";
                case ".xml": return "text/xml; charset=utf-8";
                case ".mp3": return "audio/mpeg";
                default: return "application/octet-stream";
            }
        }

        private static int NotFound(Stream stream)
        {
            return Send(stream, 404, "Not Found", "text/plain", Encoding.UTF8.GetBytes("Not Found"));
        }

        private static int Send(Stream stream, int status, string reason, string type, byte[] body)
        {
            string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + type
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
            return status;
        }
    }
}
