using System;

namespace M04EP160.Tests
{
    // 網站替身在自己的 AppDomain 中執行：它解析表單時用到 System.Web，Mono 的 System.Web 會換掉整個行程域的設定系統
    // (之後讀不到測試的 App.config)。
    public class WebHost : MarshalByRefObject, IDisposable
    {
        AppDomain domain;
        WebHost remote;
        StandIns.WebServer server;

        public static WebHost Start(int port)
        {
            AppDomain d = AppDomain.CreateDomain("web-stand-in", null, AppDomain.CurrentDomain.SetupInformation);
            WebHost remote = (WebHost)d.CreateInstanceAndUnwrap(typeof(WebHost).Assembly.FullName, typeof(WebHost).FullName);
            remote.Listen(port);
            return new WebHost { domain = d, remote = remote };
        }

        public void Listen(int port) { server = StandIns.WebServer.Start(port); }
        public void SetPoints(string points) { if (remote != null) remote.SetPoints(points); else StandIns.RoutesM04EP160.Points = points; }
        public string State(string key)
        {
            if (remote != null) return remote.State(key);
            string line;
            lock (StandIns.RoutesM04EP160.States)
                return StandIns.RoutesM04EP160.States.TryGetValue(key, out line) ? line : null;
        }
        public void SetState(string key, string line)
        {
            if (remote != null) { remote.SetState(key, line); return; }
            lock (StandIns.RoutesM04EP160.States)
                StandIns.RoutesM04EP160.States[key] = line;
        }
        public void Stop() { server.Stop(); }

        public void Dispose()
        {
            remote.Stop();
            AppDomain.Unload(domain);
        }
    }
}
