using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Droid.Views.PDF;
using Xunit;

namespace WettbewerbPortable.Tests
{
    public class PDFGeneratorTests
    {
        private static Tierbewertung Bewertung(int tiernummer, int milchcharakter, int abweichung, int gesamtabweichung)
        {
            var b = new Tierbewertung { Id = Guid.NewGuid().ToString(), Tiernummer = tiernummer, Gesamtabweichung = gesamtabweichung };
            b.Milchtypmerkmal = new Milchtypmerkmal(b.Id);
            b.Koerpermerkmal = new Koerpermerkmal(b.Id);
            b.Fundamentmerkmal = new Fundamentmerkmal(b.Id);
            b.Eutermerkmal = new Eutermerkmal(b.Id);
            b.Milchtypmerkmal.Milchcharakter.Wert = milchcharakter;
            b.Milchtypmerkmal.Milchcharakter.Abweichung = abweichung;
            return b;
        }

        [Fact]
        public void SchreibtProtokollMitNamenUndBewertungenZweierKuehe()
        {
            // The PDF goes to the Downloads of the device's external storage, below HOME.
            var home = Environment.GetEnvironmentVariable("HOME");
            var testHome = Path.Combine(Path.GetTempPath(), "wbp-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(testHome);
            Environment.SetEnvironmentVariable("HOME", testHome);
            try
            {
                var teilnehmer = new Teilnehmer { Vorname = "Anna", Nachname = "Muster", Ort = "Adorf", Geburtsdatum = new DateTime(1990, 5, 1), MannschaftKurz = "AB" };
                var wettbewerb = new Wettbewerb { Name = "Fruehjahr", Ort = "Bdorf", Datum = new DateTime(2024, 4, 1), Rasse = 1 };
                var pfad = new PDFGenerator().Generiere(teilnehmer, wettbewerb,
                    new List<Tierbewertung> { Bewertung(1, 7, 2, 13), Bewertung(2, 6, 0, 4) },
                    new List<Tierbewertung> { Bewertung(1, 5, 0, 0), Bewertung(2, 6, 0, 0) });

                Assert.StartsWith(testHome, pfad);
                using var pdf = PdfDocument.Open(pfad);
                var text = string.Concat(pdf.GetPages().SelectMany(p => p.Letters).Select(l => l.Value).Where(c => !string.IsNullOrWhiteSpace(c)));
                Assert.Contains("AnnaMuster", text);
                Assert.Contains("SummeAbw.:17", text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
