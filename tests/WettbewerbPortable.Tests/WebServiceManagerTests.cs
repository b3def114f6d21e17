// Tests of WebServiceManager, used as the presenters use it (call, then wait for its event), against the contest
// server replacement that ServerFixture starts: one test per group of operations the jobs use, and the error
// path when no server answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Webservice;
using Xunit;

namespace WettbewerbPortable.Tests
{
    [Collection(ServerCollection.Name)]
    public class WebServiceManagerTests
    {
        private readonly ServerFixture _server;
        private readonly WebServiceManager _ws;

        public WebServiceManagerTests(ServerFixture server)
        {
            _server = server;
            // A fresh client database: WebServiceManager reads the server address from its settings row.
            TestUmgebung.NeueDatenbank();
            PlattformAuswahlSingleton.Instance.Client = true;
            var datenbank = new DatenbankManager();
            datenbank.DatenbankErstellenQuery();
            datenbank.InitDatabase();
            _ws = new WebServiceManager();
        }

        /// <summary>Starts a call and waits for its result event; its error event fails the test.</summary>
        private static async Task<T> Warten<T>(Action<Action<T>> ergebnis, Action<Action<string>> fehler, Action aufruf)
        {
            var antwort = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            ergebnis(wert => antwort.TrySetResult(wert));
            fehler(meldung => antwort.TrySetException(new Exception(meldung)));
            aufruf();
            return await antwort.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        private Task<int> Erstellen(Wettbewerb w) =>
            Warten<int>(e => _ws.WettbewerbWurdeErfolgreichErstellt += e, f => _ws.FehlerBeiWettbewerbWurdeErfolgreichErstellt += f, () => _ws.WettbewerbErstellen(w));

        private Task<int> Anmelden(Teilnehmer t, Wettbewerb w) => t.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter
            ? Warten<int>(e => _ws.VergleichbewerterErstellen += e, f => _ws.FehlerBeiVergleichbewerterErstellen += f, () => _ws.VergleichsbewerterErstellen(t, w))
            : Warten<int>(e => _ws.TeilnehmerWurdeErstellt += e, f => _ws.FehlerBeiTeilnehmerErstellen += f, () => _ws.TeilnehmerErstellen(t, w));

        private Task<bool> Senden(params Tierbewertung[] bogen) =>
            Warten<bool>(e => _ws.TierbewertungenWurdenErstellt += e, f => _ws.FehlerBeiTierbewertungenWurdenErstellt += f, () => _ws.TierbewertungenErstellen(bogen.ToList()));

        private Task<bool> IstAbgeschlossen(Wettbewerb w) =>
            Warten<bool>(e => _ws.IstWettbewerbAbgeschlossen += e, f => _ws.FehlerBeiIstWettbewerbAbgeschlossenCompleted += f, () => _ws.IstWettbewerbAbgeschlossenAnfodern(w));

        private static Wettbewerb NeuerWettbewerb() => new Wettbewerb
        {
            Id = Guid.NewGuid().ToString(), RegionNummer = 3, Name = "Jungzüchter", Ort = "Ort " + Guid.NewGuid().ToString("N").Substring(0, 8),
            Datum = DateTime.Today.AddDays(7), Rasse = 1, VergleichswettbewerberPsw = "vb", AltersGruppeOhne = true, AnzahlTiere = 2, Notenvorschlag = true
        };

        private static Teilnehmer NeuerTeilnehmer(Wettbewerb w, TeilnehmerArt art, string nachname) => new Teilnehmer
        {
            Id = Guid.NewGuid().ToString(), WettbewerbId = w.Id, RegionNummer = w.RegionNummer, Vorname = "Anna", Nachname = nachname,
            Geburtsdatum = new DateTime(1990, 5, 17), Strasse = "Hofweg 1", PostLeitzahl = "12345", Ort = "Dorf",
            MannschaftKurz = "", MannschaftLang = "", TeilnehmerArt = (int)art
        };

        /// <summary>A complete score sheet for one cow with every trait and total set to <paramref name="wert"/>.</summary>
        private static Tierbewertung Bogen(Teilnehmer t, Wettbewerb w, int tier, int wert)
        {
            var id = Guid.NewGuid().ToString();
            var bogen = new Tierbewertung
            {
                Id = id, TeilnehmerId = t.Id, WettbewerbId = w.Id, Regionnummer = w.RegionNummer, Tiernummer = tier, TeilnehmerArt = t.TeilnehmerArt,
                Milchtypmerkmal = new Milchtypmerkmal(id), Koerpermerkmal = new Koerpermerkmal(id),
                Fundamentmerkmal = new Fundamentmerkmal(id), Eutermerkmal = new Eutermerkmal(id),
                GesamtMilchtyp = wert, GesamtKoerper = wert, GesamtFundament = wert, GesamtEuter = wert, Gesamtnote = wert
            };
            foreach (var eigenschaft in bogen.Merkmale.SelectMany(m => m.Bewertungseigenschaften)) eigenschaft.Wert = wert;
            return bogen;
        }

        [Fact]
        public async Task RegionenUndAdministratorAnmeldung()
        {
            var regionen = await Warten<List<Region>>(e => _ws.AlleVerfuegbarenRegionenGeholt += e,
                f => _ws.FehlerBeiAlleVerfuegbarenRegionenGeholt += f, _ws.AlleVerfuegbareRegionenHolen);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, regionen.Select(r => r.Nummer).OrderBy(n => n));
            Assert.Equal("Zuchtgebiet Eins", regionen.Single(r => r.Nummer == 1).Name);

            Assert.True(await Warten<bool>(e => _ws.AnmeldungFuerRegionAusgefuehrt += e, f => _ws.FehlerBeiAnmeldungFuerRegionAusgefuehrt += f,
                () => _ws.AnmeldungFuerRegionAusfuehren("test111", 1)));
            Assert.False(await Warten<bool>(e => _ws.AnmeldungFuerRegionAusgefuehrt += e, f => _ws.FehlerBeiAnmeldungFuerRegionAusgefuehrt += f,
                () => _ws.AnmeldungFuerRegionAusfuehren("falsch", 1)));

            var region = await Warten<Region>(e => _ws.RegionGeholt += e, f => _ws.FehlerBeiRegionGeholt += f, () => _ws.RegionHolen(4));
            Assert.Equal("Zuchtgebiet Vier", region.Name);
            region.ZentralServer = false;
            Assert.Equal((int)ObjektAktualisieren.WurdeAktualisiert, await Warten<int>(e => _ws.RegionAktualisiert += e,
                f => _ws.FehlerBeiRegionAktualisiert += f, () => _ws.RegionAktualisieren(region)));
            Assert.False((await Warten<Region>(e => _ws.RegionGeholt += e, f => _ws.FehlerBeiRegionGeholt += f, () => _ws.RegionHolen(4))).ZentralServer);
        }

        [Fact]
        public async Task WettbewerbeErstellenAuflistenAendernLoeschen()
        {
            var wettbewerb = NeuerWettbewerb();
            Assert.Equal((int)WettbewerbErstellen.WettbewerbWurdeErstellt, await Erstellen(wettbewerb));
            Assert.Equal((int)WettbewerbErstellen.WettbewerbKonnteNichtErstelltWerden, await Erstellen(wettbewerb));

            var alle = await Warten<List<Wettbewerb>>(e => _ws.AlleWettbewerbeFuerRegionGeholt += e,
                f => _ws.FehlerBeiAlleWettbewerbeFuerRegionGeholt += f, () => _ws.AlleWettbewerbeFuerRegionHolen(3));
            Assert.Equal(wettbewerb.Ort, alle.Single(w => w.Id == wettbewerb.Id).Ort);
            var verfuegbar = await Warten<List<Wettbewerb>>(e => _ws.AlleVerfuegbareWettbewerbeFuerRegionGeholt += e,
                f => _ws.FehlerBeiAlleVerfuegbareWettbewerbeFuerRegionHolen += f, () => _ws.AlleVerfuegbareWettbewerbeFuerRegionHolen(3));
            Assert.Contains(verfuegbar, w => w.Id == wettbewerb.Id);

            wettbewerb.Name = "Jungzüchter 2";
            Assert.Equal((int)ObjektAktualisieren.WurdeAktualisiert, await Warten<int>(e => _ws.WettbewerbWurdeAktualisiert += e,
                f => _ws.FehlerBeiWettbewerbWurdeAktualisiert += f, () => _ws.WettbewerbAktualisieren(wettbewerb)));
            Assert.Equal((int)ObjektAktualisieren.WurdeNichtGefunden, await Warten<int>(e => _ws.WettbewerbWurdeAktualisiert += e,
                f => _ws.FehlerBeiWettbewerbWurdeAktualisiert += f, () => _ws.WettbewerbAktualisieren(NeuerWettbewerb())));

            Assert.Equal((int)ObjektLoeschen.WurdeGeloescht, await Warten<int>(e => _ws.WettbewerbWurdeGeloescht += e,
                f => _ws.FehlerBeiWettbewerbWurdeGeloescht += f, () => _ws.WettbewerbLoeschen(wettbewerb)));
            Assert.Equal((int)ObjektLoeschen.WurdeNichtGefunden, await Warten<int>(e => _ws.WettbewerbWurdeGeloescht += e,
                f => _ws.FehlerBeiWettbewerbWurdeGeloescht += f, () => _ws.WettbewerbLoeschen(wettbewerb)));
            alle = await Warten<List<Wettbewerb>>(e => _ws.AlleWettbewerbeFuerRegionGeholt += e,
                f => _ws.FehlerBeiAlleWettbewerbeFuerRegionGeholt += f, () => _ws.AlleWettbewerbeFuerRegionHolen(3));
            Assert.DoesNotContain(alle, w => w.Id == wettbewerb.Id);
        }

        [Fact]
        public async Task TeilnehmerUndVergleichsbewerter()
        {
            var wettbewerb = NeuerWettbewerb();
            await Erstellen(wettbewerb);
            var teilnehmer = NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Wettbewerber, "Huber");
            Assert.Equal((int)TeilnehmerErstellen.TeilnehmerWurdeErstellt, await Anmelden(teilnehmer, wettbewerb));
            Assert.Equal((int)TeilnehmerErstellen.TeilnehmerExisitiertBereits, await Anmelden(teilnehmer, wettbewerb));
            teilnehmer.Ort = "Stadt";
            Assert.Equal((int)TeilnehmerAktualisieren.TeilnehmerWurdeAktualisiert, await Warten<int>(e => _ws.TeilnehmerWurdeAktualisiert += e,
                f => _ws.FehlerBeiTeilnehmerAktualisieren += f, () => _ws.TeilnehmerAktualisieren(teilnehmer, wettbewerb)));

            var richter = NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Vergleichsbewerter, "Maier");
            Assert.Equal((int)TeilnehmerErstellen.VergleichsbewerteWurdeErstellt, await Anmelden(richter, wettbewerb));
            Assert.Equal((int)TeilnehmerErstellen.VergleichsbewerterIstBereitsVorhanden,
                await Anmelden(NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Vergleichsbewerter, "Zweiter"), wettbewerb));
            Assert.Equal((int)TeilnehmerAktualisieren.VergleichsbewerterWurdeAktualisiert, await Warten<int>(e => _ws.VergleichbewerterAktualisieren += e,
                f => _ws.FehlerBeiVergleichbewerterAktualisieren += f, () => _ws.VergleichsbewerterAktualisieren(richter, wettbewerb)));
            var angefordert = await Warten<Teilnehmer>(e => _ws.VergleichsbewerterVorhanden += e, f => _ws.FehlerBeiVergleichsbewerterAnfordern += f,
                () => _ws.VergleichsbewerterAnfordern(wettbewerb));
            Assert.Equal((richter.Id, "Maier"), (angefordert.Id, angefordert.Nachname));

            Assert.Equal((int)TeilnehmerLoeschen.TeilnehmerWurdeGeloescht, await Warten<int>(e => _ws.TeilnehmerWurdeGeloescht += e,
                f => _ws.FehlerBeiTeilnehmerLoeschen += f, () => _ws.TeilnehmerLoeschen(teilnehmer, wettbewerb)));
            Assert.Equal((int)TeilnehmerAktualisieren.TeilnehmerWurdeNichtGefunden, await Warten<int>(e => _ws.TeilnehmerWurdeAktualisiert += e,
                f => _ws.FehlerBeiTeilnehmerAktualisieren += f, () => _ws.TeilnehmerAktualisieren(teilnehmer, wettbewerb)));
        }

        [Fact]
        public async Task BewertungenHochladenUndErgebnisseDesVergleichsbewerters()
        {
            var wettbewerb = NeuerWettbewerb();
            await Erstellen(wettbewerb);
            var richter = NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Vergleichsbewerter, "Maier");
            await Anmelden(richter, wettbewerb);
            var richterBogen = Bogen(richter, wettbewerb, 1, 6);
            Assert.True(await Senden(richterBogen, Bogen(richter, wettbewerb, 2, 7)));
            richterBogen.Milchtypmerkmal.Harmonie.Wert = 8;
            Assert.True(await Senden(richterBogen)); // sent again: updated, not added

            Assert.True(await Warten<bool>(e => _ws.GeraetRegistriert += e, f => _ws.FehlerBeiRegisitrierungAufgetreten += f,
                () => _ws.GeraetRegistrieren(new Anmeldung { Seriennummer = "TAB-1", Regionnummer = 3, Regionname = "Zuchtgebiet Drei",
                    Wettbewerbsname = wettbewerb.Name, Ort = wettbewerb.Ort, Datum = wettbewerb.Datum, Rassenname = "HOL" })));

            var ergebnisse = await Warten<List<Tierbewertung>>(e => _ws.VergleichsbewerterErgebnisseVorhanden += e,
                f => _ws.FehlerBeiVergleichsbewerterErgebnisseAnfordern += f, () => _ws.VergleichbewerterErgebnisseAnfordern(wettbewerb));
            Assert.Equal(new[] { 1, 2 }, ergebnisse.Select(b => b.Tiernummer).OrderBy(n => n));
            var erstes = ergebnisse.Single(b => b.Tiernummer == 1);
            Assert.Equal((richter.Id, 6, 8, 6), (erstes.TeilnehmerId, erstes.GesamtMilchtyp, erstes.Milchtypmerkmal.Harmonie.Wert, erstes.Eutermerkmal.Zentralband.Wert));
        }

        [Fact]
        public async Task FreigebenAbgeschlossenUndFreigabeAufheben()
        {
            var wettbewerb = NeuerWettbewerb();
            await Erstellen(wettbewerb);
            var richter = NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Vergleichsbewerter, "Maier");
            var teilnehmer = NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Wettbewerber, "Huber");
            await Anmelden(richter, wettbewerb);
            await Anmelden(teilnehmer, wettbewerb);
            Assert.True(await Senden(Bogen(richter, wettbewerb, 1, 6), Bogen(richter, wettbewerb, 2, 6)));
            Assert.True(await Senden(Bogen(teilnehmer, wettbewerb, 1, 5), Bogen(teilnehmer, wettbewerb, 2, 7)));
            Assert.False(await IstAbgeschlossen(wettbewerb));

            Assert.Equal((int)WettbewerbFreigeben.Freigegeben, await Warten<int>(e => _ws.WettbewerbWurdeFreigegeben += e,
                f => _ws.FehlerBeiWettbewerbFreigebenAufgetreten += f, () => _ws.WettbewerbFreigeben(wettbewerb)));
            Assert.True(await IstAbgeschlossen(wettbewerb));
            Assert.Equal((int)WettbewerbFreigeben.BereitsFreigegeben, await Warten<int>(e => _ws.WettbewerbWurdeFreigegeben += e,
                f => _ws.FehlerBeiWettbewerbFreigebenAufgetreten += f, () => _ws.WettbewerbFreigeben(wettbewerb)));
            Assert.Equal((int)TeilnehmerErstellen.WettbewerbBereitsAbgeschlossen,
                await Anmelden(NeuerTeilnehmer(wettbewerb, TeilnehmerArt.Wettbewerber, "Spaet"), wettbewerb));
            var csv = File.ReadAllText(Path.Combine(_server.DatenOrdner, $"Gesamtergebnis_{wettbewerb.Id}.csv"));
            Assert.Contains("1;Huber;Anna;", csv);

            Assert.True(await Warten<bool>(e => _ws.WettbewerbFreigabeWurdeAufgehoben += e, f => _ws.FehlerBeiWettbewerbFreigabeWurdeAufgehoben += f,
                () => _ws.WettbewerbFreigabeAufheben(wettbewerb)));
            Assert.False(await IstAbgeschlossen(wettbewerb));
        }

        [Fact]
        public async Task OhneServerMeldetWebServiceManagerEinenFehler()
        {
            HttpClient.DefaultProxy = new WebProxy("http://localhost:" + ServerFixture.FreierPort());
            try
            {
                var ws = new WebServiceManager();
                var fehler = await Assert.ThrowsAsync<Exception>(() => Warten<List<Region>>(
                    e => ws.AlleVerfuegbarenRegionenGeholt += e, f => ws.FehlerBeiAlleVerfuegbarenRegionenGeholt += f, ws.AlleVerfuegbareRegionenHolen));
                Assert.StartsWith("Es konnten keine Regionen ermittelt werden!", fehler.Message);
            }
            finally
            {
                HttpClient.DefaultProxy = new WebProxy(_server.ProxyUrl);
            }
        }
    }
}
