/*
 * Drives the administrator screens in a separate device process: each test signs in to a region
 * through AlsAdministratorAnmelden, chains more text commands and gets one text screen per command
 * back. Screen i is the state after command i, so the fixed indices below depend on the exact
 * length of every command list, for example 11 per WettbewerbAnlegen. Server settings are checked
 * in the server's own database file.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SQLite;
using WettbewerbPortable.Core.Model.Entity;
using Xunit;
using static WettbewerbPortable.Tests.GeraetLauf;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Administrator-Ansicht, Wettbewerbsformular und Serververwaltung, durch MainActivity auf dem Geraet.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class AdministratorTests
    {
        private readonly ServerFixture _server;

        /// <summary>
        /// xUnit passes in the one ServerFixture shared by the collection, so both tests use the
        /// same server and data folder.
        /// </summary>
        public AdministratorTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>Befehle: Region waehlen und als ihr Administrator anmelden.</summary>
        public static string[] AlsAdministratorAnmelden(int region) => new[]
        {
            $"row listViewRegionen {region}", "tap buttonAdministrator", $"dialogtype test{region}{region}{region}", "press OK"
        };

        /// <summary>Befehle: in der Administrator-Ansicht einen Wettbewerb ohne Altersgruppe anlegen.</summary>
        public static string[] WettbewerbAnlegen(string name, string datum, int kuehe = 2) => new[]
        {
            "tap fab", $"type editTextWettbewerbName {name}", $"type editTextOrt {name}", "tap buttonDatum", $"date {datum}",
            "tap buttonZeit", "time 09:00", "type editTextPasswort geheim123", $"type editTextAnzahlKuehe {kuehe}",
            "tick checkBoxNotenVorschlag", "tap buttonSpeichern"
        };

        [Fact]
        public void WettbewerbeAnlegenAendernUndLoeschen()
        {
            // Region 3 hat nur dieser Test: nach der Anmeldung meldet sie noch keine Wettbewerbe.
            var bildschirme = new GeraetLauf(_server).Ausfuehren(AlsAdministratorAnmelden(3)
                .Concat(new[] { "press OK", "tap fab", "tap buttonSpeichern", "menu Zurück" })
                .Concat(WettbewerbAnlegen("Fruehjahr", "2027-03-01"))
                .Concat(WettbewerbAnlegen("Sommer", "2027-06-01"))
                .Concat(new[] { "rowtap ListView_wettbewerbe 2 imageButtonOptions", "popup Ändern", "type editTextOrt Bonn", "tap buttonSpeichern" })
                .Concat(new[] { "rowtap ListView_wettbewerbe 1 imageButtonOptions", "popup Löschen", "press OK" })
                .Concat(new[] { "rowtap ListView_wettbewerbe 1 imageButtonOptions", "popup Ansehen", "menu Zurück", "menu Info", "press OK", "menu Beenden" })
                .ToArray());

            // Index 7 is the save that follows the four sign-in commands, the extra OK and the
            // opening of an empty form, so saving without a name must fail validation.
            Assert.Contains("[editTextWettbewerbName] EditText !Bitte einen Namen", bildschirme[7]);
            // Commands 9–19 create the first contest and 20–30 the second, so screen 30 is the
            // list right after both saves, and the later-dated contest must be listed first.
            var liste = bildschirme[30];
            Assert.True(liste.IndexOf("\"Sommer\"") < liste.IndexOf("\"Fruehjahr\""), liste);
            // Because of that order, the row 2 edited in steps 31–34 is the first contest, and it
            // now shows the new place.
            Assert.Contains("\"Fruehjahr\"  [textViewWettbewerbOrt] TextView \"Bonn\"", bildschirme[34]);
            // Step 37 confirms deleting row 1, the later contest, which leaves a single row.
            Assert.DoesNotContain("Sommer", bildschirme[37]);
            Assert.Contains("1: [textViewNameTeilnehmer] TextView \"Fruehjahr\"", bildschirme[37]);
            Assert.DoesNotContain("2: ", bildschirme[37]);
            // Ansehen: alle 21 Eingaben des Formulars (Name bis Mannschaftswertung) sind gesperrt, ein neues sperrt nur 11.
            Assert.Equal(21, Regex.Matches(Nach(bildschirme, "popup Ansehen"), @"\(disabled\)").Count);
            Assert.Contains("[atv_version] TextView \"VERSION 1.0 BUILD 1\"", Nach(bildschirme, "menu Info"));
            Assert.EndsWith("(app finished)", bildschirme.Last());
        }

        [Fact]
        public void WettbewerbsserverRegionalEinstellen()
        {
            // The first URL type command carries no text, so the save at step 9 must be rejected
            // before the real URL and directory are entered and saved at step 13.
            var bildschirme = new GeraetLauf(_server).Ausfuehren(AlsAdministratorAnmelden(5)
                .Concat(new[]
                {
                    "press OK", "tap imageButton_admin_wettbewerbsserver", "tap radioButtonRegionalServer", "type editTextWebserviceURL",
                    "tap buttonSpeichern", "press OK", "type editTextWebserviceURL http://region5.example/WettbewerbService.asmx",
                    "type editTextFTPVerzeichnis /daten/region5", "tap buttonSpeichern"
                }).ToArray());

            Assert.Contains("Bitte eine gültige URL", bildschirme[9]);
            Assert.Contains("erfolgreich", bildschirme[13]);
            // The setting is read from the server's SQLite file in its data folder, not from the
            // device, so the save must have reached the server.
            using var db = new SQLiteConnection(Path.Combine(_server.DatenOrdner, "wettbewerbsserver.db3"));
            var region = db.Table<Region>().Single(r => r.Nummer == 5);
            Assert.False(region.ZentralServer);
            Assert.Equal("http://region5.example/WettbewerbService.asmx", region.WebServiceURL);
            Assert.Equal("/daten/region5", region.FTPFilesDirectory);
        }
    }
}
