// Collection fixture for tests that talk to the contest server replacement (stubs/WettbewerbService). It builds
// nothing: the test project references the server project (ReferenceOutputAssembly="false"), so it is built with
// the tests. It starts `dotnet WettbewerbService.dll <port> <datafolder>` on a free loopback port with a fresh data
// folder, waits until the port answers, points this process's HTTP default proxy at it (as http_proxy does for the
// app, whose server address stays its own), and stops the server on dispose.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Xunit;

// The core's settings (connection string, client flag, logger) and the HTTP default proxy are process-wide,
// so the test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WettbewerbPortable.Tests
{
    [CollectionDefinition(Name)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
        public const string Name = "WettbewerbService";
    }

    public sealed class ServerFixture : IDisposable
    {
        private readonly Process _server;
        private readonly StringBuilder _ausgabe = new StringBuilder();
        private readonly IWebProxy _vorherigerProxy = HttpClient.DefaultProxy;

        public int Port { get; }
        public string DatenOrdner { get; }
        public string ProxyUrl => "http://localhost:" + Port;

        /// <summary>What the server printed so far (stdout and stderr).</summary>
        public string Ausgabe { get { lock (_ausgabe) return _ausgabe.ToString(); } }

        public ServerFixture()
        {
            Port = FreierPort();
            DatenOrdner = Path.Combine(Path.GetTempPath(), "wbp-tests", "server-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.ArgumentList.Add(ServerDll());
            start.ArgumentList.Add(Port.ToString());
            start.ArgumentList.Add(DatenOrdner);
            _server = Process.Start(start);
            _server.OutputDataReceived += (s, e) => { lock (_ausgabe) _ausgabe.AppendLine(e.Data); };
            _server.ErrorDataReceived += (s, e) => { lock (_ausgabe) _ausgabe.AppendLine(e.Data); };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            WartenBisDerPortAntwortet(TimeSpan.FromSeconds(60));
            HttpClient.DefaultProxy = new WebProxy(ProxyUrl);
        }

        public static int FreierPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The server's build output beside this assembly's: bin/&lt;configuration&gt;/&lt;tfm&gt;.</summary>
        private static string ServerDll() => GebauteDll("stubs/WettbewerbService", "WettbewerbService.dll");

        /// <summary>A program of the repository built beside this assembly: bin/&lt;configuration&gt;/&lt;tfm&gt;.</summary>
        public static string GebauteDll(string projektOrdner, string dllName)
        {
            var ausgabe = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var wurzel = ausgabe.Parent.Parent.Parent.Parent.Parent;
            var dll = Path.Combine(wurzel.FullName, projektOrdner, "bin", ausgabe.Parent.Name, ausgabe.Name, dllName);
            if (!File.Exists(dll)) throw new FileNotFoundException(dllName + " ist nicht gebaut", dll);
            return dll;
        }

        private void WartenBisDerPortAntwortet(TimeSpan hoechstens)
        {
            var ende = DateTime.UtcNow + hoechstens;
            while (true)
            {
                try
                {
                    using var client = new TcpClient();
                    client.Connect(IPAddress.Loopback, Port);
                    return;
                }
                catch (SocketException) when (DateTime.UtcNow < ende) { }
                catch (SocketException)
                {
                    Dispose();
                    throw new TimeoutException("WettbewerbService antwortet nicht:\n" + Ausgabe);
                }
                // Waiting on the process doubles as the pause between attempts and notices an early exit.
                if (_server.WaitForExit(200))
                    throw new InvalidOperationException("WettbewerbService hat sich beendet:\n" + Ausgabe);
            }
        }

        public void Dispose()
        {
            HttpClient.DefaultProxy = _vorherigerProxy;
            if (!_server.HasExited) _server.Kill(true);
            _server.WaitForExit();
            _server.Dispose();
            try { Directory.Delete(DatenOrdner, true); } catch (IOException) { }
        }
    }
}
