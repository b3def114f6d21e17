/*
 * Drives the participant screens through text commands, then checks the resulting screen dumps and
 * databases. The public static helpers only build command arrays, so other test classes can chain
 * them. WettbewerbAnlegen runs the administrator commands from AdministratorTests on a separate
 * GeraetLauf first, because the competition must exist before a participant device can pick it.
 * Each test then runs one concatenated command list on a new device. It asserts on screens by
 * index and finally opens the device's local database and the server's wettbewerbsserver.db3.
 */
using System.IO;
using System.Linq;
using SQLite;
using WettbewerbPortable.Core.Model.Entity;
using Xunit;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Wettbewerbsauswahl, Teilnehmer-Hauptansicht und Anmeldung, durch MainActivity auf zwei Geraeten.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class TeilnehmerTests
    {
        private readonly ServerFixture _server;

        public TeilnehmerTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>Befehle: in der Region den Wettbewerb mit diesem Namen waehlen.</summary>
        public static string[] WettbewerbWaehlen(string name, int region = 1) => new[]
        {
            $"row listViewRegionen {region}", "tap buttonWettbewerbe", $"row listViewWettbewerbe {name}"
        };

        /// <summary>Befehle: in der Teilnehmer-Hauptansicht einen Wettbewerber anmelden.</summary>
        public static string[] WettbewerberAnmelden(string vorname, string nachname) => new[]
        {
            "tap fab", $"type TierBewertungErfassen_EditTextVorname {vorname}", $"type TierBewertungErfassen_EditTextName {nachname}",
            "tap TierBewertungErfassen_ImageButtonDatePicker", "date 1990-05-04", "type TierBewertungErfassen_EditTextStrasse Weg 1",
            "type TierBewertungErfassen_EditTextPlz 12345", "type TierBewertungErfassen_EditTextOrt Bonn",
            "type TierBewertungErfassen_EditTextMannschaftKurz T1", "tap TierBewertungErfassen_ButtonOk"
        };

        /// <summary>Legt als Administrator der Region einen Wettbewerb an (eigenes Geraet).</summary>
        public static void WettbewerbAnlegen(ServerFixture server, string name, int region = 1) =>
            new GeraetLauf(server).Ausfuehren(AdministratorTests.AlsAdministratorAnmelden(region)
                .Concat(new[] { "press OK" }).Concat(AdministratorTests.WettbewerbAnlegen(name, "2027-05-01")).ToArray());

        [Fact]
        public void WettbewerbWaehlenUndTeilnehmerAnmelden()
        {
            // Competition names and surnames differ per test because the server fixture is shared
            // across the collection. The server-side Single and Empty checks by surname would fail
            // if another test had registered the same name.
            WettbewerbAnlegen(_server, "Anmeldeschau");
            var geraet = new GeraetLauf(_server);
            // The first detour taps OK on an empty form to trigger the name check, closes the
            // message with OK and leaves through the Zurück menu. The last part opens the form
            // again, enters a wrong password in the dialog behind a long tap, then types a surname
            // with an umlaut.
            var bildschirme = geraet.Ausfuehren(WettbewerbWaehlen("Anmeldeschau")
                .Concat(new[] { "tap fab", "tap TierBewertungErfassen_ButtonOk", "press OK", "menu Zurück" })
                .Concat(WettbewerberAnmelden("Anna", "Hubertus"))
                .Concat(new[] { "tap fab", "longtap TierBewertungErfassen_TextViewTeilnehmerArt", "dialogtype falsch", "press OK" })
                .Concat(new[] { "type TierBewertungErfassen_EditTextName Müller" })
                .ToArray());

            // Screen indices line up with the command count: index 3 follows the third command,
            // the competition choice, so index 0 is the start screen. Index 5 follows the empty
            // OK, 17 the OK that ends the registration, 21 the OK after the wrong password and 22
            // the umlaut entry.
            Assert.Contains("[textViewWettbewerb] TextView \"Anmeldeschau\"", bildschirme[3]);
            Assert.Contains("\"Übung Test mit 3 Tieren\"", bildschirme[3]);
            Assert.Contains("Bitte Namen eingeben!", bildschirme[5]);
            Assert.Contains("2: [TextViewListTeilnehmerArt] TextView \"W\"  [textViewNameTeilnehmer] TextView \"Anna Hubertus\"", bildschirme[17]);
            Assert.Contains("Password ist ungültig", bildschirme[21]);
            Assert.Contains("TextView \"WB\"", bildschirme[21]);
            // The field holds Mueller rather than the typed Müller, and the hint appears on the
            // same screen.
            Assert.Contains("[TierBewertungErfassen_EditTextName] EditText \"Mueller\"", bildschirme[22]);
            Assert.Contains("keine Umlaute erlaubt", bildschirme[22]);
            using (var lokal = geraet.DatenbankOeffnen())
            {
                // Single also requires that exactly one local competition is active after the
                // choice.
                Assert.Equal("Anmeldeschau", lokal.Table<Wettbewerb>().Single(w => w.Aktiv).Name);
                Assert.Single(lokal.Table<Teilnehmer>().Where(t => t.Nachname == "Hubertus").ToList());
            }
            // The registration must reach the server too, read here directly from its database
            // file in the fixture's data folder.
            using var server = new SQLiteConnection(Path.Combine(_server.DatenOrdner, "wettbewerbsserver.db3"));
            Assert.Single(server.Table<Teilnehmer>().Where(t => t.Nachname == "Hubertus").ToList());
        }

        [Fact]
        public void TeilnehmerAendernUndLoeschen()
        {
            WettbewerbAnlegen(_server, "Loeschschau");
            var geraet = new GeraetLauf(_server);
            // Berta and Carl are both registered with Ort Bonn from WettbewerberAnmelden. The
            // options button in Lang's row then opens Ändern, Ort becomes Trier, and the options
            // button in Kurz's row deletes Carl.
            var bildschirme = geraet.Ausfuehren(WettbewerbWaehlen("Loeschschau")
                .Concat(WettbewerberAnmelden("Berta", "Lang"))
                .Concat(WettbewerberAnmelden("Carl", "Kurz"))
                .Concat(new[]
                {
                    "rowtap listViewTeilnehmer Lang imageButtonOptions", "popup Ändern", "type TierBewertungErfassen_EditTextOrt Trier",
                    "tap TierBewertungErfassen_ButtonOk", "rowtap listViewTeilnehmer Kurz imageButtonOptions", "popup Löschen"
                }).ToArray());

            // Index 23 follows the second registration's OK. Index 25 is the editor opened by
            // Ändern, still showing the stored Bonn, and index 29 follows Löschen.
            Assert.Contains("\"Carl Kurz\"", bildschirme[23]);
            Assert.Contains("[TierBewertungErfassen_EditTextOrt] EditText \"Bonn\"", bildschirme[25]);
            Assert.DoesNotContain("Carl Kurz", bildschirme[29]);
            Assert.Contains("Berta Lang", bildschirme[29]);
            using var server = new SQLiteConnection(Path.Combine(_server.DatenOrdner, "wettbewerbsserver.db3"));
            // The deletion must reach both the server and the local database, and the edit must
            // reach the server.
            Assert.Empty(server.Table<Teilnehmer>().Where(t => t.Nachname == "Kurz").ToList());
            Assert.Equal("Trier", server.Table<Teilnehmer>().Single(t => t.Nachname == "Lang").Ort);
            using var lokal = geraet.DatenbankOeffnen();
            Assert.Empty(lokal.Table<Teilnehmer>().Where(t => t.Nachname == "Kurz").ToList());
        }
    }
}
