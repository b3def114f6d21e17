using System.IO;
using SQLite;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using Xunit;

namespace WettbewerbPortable.Tests
{
    public class DatenbankManagerTests
    {
        [Fact]
        public void ErstelltUndInitialisiertDieDatenbankDatei()
        {
            var datei = TestUmgebung.NeueDatenbank();
            var manager = new DatenbankManager();
            manager.DatenbankErstellenQuery();

            Assert.True(manager.InitDatabase());

            Assert.True(File.Exists(datei));
            using var db = new SQLiteConnection(datei);
            // Ohne Regionen (Client) bleibt das Update auf Version 2 aus.
            Assert.Equal(1, db.ExecuteScalar<int>("PRAGMA user_version;"));
            foreach (var tabelle in new[] { "Region", "Wettbewerb", "Teilnehmer", "Tierbewertung", "Einstellung" })
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=?", tabelle));
            var einstellung = Assert.Single(db.Table<Einstellung>().ToList());
            Assert.Equal("http://competition-server.example/WettbewerbService.asmx", einstellung.ZentralServerURL);
        }
    }
}
