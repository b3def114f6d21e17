/*
 * Stores and queries Teilnehmer rows through the SQLite connection inherited from RepositoryBase,
 * mostly scoped to one Wettbewerb by its Id and RegionNummer. Create, update and delete first look
 * the row up by Id, then report success only when the connection reports exactly one affected row.
 * A single demo participant per competition and region can be created and fetched, and demo
 * participants are left out of bulk status changes. Bulk status changes run inside one transaction
 * so that they are either all kept or all rolled back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Constants;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;

namespace WettbewerbPortable.Core.Model.Repository.Sqlite
{
    public class TeilnehmerRepositorySqlite : RepositoryBase, ITeilnehmerRepository
    {
        /// <summary>
        /// Passes its own type name to RepositoryBase; no other state is set up here.
        /// </summary>
        public TeilnehmerRepositorySqlite() : base(typeof(TeilnehmerRepositorySqlite).Name)
        {
        }

        public bool Aktualisieren(Teilnehmer entity)
        {
            _logger.LogDebug($"Teilnehmer mit ID {entity.Id} aktualisieren");

            // The existence check makes a missing Id return false rather than running an update
            // that touches no row.
            var alt = ConnectionSqlite.Table<Teilnehmer>().Where(t => t.Id == entity.Id).FirstOrDefault();
            if (alt == null)
            {
                return false;
            }
            else
            {
                // True only when exactly one row was changed.
                return ConnectionSqlite.Update(entity) == 1;
            }
        }

        public List<Teilnehmer> AlleTeilnehmerFuerWettbewerbHolen(string wettbewerbId, int regionNummer)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(teilnehmer => teilnehmer.WettbewerbId == wettbewerbId && teilnehmer.RegionNummer == regionNummer).ToList();
        }

        /// <summary>
        /// Creates at most one demo participant per competition and region, so calling this
        /// repeatedly is harmless; the object is built first but only inserted when the lookup
        /// below finds none.
        /// </summary>
        public void DemoTeilnehmerErstellen(Wettbewerb _aktiverWettbewerb)
        {
            var demoTeilnehmer = new Teilnehmer()
            {
                Id = Guid.NewGuid().ToString(),
                WettbewerbId = _aktiverWettbewerb.Id,
                Vorname = "Übung",
                Nachname = "Test mit 3 Tieren",
                Geburtsdatum = DateTime.Now,
                Strasse = "strasse",
                PostLeitzahl = "0987",
                Ort = "ort",
                MannschaftKurz = "",
                MannschaftLang = "",
                TeilnehmerArt = (int)TeilnehmerArt.Demo,
                Bewertungsstatus = (int)Bewertungsstatus.ImWettbewerb,
                RegionNummer = _aktiverWettbewerb.RegionNummer
            };

            // Uses the same filter as GebeDemoTeilnehmerFuerWettbewerb, so the two methods agree
            // on which row counts as the demo participant.
            var teilnehmer = ConnectionSqlite.Table<Teilnehmer>().Where(t => t.WettbewerbId == _aktiverWettbewerb.Id && t.RegionNummer == _aktiverWettbewerb.RegionNummer && t.TeilnehmerArt == (int)TeilnehmerArt.Demo).FirstOrDefault();

            if (teilnehmer == null)
            {
                ConnectionSqlite.Insert(demoTeilnehmer);
            }
        }

        public bool IstDemoTeilnehmerVorhanden(Wettbewerb _aktiverWettbewerb)
        {
            if (GebeDemoTeilnehmerFuerWettbewerb(_aktiverWettbewerb) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without writing when a row with the same Id already exists; otherwise true
        /// only when Insert reports one row.
        /// </summary>
        public bool Erstellen(Teilnehmer entity)
        {
            _logger.LogDebug("Teilnehmer erstellen");

            var alt = ConnectionSqlite.Table<Teilnehmer>().Where(t => t.Id == entity.Id).FirstOrDefault();
            if (alt == null)
            {
                return ConnectionSqlite.Insert(entity) == 1;
            }
            else
            {
                return false;
            }
        }

        public IList<Teilnehmer> GebeAlleElemente()
        {
            return ConnectionSqlite.Table<Teilnehmer>().ToList();
        }

        /// <summary>
        /// Treats a participant as already registered when first name, last name, region and
        /// competition match and the birth date falls on the same calendar day.
        /// </summary>
        public bool IstTeilnehmerAngemeldet(Teilnehmer entity)
        {
            foreach (var teilnehmer in ConnectionSqlite.Table<Teilnehmer>().Where(t => t.Vorname == entity.Vorname).Where(t => t.Nachname == entity.Nachname).Where(t => t.RegionNummer == entity.RegionNummer).Where(t => t.WettbewerbId == entity.WettbewerbId).ToList())
            {
                // Only year, month and day are compared, so any time of day stored in Geburtsdatum
                // is ignored; 2010-03-05 08:00 and 2010-03-05 00:00 count as equal.
                if (teilnehmer.Geburtsdatum.Year == entity.Geburtsdatum.Year)
                {
                    if (teilnehmer.Geburtsdatum.Month == entity.Geburtsdatum.Month)
                    {
                        if (teilnehmer.Geburtsdatum.Day == entity.Geburtsdatum.Day)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public Teilnehmer IstTeilnehmerMitIdVorhanden(string teilnehmerId)
        {
            return ConnectionSqlite.Table<Teilnehmer>().FirstOrDefault(t => t.Id == teilnehmerId);
        }

        /// <summary>
        /// Unlike GebeVergleichbewerter, this check ignores RegionNummer, so a comparison rater in
        /// any region of the competition counts.
        /// </summary>
        public bool IstVergleichsBewerterFuerWettbewerbVorhanden(Wettbewerb wettbewerb)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(t => t.WettbewerbId == wettbewerb.Id && t.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter).FirstOrDefault() != null;
        }

        /// <summary>
        /// Returns one of three TeilnehmerLoeschen values as an int: not found, deleted, or delete
        /// did not affect exactly one row.
        /// </summary>
        public int Loeschen(Teilnehmer entity)
        {
            _logger.LogDebug($"Teilnehmer mit ID{entity.Id} leoschen");

            if (ConnectionSqlite.Table<Teilnehmer>().Where(t => t.Id == entity.Id).FirstOrDefault() != null)
            {
                if (ConnectionSqlite.Delete(entity) != 1)
                {
                    return (int)TeilnehmerLoeschen.TeilnehmerKonnteNichtGeloeschtWerden;
                }
                else
                {
                    return (int)TeilnehmerLoeschen.TeilnehmerWurdeGeloescht;
                }
            }
            else
            {
                return (int)TeilnehmerLoeschen.TeilnehmerWurdeNichtGefunden;
            }
        }

        public Teilnehmer GebeDemoTeilnehmerFuerWettbewerb(Wettbewerb _aktiverWettbewerb)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(t => t.WettbewerbId == _aktiverWettbewerb.Id && t.RegionNummer == _aktiverWettbewerb.RegionNummer && t.TeilnehmerArt == (int)TeilnehmerArt.Demo).FirstOrDefault();
        }

        public List<Teilnehmer> AlleTeilnehmerAktuellesWettbewerbes(Wettbewerb wettbewerb)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(t => t.WettbewerbId == wettbewerb.Id && t.RegionNummer == wettbewerb.RegionNummer).ToList();
        }

        public Teilnehmer GebeVergleichbewerter(Wettbewerb wettbewerb)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(t => t.WettbewerbId == wettbewerb.Id && t.RegionNummer == wettbewerb.RegionNummer && t.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter).FirstOrDefault();
        }

        /// <summary>
        /// Returns false when the competition and region have no participants at all; in that case
        /// no transaction is started.
        /// </summary>
        public bool BewertungsStatusFuerAlleTeilnehmerAendern(Wettbewerb aktiverWettbewerb, Bewertungsstatus bewertungsStatus)
        {
            bool erfolg = true;
            var teilnehmerListe = AlleTeilnehmerFuerWettbewerbHolen(aktiverWettbewerb.Id, aktiverWettbewerb.RegionNummer);
            if (teilnehmerListe.Count > 0)
            {
                // RunInTransaction only sets a savepoint inside this transaction, so the Commit
                // or Rollback below decides; an exception rolls it all back.
                ConnectionSqlite.BeginTransaction();
                ConnectionSqlite.RunInTransaction(() =>
                {
                    foreach (var teilnehmer in teilnehmerListe)
                    {
                        // Demo participants keep their status. If the list holds only demo
                        // participants, nothing is updated, the empty transaction is committed and
                        // the method returns true.
                        if (teilnehmer.TeilnehmerArt != (int)TeilnehmerArt.Demo)
                        {
                            // The status is set on the object held in the list before the update
                            // runs.
                            teilnehmer.Bewertungsstatus = (int)bewertungsStatus;
                            if (ConnectionSqlite.Update(teilnehmer) != 1)
                            {
                                erfolg = false;
                                // Stops at the first update that does not affect exactly one row,
                                // so the rollback below undoes the updates already made.
                                break;
                            }
                        }
                    }
                });
                if(erfolg)
                {
                    ConnectionSqlite.Commit();
                }
                else
                {
                    ConnectionSqlite.Rollback();
                }
            }
            else
            {
                erfolg = false;                
            }
            return erfolg;
        }

        /// <summary>
        /// Keeps every participant whose FremdVergleichsbewerter differs from JA, including any
        /// other stored value, for the given competition and region.
        /// </summary>
        public List<Teilnehmer> AlleTeilnehmerOhneFremdVergleichsbewerterWettbewerbHolen(Wettbewerb wettbewerb)
        {
            return ConnectionSqlite.Table<Teilnehmer>().Where(teilnehmer => teilnehmer.WettbewerbId == wettbewerb.Id && teilnehmer.RegionNummer == wettbewerb.RegionNummer && teilnehmer.FremdVergleichsbewerter != (int)FremdVergleichsbewerter.JA).ToList();
        }
    }
}
