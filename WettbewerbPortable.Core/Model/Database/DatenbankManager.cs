using System;
using SQLite;
using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Database.Updates;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;

namespace WettbewerbPortable.Core.Model.Database
{
    /// <summary>
    /// Each instance opens its own connection through RepositoryBase; the two helper managers below
    /// open theirs as well.
    /// </summary>
    public class DatenbankManager : RepositoryBase
    {
        /// <summary>
        /// Both helpers are built together with the manager, so they read the connection string and
        /// Client flag from PlattformAuswahlSingleton at that moment.
        /// </summary>
        private readonly DatenbankGrundEinstellungenManager _grundEinstellungen = new DatenbankGrundEinstellungenManager();
        private readonly DatenbankTestEinstellungenManager _testEinstellungen = new DatenbankTestEinstellungenManager();
        private static int _requiredDatabaseVersion = 2;

        public DatenbankManager(): base(typeof(DatenbankManager).Name)
        {
        }

        
        /// <summary>
        /// Alles notwendige fuer die Datenbank setzen.
        /// </summary>
        /// <returns></returns>
        public bool InitDatabase()
        {
            // Runs before the base settings so rows are written into the upgraded schema; its
            // return value is not used, so initialisation goes on either way.
            UpgradeDatabase();

            // Adds the settings row only when the Einstellung table is empty, so repeated calls do
            // not duplicate it.
            if (!_grundEinstellungen.GrundeinstellungenErstellen())
            {
                return false;
            }

            // if Android or IOs, no Build of Masterdaten. Masterdaten are created on first Server-Start.
            if(ClientPlattformIsActive) return true;

            // Reached only on server platforms; returns false if inserting the sample regions
            // throws.
            return _testEinstellungen.TestWerteErzeugen();
        } 

        public bool UpgradeDatabase()
        {
            // Stays true when no step runs, which includes a stored version above the target.
            var successfully = true;
            // The loop always starts from version 1 whatever number is stored, so a database
            // reporting 0 also gets the 1-to-2 step.
            const int dbVersionBeforeUpgrade = 1;

            // SQLite keeps user_version in the file header; DatenbankErstellenQuery sets it to 1
            // and UpdateFrom1To2 raises it to 2.
            var currentDbVersionNumber = ConnectionSqlite.ExecuteScalar<int>("PRAGMA user_version;");

            if (_requiredDatabaseVersion > currentDbVersionNumber)
            {
                
                // Example with stored version 1 and target 2: index 1 runs UpdateFrom1To2, the
                // index becomes 2 and the loop ends; a failed step also ends it because
                // successfully turns false.
                for (var versionIndex = dbVersionBeforeUpgrade; versionIndex != _requiredDatabaseVersion && successfully; versionIndex++)
                {
                    if (versionIndex == 1)
                    {
                        // The step writes user_version itself inside its own transaction, so no
                        // separate version update follows here.
                        var updater = new UpdateFrom1To2();
                            successfully = updater.Update(2);
                    }
                    else
                    {
                        // Indices without an update step count as successful, so a higher target
                        // without a matching step just passes through them.
                        successfully = true;
                    }
                }
            }
            else if (_requiredDatabaseVersion == currentDbVersionNumber)
            {
                // do nothing - Database is up to date.
                successfully = true;
            }
           
            return successfully;
        }

        /// <summary>
        /// Writes user_version directly. Returns true only when it then reads back as newVersion;
        /// a PRAGMA reports no changed rows.
        /// </summary>
        public bool ChangeVersionOfDatabase(int newVersion)
        {
            ConnectionSqlite.Execute(String.Format("PRAGMA user_version={0};", newVersion));
            var value = ConnectionSqlite.ExecuteScalar<int>("PRAGMA user_version;");
            if (value != newVersion)
            {
                return false;
            }
            return true;
        }
       

        /// <summary>
        /// Creates the full schema, indexes and delete triggers in one transaction and stamps
        /// user_version 1, leaving UpgradeDatabase to bring it to the required version; nothing is
        /// returned to the caller.
        /// </summary>
        public void DatenbankErstellenQuery()
        {
            try
            {
                ConnectionSqlite.RunInTransaction((() =>
                {
                   

                    // SQLite accepts a REFERENCES clause naming a table created later in this
                    // list, since foreign keys are only checked when rows change. The triggers
                    // repeat the delete chain (competition to its animals and to participants of
                    // the same region, participant to ratings, rating to properties) and fire even
                    // when foreign-key enforcement is off for the connection.
                    var executions = new System.Collections.Generic.List<string>
                    {
                        //TABELLEN
                        "CREATE TABLE Tierbewertung(" +
                         "Id string PRIMARY KEY NOT NULL," +
                         "TeilnehmerId string NOT NULL REFERENCES Teilnehmer(Id) ON DELETE CASCADE, " +
                         "WettbewerbId string NOT NULL REFERENCES Wettbewerb(Id) ON DELETE CASCADE, " +
                         "Regionnummer integer NOT NULL, " +
                         "Tiernummer integer NOT NULL, " +
                         "TeilnehmerArt integer NOT NULL, " +
                         "AbweichungEuter integer, " +
                         "AbweichungFundament integer, " +
                         "AbweichungKoerper integer, " +
                         "AbweichungMilchtyp integer, " +
                         "GesamtEuter integer, " +
                         "GesamtFundament integer, " +
                         "GesamtKoerper integer, " +
                         "GesamtMilchtyp integer, " +
                         "Gesamtnote integer," +
                         "Gesamtabweichung integer);",

                        "CREATE TABLE Bewertungseigenschaft(" +
                         " Id string PRIMARY KEY NOT NULL," +
                         "TierbewertungId string NOT NULL REFERENCES Tierbewertung(Id) ON DELETE CASCADE, " +
                         "Bezeichnung varchar(25) ," +
                         "Kurzbezeichnung varchar(10) ," +
                         "Bewertungskategorie integer NOT NULL, " +
                         "Abweichung integer, " +
                         "DDI varchar(10) ," +
                         "Wert int NOT NULL);",

                        "CREATE TABLE Region (" +
                         "Nummer integer PRIMARY KEY NOT NULL, " +
                         "Name varchar(30) NOT NULL," +
                         "ZentralServer integer, " +
                         "FTPFilesDirectory varchar(100), " +
                         "WebServiceURL varchar(100), " +
                         "AdministratorPsw varchar(10)," +
                         "Aktiv integer, UNIQUE(Nummer));",

                        "CREATE TABLE Teilnehmer(" +
                           "Id string PRIMARY KEY NOT NULL," +
                           "WettbewerbId string NOT NULL REFERENCES Wettbewerb(Id) ON DELETE CASCADE, " +
                           "Vorname varchar(30) NOT NULL," +
                            "Nachname varchar(30) NOT NULL," +
                            "Geburtsdatum datetime NOT NULL, " +
                            "Strasse varchar(30) NOT NULL," +
                            "PostLeitzahl varchar(10) NOT NULL," +
                            "Ort varchar(30) NOT NULL," +
                            "MannschaftKurz varchar(10) NOT NULL," +
                            "MannschaftLang varchar(20), " +
                            "TeilnehmerArt integer NOT NULL, " +
                            "Bewertungsstatus integer NOT NULL, " +
                            "FremdVergleichsbewerter integer, " +
                            "SummeAllerAbweichungen integer, " +
                            "RegionNummer integer, UNIQUE(Id) ON CONFLICT ROLLBACK);",

                        "CREATE TABLE Wettbewerb(" +
                            "Id string PRIMARY KEY NOT NULL," +
                            "RegionNummer integer NOT NULL REFERENCES Region(Nummer) ON DELETE CASCADE, " +
                            "Name varchar(30) NOT NULL," +
                            "Ort varchar(30) NOT NULL," +
                            "Datum datetime NOT NULL, " +
                            "Rasse integer, " +
                            "VergleichswettbewerberPsw varchar(10) NOT NULL," +
                            "AltersGruppeOhne integer NOT NULL, " +
                            "AnzahlTiere integer, " +
                            "Altersgrenze integer, " +
                            "Notenvorschlag integer NOT NULL, " +
                            "Abgeschlossen integer NOT NULL, " +
                            "Angefangen integer NOT NULL, " +
                            "Manschaftsbewertung integer NOT NULL, " +
                            "Aktiv integer NOT NULL, " +
                            "UNIQUE(Ort, Rasse, Datum));",

                        "CREATE TABLE WettbewerbTiere(" +
                            "Id integer PRIMARY KEY AUTOINCREMENT NOT NULL," +
                            "WettbewerbId string NOT NULL REFERENCES Wettbewerb(Id) ON DELETE CASCADE, " +
                            "AltergruppeJung integer NOT NULL, " +
                            "Tier1 integer, " +
                            "Tier2 integer, " +
                            "Tier3 integer, " +
                            "Tier4 integer, " +
                            "Tier5 integer);",

                        "CREATE TABLE Einstellung(Id integer PRIMARY KEY AUTOINCREMENT NOT NULL," +
                            "AktiverWettbewerb string," +
                            "ZentralServerURL varchar(100) not null);",

                        "CREATE TABLE Anmeldung(Id integer PRIMARY KEY AUTOINCREMENT NOT NULL," +
                            "Seriennummer string NOT NULL," +
                            "Regionnummer integer NOT NULL," +
                            "Regionname varchar(30) NOT NULL," +
                            "Wettbewerbsname varchar(30) NOT NULL," +
                            "Ort varchar(30) NOT NULL," +
                            "Datum datetime NOT NULL, " +
                            "Rassenname varchar(10) not null);",

                        //INDEXES

                        "CREATE UNIQUE INDEX Bewertungseigenschaft_id ON Bewertungseigenschaft(Id);",

                        "CREATE UNIQUE INDEX Tierbewertung_Id ON Tierbewertung(Id);",

                        "CREATE UNIQUE INDEX Einstellung_Id ON Einstellung(Id);",

                        "CREATE UNIQUE INDEX Region_Nummer ON Region(Nummer);",

                        "CREATE UNIQUE INDEX Teilnehmer_Id ON Teilnehmer(Id);",

                        "CREATE UNIQUE INDEX WettbewerbTiere_Id ON WettbewerbTiere(Id);",

                        "CREATE UNIQUE INDEX Wettbewerb_Id ON Wettbewerb(Id);",

                        "CREATE UNIQUE INDEX Anmeldung_Id ON Anmeldung(Id);",

                        //TRIGGERS

                        "CREATE TRIGGER cascade_WettbewerbTiere BEFORE DELETE ON Wettbewerb FOR EACH ROW " +
                        "BEGIN DELETE FROM WettbewerbTiere WHERE WettbewerbTiere.WettbewerbId = OLD.Id; END",

                        "CREATE TRIGGER cascade_Teilnehmer BEFORE DELETE ON Teilnehmer FOR EACH ROW " +
                        "BEGIN DELETE FROM Tierbewertung WHERE Tierbewertung.TeilnehmerId = OLD.Id; END",

                        "CREATE TRIGGER cascade_Tierbewertung BEFORE DELETE ON Tierbewertung FOR EACH ROW " +
                        "BEGIN DELETE FROM Bewertungseigenschaft WHERE Bewertungseigenschaft.TierbewertungId = OLD.Id; END",

                        "CREATE TRIGGER cascade_Wettbewerb BEFORE DELETE ON Wettbewerb FOR EACH ROW " +
                        "BEGIN DELETE FROM Teilnehmer WHERE Teilnehmer.WettbewerbId = OLD.Id AND Teilnehmer.RegionNummer = OLD.RegionNummer; END",

                        //VERSION SETZEN:
                        "PRAGMA user_version=1;"
                        

                    };

                    foreach (var execution in executions)
                    {
                        // A negative scalar result calls Rollback, and the loop still goes on with
                        // the next statement.
                        if (ConnectionSqlite.ExecuteScalar<int>(execution) < 0)
                        {
                            ConnectionSqlite.Rollback();
                        }

                    }
                }));
                ConnectionSqlite.Commit();
            }
            catch (Exception e)
            {
                // Any exception rolls back and is logged, not rethrown, so the method returns
                // normally either way.
                ConnectionSqlite.Rollback();
                _logger.LogError("Exception:" + e.Message);

            }
        }

    }


    /// <summary>
    /// Writes the default settings row; InitDatabase calls it before any sample data.
    /// </summary>
    class DatenbankGrundEinstellungenManager : RepositoryBase
    {
        private readonly IEinstellungenRepository _einstellungenRepository;
       
        public DatenbankGrundEinstellungenManager()
            : base(typeof(DatenbankGrundEinstellungenManager).Name)
        {
            _einstellungenRepository = new EinstellungRepositorySqlite();
        }

        /// <summary>
        /// Always reports true; whether a row was actually added is not passed on.
        /// </summary>
        public bool GrundeinstellungenErstellen()
        {
            TabelleEinstellungenFuellen();

         
            return true;
        }

        #region privateMethods

        private void TabelleEinstellungenFuellen()
        {
            _logger.LogInfo("Grundeinstellungen werden in die Einstellungen-Tabelle hinzugefügt");
            // The row gets an empty AktiverWettbewerb and a fixed central server address.
            var settings = new Einstellung
            {
                AktiverWettbewerb = "",
                ZentralServerURL = "http://competition-server.example/WettbewerbService.asmx"
            };

            // Checked by count, so an existing row, including one changed by UpdateFrom1To2, is
            // left as it is.
            if (_einstellungenRepository.GebeAlleElemente().Count == 0)
            {
                _einstellungenRepository.Erstellen(settings);
            }
        }

        #endregion
    }

    /// <summary>
    /// Seeds sample regions; InitDatabase calls it only when ClientPlattformIsActive is false.
    /// </summary>
    class DatenbankTestEinstellungenManager:RepositoryBase
    {
        public DatenbankTestEinstellungenManager()
            : base(typeof(DatenbankTestEinstellungenManager).Name)
        {
        }

        public bool TestWerteErzeugen()
        {
           
                // Regions are added only when the Region table has no rows at all, so a single
                // existing region stops the whole seed.
                try
                {
                    //Testdaten erzeugen
                    if (ConnectionSqlite.Table<Region>().Count() == 0)
                    {
                        _logger.LogInfo("Wettbewerb:Server Settings for Release_Tba Version:Beispiel-Zentrale");

                        // Five regions numbered 1 to 5 are inserted one by one, each marked as
                        // central server and given a directory ending in its own number; Nummer is
                        // the primary key, and the empty-table check keeps these numbers from
                        // clashing with existing rows.
                        ConnectionSqlite.Insert(new Region
                        {
                            Nummer = 1,
                            Name = "Zuchtgebiet Eins",
                            ZentralServer = true,
                            FTPFilesDirectory = "D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\1",
                            WebServiceURL = @"http://competition-server.example/WettbewerbService.asmx",
                            AdministratorPsw = "test111"
                        });
                        ConnectionSqlite.Insert(new Region
                        {
                            Nummer = 2,
                            Name = "Zuchtgebiet Zwei",
                            ZentralServer = true,
                            FTPFilesDirectory = "D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\2",
                            WebServiceURL = @"http://competition-server.example/WettbewerbService.asmx",
                            AdministratorPsw = "test222"
                        });
                        ConnectionSqlite.Insert(new Region
                        {
                            Nummer = 3,
                            Name = "Zuchtgebiet Drei",
                            ZentralServer = true,
                            FTPFilesDirectory = "D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\3",
                            WebServiceURL = @"http://competition-server.example/WettbewerbService.asmx",
                            AdministratorPsw = "test333"
                        });
                        ConnectionSqlite.Insert(new Region
                        {
                            Nummer = 4,
                            Name = "Zuchtgebiet Vier",
                            ZentralServer = true,
                            FTPFilesDirectory = "D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\4",
                            WebServiceURL = @"http://competition-server.example/WettbewerbService.asmx",
                            AdministratorPsw = "test444"
                        });
                        ConnectionSqlite.Insert(new Region
                        {
                            Nummer = 5,
                            Name = "Zuchtgebiet Fünf",
                            ZentralServer = true,
                            FTPFilesDirectory = "D:\\Produktivdaten\\ftp\\Projekte\\Wettbewerb\\ftp\\tba\\5",
                            WebServiceURL = @"http://competition-server.example/WettbewerbService.asmx",
                            AdministratorPsw = "test555"
                        });

                    }

                }
                catch (Exception ex)
                {
                    // An insert that throws ends the seed with false; regions inserted before it
                    // are not removed here.
                    _logger.LogError("Fehler bei erstellung der Testdaten:"+ex.Message);
                    return false;
                }

            return true;
        }
    }
}
