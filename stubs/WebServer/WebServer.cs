// Stand-in: the web services the client programs post to (not the real servers). A small HttpListener server on
// 127.0.0.1 that answers from data.xml and from what it is sent. Routes are static methods marked [Route("name.aspx")]
// anywhere in this assembly (each part keeps its own in Routes<Part>.cs); the last segment of the URL path picks the route.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using TORSALIO.Security;

namespace StandIns
{
    /// <summary>Marks a handler: <c>static string Name(HttpListenerRequest req, string body)</c>; the returned text is the reply body.
    /// The name is the last segment of the path (e.g. "IDChecker.aspx", "1version.txt"), case-insensitive.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class RouteAttribute : Attribute
    {
        public string Name { get; }
        public RouteAttribute(string name) { Name = name; }
    }

    /// <summary>One request the server received (kept in memory, in order).</summary>
    public sealed class Received
    {
        public string Route;
        public string Body;
        public List<string> Payload;   // the decrypted list, when the route set one (Payload.Read does)
        public DateTime Time = DateTime.Now;
    }

    public sealed class WebServer : IDisposable
    {
        static readonly Dictionary<string, MethodInfo> routes = FindRoutes();
        /// <summary>Every request received, across all servers in this process.</summary>
        public static readonly ConcurrentQueue<Received> Log = new ConcurrentQueue<Received>();
        [ThreadStatic] internal static Received current;

        readonly HttpListener listener = new HttpListener();
        public int Port { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        static Dictionary<string, MethodInfo> FindRoutes()
        {
            var d = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (Type t in typeof(WebServer).Assembly.GetTypes())
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    foreach (RouteAttribute r in m.GetCustomAttributes(typeof(RouteAttribute), false))
                        d[r.Name] = m;
            return d;
        }

        public static IEnumerable<string> Routes => routes.Keys;

        /// <summary>Starts a server on 127.0.0.1:port (in the background); Stop/Dispose ends it.</summary>
        public static WebServer Start(int port = 8765) => new WebServer(port);

        WebServer(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "WebServer:" + port }.Start();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { break; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string name = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            var rec = new Received { Route = name, Body = body };
            current = rec;
            string reply; int status = 200;
            try
            {
                if (routes.TryGetValue(name, out MethodInfo m))
                    reply = (string)m.Invoke(null, new object[] { ctx.Request, body });
                else { status = 404; reply = "no route " + name; }
            }
            catch (Exception ex)
            {
                status = 500; reply = (ex.InnerException ?? ex).ToString();
            }
            finally { current = null; }
            Log.Enqueue(rec);
            Console.WriteLine("{0:HH:mm:ss} {1} {2} -> {3}", DateTime.Now, ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, status);
            byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch { }
        }

        public void Stop()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        public void Dispose() => Stop();

        /// <summary>Requests received on a route (newest last).</summary>
        public static List<Received> ReceivedOn(string route) =>
            Log.Where(r => string.Equals(r.Route, route, StringComparison.OrdinalIgnoreCase)).ToList();

        static void Main(string[] args)
        {
            // WebServer.exe [httpPort=8765] [ftpPort=8766]
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            int ftpPort = args.Length > 1 ? int.Parse(args[1]) : 8766;
            using (Start(port))
            using (FtpResponder.Start(ftpPort))
            {
                Console.WriteLine("web stand-in on http://127.0.0.1:{0}/ routes: {1}", port, string.Join(", ", Routes.OrderBy(x => x)));
                Console.WriteLine("ftp stand-in on ftp://127.0.0.1:{0}/", ftpPort);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    /// <summary>The payload format the client uses: qstring=UrlEncode(Base64(DataCryptor.Encrypt(ObjectToBytes(List&lt;string&gt;), key))).</summary>
    public static class Payload
    {
        /// <summary>Reads the List&lt;string&gt; of a "qstring=..." body (or a bare Base64 body); key is the plain placeholder (hashed here).</summary>
        public static List<string> Read(string body, string key)
        {
            string b64 = body;
            if (body.Contains("="))
            {
                var form = HttpUtility.ParseQueryString(body);
                b64 = form["qstring"] ?? form[0];
            }
            var list = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(b64.Trim()), DataCryptor.getSHA256(key)));
            if (WebServer.current != null) WebServer.current.Payload = list;
            return list;
        }

        /// <summary>Base64(Encrypt(ObjectToBytes(list), SHA256(key))).</summary>
        public static string Write(List<string> list, string key) =>
            Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(list), DataCryptor.getSHA256(key)));

        public static string Write(string key, params string[] items) => Write(items.ToList(), key);
    }

    /// <summary>data.xml beside the server's assembly (or DataFile when set): accounts, groups, versions, ...</summary>
    public static class StandInData
    {
        // CodeBase, not Location: under a test runner's shadow copy the assembly runs from elsewhere than its folder
        static readonly string Home = Path.GetDirectoryName(new Uri(typeof(StandInData).Assembly.CodeBase).LocalPath);
        public static string DataFile = Path.Combine(Home, "data.xml");
        /// <summary>Folder where uploads are also written (one file per upload).</summary>
        public static string UploadFolder = Path.Combine(Home, "uploads");

        public static XElement Root => XDocument.Load(DataFile).Root;

        public static void Keep(string name, string text)
        {
            Directory.CreateDirectory(UploadFolder);
            File.WriteAllText(Path.Combine(UploadFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + name), text, Encoding.UTF8);
        }
    }
}
