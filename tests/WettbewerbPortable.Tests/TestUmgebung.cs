/*
 * Prepares the Core singletons for tests: a logger factory that hands out a logger which discards
 * every message, and a helper that points the connection string at a new, empty database file.
 */
using System;
using System.IO;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Database;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Logger der Tests: schreibt nichts.
    /// </summary>
    public class TestLoggerFabrik : ICoreLoggerFabrik, ICoreLogger
    {
        public string LoggingVerzeichnis => Path.GetTempPath();
        /// <summary>
        /// Every logger name gets the same instance, the factory itself.
        /// </summary>
        public ICoreLogger LoggerErzeugen(string loggerName) => this;
        public void LogTrace(string message) { }
        public void LogDebug(string message) { }
        public void LogInfo(string message) { }
        public void LogWarn(string message) { }
        public void LogError(string message) { }
        public void LogFatal(string message) { }
    }

    public static class TestUmgebung
    {
        /// <summary>
        /// Neue, leere Datenbankdatei als Verbindung aller danach erzeugten Repositories.
        /// </summary>
        public static string NeueDatenbank()
        {
            // The silent logger is installed only when no factory is set, so a factory that was
            // already chosen stays in place.
            if (!IstLoggerGesetzt())
                PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik = new TestLoggerFabrik();
            // A fresh GUID folder under the temp path gives every call its own file, so no two
            // calls share data through it.
            var verzeichnis = Path.Combine(Path.GetTempPath(), "wbp-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(verzeichnis);
            var datei = Path.Combine(verzeichnis, "wettbewerb.db3");
            PlattformAuswahlSingleton.Instance.ConnectionString = datei;
            return datei;
        }

        private static bool IstLoggerGesetzt()
        {
            // A NullReferenceException while reading the factory counts as not set.
            try { return PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik != null; }
            catch (NullReferenceException) { return false; }
        }
    }
}
