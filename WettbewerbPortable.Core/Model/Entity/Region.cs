/*
 * Region is the stored form of a region record for SQLite-net: Nummer is its primary key, Name is
 * required, and the MaxLength values set the column sizes. The two implicit conversions copy all
 * seven properties one by one between this class and WettbewerbService.Region, so data from the
 * web service can be saved locally and local rows can be sent back.
 */
using SQLite;
using WettbewerbPortable.Core.Model.Entity.Interfaces;
using WettbewerbPortable.Core.WettbewerbService;

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// Regionen
    /// </summary>
    public class Region : IRegion
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Region()
        {
        }

        /// <summary>
        /// Regions-Nummer
        /// </summary>
        [Unique, NotNull, PrimaryKey]
        public int Nummer { get; set; }

        /// <summary>
        /// Regions-Namen
        /// </summary>
        [MaxLength(30), NotNull]
        public string Name { get; set; }

        /// <summary>
        /// Zentralserver oder Client-Server
        /// </summary>
        public bool ZentralServer { get; set; }

        /// <summary>
        /// FTP-Dateien-Verzeichnis
        /// </summary>
        [MaxLength(50)]
        public string FTPFilesDirectory { get; set; }

        /// <summary>
        /// Webservice-Url
        /// </summary>
        [MaxLength(50)]
        public string WebServiceURL { get; set; }

        /// <summary>
        /// Administratorpasswort
        /// </summary>
        [MaxLength(10)]
        public string AdministratorPsw { get; set; }

        /// <summary>
        /// Aktive Region
        /// </summary>
        [NotNull]
        public int Aktiv { get; set; }


        /// <summary>
        /// Builds a new local Region from the service object; the argument must not be null, since
        /// its properties are read without a check.
        /// </summary>
        public static implicit operator Region(WettbewerbService.Region region)
        {
            return new Region()
            {
                AdministratorPsw = region.AdministratorPsw,
                Aktiv = region.Aktiv,
                FTPFilesDirectory = region.FTPFilesDirectory,
                Name = region.Name,
                Nummer = region.Nummer,
                WebServiceURL = region.WebServiceURL,
                ZentralServer = region.ZentralServer
            };
        }
        /// <summary>
        /// Builds a new service Region from a local one, the reverse of the conversion above; both
        /// must list the same properties, or a round trip drops the ones that are missing.
        /// </summary>
        public static implicit operator WettbewerbService.Region(Region region)
        {
            return new WettbewerbService.Region()
            {
                AdministratorPsw = region.AdministratorPsw,
                Aktiv = region.Aktiv,
                FTPFilesDirectory = region.FTPFilesDirectory,
                Name = region.Name,
                Nummer = region.Nummer,
                WebServiceURL = region.WebServiceURL,
                ZentralServer = region.ZentralServer
            };
        }
    }
}
