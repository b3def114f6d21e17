/*
 * Wraps a generated SOAP client for the competition web service so that callers start requests
 * without waiting and learn the outcome through plain Action events. On construction it points the
 * client at the active region's WebServiceURL, or at the central server URL from the stored
 * settings if there is no active region. It then sets a five-minute operation timeout and attaches
 * one handler to each Completed event of the client. Each public request method only starts the
 * matching Async call. The handler later checks the completed arguments and raises either a
 * success event with the converted result or the matching error event with a German message.
 * Returned ratings are copied into entity objects and passed through the SQLite rating repository
 * before they are handed on.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.WettbewerbService;
using Wettbewerb = WettbewerbPortable.Core.Model.Entity.Wettbewerb;
using Teilnehmer = WettbewerbPortable.Core.Model.Entity.Teilnehmer;
using Tierbewertung = WettbewerbPortable.Core.Model.Entity.Tierbewertung;
using Anmeldung = WettbewerbPortable.Core.Model.Entity.Anmeldung;
using Eutermerkmal = WettbewerbPortable.Core.Model.Entity.Eutermerkmal;
using Fundamentmerkmal = WettbewerbPortable.Core.Model.Entity.Fundamentmerkmal;
using Koerpermerkmal = WettbewerbPortable.Core.Model.Entity.Koerpermerkmal;
using Milchtypmerkmal = WettbewerbPortable.Core.Model.Entity.Milchtypmerkmal;

namespace WettbewerbPortable.Core.Webservice
{
    /// <summary>
    /// Uses one client instance for its whole lifetime, so the endpoint chosen in the constructor
    /// applies to every request, and a later change of the active region only affects a new
    /// manager. Results carry no request identity: two overlapping calls of the same operation each
    /// raise the same success or error event.
    /// </summary>
    public class WebServiceManager
    {
        /// <summary>
        /// Settings store, read once by GueltigeWebServiceURLSetzen for the central server URL;
        /// each manager creates its own instance here.
        /// </summary>
        private readonly IEinstellungenRepository _einstellungenRepository = new EinstellungRepositorySqlite();

        /// <summary>
        /// Region store, asked for the active region when the endpoint address is chosen.
        /// </summary>
        private readonly IRegionRepository _regionenRepository = new RegionRepositorySqlite();
        /// <summary>
        /// Generated SOAP client; every request and every Completed event in this class goes
        /// through this single instance.
        /// </summary>
        private readonly WebServiceTestSoapClient webReference = new WebServiceTestSoapClient();

        /// <summary>
        /// The order matters. The address is set before InnerChannel is accessed, because accessing
        /// it creates the client's channel from the endpoint as it stands then. Handlers are
        /// attached before any request method can be called from outside.
        /// </summary>
        public WebServiceManager()
        {
            GueltigeWebServiceURLSetzen();
            // TimeSpan(0, 5, 0) means hours, minutes and seconds, so each operation may run up to
            // five minutes. A timeout then arrives as e.Error in the matching Completed handler.
            webReference.InnerChannel.OperationTimeout = new TimeSpan(0, 5, 0);
            // Handlers are registered here. Calling the public WebServiceEreignisseRegistrieren
            // again would attach a second set, so each completion would then raise its manager
            // event twice.
            WebServiceEreignisseRegistrieren();
        }

        /// <summary>
        /// Requests the ratings for two fixed identifier strings and maps the reply the same way as
        /// the VergleichsbewerterErgebnisseAnfodernCompleted handler, raising
        /// VergleichsbewerterErgebnisseVorhanden or FehlerBeiVergleichsbewerterErgebnisseAnfordern.
        /// Because the handler is attached inside the method, each call adds one more subscription
        /// to TierbewertungFuerTeilnehmerHolenCompleted.
        /// </summary>
        private void TestMethodeTierbewertung()
        {
            webReference.TierbewertungFuerTeilnehmerHolenAsync("8a614d89-b88b-477f-aeaf-3e9ddc7bfb01", "5c5840f9-1d40-4dea-b201-e768d4682354");

            webReference.TierbewertungFuerTeilnehmerHolenCompleted += (sender, e) =>
            {
                // A failure, missing arguments or a null array all lead to the error event, so an
                // empty array is the only way an empty rating list is reported as success.
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiVergleichsbewerterErgebnisseAnfordern?.Invoke("Ergebnisse des Vergleichbewerters konnten nicht ermittelt werden! Fehler:" + e?.Error);
                    return;
                }

                // A new SQLite repository is created for each completion and used only to prepare
                // the mapped list.
                TierbewertungRepositorySqlite repository = new TierbewertungRepositorySqlite();

                List<Tierbewertung> tierListe = new List<Tierbewertung>();

                foreach (WettbewerbService.Tierbewertung tierbewertung in e.Result)
                {
                    // Copies the rating field by field from the service type into the entity; the
                    // four Merkmal values go through explicit casts to the entity types of the
                    // same names.
                    Tierbewertung tierDBModel = new Tierbewertung
                    {
                        AbweichungEuter = tierbewertung.AbweichungEuter,
                        AbweichungFundament = tierbewertung.AbweichungFundament,
                        AbweichungKoerper = tierbewertung.AbweichungKoerper,
                        AbweichungMilchtyp = tierbewertung.AbweichungMilchtyp,
                        GesamtEuter = tierbewertung.GesamtEuter,
                        GesamtFundament = tierbewertung.GesamtFundament,
                        GesamtKoerper = tierbewertung.GesamtKoerper,
                        GesamtMilchtyp = tierbewertung.GesamtMilchtyp,
                        Eutermerkmal = (Eutermerkmal)tierbewertung.Eutermerkmal,
                        Fundamentmerkmal = (Fundamentmerkmal)tierbewertung.Fundamentmerkmal,
                        Gesamtabweichung = tierbewertung.Gesamtabweichung,
                        Gesamtnote = tierbewertung.Gesamtnote,
                        Id = tierbewertung.Id,
                        Koerpermerkmal = (Koerpermerkmal)tierbewertung.Koerpermerkmal,
                        Milchtypmerkmal = (Milchtypmerkmal)tierbewertung.Milchtypmerkmal,
                        Regionnummer = tierbewertung.Regionnummer,
                        TeilnehmerArt = tierbewertung.TeilnehmerArt,
                        TeilnehmerId = tierbewertung.TeilnehmerId,
                        Tiernummer = tierbewertung.Tiernummer,
                        WettbewerbId = tierbewertung.WettbewerbId
                    };
                    tierListe.Add(tierDBModel);
                }
                // The list is passed by ref, so the repository may replace it as well as change
                // its items; the event receives whatever tierListe refers to afterwards.
                repository.TierbewertungVorbereiten(ref tierListe);
                VergleichsbewerterErgebnisseVorhanden?.Invoke(tierListe);
            };
        }

        /// <summary>
        /// Success events carry the converted result and the FehlerBei events a German message.
        /// Every raise uses a null-conditional Invoke, so raising an event with no subscriber does
        /// nothing.
        /// </summary>
        public event Action<List<Model.Entity.Region>> AlleVerfuegbarenRegionenGeholt;

        public event Action<List<Wettbewerb>> AlleVerfuegbareWettbewerbeFuerRegionGeholt;

        public event Action<List<Wettbewerb>> AlleWettbewerbeFuerRegionGeholt;

        public event Action<bool> AnmeldungFuerRegionAusgefuehrt;

        /// <summary>
        /// Raised only by GueltigeWebServiceURLSetzen, when neither the active region nor the
        /// settings yield a usable URL.
        /// </summary>
        public event Action<string> FehlerAufgetreten;

        public event Action<string> FehlerBeiAlleVerfuegbarenRegionenGeholt;

        public event Action<string> FehlerBeiAlleVerfuegbareWettbewerbeFuerRegionHolen;

        public event Action<string> FehlerBeiAlleWettbewerbeFuerRegionGeholt;

        public event Action<string> FehlerBeiAnmeldungFuerRegionAusgefuehrt;

        public event Action<string> FehlerBeiIstWettbewerbAbgeschlossenCompleted;

        public event Action<string> FehlerBeiRegionAktualisiert;

        public event Action<string> FehlerBeiRegionGeholt;

        public event Action<string> FehlerBeiRegistrierungAufgetreten;

        public event Action<string> FehlerBeiTeilnehmerAktualisieren;

        public event Action<string> FehlerBeiTeilnehmerErstellen;

        public event Action<string> FehlerBeiTeilnehmerLoeschen;

        public event Action<string> FehlerBeiTierbewertungenWurdenErstellt;

        public event Action<string> FehlerBeiVergleichbewerterAktualisieren;

        public event Action<string> FehlerBeiVergleichbewerterErstellen;

        public event Action<string> FehlerBeiVergleichsbewerterAnfordern;

        public event Action<string> FehlerBeiVergleichsbewerterErgebnisseAnfordern;

        public event Action<string> FehlerBeiWettbewerbFreigabeWurdeAufgehoben;

        public event Action<string> FehlerBeiWettbewerbFreigebenAufgetreten;

        public event Action<string> FehlerBeiWettbewerbWurdeAktualisiert;

        public event Action<string> FehlerBeiWettbewerbWurdeErfolgreichErstellt;

        public event Action<string> FehlerBeiWettbewerbWurdeGeloescht;

        public event Action<bool> GeraetRegistriert;

        public event Action<bool> IstWettbewerbAbgeschlossen;

        public event Action<int> RegionAktualisiert;

        public event Action<Model.Entity.Region> RegionGeholt;

        public event Action<int> TeilnehmerWurdeAktualisiert;

        public event Action<int> TeilnehmerWurdeErstellt;

        public event Action<int> TeilnehmerWurdeGeloescht;

        public event Action<bool> TierbewertungenWurdenErstellt;

        public event Action<int> VergleichsbewerterWurdeAktualisiert;

        public event Action<int> VergleichsbewerterWurdeErstellt;

        /// <summary>
        /// Carries the mapped ratings after repository preparation. Both the comparison-rater
        /// results request and the private test method raise it.
        /// </summary>
        public event Action<List<Tierbewertung>> VergleichsbewerterErgebnisseVorhanden;

        public event Action<Teilnehmer> VergleichsbewerterVorhanden;

        public event Action<bool> WettbewerbFreigabeWurdeAufgehoben;

        public event Action<int> WettbewerbWurdeAktualisiert;

        public event Action<int> WettbewerbWurdeErfolgreichErstellt;

        public event Action<int> WettbewerbWurdeFreigegeben;

        public event Action<int> WettbewerbWurdeGeloescht;

        /// <summary>
        /// The result arrives through AlleVerfuegbarenRegionenGeholt, with every region mapped with
        /// Aktiv set to 0, or through FehlerBeiAlleVerfuegbarenRegionenGeholt.
        /// </summary>
        public void AlleVerfuegbareRegionenHolen()
        {
            webReference.AlleVerfuegbareRegionenHolenAsync();
        }

        /// <summary>
        /// The result arrives through AlleVerfuegbareWettbewerbeFuerRegionGeholt or
        /// FehlerBeiAlleVerfuegbareWettbewerbeFuerRegionHolen; the region number is passed on
        /// unchecked.
        /// </summary>
        public void AlleVerfuegbareWettbewerbeFuerRegionHolen(int regionNummer)
        {
            webReference.AlleVerfuegbareWettbewerbeFuerRegionHolenAsync(regionNummer);
        }

        /// <summary>
        /// Unlike the previous request, its handler drops null entries from the returned array
        /// before raising AlleWettbewerbeFuerRegionGeholt.
        /// </summary>
        public void AlleWettbewerbeFuerRegionHolen(int regionNummer)
        {
            webReference.AlleWettbewerbeFuerRegionHolenAsync(regionNummer);
        }

        /// <summary>
        /// The password is sent to the service as given, and the boolean answer arrives through
        /// AnmeldungFuerRegionAusgefuehrt.
        /// </summary>
        public void AnmeldungFuerRegionAusfuehren(string passwort, int regionNummer)
        {
            webReference.AnmeldungFuerRegionAusfuehrenAsync(passwort, regionNummer);
        }

        /// <summary>
        /// The outcome arrives through GeraetRegistriert or FehlerBeiRegistrierungAufgetreten.
        /// </summary>
        public void GeraetRegistrieren(Anmeldung anmeldung)
        {
            webReference.GeraetRegistrierenAsync(anmeldung);
        }

        /// <summary>
        /// Only the Id is sent, so a null wettbewerb throws here, before any request starts,
        /// instead of reaching an error event.
        /// </summary>
        public void IstWettbewerbAbgeschlossenAnfordern(Wettbewerb wettbewerb)
        {
            webReference.IstWettbewerbAbgeschlossenAsync(wettbewerb.Id);
        }

        /// <summary>
        /// The returned number arrives through RegionAktualisiert. On failure,
        /// FehlerBeiRegionAktualisiert receives only Error.Message, not the full exception text.
        /// </summary>
        public void RegionAktualisieren(Model.Entity.Region region)
        {
            webReference.RegionAktualisierenAsync(region);
        }

        /// <summary>
        /// The single region arrives through RegionGeholt, handed on as the client returns it.
        /// </summary>
        public void RegionHolen(int regionNummer)
        {
            webReference.RegionHolenAsync(regionNummer);
        }

        /// <summary>
        /// The three participant requests follow one pattern. The service's integer answer arrives
        /// through TeilnehmerWurdeAktualisiert, TeilnehmerWurdeErstellt or
        /// TeilnehmerWurdeGeloescht, and a failure through the matching FehlerBeiTeilnehmer event.
        /// </summary>
        public void TeilnehmerAktualisieren(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            webReference.TeilnehmerAktualisierenAsync(teilnehmer, wettbewerb);
        }

        public void TeilnehmerErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            webReference.TeilnehmerErstellenAsync(teilnehmer, wettbewerb);
        }

        public void TeilnehmerLoeschen(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            webReference.TeilnehmerLoeschenAsync(teilnehmer, wettbewerb);
        }

        /// <summary>
        /// Copies the list into the array that the client sends, and the boolean answer arrives
        /// through TierbewertungenWurdenErstellt. An empty list sends a zero-length array; a null
        /// list throws on Count before any request is made.
        /// </summary>
        public void TierbewertungenErstellen(List<Tierbewertung> tierListe)
        {
            WettbewerbService.Tierbewertung[] array = new WettbewerbService.Tierbewertung[tierListe.Count];
            foreach (Tierbewertung tierbewertung in tierListe)
            {
                // Each element goes to the index that IndexOf reports for it. The assignment turns
                // an entity into the service type, so a conversion or inheritance between the two
                // Tierbewertung types must exist for this line to compile.
                array[tierListe.IndexOf(tierbewertung)] = tierbewertung;
            }

            webReference.TierbewertungenErstellenAsync(array);
        }

        /// <summary>
        /// Its handler copies the returned ratings into entities, runs them through
        /// TierbewertungVorbereiten and raises VergleichsbewerterErgebnisseVorhanden.
        /// </summary>
        public void VergleichbewerterErgebnisseAnfordern(Wettbewerb wettbewerb)
        {
            webReference.VergleichsbewerterErgebnisseAnfodernAsync(wettbewerb);
        }

        /// <summary>
        /// Updating and creating a comparison rater both send the participant together with the
        /// competition. The integer answer arrives through VergleichsbewerterWurdeAktualisiert or
        /// VergleichsbewerterWurdeErstellt.
        /// </summary>
        public void VergleichsbewerterAktualisieren(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            webReference.VergleichsbewerterAktualisierenAsync(teilnehmer, wettbewerb);
        }

        /// <summary>
        /// The returned participant is raised unchanged through VergleichsbewerterVorhanden.
        /// </summary>
        public void VergleichsbewerterAnfordern(Wettbewerb wettbewerb)
        {
            webReference.VergleichsbewerterAnfordernAsync(wettbewerb);
        }

        public void VergleichsbewerterErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            webReference.VergleichsbewerterErstellenAsync(teilnehmer, wettbewerb);
        }

        /// <summary>
        /// Attaches one lambda per Completed event of the client. Each lambda tests the same three
        /// failure conditions and returns after raising the error event; otherwise it raises the
        /// success event, converting the result where needed. Apart from the test method and the
        /// URL check, these handlers are the only code that raises the manager's events.
        /// </summary>
        public void WebServiceEreignisseRegistrieren()
        {
            webReference.WettbewerbLoeschenCompleted +=
                (s, e) =>
                {
                    // The error test comes first because reading Result from failed completed
                    // arguments rethrows the error. Where Result is a value type, e?.Result is a
                    // nullable that is null only when e itself is null.
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        // Formatting e?.Error puts the exception's full ToString text into the
                        // message, including type and stack trace; when e is null, the placeholder
                        // is left empty.
                        FehlerBeiWettbewerbWurdeGeloescht?.Invoke(string.Format("Fehler beim löschen des Wettbewerbs :{0}",
                            e?.Error));
                        return;
                    }

                    WettbewerbWurdeGeloescht?.Invoke(e.Result);
                };

            // The boolean answer is raised through IstWettbewerbAbgeschlossen.
            webReference.IstWettbewerbAbgeschlossenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiIstWettbewerbAbgeschlossenCompleted?.Invoke(string.Format("Fehler beim löschen des Wettbewerbs :{0}", e?.Error));
                        return;
                    }

                    IstWettbewerbAbgeschlossen?.Invoke(e.Result);
                };

            webReference.WettbewerbFreigabeAufhebenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        // Only Error.Message is used here, so the text is short; when e is null,
                        // it ends right after the colon.
                        FehlerBeiWettbewerbFreigabeWurdeAufgehoben?.Invoke($"Region konnte nicht aktualisiert werden: {e?.Error?.Message}");
                        return;
                    }

                    WettbewerbFreigabeWurdeAufgehoben?.Invoke(e.Result);
                };

            webReference.RegionAktualisierenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiRegionAktualisiert?.Invoke($"Region konnte nicht aktualisiert werden: {e?.Error?.Message}");
                        return;
                    }

                    RegionAktualisiert?.Invoke(e.Result);
                };

            // The boolean answer from the service is passed straight to
            // AnmeldungFuerRegionAusgefuehrt.
            webReference.AnmeldungFuerRegionAusfuehrenCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiAnmeldungFuerRegionAusgefuehrt?.Invoke("Anmeldung ist Fehlergeschlagen! Fehler:" + e?.Error);
                    return;
                }

                AnmeldungFuerRegionAusgefuehrt?.Invoke(e.Result);
            };

            // Each returned competition is added as it is, and null entries are kept, unlike in
            // the AlleWettbewerbeFuerRegionHolenCompleted handler.
            webReference.AlleVerfuegbareWettbewerbeFuerRegionHolenCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiAlleVerfuegbareWettbewerbeFuerRegionHolen?.Invoke("Es konnten keine Regionen ermittelt werden! Fehler:" + e?.Error);
                    return;
                }

                List<Wettbewerb> wettbewerbListe = new List<Wettbewerb>();

                foreach (WettbewerbService.Wettbewerb item in e.Result)
                {
                    // Adding a service Wettbewerb to a list of entity Wettbewerb needs an implicit
                    // conversion or inheritance between the two types.
                    wettbewerbListe.Add(item);
                }

                AlleVerfuegbareWettbewerbeFuerRegionGeholt?.Invoke(wettbewerbListe);
            };


            webReference.RegionHolenCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiRegionGeholt?.Invoke("Es konnten keine Regionen ermittelt werden! Fehler:" + e?.Error);
                    return;
                }

                RegionGeholt?.Invoke(e.Result);
            };

            webReference.AlleVerfuegbareRegionenHolenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiAlleVerfuegbarenRegionenGeholt?.Invoke("Es konnten keine Regionen ermittelt werden! Fehler:" + e?.Error);
                        return;
                    }

                    // Regions are rebuilt field by field rather than converted. Aktiv is set to 0
                    // for every region whatever the server sends, and entity fields not listed
                    // keep their defaults.
                    List<Model.Entity.Region> regionen = new List<Model.Entity.Region>();

                    foreach (WettbewerbService.Region region in e.Result)
                    {
                        regionen.Add(new Model.Entity.Region
                        {
                            AdministratorPsw = region.AdministratorPsw,
                            Aktiv = 0,
                            FTPFilesDirectory = region.FTPFilesDirectory,
                            Name = region.Name,
                            Nummer = region.Nummer,
                            WebServiceURL = region.WebServiceURL,
                            ZentralServer = region.ZentralServer
                        });
                    }

                    AlleVerfuegbarenRegionenGeholt?.Invoke(regionen);
                };

            webReference.AlleWettbewerbeFuerRegionHolenCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiAlleWettbewerbeFuerRegionGeholt?.Invoke("Es konnten keine Wettbewerb zur Region ermittelt werden! Fehler:" + e?.Error);
                    return;
                }

                List<Wettbewerb> wettbewerbListe = new List<Wettbewerb>();

                foreach (WettbewerbService.Wettbewerb wettbewerb in e.Result)
                {
                    // Null entries are skipped, so the raised list can be shorter than the
                    // returned array; an empty array still raises the success event with an empty
                    // list.
                    if (wettbewerb != null)
                    {
                        wettbewerbListe.Add(wettbewerb);
                    }
                }

                AlleWettbewerbeFuerRegionGeholt?.Invoke(wettbewerbListe);
            };
            // Creating and updating a competition both report the service's integer answer, and
            // their failure paths differ only in which event is raised.
            webReference.WettbewerbErstellenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiWettbewerbWurdeErfolgreichErstellt?.Invoke("Wettbewerb konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    WettbewerbWurdeErfolgreichErstellt?.Invoke(e.Result);
                };

            webReference.WettbewerbAktualisierenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiWettbewerbWurdeAktualisiert?.Invoke("Wettbewerb konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    WettbewerbWurdeAktualisiert?.Invoke(e.Result);
                };

            webReference.TeilnehmerLoeschenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiTeilnehmerLoeschen?.Invoke("Teilnehmer konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    TeilnehmerWurdeGeloescht?.Invoke(e.Result);
                };

            webReference.TeilnehmerAktualisierenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiTeilnehmerAktualisieren?.Invoke("Teilnehmer konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    TeilnehmerWurdeAktualisiert?.Invoke(e.Result);
                };

            webReference.VergleichsbewerterAktualisierenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiVergleichbewerterAktualisieren?.Invoke("Teilnehmer konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    VergleichsbewerterWurdeAktualisiert?.Invoke(e.Result);
                };

            webReference.VergleichsbewerterErstellenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiVergleichbewerterErstellen?.Invoke("Teilnehmer konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    VergleichsbewerterWurdeErstellt?.Invoke(e.Result);
                };

            webReference.TeilnehmerErstellenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiTeilnehmerErstellen?.Invoke("Teilnehmer konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    TeilnehmerWurdeErstellt?.Invoke(e.Result);
                };

            // The boolean answer reports the outcome of the batch sent by TierbewertungenErstellen
            // as a whole.
            webReference.TierbewertungenErstellenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiTierbewertungenWurdenErstellt?.Invoke("Tierbewertungen konnte nicht auf dem Server gespeichert werden! Fehler:" + e?.Error);
                        return;
                    }

                    TierbewertungenWurdenErstellt?.Invoke(e.Result);
                };

            webReference.WettbewerbFreigebenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiWettbewerbFreigebenAufgetreten?.Invoke("Wettbewerb konnte freigegeben werden! Fehler:" + e?.Error);
                        return;
                    }

                    WettbewerbWurdeFreigegeben?.Invoke(e.Result);
                };

            webReference.GeraetRegistrierenCompleted +=
                (s, e) =>
                {
                    if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                    {
                        FehlerBeiRegistrierungAufgetreten?.Invoke("Wettbewerb konnte freigegeben werden! Fehler:" + e?.Error);
                        return;
                    }

                    GeraetRegistriert?.Invoke(e.Result);
                };

            // Maps the reply as the test method does: each returned rating is copied into an
            // entity, then the list is prepared by the repository and raised.
            webReference.VergleichsbewerterErgebnisseAnfodernCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiVergleichsbewerterErgebnisseAnfordern?.Invoke("Ergebnisse des Vergleichbewerters konnten nicht ermittelt werden! Fehler:" + e?.Error);
                    return;
                }
                TierbewertungRepositorySqlite repository = new TierbewertungRepositorySqlite();

                List<Tierbewertung> tierListe = new List<Tierbewertung>();
                foreach (WettbewerbService.Tierbewertung tierbewertung in e.Result)
                {
                    Tierbewertung tierDBModel = new Tierbewertung
                    {
                        AbweichungEuter = tierbewertung.AbweichungEuter,
                        AbweichungFundament = tierbewertung.AbweichungFundament,
                        AbweichungKoerper = tierbewertung.AbweichungKoerper,
                        AbweichungMilchtyp = tierbewertung.AbweichungMilchtyp,
                        GesamtEuter = tierbewertung.GesamtEuter,
                        GesamtFundament = tierbewertung.GesamtFundament,
                        GesamtKoerper = tierbewertung.GesamtKoerper,
                        GesamtMilchtyp = tierbewertung.GesamtMilchtyp,
                        Eutermerkmal = (Eutermerkmal)tierbewertung.Eutermerkmal,
                        Fundamentmerkmal = (Fundamentmerkmal)tierbewertung.Fundamentmerkmal,
                        Gesamtabweichung = tierbewertung.Gesamtabweichung,
                        Gesamtnote = tierbewertung.Gesamtnote,
                        Id = tierbewertung.Id,
                        Koerpermerkmal = (Koerpermerkmal)tierbewertung.Koerpermerkmal,
                        Milchtypmerkmal = (Milchtypmerkmal)tierbewertung.Milchtypmerkmal,
                        Regionnummer = tierbewertung.Regionnummer,
                        TeilnehmerArt = tierbewertung.TeilnehmerArt,
                        TeilnehmerId = tierbewertung.TeilnehmerId,
                        Tiernummer = tierbewertung.Tiernummer,
                        WettbewerbId = tierbewertung.WettbewerbId
                    };
                    tierListe.Add(tierDBModel);
                }

                repository.TierbewertungVorbereiten(ref tierListe);
                VergleichsbewerterErgebnisseVorhanden?.Invoke(tierListe);
            };

            webReference.VergleichsbewerterAnfordernCompleted += (s, e) =>
            {
                if ((!string.IsNullOrEmpty(e?.Error?.Message)) || (e == null) || (e?.Result == null))
                {
                    FehlerBeiVergleichsbewerterAnfordern?.Invoke("Vergleichbewerter konnte nicht ermittelt werden! Fehler:" + e?.Error);
                    return;
                }

                VergleichsbewerterVorhanden?.Invoke(e.Result);
            };
        }

        /// <summary>
        /// The result arrives through WettbewerbWurdeAktualisiert or
        /// FehlerBeiWettbewerbWurdeAktualisiert.
        /// </summary>
        public void WettbewerbAktualisieren(Wettbewerb wettbewerb)
        {
            webReference.WettbewerbAktualisierenAsync(wettbewerb);
        }

        /// <summary>
        /// The result arrives through WettbewerbWurdeErfolgreichErstellt or
        /// FehlerBeiWettbewerbWurdeErfolgreichErstellt.
        /// </summary>
        public void WettbewerbErstellen(Wettbewerb wettbewerb)
        {
            webReference.WettbewerbErstellenAsync(wettbewerb);
        }

        /// <summary>
        /// The boolean answer arrives through WettbewerbFreigabeWurdeAufgehoben; its error message
        /// carries only Error.Message.
        /// </summary>
        public void WettbewerbFreigabeAufheben(Wettbewerb wettbewerb)
        {
            webReference.WettbewerbFreigabeAufhebenAsync(wettbewerb);
        }

        /// <summary>
        /// The result arrives through WettbewerbWurdeFreigegeben or
        /// FehlerBeiWettbewerbFreigebenAufgetreten.
        /// </summary>
        public void WettbewerbFreigeben(Wettbewerb wettbewerb)
        {
            webReference.WettbewerbFreigebenAsync(wettbewerb);
        }

        /// <summary>
        /// The result arrives through WettbewerbWurdeGeloescht or
        /// FehlerBeiWettbewerbWurdeGeloescht.
        /// </summary>
        public void WettbewerbLoeschen(Wettbewerb wettbewerb)
        {
            webReference.WettbewerbLoeschenAsync(wettbewerb);
        }

        /// <summary>
        /// Chooses the endpoint, and an active region wins over the central server URL. For
        /// example, an active region with an empty WebServiceURL gives an empty result even when
        /// the settings hold a URL, so the error event is raised and the address stays unchanged.
        /// </summary>
        private void GueltigeWebServiceURLSetzen()
        {
            Model.Entity.Region aktiveRegion = _regionenRepository.AktiveRegionHolen();
            // The settings are read even when a region is active. The result of GebeEinstellung is
            // dereferenced directly, so a null settings object throws inside the constructor.
            string zentralServerURL = _einstellungenRepository.GebeEinstellung().ZentralServerURL;
            string gueltigeWebServiceURL = (aktiveRegion != null) ? aktiveRegion.WebServiceURL : zentralServerURL;

            // On a null or empty URL, the client keeps the address it was built with, and the
            // constructor goes on with the timeout and handler setup.
            if (string.IsNullOrEmpty(gueltigeWebServiceURL))
            {
                FehlerAufgetreten?.Invoke("Es konnte keine gültige WebServiceURL gefunden werden!");
                return;
            }

            // EndpointAddress parses the string as a URI, so a malformed URL throws here and the
            // constructor fails.
            webReference.Endpoint.Address = new EndpointAddress(gueltigeWebServiceURL);
        }
    }
}
