/*
 * Computes, for each ordinary competitor of one competition, how far their animal ratings deviate
 * from the comparison judge's ratings, and stores the results. The constructor loads the
 * participant list and the comparison judge's ratings once, so both evaluation methods work on
 * that snapshot. For each competitor they call AbweichungenAusrechnen, which loads that
 * competitor's ratings, pairs each with the judge's rating for the same animal number and adds up
 * the per-animal totals. The mobile run saves the ratings and then sets the status; the server run
 * saves the participant with its sum first and then the ratings. Exceptions from the calculation
 * reach the public methods' catch blocks and become false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;

namespace WettbewerbPortable.Core.Helper
{
    public class BewertungenAuswerter
    {
        private readonly ICoreLogger _logger;
        private readonly Wettbewerb _aktuellerWettbewerb;
        /// <summary>
        /// Every participant of the competition, comparison judges included; both evaluation loops
        /// filter on TeilnehmerArt so only Wettbewerber entries are processed.
        /// </summary>
        private readonly List<Teilnehmer> _alleWettbewerber;
        /// <summary>
        /// Ratings of the comparison judge, searched by Tiernummer for every competitor animal;
        /// loaded once in the constructor, so ratings changed afterwards are not seen by this
        /// instance.
        /// </summary>
        private readonly List<Tierbewertung> _vergleichsBewerterErgebnisse;
        private readonly ITeilnehmerRepository _teilnehmerRepository;
        private readonly ITierbewertungRepository _tierbewertungRepository;

        public BewertungenAuswerter(Wettbewerb wettbewerb, ICoreLogger logger)
        {
            _logger = logger;
            _aktuellerWettbewerb = wettbewerb;
            _logger.LogDebug("INIT BewertungenAuswerter");
            // The SQLite repositories are created here rather than passed in, so this class always
            // reads and writes through them.
            _teilnehmerRepository = new TeilnehmerRepositorySqlite();
            _tierbewertungRepository = new TierbewertungRepositorySqlite();
           
            // Loaded once; the evaluation methods change these objects in memory and write them
            // back, and later database changes are not seen by this instance.
            _alleWettbewerber = _teilnehmerRepository.AlleTeilnehmerAktuellesWettbewerbes(_aktuellerWettbewerb);
            // The judge returned here has its ratings fetched with the same repository call that
            // AbweichungenAusrechnen uses for each competitor.
            var vergleichsBewerter = _teilnehmerRepository.GebeVergleichbewerter(_aktuellerWettbewerb);
            _vergleichsBewerterErgebnisse = _tierbewertungRepository.GebeAlleTierbewertungenFuerTeilnehmer(vergleichsBewerter, _aktuellerWettbewerb);
        }

        /// <summary>
        /// Evaluates only competitors whose status is Versendet or ErgebnisLiegtVor, and marks
        /// each one ErgebnisLiegtVor after its ratings are saved. Returns false when saving ratings
        /// fails. A caught exception is logged and yields false.
        /// </summary>
        public bool ErgebnisseAuswertenMobil()
        {
            // Each competitor is written on its own as the loop goes, so those handled before a
            // failing step keep their saved ratings and status.
            try
            {
                _logger.LogDebug("Starte die Auswertung auf dem mobilen Client");
                foreach (var wettbewerber in _alleWettbewerber)
                {

                    //nur Teilnehmer ohne Vergleich bewerten auswerten
                    if (wettbewerber.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
                    {

                        //nur teilnehmer, deren bewertung fertiggestellt oder bereits ausgewertet wurde, werden ausgewertet
                        if (wettbewerber.Bewertungsstatus == (int)Bewertungsstatus.Versendet ||
                           wettbewerber.Bewertungsstatus == (int)Bewertungsstatus.ErgebnisLiegtVor)
                        {
                            // Overwritten through the out parameter; for example deviations of 2,
                            // 0 and 5 on three animals give 7.
                            var summeAllerAbweichungen = 0;
                            var wettbewerberBewertungenMitErgebnisse = AbweichungenAusrechnen(wettbewerber,
                                out summeAllerAbweichungen);
                            // Set only in memory here; it reaches the database with the
                            // participant update below, which is skipped when the competitor has
                            // no ratings.
                            wettbewerber.SummeAllerAbweichungen = summeAllerAbweichungen;

                            //bewertungen vom Teilnehmer in Datenbank speichern
                            if (wettbewerberBewertungenMitErgebnisse.Count > 0)
                            {
                                // A failed write ends the whole run at once, so later competitors
                                // are not evaluated.
                                if (!_tierbewertungRepository.ExistierendeTierbewertungenVollstaendigAktualisieren(wettbewerberBewertungenMitErgebnisse))
                                {
                                    _logger.LogDebug(string.Format("Die Abweichungen für Teilnehmer {0} konnte nicht in Datenbank gespeichert werden", wettbewerber.Nachname));
                                    return false;
                                }
                                _logger.LogDebug(string.Format(
                                        "Die Abweichungen für Teilnehmer {0} wurden erfolgreich ausgerechnet und in die Datenbank gespeichert",
                                        wettbewerber.Nachname));
                            }
                            else
                            {
                                _logger.LogError(string.Format(
                              "Bewertungen für die Auswertung konnten für Teilnehmer {0},{1} nicht ermittel werden", wettbewerber.Nachname, wettbewerber.Vorname));
                                continue;
                            }


                            // The status changes only after the ratings were saved, so
                            // ErgebnisLiegtVor marks competitors whose deviations are stored.
                            wettbewerber.Bewertungsstatus = (int)Bewertungsstatus.ErgebnisLiegtVor;
                            // A failed participant update is only logged; the loop goes on and the
                            // method can still return true.
                            if (!_teilnehmerRepository.Aktualisieren(wettbewerber))
                            {
                                _logger.LogDebug(string.Format(
                              "Teilnehmer {0} konnte nicht aktualisiert werden",
                              wettbewerber.Nachname));
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged, not the stack trace.
                _logger.LogError("Bei der Auswertung ist ein Fehler aufgetreten ex"+ex.Message);
                return false;
            }
           return true;
        }

        /// <summary>
        /// Evaluates every competitor regardless of status and does not change the
        /// status. It stops at the first failed write, and participants written earlier stay saved.
        /// A caught exception is logged and yields false.
        /// </summary>
        public bool ErgebnisseAuswertenServer()
        {
            try
            {
                _logger.LogDebug("Starte die Auswertung auf dem Server");
                foreach (var wettbewerber in _alleWettbewerber)
                {
                    //nur Teilnehmer ohne Vergleich bewerten auswerten
                    if (wettbewerber.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
                    {
                        _logger.LogDebug("Starte die Auswertungen für Teilnehmer: " + wettbewerber.Nachname);
                        var summeAllerAbweichungen = 0;
                        var wettbewerberBewertungenMitErgebnisse = AbweichungenAusrechnen(wettbewerber,
                                out summeAllerAbweichungen);
                        wettbewerber.SummeAllerAbweichungen = summeAllerAbweichungen;

                        // The participant, with its new sum, is written before its ratings, so a
                        // competitor without ratings still gets a sum of 0 stored.
                        if (!_teilnehmerRepository.Aktualisieren(wettbewerber))
                        {
                            _logger.LogDebug(string.Format(
                                "Summe Aller Abweichungen für Teilnehmer {0} konnte nicht aktualisiert werden",
                                wettbewerber.Nachname));
                            return false;
                        }

                        if (wettbewerberBewertungenMitErgebnisse.Count > 0)
                        {
                            _logger.LogDebug("Die Auswertungen in die Datenbank speichern");
                            if (!_tierbewertungRepository.ExistierendeTierbewertungenVollstaendigAktualisieren(wettbewerberBewertungenMitErgebnisse))
                            {
                                _logger.LogDebug(string.Format("Die Abweichungen für Teilnehmer {0} konnte nicht in Datenbank gespeichert werden", wettbewerber.Nachname));
                                return false;
                            }
                            _logger.LogDebug(string.Format(
                                    "Die Abweichungen für Teilnehmer {0} wurden erfolgreich ausgerechnet und in die Datenbank gespeichert",
                                    wettbewerber.Nachname));
                        }
                        else
                        {
                            // Unlike the mobile run this only logs and goes on; the participant
                            // was already updated above.
                            _logger.LogError(string.Format(
                                   "Bewertungen für die Auswertung konnten für Teilnehmer {0},{1} nicht ermittel werden", wettbewerber.Nachname, wettbewerber.Vorname));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Bei der Auswertung ist ein Fehler aufgetreten ex" + ex.Message);
                return false;
            }
            return true;
        }

       

        /// <summary>
        /// Holt die Vergleichsbewertung und rechnet die Abweichung zwischen Teilnehmer- und Vergleichsbewerter aus.
        /// </summary>
        /// <param name="teilnehmer"></param>
        /// <param name="summeAllerAbweichungen"></param>
        private List<Tierbewertung> AbweichungenAusrechnen(Teilnehmer teilnehmer, out int summeAllerAbweichungen)
        {
            _logger.LogDebug("AbweichungenAusrechnen():Auswertungen für Teilnehmer: " + teilnehmer.Nachname + " starten");
            summeAllerAbweichungen = 0;
            var wettbewerberBewertungenMitErgebnisse = new List<Tierbewertung>();

            try
            {
                // Fetched fresh on every call, unlike the comparison ratings cached in the
                // constructor.
                var wettbewerberBewertungen =
                    _tierbewertungRepository.GebeAlleTierbewertungenFuerTeilnehmer(teilnehmer, _aktuellerWettbewerb);
                foreach (var tierbewertung in wettbewerberBewertungen)
                {
                    // The comparison rating is matched by Tiernummer alone: FirstOrDefault takes
                    // the first match, or null when the judge rated no animal with that number,
                    // and that value is passed unchanged to AbweichungBerechnen together with the
                    // competition's Notenvorschlag.
                    _logger.LogDebug(string.Format("AbweichungenAusrechnen():Auswertung für Tier: {0}",
                       tierbewertung.Tiernummer));

                    //bewertung für wettbewerber-tier von vergleichsbewerter holen
                    var vergleichsTierbewertung =
                        _vergleichsBewerterErgebnisse.FirstOrDefault(b => b.Tiernummer == tierbewertung.Tiernummer);

                    //abweichungen ausrechnen 
                    tierbewertung.AbweichungBerechnen(vergleichsTierbewertung, _aktuellerWettbewerb.Notenvorschlag);

                    //alle abweichungen zusammenrechnen
                    summeAllerAbweichungen = summeAllerAbweichungen + tierbewertung.GesamtabweichungBerechnen();
                    // Each rating is added after its deviation fields were computed, so the list
                    // holds every fetched rating in repository order; an empty list means the
                    // competitor had no ratings.
                    wettbewerberBewertungenMitErgebnisse.Add(tierbewertung);

                }
            }
            catch (Exception ex)
            {
                // The exception is passed on, so no partial list or total is saved as the result.
                _logger.LogError(string.Format("Bei der Ausrechnung der Abweichungen ist ein Fehler aufgetreten: {0}", ex.Message));
                throw;
            }
            return wettbewerberBewertungenMitErgebnisse;
        }

    }
}
