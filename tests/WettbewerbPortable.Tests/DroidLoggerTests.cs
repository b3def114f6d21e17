/*
 * Checks that loggers made by DroidLoggerFabrik write to separate files by level and by logger
 * name, in a fresh temporary folder for each run.
 */
using System;
using System.IO;
using System.Linq;
using WettbewerbPortable.Droid.DroidCoreHelpers;
using Xunit;

namespace WettbewerbPortable.Tests
{
    public class DroidLoggerTests
    {
        [Fact]
        public void FehlerKommtInReleaseUndFatalDateiRepositoryInDatenbankDatei()
        {
            var verzeichnis = Path.Combine(Path.GetTempPath(), "wbp-tests", Guid.NewGuid().ToString("N"));
            var fabrik = new DroidLoggerFabrik(verzeichnis);
            var logger = fabrik.LoggerErzeugen("TeilnehmerRepositorySqlite");
            // Wie in der App entstehen danach weitere Logger.
            fabrik.LoggerErzeugen("PresenterMain").LogInfo("Info-4713");

            logger.LogError("Fehler-4711");
            logger.LogInfo("Info-4712");
            // Flush before reading, so that all pending messages are already in the files.
            NLog.LogManager.Flush();

            foreach (var art in new[] { "LogRelease", "LogFatal" })
            {
                // Single needs exactly one file of each kind; the error goes into both, the info
                // message into neither.
                var text = File.ReadAllText(Directory.GetFiles(verzeichnis, art + "*.txt").Single());
                Assert.Contains("Fehler-4711", text);
                Assert.DoesNotContain("Info-4712", text);
            }
            var datenbank = File.ReadAllText(Directory.GetFiles(verzeichnis, "LogDatabase*.txt").Single());
            // Info from the repository logger lands in the database log, prefixed with the logger
            // name, while the other logger's info stays out.
            Assert.Contains("TeilnehmerRepositorySqlite Info-4712", datenbank);
            Assert.DoesNotContain("Info-4713", datenbank);
        }
    }
}
