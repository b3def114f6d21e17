/*
 * Wettbewerb is the stored form of a competition for SQLite-net, keyed by the string Id and tied
 * to a region by RegionNummer. Region and the two WettbewerbTiere references are marked Ignore, so
 * they are not columns; WettbewerbTiere carries its own auto-increment key and points back through
 * WettbewerbId. Implicit conversions copy both classes to and from their WettbewerbService
 * counterparts, and the Wettbewerb conversions hand the nested animal sets to the WettbewerbTiere
 * conversions. ToString builds a multi-line text of the fields.
 */
using SQLite;
using System;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// Wettbewerbe
    /// </summary>
    public class Wettbewerb
    {
        /// <summary>
        /// Wettbewerb Id (Unquie)
        /// </summary>
        [PrimaryKey, Unique]
        public string Id { get; set; }

        /// <summary>
        /// Region nummer
        /// </summary>
        [NotNull]
        public int RegionNummer { get; set; }

        /// <summary>
        /// Region
        /// </summary>
        [Ignore]
        public Region Region { get; set; }

        /// <summary>
        /// Wettbewerbsname
        /// </summary>
        [NotNull, MaxLength(30)]
        public string Name { get; set; }
        
        /// <summary>
        /// Ort
        /// </summary>
        [MaxLength(30), NotNull]
        public string Ort { get; set; }

        /// <summary>
        /// Wettbewerbsdatum
        /// </summary>
        [NotNull]
        public DateTime Datum { get; set; }

        /// <summary>
        /// Typ Rasse
        /// </summary>
        public int Rasse { get; set; }

        /// <summary>
        /// Vergleichswettbewerbspasswort
        /// </summary>
        [NotNull, MaxLength(10)]
        public string VergleichswettbewerberPsw { get; set; }

        /// <summary>
        /// True - alle Halter zusammen
        /// </summary>
        [NotNull]
        public bool AltersGruppeOhne { get; set; }

        /// <summary>
        /// Anzahl der Tiere im Wettbewerber
        /// </summary>
        public int AnzahlTiere { get; set; }

        /// <summary>
        /// Wettbewerbstiere Jung
        /// </summary>
        [Ignore]
        public WettbewerbTiere WettbewerbTiereJung { get; set; } 

        /// <summary>
        /// Wettbewerbstiere
        /// </summary>
        [Ignore]
        public WettbewerbTiere WettbewerbTiereAlt { get; set; }

        /// <summary>
        /// Altersgrenze in Monaten
        /// </summary>
        public int Altersgrenze { get; set; }

        /// <summary>
        /// Notenvorschlag True/False
        /// </summary>
        [NotNull]
        public bool Notenvorschlag { get; set; }

        /// <summary>
        /// Abgeschlossen True/False
        /// </summary>
        [NotNull]
        public bool Abgeschlossen { get; set; }

        /// <summary>
        /// Angefangen True/False
        /// </summary>
        [NotNull]
        public bool Angefangen { get; set; }

        /// <summary>
        /// Manschaftsbewertung True/False
        /// </summary>
        [NotNull]
        public bool Manschaftsbewertung { get; set; }

        /// <summary>
        /// aktiv
        /// </summary>
        [NotNull]
        public bool Aktiv { get; set; }

        /// <summary>
        /// SQLite-net creates rows through a parameterless constructor, and the conversion
        /// operators below use it with object initializers.
        /// </summary>
        public Wettbewerb()
        {
        }

        /// <summary>
        /// Creates a local competition from the service object, copying sixteen properties. Region
        /// and Aktiv are not assigned, so the result has Region null and Aktiv false, and callers
        /// that need them must set them afterwards. The argument must not be null, since its
        /// properties are read without a check.
        /// </summary>
        public static implicit operator Wettbewerb(WettbewerbService.Wettbewerb wettbewerb)
        {
            // The Jung and Alt assignments each go through the WettbewerbTiere conversion below,
            // which turns null into null instead of building an empty object.
            return new Wettbewerb()
            {
                Id = wettbewerb.Id,
                RegionNummer = wettbewerb.RegionNummer,
                Name = wettbewerb.Name,
                Ort = wettbewerb.Ort,
                Datum = wettbewerb.Datum,
                Rasse = wettbewerb.Rasse,
                VergleichswettbewerberPsw = wettbewerb.VergleichswettbewerberPsw,
                AltersGruppeOhne = wettbewerb.AltersGruppeOhne,
                AnzahlTiere = wettbewerb.AnzahlTiere,
                Altersgrenze = wettbewerb.Altersgrenze,
                WettbewerbTiereJung = wettbewerb.WettbewerbTiereJung,
                WettbewerbTiereAlt = wettbewerb.WettbewerbTiereAlt,
                Notenvorschlag = wettbewerb.Notenvorschlag,
                Abgeschlossen = wettbewerb.Abgeschlossen,
                Angefangen = wettbewerb.Angefangen,
                Manschaftsbewertung = wettbewerb.Manschaftsbewertung,
            };
        }

        /// <summary>
        /// Builds the service object from a local competition with the same sixteen assignments;
        /// Aktiv and Region are left out here as well, so a local Aktiv value does not reach the
        /// service object.
        /// </summary>
        public static implicit operator WettbewerbService.Wettbewerb(Wettbewerb wettbewerb)
        {
            return new WettbewerbService.Wettbewerb()
            {
                Id = wettbewerb.Id,
                RegionNummer = wettbewerb.RegionNummer,
                Name = wettbewerb.Name,
                Ort = wettbewerb.Ort,
                Datum = wettbewerb.Datum,
                Rasse = wettbewerb.Rasse,
                VergleichswettbewerberPsw = wettbewerb.VergleichswettbewerberPsw,
                AltersGruppeOhne = wettbewerb.AltersGruppeOhne,
                AnzahlTiere = wettbewerb.AnzahlTiere,
                Altersgrenze = wettbewerb.Altersgrenze,
                WettbewerbTiereJung = wettbewerb.WettbewerbTiereJung,
                WettbewerbTiereAlt = wettbewerb.WettbewerbTiereAlt,
                Notenvorschlag = wettbewerb.Notenvorschlag,
                Abgeschlossen = wettbewerb.Abgeschlossen,
                Angefangen = wettbewerb.Angefangen,
                Manschaftsbewertung = wettbewerb.Manschaftsbewertung,
            };
        }

        /// <summary>
        /// Declared without override, so this method hides object.ToString: it runs only when
        /// called on an expression typed Wettbewerb, while calls through object or in string
        /// formatting use the default that prints the type name.
        /// </summary>
        public string ToString()
        {
            // The verbatim string keeps its line breaks and leading spaces, so the text starts
            // with a line break and each of the fourteen fields sits on its own indented line;
            // bool values print as True or False, and Datum uses the current culture's format.
            string wettbewerb = string.Format(@"
                    Wettbewerb id:{0}
                    Abgeschlossen={1}
                    Altersgrenze={2}
                    AltersGruppeOhne={3}
                    Angefangen={4}
                    AnzahlTiere={5}
                    Datum={6}
                    Manschaftsbewertung={7}
                    Name={8}
                    Notenvorschlag={9}
                    Ort={10}
                    Rasse={11}
                    RegionNummer={12}
                    VergleichswettbewerberPsw={13}",
                this.Id,
                this.Abgeschlossen,
                this.Altersgrenze,
                this.AltersGruppeOhne,
                this.Angefangen,
                this.AnzahlTiere,
                this.Datum,
                this.Manschaftsbewertung,
                this.Name,
                this.Notenvorschlag,
                this.Ort,
                this.Rasse,
                this.RegionNummer,
                this.VergleichswettbewerberPsw);
            // The Alt block is appended straight after the VergleichswettbewerberPsw value with no
            // line break, so its Tier1 entry continues that last line and the other four tiers
            // follow on lines indented like the fields above; the null check skips the block when
            // no old-animal set is attached.
            if (WettbewerbTiereAlt != null)
                wettbewerb += string.Format("WettbewerbTiereAlt.Tier1 ={0}\r\n" +
                                            "                    WettbewerbTiereAlt.Tier2 ={1}\r\n" +
                                            "                    WettbewerbTiereAlt.Tier3 ={2}\r\n" +
                                            "                    WettbewerbTiereAlt.Tier4 ={3}\r\n" +
                                            "                    WettbewerbTiereAlt.Tier5 ={4}"
                    , this.WettbewerbTiereAlt.Tier1,
                    this.WettbewerbTiereAlt.Tier2,
                    this.WettbewerbTiereAlt.Tier3,
                    this.WettbewerbTiereAlt.Tier4,
                    this.WettbewerbTiereAlt.Tier5
                   );

            // The Jung block follows in the same way, again without a separator, so when both sets
            // exist, Alt Tier5 false and Jung Tier1 true come out as "WettbewerbTiereAlt.Tier5
            // =FalseWettbewerbTiereJung.Tier1=True" on one line.
            if (WettbewerbTiereJung != null)
                wettbewerb += string.Format("WettbewerbTiereJung.Tier1={0}\r\n" +
                                   "                    WettbewerbTiereJung.Tier2={1}\r\n" +
                                   "                    WettbewerbTiereJung.Tier3={2}\r\n" +
                                   "                    WettbewerbTiereJung.Tier4={3}\r\n" +
                                   "                    WettbewerbTiereJung.Tier5={4}"
                   , this.WettbewerbTiereJung.Tier1,
                   this.WettbewerbTiereJung.Tier2,
                   this.WettbewerbTiereJung.Tier3,
                   this.WettbewerbTiereJung.Tier4,
                   this.WettbewerbTiereJung.Tier5
                  );

            // With neither animal set present, only the fourteen base fields are returned.
            return wettbewerb;
        }
    }

    /// <summary>
    /// Wettbewerbstiere, für jeden Wettbewerb, auch Eintragen wenn alle zusammen ausgewertet werden.
    /// </summary>
    public class WettbewerbTiere : IWettbewerbTiere
    {
        /// <summary>
        /// WettbewerbTiere Id (Unique)
        /// </summary>
        [PrimaryKey, AutoIncrement, Unique]
        public int Id { get; set; }

        /// <summary>
        /// WettbewerbId
        /// </summary>
        [NotNull]
        public string WettbewerbId { get; set; }

        /// <summary>
        ///True - Jungtiere 
        ///False - alle Tiere, wenn Alter incl. steht
        /// </summary>
        [NotNull]
        public bool AltergruppeJung { get; set; }

        /// <summary>
        /// Startnummer Tier 1
        /// </summary>
        public bool Tier1 { get; set; }

        /// <summary>
        /// Startnummer Tier 2
        /// </summary>
        public bool Tier2 { get; set; }

        /// <summary>
        /// Startnummer Tier 3
        /// </summary>
        public bool Tier3 { get; set; }

        /// <summary>
        /// Startnummer Tier 4
        /// </summary>
        public bool Tier4 { get; set; }

        /// <summary>
        /// Startnnummer Tier 5
        /// </summary>
        public bool Tier5 { get; set; }

        public WettbewerbTiere()
        {
        }


        /// <summary>
        /// Returns null for a null service object, so a competition without, for example, a
        /// young-animal set keeps null in that property rather than an empty record with all tiers
        /// false. Id is copied as given, including the service side's number for the auto-increment
        /// key.
        /// </summary>
        public static implicit operator WettbewerbTiere(WettbewerbService.WettbewerbTiere wettbewerbTiere)
        {
            if (wettbewerbTiere != null)
                return new WettbewerbTiere()
                {

                    Id = wettbewerbTiere.Id,
                    WettbewerbId = wettbewerbTiere.WettbewerbId,
                    AltergruppeJung = wettbewerbTiere.AltergruppeJung,
                    Tier1 = wettbewerbTiere.Tier1,
                    Tier2 = wettbewerbTiere.Tier2,
                    Tier3 = wettbewerbTiere.Tier3,
                    Tier4 = wettbewerbTiere.Tier4,
                    Tier5 = wettbewerbTiere.Tier5
                };
            else
                return null;
        }
        /// <summary>
        /// The same null rule applies in this direction; each of the eight properties is copied one
        /// to one, so an Id still at its default of 0 is sent as 0.
        /// </summary>
        public static implicit operator WettbewerbService.WettbewerbTiere(WettbewerbTiere wettbewerbTiere)
        {
            if (wettbewerbTiere != null)
                return new WettbewerbService.WettbewerbTiere()
                {
                    Id = wettbewerbTiere.Id,
                    WettbewerbId = wettbewerbTiere.WettbewerbId,
                    AltergruppeJung = wettbewerbTiere.AltergruppeJung,
                    Tier1 = wettbewerbTiere.Tier1,
                    Tier2 = wettbewerbTiere.Tier2,
                    Tier3 = wettbewerbTiere.Tier3,
                    Tier4 = wettbewerbTiere.Tier4,
                    Tier5 = wettbewerbTiere.Tier5
                };
            else
                return null;

        }
    }
}
