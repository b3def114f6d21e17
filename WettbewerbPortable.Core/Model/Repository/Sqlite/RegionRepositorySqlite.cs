/*
 * Keeps Region rows in SQLite, found by Nummer or by Aktiv equal to 1. Most writes report success
 * when exactly one row changes, while AktualisierenErweitert returns an ObjektAktualisieren code
 * as int. SetzeRegionAufAktiv moves the active flag inside one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;

namespace WettbewerbPortable.Core.Model.Repository.Sqlite
{
    public class RegionRepositorySqlite : RepositoryBase, IRegionRepository
    {
        public RegionRepositorySqlite()
            : base(typeof(RegionRepositorySqlite).Name)
        {}

        /// <summary>
        /// Returns the first region with Aktiv equal to 1, or null when none is active.
        /// </summary>
        public Region AktiveRegionHolen()
        {
            return ConnectionSqlite.Table<Region>().Where(r => r.Aktiv == 1).FirstOrDefault();
        }

        /// <summary>
        /// No existence check; a region without a matching row just yields false.
        /// </summary>
        public bool Aktualisieren(Region entity)
        {
            return ConnectionSqlite.Update(entity) == 1;
        }

        public int AktualisierenErweitert(Region entity)
        {

            // Existence is checked by Nummer before Update runs; a missing region returns
            // WurdeNichtGefunden without writing.
            var vorhandeneRegion = ConnectionSqlite.Table<Region>().Where(r => r.Nummer == entity.Nummer).FirstOrDefault();
            if (vorhandeneRegion == null)
            {
                return (int)ObjektAktualisieren.WurdeNichtGefunden;
            }

            if (ConnectionSqlite.Update(entity) != 1)
            {
                return (int)ObjektAktualisieren.KonnteNichtAktualisiertWerden;
            }

            return (int)ObjektAktualisieren.WurdeAktualisiert;
        }

        /// <summary>
        /// Unknown regionNummer gives false; otherwise it is an exact, case-sensitive string match,
        /// and passwort must not be null.
        /// </summary>
        public bool AnmeldungFuerRegionAusfuehren(int regionNummer, string passwort)
        {
            var region = SucheRegionAnhandRegionNummer(regionNummer);
            if(region == null)
            {
                return false;
            }

            return passwort.Equals(region.AdministratorPsw);
        }

        public bool Erstellen(Region entity)
        {
            return ConnectionSqlite.Insert(entity) == 1;
        }

        public Region FindeRegionMitNummer(int regionNummer)
        {
            return ConnectionSqlite.Table<Region>().Where(r => r.Nummer == regionNummer).FirstOrDefault();
        }

        public IList<Region> GebeAlleElemente()
        {
            return ConnectionSqlite.Table<Region>().ToList();
        }

        public bool SetzeRegionAufAktiv(Region region)
        {
            var success = false;

            // RunInTransaction only sets a savepoint inside this transaction, so the Commit
            // or Rollback below decides; an exception rolls it all back.
            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                // Clears the flag on every region so that, once committed, only the given region
                // is active.
                ConnectionSqlite.Query<Region>("UPDATE Region SET Aktiv=0");
                // The passed object keeps Aktiv = 1 even if the transaction is rolled back.
                region.Aktiv = 1;
                success = ConnectionSqlite.Update(region) == 1;
            });

            // A rollback also restores the cleared flags, so the previous active region stays
            // active.
            if (success)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return success;
        }

        public Region SucheRegionAnhandRegionNummer(int regionNumber)
        {
            return ConnectionSqlite.Table<Region>().Where(r => r.Nummer == regionNumber).FirstOrDefault();
        }

        /// <summary>
        /// Only the stored row's URL changes, so its other fields are written back as stored; an
        /// unknown number returns false.
        /// </summary>
        public bool WebServerUrlAendern(int regionNumber, string wsUrl)
        {
            var vorhandeneRegion = ConnectionSqlite.Table<Region>().Where(r => r.Nummer == regionNumber).FirstOrDefault();

            if (vorhandeneRegion == null)
            {
                return false;
            }

            vorhandeneRegion.WebServiceURL = wsUrl;
            return ConnectionSqlite.Update(vorhandeneRegion) == 1;
        }
    }
}
