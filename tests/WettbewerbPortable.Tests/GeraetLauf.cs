using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SQLite;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Ein Geraet: der Launcher des Android-Stand-ins mit der App als eigener Prozess, mit eigenem HOME und
    /// http_proxy auf den Server. Befehle gehen ueber stdin, jeder Bildschirm kommt als Text zurueck.
    /// </summary>
    public sealed class GeraetLauf
    {
        private readonly ServerFixture _server;

        public GeraetLauf(ServerFixture server)
        {
            _server = server;
            Home = Path.Combine(Path.GetTempPath(), "wbp-tests", "geraet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
        }

        public string Home { get; }

        public string Datenbank => Path.Combine(Home, "Documents", "wettbewerb.db3");

        /// <summary>
        /// Startet die App, fuehrt die Befehle aus und beendet sie. Element 0 ist der Startbildschirm,
        /// Element i der Bildschirm nach dem i-ten Befehl.
        /// </summary>
        public string[] Ausfuehren(params string[] befehle)
        {
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.ArgumentList.Add(ServerFixture.GebauteDll("stubs/Android/Geraet", "Geraet.dll"));
            start.Environment["HOME"] = Home;
            start.Environment["http_proxy"] = _server.ProxyUrl;
            using var prozess = Process.Start(start);
            var fehler = prozess.StandardError.ReadToEndAsync();
            foreach (var befehl in befehle.Append("quit"))
                prozess.StandardInput.WriteLine(befehl);
            prozess.StandardInput.Close();
            var ausgabe = prozess.StandardOutput.ReadToEndAsync();
            // Grosszuegig: jeder Befehl wartet hoechstens eine Minute auf die Serveraufrufe der App.
            if (!prozess.WaitForExit(befehle.Length * 60_000 + 60_000))
            {
                prozess.Kill(true);
                throw new TimeoutException("Geraet antwortet nicht:\n" + ausgabe.Result);
            }
            if (prozess.ExitCode != 0) throw new InvalidOperationException(ausgabe.Result + fehler.Result);
            var bildschirme = ausgabe.Result.Split("\n> ").Select(b => b.Trim()).ToList();
            if (bildschirme.Last() == "quit") bildschirme.RemoveAt(bildschirme.Count - 1);
            return bildschirme.ToArray();
        }

        /// <summary>Der Bildschirm nach dem letzten Befehl, der so lautet.</summary>
        public static string Nach(string[] bildschirme, string befehl) => bildschirme.Last(b => b.StartsWith(befehl + "\n"));

        public SQLiteConnection DatenbankOeffnen() => new SQLiteConnection(Datenbank);
    }
}
