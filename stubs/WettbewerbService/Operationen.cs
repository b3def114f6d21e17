// The contest server replacement's operations: SOAP operation name -> call into the core (its SQLite
// repositories, BewertungenAuswerter, GesamtCsvGenerator), answering with the result codes the app's presenters
// decode (the enums in Model/Entity). Data arrives and leaves as the generated WettbewerbService classes,
// converted with the entities' implicit operators.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WS = WettbewerbPortable.Core.WettbewerbService;

namespace WettbewerbService
{
    internal class Operationen
    {
        private readonly RegionRepositorySqlite _regionen = new RegionRepositorySqlite();
        private readonly WettbewerbeRepositorySqlite _wettbewerbe = new WettbewerbeRepositorySqlite();
        private readonly TeilnehmerRepositorySqlite _teilnehmer = new TeilnehmerRepositorySqlite();
        private readonly TierbewertungRepositorySqlite _bewertungen = new TierbewertungRepositorySqlite();
        private readonly string _datenOrdner;
        private readonly ICoreLogger _logger;

        public Operationen(string datenOrdner, ICoreLogger logger)
        {
            _datenOrdner = datenOrdner;
            _logger = logger;
            Tabelle = new Dictionary<string, Func<object[], object>>
            {
                // Regions and the administrator login
                ["AlleVerfuegbareRegionenHolen"] = p => _regionen.GebeAlleElemente().Select(r => (WS.Region)r).ToArray(),
                ["RegionHolen"] = p => _regionen.FindeRegionMitNummer((int)p[0]) is Region r ? (WS.Region)r : null,
                ["RegionAktualisieren"] = p => _regionen.AktualisierenErweitert((WS.Region)p[0]),
                ["AnmeldungFuerRegionAusfuehren"] = p => _regionen.AnmeldungFuerRegionAusfuehren((int)p[1], (string)p[0] ?? ""),

                // Contests
                ["AlleWettbewerbeFuerRegionHolen"] = p => Nach(_wettbewerbe.AlleWettbewerbeFuerRegion((int)p[0])),
                ["AlleVerfuegbareWettbewerbeFuerRegionHolen"] = p => Nach(_wettbewerbe.AlleVerfuegbareWettbewerbeFuerRegion((int)p[0])),
                ["WettbewerbErstellen"] = p => (int)(_wettbewerbe.Erstellen(W(p[0]))
                    ? WettbewerbErstellen.WettbewerbWurdeErstellt : WettbewerbErstellen.WettbewerbKonnteNichtErstelltWerden),
                ["WettbewerbAktualisieren"] = p => WettbewerbAendern(W(p[0])),
                ["WettbewerbLoeschen"] = p => _wettbewerbe.Loeschen(W(p[0])),
                // An unknown contest (deleted on the server) counts as no longer open.
                ["IstWettbewerbAbgeschlossen"] = p => _wettbewerbe.IstWettbewerbVorhanden((string)p[0])?.Abgeschlossen ?? true,
                ["WettbewerbFreigeben"] = p => Freigeben(W(p[0])),
                ["WettbewerbFreigabeAufheben"] = p => FreigabeAufheben(W(p[0])),

                // Participants and the reference judge
                ["TeilnehmerErstellen"] = p => TeilnehmerAnlegen(T(p[0]), W(p[1]), false),
                ["VergleichsbewerterErstellen"] = p => TeilnehmerAnlegen(T(p[0]), W(p[1]), true),
                ["TeilnehmerAktualisieren"] = p => TeilnehmerAendern(T(p[0]), false),
                ["VergleichsbewerterAktualisieren"] = p => TeilnehmerAendern(T(p[0]), true),
                ["TeilnehmerLoeschen"] = p => _teilnehmer.Loeschen(T(p[0])),
                ["VergleichsbewerterAnfordern"] = p => _teilnehmer.GebeVergleichbewerter(W(p[0])) is Teilnehmer t ? (WS.Teilnehmer)t : null,

                // Score sheets and device registration
                ["TierbewertungenErstellen"] = p => BewertungenSpeichern((WS.Tierbewertung[])p[0]),
                ["VergleichsbewerterErgebnisseAnfodern"] = p => _teilnehmer.GebeVergleichbewerter(W(p[0])) is Teilnehmer t
                    ? Bewertungen(t, W(p[0])) : new WS.Tierbewertung[0],
                ["GeraetRegistrieren"] = p => GeraetRegistrieren((WS.Anmeldung)p[0]),
            };
        }

        public IReadOnlyDictionary<string, Func<object[], object>> Tabelle { get; }

        private static Wettbewerb W(object wettbewerb) => (WS.Wettbewerb)wettbewerb;
        private static Teilnehmer T(object teilnehmer) => (WS.Teilnehmer)teilnehmer;
        private static WS.Wettbewerb[] Nach(IEnumerable<Wettbewerb> liste) => liste.Select(w => (WS.Wettbewerb)w).ToArray();

        /// <summary>Stored sheets of a participant; sheets without stored traits cannot be sent and are left out.</summary>
        private WS.Tierbewertung[] Bewertungen(Teilnehmer teilnehmer, Wettbewerb wettbewerb) =>
            _bewertungen.GebeAlleTierbewertungenFuerTeilnehmer(teilnehmer, wettbewerb)
                .Where(b => b.Eutermerkmal != null).Select(b => (WS.Tierbewertung)b).ToArray();

        /// <summary>
        /// Sheets already stored (a second send) are updated, new ones inserted with their traits; the first
        /// sheets sent mark the contest started.
        /// </summary>
        private bool BewertungenSpeichern(WS.Tierbewertung[] bogen)
        {
            var liste = (bogen ?? new WS.Tierbewertung[0]).Select(b => (Tierbewertung)b).ToList();
            if (liste.Count == 0 || !_bewertungen.TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisieren(liste)) return false;
            var wettbewerb = _wettbewerbe.GebeWettbewerbMitId(liste[0].WettbewerbId);
            if (wettbewerb != null && !wettbewerb.Angefangen) _wettbewerbe.WettbewerbAngefangen(wettbewerb, true);
            return true;
        }

        /// <summary>A device registers once per contest; a repeated registration counts as done.</summary>
        private bool GeraetRegistrieren(Anmeldung anmeldung) =>
            _wettbewerbe.IstAnmeldungVorhanden(anmeldung) || _wettbewerbe.GeraetRegistrieren(anmeldung);

        /// <summary>ObjektAktualisieren codes. Release state stays the server's: the form sends it as false.</summary>
        private int WettbewerbAendern(Wettbewerb wettbewerb)
        {
            var gespeichert = _wettbewerbe.GebeWettbewerbMitId(wettbewerb.Id);
            if (gespeichert == null) return (int)ObjektAktualisieren.WurdeNichtGefunden;
            wettbewerb.Abgeschlossen = gespeichert.Abgeschlossen;
            wettbewerb.Angefangen = gespeichert.Angefangen;
            return (int)(_wettbewerbe.Aktualisieren(wettbewerb)
                ? ObjektAktualisieren.WurdeAktualisiert : ObjektAktualisieren.KonnteNichtAktualisiertWerden);
        }

        /// <summary>
        /// WettbewerbFreigeben codes. Closes the contest, evaluates every competitor against the reference judge
        /// and writes the overall CSV into the data folder.
        /// </summary>
        private int Freigeben(Wettbewerb wettbewerb)
        {
            var gespeichert = _wettbewerbe.GebeWettbewerbMitId(wettbewerb.Id);
            if (gespeichert == null || _teilnehmer.GebeVergleichbewerter(gespeichert) == null) return (int)WettbewerbFreigeben.Fehler;
            if (gespeichert.Abgeschlossen) return (int)WettbewerbFreigeben.BereitsFreigegeben;
            if (!_wettbewerbe.WettbewerbAbschliessen(gespeichert.Id)) return (int)WettbewerbFreigeben.Fehler;
            if (!new BewertungenAuswerter(gespeichert, _logger).ErgebnisseAuswertenServer())
            {
                FreigabeAufheben(gespeichert);
                return (int)WettbewerbFreigeben.Fehler;
            }
            var datei = Path.Combine(_datenOrdner, $"Gesamtergebnis_{gespeichert.Id}.csv");
            File.WriteAllText(datei, new GesamtCsvGenerator(_logger).GenerateCSV(gespeichert), Encoding.UTF8);
            _logger.LogInfo("Ergebnisse freigegeben, Gesamtergebnis: " + datei);
            return (int)WettbewerbFreigeben.Freigegeben;
        }

        private bool FreigabeAufheben(Wettbewerb wettbewerb)
        {
            var gespeichert = _wettbewerbe.GebeWettbewerbMitId(wettbewerb.Id);
            if (gespeichert == null) return false;
            gespeichert.Abgeschlossen = false;
            return _wettbewerbe.Aktualisieren(gespeichert);
        }

        /// <summary>TeilnehmerErstellen codes, for a competitor or the contest's one reference judge.</summary>
        private int TeilnehmerAnlegen(Teilnehmer teilnehmer, Wettbewerb wettbewerb, bool vergleichsbewerter)
        {
            var gespeichert = _wettbewerbe.GebeWettbewerbMitId(wettbewerb.Id);
            var fehler = vergleichsbewerter ? TeilnehmerErstellen.VergleichbewerterKonnteNichtGespeichertWerden
                : TeilnehmerErstellen.TeilnehmerKonnteNichtGespeichertWerden;
            if (gespeichert == null) return (int)fehler;
            if (gespeichert.Abgeschlossen) return (int)TeilnehmerErstellen.WettbewerbBereitsAbgeschlossen;
            if (_teilnehmer.IstTeilnehmerMitIdVorhanden(teilnehmer.Id) != null || _teilnehmer.IstTeilnehmerAngemeldet(teilnehmer))
                return (int)TeilnehmerErstellen.TeilnehmerExisitiertBereits;
            if (vergleichsbewerter && _teilnehmer.IstVergleichsBewerterFuerWettbewerbVorhanden(gespeichert))
                return (int)TeilnehmerErstellen.VergleichsbewerterIstBereitsVorhanden;
            teilnehmer.TeilnehmerArt = (int)(vergleichsbewerter ? TeilnehmerArt.Vergleichsbewerter : TeilnehmerArt.Wettbewerber);
            if (!_teilnehmer.Erstellen(teilnehmer)) return (int)fehler;
            return (int)(vergleichsbewerter ? TeilnehmerErstellen.VergleichsbewerteWurdeErstellt : TeilnehmerErstellen.TeilnehmerWurdeErstellt);
        }

        /// <summary>TeilnehmerAktualisieren codes. Status and evaluation stay the server's: the form does not send them.</summary>
        private int TeilnehmerAendern(Teilnehmer teilnehmer, bool vergleichsbewerter)
        {
            var gespeichert = _teilnehmer.IstTeilnehmerMitIdVorhanden(teilnehmer.Id);
            if (gespeichert == null)
                return (int)(vergleichsbewerter ? TeilnehmerAktualisieren.VergleichsbewerterWurdeNichtGefunden
                    : TeilnehmerAktualisieren.TeilnehmerWurdeNichtGefunden);
            teilnehmer.Bewertungsstatus = gespeichert.Bewertungsstatus;
            teilnehmer.SummeAllerAbweichungen = gespeichert.SummeAllerAbweichungen;
            teilnehmer.FremdVergleichsbewerter = gespeichert.FremdVergleichsbewerter;
            if (_teilnehmer.Aktualisieren(teilnehmer))
                return (int)(vergleichsbewerter ? TeilnehmerAktualisieren.VergleichsbewerterWurdeAktualisiert
                    : TeilnehmerAktualisieren.TeilnehmerWurdeAktualisiert);
            return (int)(vergleichsbewerter ? TeilnehmerAktualisieren.VergleichsbewerterKonnteNichtAktualisiertWerden
                : TeilnehmerAktualisieren.TeilnehmerKonnteNichtAktualisiertWerden);
        }
    }
}
