/*
 * Runs a full judging round on separate device processes, each with its own home folder, against
 * the shared server. A reference judge and a competitor rate the same two animals and send their
 * ratings, the reference releases the results, and the competitor then fetches them and the
 * generated PDF. An administrator finally withdraws the release. Nach returns the last screen
 * after a given command, so an assertion sees the last time a run repeats that command.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UglyToad.PdfPig;
using Xunit;
using static WettbewerbPortable.Tests.GeraetLauf;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Bewertung, Senden, Freigabe, Ergebnisse und Protokoll, durch MainActivity auf je einem Geraet
    /// fuer Vergleichsbewerter und Wettbewerber.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class BewertungTests
    {
        private readonly ServerFixture _server;

        public BewertungTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>Befehle: ein geoeffnetes Tier in allen vier Kategorien bewerten und speichern.</summary>
        public static string[] TierBewerten(int milchcharakter, int milchtyp, int euter) => new[]
        {
            $"type editTextMilchcharakter {milchcharakter}", "type editTextHarmonie 6", "type editTextRippenauspraegung 5",
            "type editTextSkelett 7", $"type editTextMilchtyp {milchtyp}", "tap buttonVor",
            "type editTextGroesse 150", "type editTextKoerpertiefe 5", "type editTextStaerke 5", "type editTextBeckenneigung 5",
            "type editTextBeckenbreite 5", "type editTextBodyConScore 3", "type editTextKoerper 82", "tap buttonVor",
            "type editTextHinterbeinwinkel 5", "type editTextKlauenwinkel 5", "type editTextSprunggelenk 5",
            "type editTextHintBeinstellung 5", "type editTextBewegung 5", "type editTextFundament 84", "tap buttonVor",
            "type editTextHintEuterhoehe 5", "type editTextZentralband 5", "type editTextStriPlatzVorne 5",
            "type editTextStriPlatzHinten 5", "type editTextStrichlaenge 5", "type editTextVorEutAufhaeng 5",
            "type editTextEutertiefe 5", "type editTextEutertextur 5", $"type editTextEuter {euter}", "tap buttonVor",
            "tap buttonOK", "press OK"
        };

        /// <summary>
        /// Flattens the command groups, in order, into one list for a single app run.
        /// </summary>
        private static string[] Befehle(params string[][] teile) => teile.SelectMany(t => t).ToArray();

        [Fact]
        public void VergleichsbewerterUndWettbewerberBewertenFreigebenUndAuswerten()
        {
            // Both GeraetLauf objects keep their home folder, so each later Ausfuehren starts a
            // new app process on the same device data.
            TeilnehmerTests.WettbewerbAnlegen(_server, "Bewertungsschau", 2);
            var vergleichsbewerter = new GeraetLauf(_server);
            var wettbewerber = new GeraetLauf(_server);
            var waehlen = TeilnehmerTests.WettbewerbWaehlen("Bewertungsschau", 2);

            var bewerten = vergleichsbewerter.Ausfuehren(Befehle(waehlen,
                new[] { "tap fab", "longtap TierBewertungErfassen_TextViewTeilnehmerArt", "dialogtype geheim123", "press OK" },
                TeilnehmerTests.WettbewerberAnmelden("Rita", "Richter").Skip(1).ToArray(),
                new[] { "row listViewTeilnehmer Rita", "row TierbewertungHauptansicht_ListviewTierbewertungen 1",
                    "type editTextHarmonie 0", "press OK", "type editTextMilchtyp 95", "press OK" },
                TierBewerten(5, 80, 86),
                new[] { "row TierbewertungHauptansicht_ListviewTierbewertungen 2" }, TierBewerten(5, 80, 86),
                new[] { "tap TierbewertungHauptansicht_ButtonBewertungenSenden", "press Ja", "press OK" }));
            // The OK tap comes from the reused command lists. After the long tap and the dialog
            // entry, this participant is listed with the marker V.
            Assert.Contains("TextView \"V\"  [textViewNameTeilnehmer] TextView \"Rita Richter\"", Nach(bewerten, "tap TierBewertungErfassen_ButtonOk"));
            // Out-of-range entries are refused: 0 is below the minimum 1 and 95 is above the
            // maximum 88.
            Assert.Contains("darf nicht kleiner als 1 sein!", Nach(bewerten, "type editTextHarmonie 0"));
            Assert.Contains("darf nicht größer als 88 sein!", Nach(bewerten, "type editTextMilchtyp 95"));
            // After the fourth dairy-type entry the app fills 82 into the Milchtyp field, and
            // TierBewerten then overwrites it with 80. Nach picks the second animal, which got the
            // same inputs.
            Assert.Contains("[editTextMilchtyp] EditText \"82\"", Nach(bewerten, "type editTextSkelett 7"));
            // The last page change shows the overall grade 84 for the category grades 80, 82, 84
            // and 86.
            Assert.Contains("[textViewGesamtGesamtnoteWert] TextView \"84\"", Nach(bewerten, "tap buttonVor"));
            Assert.Contains("\"Rita Richter\"  [TextViewListBewertungstatus] TextView \"Versendet\"", bewerten.Last());

            // This device enters 7, 78 and 84 where the reference entered 5, 80 and 86, and every
            // other field is the same.
            var senden = wettbewerber.Ausfuehren(Befehle(waehlen, TeilnehmerTests.WettbewerberAnmelden("Emil", "Brandt"),
                new[] { "row listViewTeilnehmer Emil", "row TierbewertungHauptansicht_ListviewTierbewertungen 1" }, TierBewerten(7, 78, 84),
                new[] { "row TierbewertungHauptansicht_ListviewTierbewertungen 2" }, TierBewerten(7, 78, 84),
                new[] { "tap TierbewertungHauptansicht_ButtonBewertungenWettbewerbBeenden", "press Ja", "press OK", "tap buttonErgebnisseAnfordern" }));
            Assert.Contains("\"Emil Brandt\"  [TextViewListBewertungstatus] TextView \"Versendet\"", Nach(senden, "press OK"));
            // Before the release, a request for results only yields a not-yet message.
            Assert.Contains("Es liegen noch keine Ergebnisse vor", Nach(senden, "tap buttonErgebnisseAnfordern"));

            var freigeben = vergleichsbewerter.Ausfuehren(Befehle(waehlen,
                new[] { "row listViewTeilnehmer Rita", "tap TierbewertungHauptansicht_ButtonErgebnisseFreigeben", "press Ja" }));
            Assert.Contains("erfolgreich freigegeben", freigeben.Last());

            // Per animal the deviations are 4 + 4 + 4 = 12, so two animals give 24.
            var ergebnisse = wettbewerber.Ausfuehren(Befehle(waehlen,
                new[] { "tap buttonErgebnisseAnfordern", "press OK", "press OK", "row listViewTeilnehmer Emil", "press OK" }));
            // Je Kuh: Milchcharakter (7-5)^2 = 4, Milchtyp und Euter mit Notenvorschlag (2)^2 = 4.
            Assert.Contains("\"Emil Brandt\"  [TextViewListBewertungstatus] TextView \"Ergebnis liegt vor.\"  [TextViewListZaehlabweichung] TextView \"24\"",
                Nach(ergebnisse, "tap buttonErgebnisseAnfordern"));
            // The PDF is written under the competitor device's home, named after the contest,
            // surname and first name, and is handed to a chooser intent.
            var pdf = Path.Combine(wettbewerber.Home, "Documents", "sdcard", "Download", "Bewertungsschau-Brandt-Emil.pdf");
            Assert.Contains("-- intent: android.intent.action.CHOOSER \"Open pdf file\": android.intent.action.VIEW file://" + pdf + " application/pdf", ergebnisse.Last());
            using var dokument = PdfDocument.Open(pdf);
            // PdfPig reads back the text of every page, so the same total of 24 must also appear
            // in the rendered document.
            var text = string.Join(" ", dokument.GetPages().Select(p => p.Text));
            Assert.Contains("Emil Brandt", text);
            Assert.Contains("Summe aller Abw.: 24", text);

            // A third device withdraws the release. Screens 5 and 9 follow the two taps on the
            // row's options, and screen 7 follows the first OK.
            var aufheben = new GeraetLauf(_server).Ausfuehren(Befehle(AdministratorTests.AlsAdministratorAnmelden(2),
                new[] { "rowtap ListView_wettbewerbe Bewertungsschau imageButtonOptions", "popup Freigabe aufheben", "press OK", "press OK",
                    "rowtap ListView_wettbewerbe Bewertungsschau imageButtonOptions" }));
            Assert.Contains("-- popup: Ansehen | Freigabe aufheben", aufheben[5]);
            Assert.Contains("wurde aufgehoben", aufheben[7]);
            // The appended newline makes the check require that Ansehen ends the popup line, so
            // the withdraw option must be gone.
            Assert.Contains("-- popup: Ansehen\n", aufheben.Last() + "\n");
        }

        [Fact]
        public void DemoBewertungenZuruecksetzen()
        {
            TeilnehmerTests.WettbewerbAnlegen(_server, "Demoschau", 2);
            // The demo participant rates one animal, reopens it and goes back, then ends the
            // ratings and resets them from the row's options menu.
            var bildschirme = new GeraetLauf(_server).Ausfuehren(Befehle(TeilnehmerTests.WettbewerbWaehlen("Demoschau", 2),
                new[] { "row listViewTeilnehmer Übung", "row TierbewertungHauptansicht_ListviewTierbewertungen 1" }, TierBewerten(5, 80, 86),
                new[] { "row TierbewertungHauptansicht_ListviewTierbewertungen 1", "menu Zurück" },
                new[] { "tap TierbewertungHauptansicht_ButtonBewertungenBeenden", "rowtap listViewTeilnehmer Übung imageButtonOptions",
                    "popup Zurücksetzen", "press OK", "row listViewTeilnehmer Übung" }));

            // Nach dem erneuten Oeffnen speichert Zurueck den Zwischenstand mit seiner Gesamtnote und fuehrt
            // einmal zur Tieransicht.
            Assert.Contains("1: [textViewTier] TextView \"Tier 1\"  [textViewDate] TextView \"Bewertung 80 / 82 / 84 / 86  = 84\"",
                bildschirme[System.Array.FindIndex(bildschirme, b => b.StartsWith("tap TierbewertungHauptansicht_ButtonBewertungenBeenden")) - 1]);
            // Going back after reopening must produce this text exactly once.
            Assert.Single(Regex.Matches(Nach(bildschirme, "menu Zurück"), "Aktiviere Wettbewerbe fuer Region"));
            Assert.Contains("Die Bewertungen des Demoteilnehmer wurden zurückgesetzt.", Nach(bildschirme, "popup Zurücksetzen"));
            // After the reset and reopening, all four category grades and the overall grade are
            // empty.
            Assert.Contains("1: [textViewTier] TextView \"Tier 1\"  [textViewDate] TextView \"Bewertung  /  /  /   = \"", bildschirme.Last());
        }
    }
}
