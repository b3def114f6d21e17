using System;
using System.Linq;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Database.Updates
{
    public class UpdateFrom1To2:RepositoryBase,IUpdateDatabase
    {
        public UpdateFrom1To2()
            : base(typeof(UpdateFrom1To2).Name)
        {
        }

        /// <summary>
        /// Points every region and the settings row at the current server address, then writes
        /// newversion into user_version, all in one transaction. Returns true only when each row
        /// write reports exactly one row and user_version then reads newversion.
        /// </summary>
        public bool Update(int newversion)
        {
            _logger.LogInfo("Update of Database from V1 to v2:");
            _logger.LogInfo("Content: Update WS-URL for all Regions, that linked to old Server.");
            var successfully = false;
            // RunInTransaction only sets a savepoint inside this transaction, so the Commit
            // or Rollback below decides; an exception rolls it all back.
            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction((() =>
            {
                var allRegions = ConnectionSqlite.Table<Region>().ToList();

                foreach (var region in allRegions)
                {
                       region.WebServiceURL = "http://competition-server.example/WettbewerbService.asmx";
                       // Region 3, for example, gets a directory ending in "\3".
                       region.FTPFilesDirectory = String.Format("D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\{0}", region.Nummer);
                       // The flag keeps only the result of the latest region's update. With no
                       // regions it stays false, so the settings and version are not written.
                       successfully = ConnectionSqlite.Update(region) == 1;
                }
                if (successfully)
                {
                    var einstellung = ConnectionSqlite.Table<Einstellung>().FirstOrDefault();
                    einstellung.ZentralServerURL = "http://competition-server.example/WettbewerbService.asmx";
                    successfully = ConnectionSqlite.Update(einstellung) == 1;
                    if (successfully)
                    {
                        ConnectionSqlite.Execute(String.Format("PRAGMA user_version={0};", newversion));
                        successfully = ConnectionSqlite.ExecuteScalar<int>("PRAGMA user_version;") == newversion;
                    }
                }


            }));

            if (successfully)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }
            return successfully;
        }
    }
}
