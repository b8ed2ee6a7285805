// Stand-in: the teacher's TCP server for 1TSeries' offline (多機) mode (not the real teacher program).
// Protocol (UTF-8 lines, each request ends with ---EnD---):
//   TYPE:UserCheck / <USER>,<PASSWORD> / ---EnD---   -> "ExamData:" + records joined by "$$", each "key:value" fields joined by "$"
//                                                       (examid, examname, subjectid, examrule, stuname, teaid, stuid), or "Error:<msg>"
//   TYPE:ResultUpload / <user> / <score>分(<exam>) / key=value lines ... / XmlResult=<xml, several lines> / ---EnD---
//                                                    -> kept (Uploads, and a file in uploads/), answered "ExamData:OK", or "Error:<msg>"
// Users and exams come from teacher.xml beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandIns
{
    /// <summary>One ResultUpload: the user line, the score line, the key=value fields and the result XML.</summary>
    public sealed class TeacherUpload
    {
        public string User;
        public string ScoreLine;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
        public string XmlResult;
    }

    public sealed class TeacherServer : IDisposable
    {
        // CodeBase, not Location: under a test runner's shadow copy the assembly runs from elsewhere than its folder
        static readonly string Home = Path.GetDirectoryName(new Uri(typeof(TeacherServer).Assembly.CodeBase).LocalPath);
        public static string DataFile = Path.Combine(Home, "teacher.xml");
        public static string UploadFolder = Path.Combine(Home, "uploads");
        /// <summary>Every result uploaded to any server in this process, in order.</summary>
        public static readonly List<TeacherUpload> Uploads = new List<TeacherUpload>();

        readonly TcpListener listener;
        public int Port { get; }

        /// <summary>Starts listening on 127.0.0.1:port in the background (port 0 picks a free one); Stop/Dispose ends it.</summary>
        public static TeacherServer Start(int port = 9000) => new TeacherServer(port);

        TeacherServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Loop) { IsBackground = true, Name = "TeacherServer:" + Port }.Start();
        }

        void Loop()
        {
            while (true)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch { break; }
                new Thread(() => Session(c)) { IsBackground = true }.Start();
            }
        }

        static void Session(TcpClient c)
        {
            using (c)
            {
                try
                {
                    NetworkStream ns = c.GetStream();
                    var reader = new StreamReader(ns, Encoding.UTF8);
                    var lines = new List<string>();
                    string line;
                    while ((line = reader.ReadLine()) != null && line != "---EnD---")
                        lines.Add(line);
                    string reply = Answer(lines);
                    Console.WriteLine("{0:HH:mm:ss} {1} -> {2}", DateTime.Now, lines.FirstOrDefault(), reply.Length > 80 ? reply.Substring(0, 80) + "..." : reply);
                    var w = new StreamWriter(ns, new UTF8Encoding(false));
                    w.WriteLine(reply);
                    w.Flush();
                }
                catch (IOException) { }
            }
        }

        static XElement FindUser(string name) =>
            XDocument.Load(DataFile).Root.Element("users").Elements("user")
                .FirstOrDefault(u => string.Equals((string)u.Attribute("name"), name.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>The reply line to one request (its lines without ---EnD---).</summary>
        public static string Answer(List<string> lines)
        {
            if (lines.Count == 0)
                return "Error:空的要求";
            switch (lines[0].Trim())
            {
                case "TYPE:UserCheck":
                    {
                        string[] up = (lines.Count > 1 ? lines[1] : "").Split(',');
                        XElement user = FindUser(up[0]);
                        if (user == null || up.Length < 2 || !string.Equals((string)user.Attribute("password"), up[1], StringComparison.OrdinalIgnoreCase))
                            return "Error:帳號或密碼錯誤";
                        XElement root = XDocument.Load(DataFile).Root;
                        var records = root.Element("exams").Elements("exam").Select(x =>
                            "examid:" + (string)x.Attribute("examid") + "$examname:" + (string)x.Attribute("examname") +
                            "$subjectid:" + (string)x.Attribute("subjectid") + "$examrule:" + (string)x.Attribute("examrule") +
                            "$stuname:" + (string)user.Attribute("stuname") + "$teaid:" + (string)root.Attribute("teaid") +
                            "$stuid:" + (string)user.Attribute("stuid"));
                        return "ExamData:" + string.Join("$$", records);
                    }
                case "TYPE:ResultUpload":
                    {
                        if (lines.Count < 3 || FindUser(lines[1]) == null)
                            return "Error:查無此考生";
                        var up = new TeacherUpload { User = lines[1], ScoreLine = lines[2] };
                        int i = 3;
                        for (; i < lines.Count && !lines[i].StartsWith("XmlResult="); i++)
                        {
                            int eq = lines[i].IndexOf('=');
                            if (eq > 0) up.Fields[lines[i].Substring(0, eq)] = lines[i].Substring(eq + 1);
                        }
                        if (i < lines.Count)
                            up.XmlResult = string.Join(Environment.NewLine, lines.Skip(i)).Substring("XmlResult=".Length);
                        lock (Uploads) Uploads.Add(up);
                        Directory.CreateDirectory(UploadFolder);
                        File.WriteAllText(Path.Combine(UploadFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + up.User + ".txt"),
                            string.Join(Environment.NewLine, lines), Encoding.UTF8);
                        return "ExamData:OK";
                    }
                default:
                    return "Error:不支援的要求 " + lines[0];
            }
        }

        public void Stop()
        {
            try { listener.Stop(); } catch { }
        }

        public void Dispose() => Stop();

        static void Main(string[] args)
        {
            // TeacherServer.exe [port=9000]
            int port = args.Length > 0 ? int.Parse(args[0]) : 9000;
            using (Start(port))
            {
                Console.WriteLine("teacher stand-in on 127.0.0.1:{0}", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
