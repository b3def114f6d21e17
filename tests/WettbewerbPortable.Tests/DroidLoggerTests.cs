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
        public void FehlerKommtInReleaseUndFatalDateiInfoInKeine()
        {
            var verzeichnis = Path.Combine(Path.GetTempPath(), "wbp-tests", Guid.NewGuid().ToString("N"));
            var logger = new DroidLoggerFabrik(verzeichnis).LoggerErzeugen("DroidLoggerTests");

            logger.LogError("Fehler-4711");
            logger.LogInfo("Info-4712");
            NLog.LogManager.Flush();

            foreach (var art in new[] { "LogRelease", "LogFatal" })
            {
                var text = File.ReadAllText(Directory.GetFiles(verzeichnis, art + "*.txt").Single());
                Assert.Contains("Fehler-4711", text);
                Assert.DoesNotContain("Info-4712", text);
            }
        }
    }
}
