/*
 * Starts one device against the shared server, selects region 2, fails once with a wrong
 * administrator password and then signs in. It checks the screens, the device database and the log
 * folder.
 */
using System.IO;
using System.Linq;
using WettbewerbPortable.Core.Model.Entity;
using Xunit;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Start, Regionenauswahl und Anmeldung, durch MainActivity auf dem Geraet gegen den Server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class AppStartTests
    {
        private readonly ServerFixture _server;

        public AppStartTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void RegionWaehlenUndAlsAdministratorAnmelden()
        {
            var geraet = new GeraetLauf(_server);
            var bildschirme = geraet.Ausfuehren(
                "row listViewRegionen 2",
                "tap buttonAdministrator", "dialogtype falsch", "press OK", "press OK",
                "tap buttonAdministrator", "dialogtype test222", "press OK");

            Assert.Contains("Zuchtgebiet Eins", bildschirme[0]);
            Assert.Contains("Zuchtgebiet Fünf", bildschirme[0]);
            Assert.Contains("[buttonAdministrator]", bildschirme[1]);
            // Screen 4 follows the OK after the wrong password, and the next OK dismisses that
            // message before the second attempt.
            Assert.Contains("Passwort ist ungültig", bildschirme[4]);
            Assert.Contains("[textView_region] TextView \"Zuchtgebiet Zwei\"", bildschirme[8]);
            using var db = geraet.DatenbankOeffnen();
            // Single needs exactly one region flagged active on the device, and it must be the
            // chosen one.
            Assert.Equal(2, db.Table<Region>().Single(r => r.Aktiv == 1).Nummer);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(geraet.Home, "Documents", "Logs"), "LogDebug*.txt"));
        }
    }
}
