// Stand-in: a minimal FTP responder for the update check (014 UPBAP001 lists ftp://.../upNew and downloads the updater
// with FtpWebRequest, which only talks to an FTP server). It answers USER/PASS/TYPE/PASV/EPSV/NLST/LIST/SIZE/RETR/CWD/PWD
// on 127.0.0.1, passive mode only, from data.xml's <update>: folder upNew holds "<updaterversion>.version" and the
// updater file (the bytes of the file named by updatersource beside data.xml, by default this stand-in's own exe).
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
    public sealed class FtpResponder : IDisposable
    {
        readonly TcpListener listener;
        public int Port { get; }

        public static FtpResponder Start(int port = 8766) => new FtpResponder(port);

        FtpResponder(int port)
        {
            Port = port;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "Ftp:" + port }.Start();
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

        /// <summary>The files of the upNew folder: name -> bytes.</summary>
        static Dictionary<string, byte[]> Files()
        {
            XElement u = StandInData.Root.Element("update");
            string src = (string)u.Attribute("updatersource");
            string path = string.IsNullOrEmpty(src) ? typeof(FtpResponder).Assembly.Location
                : Path.Combine(Path.GetDirectoryName(StandInData.DataFile), src);
            return new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase)
            {
                { (string)u.Attribute("updaterversion") + ".version", new byte[0] },
                { (string)u.Attribute("updaterfile"), File.ReadAllBytes(path) },
            };
        }

        static void Session(TcpClient c)
        {
            using (c)
            using (NetworkStream ns = c.GetStream())
            {
                var r = new StreamReader(ns, Encoding.ASCII);
                var w = new StreamWriter(ns, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                TcpListener pasv = null;
                w.WriteLine("220 stand-in FTP ready");
                try
                {
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        int sp = line.IndexOf(' ');
                        string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                        string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                        string name = arg.TrimEnd('/');
                        // Any folder part of the argument is dropped, so every path gives the same
                        // files, unlike an FTP server, which resolves it against the working
                        // directory.
                        name = name.Substring(name.LastIndexOf('/') + 1);
                        Console.WriteLine("{0:HH:mm:ss} FTP {1}", DateTime.Now, cmd == "PASS" ? "PASS ***" : line);
                        switch (cmd)
                        {
                            case "USER": w.WriteLine("331 password please"); break;
                            case "PASS": w.WriteLine("230 logged in"); break;
                            case "SYST": w.WriteLine("215 UNIX Type: L8"); break;
                            case "PWD": w.WriteLine("257 \"/\""); break;
                            // CWD accepts any path and PWD stays "/", where an FTP server changes
                            // directory or refuses a missing one.
                            case "CWD": w.WriteLine("250 ok"); break;
                            // The type is ignored and data always goes as raw bytes, without the
                            // ASCII line-end conversion FTP servers make in type A.
                            case "TYPE": w.WriteLine("200 ok"); break;
                            case "OPTS": w.WriteLine("200 ok"); break;
                            case "FEAT": w.WriteLine("211 no features"); break;
                            case "NOOP": w.WriteLine("200 ok"); break;
                            case "PASV":
                            case "EPSV":
                                pasv?.Stop();
                                pasv = new TcpListener(IPAddress.Loopback, 0);
                                pasv.Start();
                                int p = ((IPEndPoint)pasv.LocalEndpoint).Port;
                                if (cmd == "PASV") w.WriteLine("227 Entering Passive Mode (127,0,0,1,{0},{1})", p / 256, p % 256);
                                else w.WriteLine("229 Entering Extended Passive Mode (|||{0}|)", p);
                                break;
                            case "NLST":
                            // LIST gives the same bare names as NLST, not the detailed listing FTP
                            // servers usually send.
                            case "LIST":
                                Send(w, pasv, Encoding.UTF8.GetBytes(string.Join("\r\n", Files().Keys) + "\r\n"));
                                pasv = null;
                                break;
                            case "SIZE":
                                if (Files().TryGetValue(name, out byte[] sz)) w.WriteLine("213 " + sz.Length);
                                else w.WriteLine("550 not found");
                                break;
                            case "RETR":
                                if (Files().TryGetValue(name, out byte[] data)) Send(w, pasv, data);
                                else w.WriteLine("550 not found");
                                pasv = null;
                                break;
                            case "QUIT": w.WriteLine("221 bye"); return;
                            // PORT, which FTP servers accept for active mode, lands here with 502.
                            default: w.WriteLine("502 not implemented"); break;
                        }
                    }
                }
                catch (IOException) { }
                finally { pasv?.Stop(); }
            }
        }

        static void Send(StreamWriter w, TcpListener pasv, byte[] data)
        {
            if (pasv == null) { w.WriteLine("425 use PASV first"); return; }
            w.WriteLine("150 opening data connection");
            using (TcpClient d = pasv.AcceptTcpClient())
            using (NetworkStream ds = d.GetStream())
                ds.Write(data, 0, data.Length);
            pasv.Stop();
            w.WriteLine("226 transfer complete");
        }

        public void Stop()
        {
            try { listener.Stop(); } catch { }
        }

        public void Dispose() => Stop();
    }
}
