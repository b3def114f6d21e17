/*
 * Reads and writes Einstellung rows through ConnectionSqlite, checking by Id first so updates only
 * touch existing rows and inserts never duplicate an Id.
 */
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;

namespace WettbewerbPortable.Core.Model.Repository.Sqlite
{
    public class EinstellungRepositorySqlite : RepositoryBase, IEinstellungenRepository
    {
        public EinstellungRepositorySqlite()
            : base(typeof(EinstellungRepositorySqlite).Name)
        {
        }

        /// <summary>
        /// Returns true only when a row with this Id exists and Update reports exactly one changed
        /// row; otherwise nothing is written.
        /// </summary>
        public bool Aktualisieren(Einstellung entity)
        {
            var vorhandeneEinstellung = ConnectionSqlite.Table<Einstellung>().Where(e => e.Id == entity.Id)
                .FirstOrDefault();

            if (vorhandeneEinstellung != null && ConnectionSqlite.Update(entity) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A second call with the same Id returns false instead of adding a copy.
        /// </summary>
        public bool Erstellen(Einstellung entity)
        {
            var vorhandeneEinstellung =
                ConnectionSqlite.Table<Einstellung>().Where(e => e.Id == entity.Id).FirstOrDefault();

            if (vorhandeneEinstellung == null && ConnectionSqlite.Insert(entity) == 1)
            {
                return true;
            }

            return false;
        }

        public IList<Einstellung> GebeAlleElemente()
        {
            return ConnectionSqlite.Table<Einstellung>().ToList();
        }

        /// <summary>
        /// Returns null when no row with Id 1 exists.
        /// </summary>
        public Einstellung GebeEinstellung()
        {
            return ConnectionSqlite.Table<Einstellung>().Where(e => e.Id == 1).FirstOrDefault();
        }
    }
}
