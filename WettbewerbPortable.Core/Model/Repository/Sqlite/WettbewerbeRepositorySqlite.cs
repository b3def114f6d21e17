/*
 * Stores and reads competitions (Wettbewerb), their optional young and old age-group rows
 * (WettbewerbTiere), and device registrations (Anmeldung) through the SQLite connection. A read
 * that returns a Wettbewerb usually also attaches its age-group rows. It does this by querying
 * WettbewerbTiere by WettbewerbId twice, once with AltergruppeJung false and once with it true, so
 * callers get one filled object instead of separate rows. Aktualisieren and
 * WettbewerbAufAktivSetzen call BeginTransaction and then RunInTransaction, and Erstellen uses
 * RunInTransaction alone. In all three, a flag set inside the lambda is read afterwards to choose
 * between Commit and Rollback. Aktualisieren relies on GebeWettbewerbMitId to load the stored
 * state it compares the new values against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;

namespace WettbewerbPortable.Core.Model.Repository.Sqlite
{
    /// <summary>
    /// Der Wettbewerbe-Repository
    ///     -Handelt die erstellung / Aktialisierung der Wettbewerbe
    /// </summary>
    public class WettbewerbeRepositorySqlite : RepositoryBase, IWettbewerbRepository
    {
        public WettbewerbeRepositorySqlite()
            : base(typeof(WettbewerbeRepositorySqlite).Name)
        { }

        /// <summary>
        /// gibt den aktiv Wettbewerb fuer eine Region zurueck
        /// </summary>
        /// <param name="regionNummer">die Regionnummer des Wettbewerbes, welcher gerade aktiv ist
        ///                         ist gibt es mehr als eine, dann wird der zurueck gegeben, der als erstes in der Datenbank ist.</param>
        /// <returns>den momentan aktivem Wettbewerb zurueck, </returns>
        public Entity.Wettbewerb AktiverWettbewerbFuerRegion(int regionNummer)
        {
            _logger.LogDebug(string.Format("Aktiviere Wettbewerbe fuer Region {0} holen", regionNummer));

            // Only the first row with Aktiv set is taken, and nothing here checks that a region
            // has a single active competition. WettbewerbAufAktivSetzen is the method that clears
            // the flag on the other rows.
            var aktiverWettbewerb =
                ConnectionSqlite.Table<Entity.Wettbewerb>().Where(wettbewerb => wettbewerb.RegionNummer == regionNummer && wettbewerb.Aktiv == true)
                .FirstOrDefault();

            // Age-group rows are looked up only when AltersGruppeOhne is false; otherwise the two
            // age-group properties are not assigned here.
            if (aktiverWettbewerb != null && !aktiverWettbewerb.AltersGruppeOhne)
            {
                // The older group is the row with AltergruppeJung false. If no such row exists for
                // this Id, the property ends up null.
                var wettTiereAlt =
                ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == aktiverWettbewerb.Id &&
                    wt.AltergruppeJung == false).FirstOrDefault();

                var wettTierJung =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == aktiverWettbewerb.Id &&
                        wt.AltergruppeJung == true).FirstOrDefault();

                aktiverWettbewerb.WettbewerbTiereJung = wettTierJung;
                aktiverWettbewerb.WettbewerbTiereAlt = wettTiereAlt;
            }

            return aktiverWettbewerb;
        }

        /// <summary>
        /// aktualisiert den Wettbewerb mit den übergebene Werten.
        /// </summary>
        /// <param name="wettbewerbNeu">der zu aktualisierenden Wettbewerb</param>
        /// <returns>true: Wenn das Aktualision erfolgreich war. false: Wenn es nicht ristiert hat</returns>
        public bool Aktualisieren(Wettbewerb wettbewerbNeu)
        {
            _logger.LogInfo("Wettbewerb Aktualisieren");

            try
            {
                // Reloads the stored competition, including both age-group rows, so the branches
                // below can decide per group whether to update, insert or delete.
                var wettbewerbAlt = GebeWettbewerbMitId(wettbewerbNeu.Id);
                if (wettbewerbAlt != null)
                {
                    // Both versions have no age groups, so only the Wettbewerb row is written, and
                    // success means exactly one row changed.
                    if (wettbewerbAlt.AltersGruppeOhne && wettbewerbNeu.AltersGruppeOhne)
                    {
                        var updated = ConnectionSqlite.Update(wettbewerbNeu);
                        if (updated == 1)
                        {
                            return true;
                        }
                        return false;
                    }
                    else if (!wettbewerbAlt.AltersGruppeOhne && !wettbewerbNeu.AltersGruppeOhne)
                    {
                        // Both flags start false. If the Wettbewerb row update inside the lambda
                        // doesn't change exactly one row, neither group is processed and the
                        // Rollback branch below runs.
                        var updateJung = false;
                        var updateAlt = false;

                        // RunInTransaction only sets a savepoint inside this transaction, so the Commit
                        // or Rollback below decides; an exception rolls it all back.
                        ConnectionSqlite.BeginTransaction();
                        ConnectionSqlite.RunInTransaction(() =>
                        {
                            _logger.LogDebug("Transaction starten");
                            var updateWettbewerb = ConnectionSqlite.Update(wettbewerbNeu);
                            if (updateWettbewerb == 1)
                            {
                                // Each age group follows the same four-way table of stored against
                                // new: both present updates the new row, stored only deletes the
                                // stored row, new only inserts the new row, and neither counts as
                                // success. Example: stored Jung exists and the new Jung is null,
                                // so Delete runs and updateJung is true if it removes one row.
                                if (wettbewerbAlt.WettbewerbTiereJung != null && wettbewerbNeu.WettbewerbTiereJung != null)
                                {
                                    updateJung = ConnectionSqlite.Update(wettbewerbNeu.WettbewerbTiereJung) == 1;
                                }
                                else if (wettbewerbAlt.WettbewerbTiereJung != null && wettbewerbNeu.WettbewerbTiereJung == null)
                                {
                                    updateJung = ConnectionSqlite.Delete(wettbewerbAlt.WettbewerbTiereJung) == 1;
                                }
                                else if (wettbewerbAlt.WettbewerbTiereJung == null && wettbewerbNeu.WettbewerbTiereJung != null)
                                {
                                    updateJung = ConnectionSqlite.Insert(wettbewerbNeu.WettbewerbTiereJung) == 1;
                                }
                                else
                                {
                                    updateJung = true;
                                }

                                // The older group uses the same table; both flags must end up true
                                // for the Commit below to run.
                                if (wettbewerbAlt.WettbewerbTiereAlt != null && wettbewerbNeu.WettbewerbTiereAlt != null)
                                {
                                    updateAlt = ConnectionSqlite.Update(wettbewerbNeu.WettbewerbTiereAlt) == 1;
                                }
                                else if (wettbewerbAlt.WettbewerbTiereAlt != null && wettbewerbNeu.WettbewerbTiereAlt == null)
                                {
                                    updateAlt = ConnectionSqlite.Delete(wettbewerbAlt.WettbewerbTiereAlt) == 1;
                                }
                                else if (wettbewerbAlt.WettbewerbTiereAlt == null && wettbewerbNeu.WettbewerbTiereAlt != null)
                                {
                                    updateAlt = ConnectionSqlite.Insert(wettbewerbNeu.WettbewerbTiereAlt) == 1;
                                }
                                else
                                {
                                    updateAlt = true;
                                }
                            }
                        }
                        );

                        // Reached only after RunInTransaction has returned, so the flags written
                        // inside the lambda are final when they decide between Commit and
                        // Rollback.
                        if (updateJung && updateAlt)
                        {
                            ConnectionSqlite.Commit();
                            return true;
                        }

                        ConnectionSqlite.Rollback();
                        return false;
                    }
                    else
                    {
                        // Switching a competition between having and not having age groups is
                        // refused, so nothing is written and false is returned.
                        _logger.LogError("Das Feld-AltersgruppeOhne in neuem und altem Wettbewerb hat unterschiedlichen Werte, was nicht sein darf.");
                        return false;
                    }
                }
                else
                {
                    // An unknown Id is logged by name, and no write is attempted.
                    _logger.LogError(string.Format("Wettbewerb {0} wurde nicht gefunden", wettbewerbNeu.Name));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the updates or the lambda ends here and returns
                // false after a Rollback.
                _logger.LogError("Beim aktualisieren des Wettbewerbes ist ein Fehler aufgetreten, Transaction.Rollback wird ausgeführt. Ex:" + ex.Message);
                ConnectionSqlite.Rollback();
                return false;
            }
        }

        /// <summary>
        /// gibt alle verfuegbare Wettbewerbe für eine Region zurueck.
        /// hier werden die Wettbewerbe ausgefiltert, die bereits angelegt und abgeschlossen sind
        /// </summary>
        /// <param name="regionNummer">die Regionnumer der Wettbewerbe</param>
        /// <returns>alle Verfuegbare Wettbewerbe fuer eine Region</returns>
        public List<Wettbewerb> AlleVerfuegbareWettbewerbeFuerRegion(int regionNummer)
        {
            _logger.LogDebug(string.Format("Alle Verfuegbare Wettbewerbe Fuer Region {0} holen", regionNummer));
            var alleWettbewerbe = new List<Wettbewerb>();
            // Besides the region, the only filter is Abgeschlossen false. Competitions closed with
            // WettbewerbAbschliessen drop out, while active or started ones stay in.
            foreach (var wettbewerb in ConnectionSqlite.Table<Entity.Wettbewerb>().Where(wettbewerb => wettbewerb.RegionNummer == regionNummer && wettbewerb.Abgeschlossen == false).ToList())
            {
                // Same age-group lookup as in AktiverWettbewerbFuerRegion: two extra queries per
                // competition, so n competitions cost up to 2n more queries.
                if (!wettbewerb.AltersGruppeOhne)
                {
                    var wettTiereAlt =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                            wt.AltergruppeJung == false).FirstOrDefault();

                    var wettTierJung =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                            wt.AltergruppeJung == true).FirstOrDefault();

                    wettbewerb.WettbewerbTiereJung = wettTierJung;
                    wettbewerb.WettbewerbTiereAlt = wettTiereAlt;
                }
                alleWettbewerbe.Add(wettbewerb);
            }
            return alleWettbewerbe;
        }

        /// <summary>
        /// gibt alle Wettbewerbe zurueck die für eine bestimmte Region angelegt sind
        /// </summary>
        /// <param name="regionNummer">Regionnumer der Wettbewerbe</param>
        /// <returns>alle Wettbewerbe einer bestimmte Region zurueck</returns>
        public List<Wettbewerb> AlleWettbewerbeFuerRegion(int regionNummer)
        {
            _logger.LogDebug(string.Format("Alle Wettbewerbe Fuer Region {0} holen", regionNummer));
            var alleWettbewerbe = new List<Wettbewerb>();
            // Unlike AlleVerfuegbareWettbewerbeFuerRegion, closed competitions are included here.
            foreach (var wettbewerb in ConnectionSqlite.Table<Wettbewerb>().Where(wettbewerb => wettbewerb.RegionNummer == regionNummer).ToList())
            {
                if (!wettbewerb.AltersGruppeOhne)
                {
                    var wettTiereAlt =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                            wt.AltergruppeJung == false).FirstOrDefault();

                    var wettTierJung =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                            wt.AltergruppeJung == true).FirstOrDefault();

                    wettbewerb.WettbewerbTiereJung = wettTierJung;
                    wettbewerb.WettbewerbTiereAlt = wettTiereAlt;
                }
                _logger.LogDebug(wettbewerb.ToString());
                alleWettbewerbe.Add(wettbewerb);
            }
            return alleWettbewerbe;
        }

        /// <summary>
        /// erstellt einen Wettbewerb.
        /// Wenn der Erstellung der TransactionCommit schief laeuft, wird datenbankTransaction.rollback ausgefuehrt
        /// </summary>
        /// <param name="entity">der zu erstellende Wettbewerb</param>
        /// <returns>true: Wenn das erstellen des Wettbewerbes erfolgreich war.
        ///          false: Wenn es nicht ristiert hat</returns>
        public bool Erstellen(Wettbewerb entity)
        {
            _logger.LogInfo("Wettbewerb Erstellen");

            var success = false;

            // The duplicate check compares only Datum, Ort and Rasse. The same date, place and
            // breed in two different regions therefore counts as a duplicate here, while
            // IstWettbewerbVorhanden also compares RegionNummer.
            var vorhandenerWettbewerb = ConnectionSqlite.Table<Wettbewerb>()
                                .Where(w => w.Datum == entity.Datum
                                            && w.Ort == entity.Ort
                                            && w.Rasse == entity.Rasse).FirstOrDefault();

            if (vorhandenerWettbewerb != null)
            {
                _logger.LogInfo(
                    "Wettbewerb kann nicht erstellt werden, da ein Wettbewerb mit eingegebenen Feldern: \n " +
                    string.Format("{0},{1},{2} bereits existiert", entity.Datum, entity.Ort, entity.Rasse));
                return false;
            }
            else
            {
                _logger.LogDebug(entity.ToString());

                try
                {
                    // success is set inside the lambda and read after it returns to choose between
                    // Commit and Rollback.
                    ConnectionSqlite.RunInTransaction(() =>
                    {
                        _logger.LogDebug("Transaction starten");
                        if (ConnectionSqlite.Insert(entity) == 1)
                        {
                            _logger.LogDebug("Wettbewerb mit id" + entity.Id + "wurde gespeichert");
                            // Age-group rows are inserted only when both are set; if either is
                            // null, neither is stored. Their insert counts don't affect success.
                            if (!entity.AltersGruppeOhne && entity.WettbewerbTiereAlt != null && entity.WettbewerbTiereJung != null)
                            {
                                _logger.LogDebug("Altersgruppen sind vorhanden, diese speichern");
                                ConnectionSqlite.Insert(entity.WettbewerbTiereAlt);
                                ConnectionSqlite.Insert(entity.WettbewerbTiereJung);
                            }
                            // Marks a savepoint after the inserts; success becomes true only when
                            // the Wettbewerb insert reported exactly one row.
                            ConnectionSqlite.SaveTransactionPoint();
                            success = true;
                        }
                        else
                        {
                            // A Wettbewerb insert that doesn't report one row leaves success
                            // false, so the code after the lambda also takes its Rollback branch.
                            ConnectionSqlite.Rollback();
                            success = false;
                        }
                    });

                    if (success)
                    {
                        ConnectionSqlite.Commit();
                    }
                    else
                    {
                        ConnectionSqlite.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the insert or the transaction calls ends here and returns
                    // false after a Rollback.
                    _logger.LogError("Beim Speichern des Wettbewerbes ist ein Fehler aufgetreten, die Transaction.Rollback wird ausgeführt.Ex:" + ex.Message);
                    ConnectionSqlite.Rollback();
                    success = false;
                }

                return success;
            }
        }

        /// <summary>
        /// gibt alle Wettbewerbe aus der Datenbank zurueck
        /// </summary>
        /// <returns>alle Wettbewerbe in der Datenbank</returns>
        public IList<Wettbewerb> GebeAlleElemente()
        {
            var alleWettbewerbe = new List<Wettbewerb>();
            // Loads every competition from all regions, then attaches age groups to those whose
            // AltersGruppeOhne is false.
            foreach (var wett in ConnectionSqlite.Table<Wettbewerb>().ToList())
            {
                if (!wett.AltersGruppeOhne)
                {
                    var wettTiereAlt =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wett.Id &&
                            wt.AltergruppeJung == false).FirstOrDefault();

                    var wettTierJung =
                        ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wett.Id &&
                            wt.AltergruppeJung == true).FirstOrDefault();

                    wett.WettbewerbTiereJung = wettTierJung;
                    wett.WettbewerbTiereAlt = wettTiereAlt;
                }

                alleWettbewerbe.Add(wett);
            }

            return alleWettbewerbe;
        }

        /// <summary>
        /// gibt einen Wettbewerb mit einer bestimmten WettbewerbId
        /// </summary>
        /// <param name="wettbewerbId">zu suchende WettbewerbID</param>
        /// <returns>den zugehoerenden Wettbewerb.</returns>
        public Wettbewerb GebeWettbewerbMitId(string wettbewerbId)
        {
            // Matches on Id alone and returns null if no row has this Id.
            var wettbewerb =
                ConnectionSqlite.Table<Wettbewerb>().FirstOrDefault(w => w.Id == wettbewerbId);

            if (wettbewerb != null)
            {
                // Unlike the list methods, this fetches the age-group rows whatever
                // AltersGruppeOhne says; with no matching rows, both properties are set to null.
                // Aktualisieren depends on this to compare stored and new age groups.
                var wettTiereAlt =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == false).FirstOrDefault();

                var wettTierJung =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == true).FirstOrDefault();

                wettbewerb.WettbewerbTiereJung = wettTierJung;
                wettbewerb.WettbewerbTiereAlt = wettTiereAlt;
                _logger.LogInfo(string.Format("Wettbewerb mit Id:{0}", wettbewerbId));
            }

            return wettbewerb;
        }

        /// <summary>
        /// ueberprueft, ob der Wettberwerb mit den übergebenen Wetten bereits vorhanden ist
        /// </summary>
        /// <param name="wettbewerbZumUeberpruefen">der Wettbewerb zum ueberpruefen</param>
        public Wettbewerb IstWettbewerbVorhanden(Wettbewerb wettbewerbZumUeberpruefen)
        {
            // Matches on Datum, Ort, Rasse and RegionNummer, and returns the stored entity or null
            // rather than a bool.
            var wettbewerb =
                ConnectionSqlite.Table<Wettbewerb>()
                                .Where(w => w.Datum == wettbewerbZumUeberpruefen.Datum
                                            && w.Ort == wettbewerbZumUeberpruefen.Ort
                                            && w.Rasse == wettbewerbZumUeberpruefen.Rasse
                                            && w.RegionNummer == wettbewerbZumUeberpruefen.RegionNummer).FirstOrDefault();
            if (wettbewerb != null)
            {
                var wettTiereAlt =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == false).FirstOrDefault();

                var wettTierJung =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == true).FirstOrDefault();

                wettbewerb.WettbewerbTiereJung = wettTierJung;
                wettbewerb.WettbewerbTiereAlt = wettTiereAlt;
                // The log line uses the values of the passed object, not the found one, and
                // formats Datum as day.month.year.
                _logger.LogInfo(string.Format("Wettbewerb mit datum:{0} ort{1} und rasse{2} wurde gefunden:{3}", wettbewerbZumUeberpruefen.Datum.ToString("dd.MM.yyyy"),
                    wettbewerbZumUeberpruefen.Ort,
                    wettbewerbZumUeberpruefen.Rasse,
                    wettbewerbZumUeberpruefen.Name));
            }

            return wettbewerb;
        }

        /// <summary>
        /// loescht einen Wettbewerb.
        /// 0: Wettbewerb wurde erfolgreich gelöscht
        /// 1: Wettbewerb konnte nicht geloescht werden
        /// 2: Wettbewerb wurde nicht gefunden
        /// </summary>
        public int Loeschen(Wettbewerb entity)
        {
            _logger.LogDebug(string.Format("Wettbewerb {0} mit WettbewerbID={1} loeschen", entity.Name, entity.Id));
            // The row to delete is found by Datum, Ort and Rasse, not by the Id the caller passed.
            var zuLoeschenderWettbewerb =
                ConnectionSqlite.Table<Wettbewerb>()
                                .Where(w => w.Datum == entity.Datum
                                            && w.Ort == entity.Ort
                                            && w.Rasse == entity.Rasse).FirstOrDefault();
            if (zuLoeschenderWettbewerb != null)
            {
                // Copies the stored Id onto the caller's object so that Delete below is given the
                // found row's Id. The caller's object keeps this Id afterwards.
                entity.Id = zuLoeschenderWettbewerb.Id;
                ConnectionSqlite.Commit();
                _logger.LogDebug(string.Format("Wettbewerb {0} wurde geloescht", zuLoeschenderWettbewerb.Name));
                // Any count other than one maps to KonnteNichtGeloeschtWerden. Only the Wettbewerb
                // entity is passed to Delete; WettbewerbTiere rows are not removed here.
                if (ConnectionSqlite.Delete(entity) != 1) { return (int)ObjektLoeschen.KonnteNichtGeloeschtWerden; }
                return (int)ObjektLoeschen.WurdeGeloescht;     // der Datensatz wurde korrekt in der Datenbank gelöscht.
            }
            else
            {
                ConnectionSqlite.Rollback();
                _logger.LogDebug(string.Format("Wettbewerb {0} konnte nicht gefunden werden", entity.Name));
                return (int)ObjektLoeschen.WurdeNichtGefunden;  // der zu löschende Datensatz wurde nicht in der Datenbank gefunden
            }
        }

        /// <summary>
        /// setzt einen Wettbewerb auf angefangen
        /// </summary>
        /// <param name="wettbewerb">der zu setztende Wettbewerb</param>
        /// <param name="angefangen">wahr: wenn der Wettberwerb angefangen ist; 
        ///                          falsch: wenn wettbewerb noch nicht angefangen ist</param>
        public void WettbewerbAngefangen(Wettbewerb wettbewerb, bool angefangen)
        {
            // The flag is set on the caller's object before the write, so it stays changed even
            // when Update fails. The result is only logged, never returned.
            wettbewerb.Angefangen = angefangen;
            if (ConnectionSqlite.Update(wettbewerb) == 1)
            {
                _logger.LogDebug(string.Format("Wettbewerb {0} wurde auf angefangen gesetzt", wettbewerb.Name));
            }
            else
            {
                _logger.LogDebug(string.Format("Wettbewerb {0} konnte nicht auf angefangen gesetzt werden", wettbewerb.Name));
            }
        }

        /// <summary>
        /// setzt einen beliebigen Wettbewerb auf Aktiv.
        /// alle anderen auf nicht aktiv.
        /// bei setzen auschliesslich unter MVerwaltung unter Regionalverein verwenden!!!!!!!!!!!!!!!!
        /// </summary>
        public bool WettbewerbAufAktivSetzen(Wettbewerb aktiverWettbewerb)
        {
            // Starts true, so an empty table leads to Commit and a return of true.
            var updateWettbewerbe = true;

            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                // Goes over every competition in the table, not just one region. A row becomes
                // active when Name, Datum, Ort and Rasse all match, so several rows can end up
                // active if they share these four values.
                foreach (var wettbewerb in ConnectionSqlite.Table<Wettbewerb>().ToList())
                {
                    if (wettbewerb.Name == aktiverWettbewerb.Name && wettbewerb.Datum == aktiverWettbewerb.Datum
                        && wettbewerb.Ort == aktiverWettbewerb.Ort && wettbewerb.Rasse == aktiverWettbewerb.Rasse)
                    {
                        wettbewerb.Aktiv = true;
                    }
                    else
                    {
                        wettbewerb.Aktiv = false;
                    }

                    // Every row is written, even if its Aktiv value didn't change. The first write
                    // that doesn't touch exactly one row stops the loop. Example: with three rows,
                    // the second update returns 0, so the third row isn't visited and the Rollback
                    // below undoes the first.
                    if (ConnectionSqlite.Update(wettbewerb) != 1)
                    {
                        updateWettbewerbe = false;
                        break;
                    }
                }
            });

            if (updateWettbewerbe)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return updateWettbewerbe;
        }

        /// <summary>
        /// registriert die anmeldung
        /// </summary>
        /// <returns>true: wenn die anmeldung registriert wurde, ansonsten false</returns>
        public bool GeraetRegistrieren(Anmeldung anmeldung)
        {
            _logger.LogDebug("Registriere die anmeldung");
            // Inserts without looking for an existing entry; IstAnmeldungVorhanden is the separate
            // duplicate check.
            return ConnectionSqlite.Insert(anmeldung) == 1;
        }

        /// <summary>
        /// prueft, ob die anmeldung bereits vorhanden ist
        /// </summary>
        /// <param name="anmeldung">Anmeldung zum pruefen</param>
        /// <returns>true:wenn die Anmeldung vorhanden ist, ansonsten false</returns>
        public bool IstAnmeldungVorhanden(Anmeldung anmeldung)
        {
            // An Anmeldung counts as present only when Seriennummer, Wettbewerbsname, Datum and
            // Regionnummer all match.
            var vorhandeneAnmeldung = ConnectionSqlite.Table<Anmeldung>().Where(an => an.Seriennummer == anmeldung.Seriennummer
                                        && an.Wettbewerbsname == anmeldung.Wettbewerbsname
                                        && an.Datum == anmeldung.Datum
                                        && an.Regionnummer == anmeldung.Regionnummer).FirstOrDefault();
            if (vorhandeneAnmeldung != null)
            {
                _logger.LogDebug("Anmeldung ist bereits vorhanden");
                return true;
            }

            _logger.LogDebug("Anemldung ist NICHT vorhanden");
            return false;
        }

        /// <summary>
        /// ueberprueft, ob der Wettberwerb mit der uebergebenen Id vorhanden ist
        /// </summary>
        /// <param name="wettbewerbId">die Id des Wettbewerbs zum ueberpruefen</param>
        public Wettbewerb IstWettbewerbVorhanden(string wettbewerbId)
        {
            // Same lookup as GebeWettbewerbMitId, including loading age groups whatever
            // AltersGruppeOhne says, but without logging.
            var wettbewerb =
                ConnectionSqlite.Table<Wettbewerb>()
                                .Where(w => w.Id == wettbewerbId).FirstOrDefault();
            if (wettbewerb != null)
            {
                var wettTiereAlt =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == false).FirstOrDefault();

                var wettTierJung =
                    ConnectionSqlite.Table<WettbewerbTiere>().Where(wt => wt.WettbewerbId == wettbewerb.Id &&
                        wt.AltergruppeJung == true).FirstOrDefault();

                wettbewerb.WettbewerbTiereJung = wettTierJung;
                wettbewerb.WettbewerbTiereAlt = wettTiereAlt;
            }

            return wettbewerb;
        }

        /// <summary>
        /// schliesst einen Wettbewerb ab
        /// </summary>
        /// <param name="wettbewerbId">the <see cref="Wettbewerb"/> zu suchender Wettbewerb</param>
        /// <returns>the true/false zurueckgebner Wert</returns>
        public bool WettbewerbAbschliessen(string wettbewerbId)
        {
            var wettAlt =
                ConnectionSqlite.Table<Wettbewerb>()
                                .Where(w => w.Id == wettbewerbId).FirstOrDefault();
            if (wettAlt != null)
            {
                // Closing also sets Angefangen. After this, AlleVerfuegbareWettbewerbeFuerRegion
                // no longer lists the competition.
                wettAlt.Abgeschlossen = true;
                wettAlt.Angefangen = true;
                return ConnectionSqlite.Update(wettAlt) == 1;
            }

            // An unknown Id returns false without writing anything.
            return false;
        }
    }
}
