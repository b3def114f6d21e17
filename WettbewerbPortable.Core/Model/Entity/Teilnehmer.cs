/*
 * Teilnehmer is the stored form of one participant for SQLite-net, keyed by the string Id and tied
 * to its competition through WettbewerbId. The Wettbewerb property is marked Ignore, so it is not
 * a column and stays null until code sets it after loading. TeilnehmerArt and Bewertungsstatus are
 * stored as plain int values rather than enum members. The two implicit conversions copy fields
 * between this class and WettbewerbService.Teilnehmer when data passes through the web service.
 */
using SQLite;
using System;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// Teilnehmer
    /// </summary>
    public class Teilnehmer: ITeilnehmer
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Teilnehmer()
        {
        }

        /// <summary>
        /// Teilnehmer Id (Unique)
        /// </summary>
        [PrimaryKey, Unique, NotNull]
        public string Id { get; set; }

        /// <summary>
        /// Wettbewerb Id
        /// </summary>
        [NotNull]
        public string WettbewerbId { get; set; }

        /// <summary>
        /// Wettbewerb
        /// </summary>
        [Ignore]
        public Wettbewerb Wettbewerb { get; set; }

        /// <summary>
        /// Vorname
        /// </summary>
        [MaxLength(30), NotNull]
        public string Vorname { get; set; }

        /// <summary>
        /// Nachname
        /// </summary>
        [NotNull, MaxLength(30)]
        public string Nachname { get; set; }

        /// <summary>
        /// Geburtsdatum
        /// </summary>
        [NotNull]
        public DateTime Geburtsdatum { get; set; }

        /// <summary>
        /// Strasse
        /// </summary>
        [MaxLength(30), NotNull]
        public string Strasse { get; set; }

        /// <summary>
        /// Postleitzahl
        /// </summary>
        [MaxLength(10), NotNull]
        public string PostLeitzahl { get; set; }

        /// <summary>
        /// Ort
        /// </summary>
        [NotNull, MaxLength(30)]
        public string Ort { get; set; }

        /// <summary>
        /// Mannschaftskurzname
        /// </summary>
        [MaxLength(10)]
        public string MannschaftKurz { get; set; }

        /// <summary>
        /// Mannschaftslangname
        /// </summary>
        [MaxLength(20)]
        public string MannschaftLang { get; set; }

        /// <summary>
        /// Typ Teilnehmerart
        /// </summary>
        [NotNull]
        public int TeilnehmerArt { get; set; }

        /// <summary>
        /// Id des Vergleichsbewerters, des den Wettbwerber bewertet hat
        /// </summary>
        public int FremdVergleichsbewerter { get; set; }

        /// <summary>
        /// Typ Bewertungsstatus
        /// </summary>
        [NotNull]
        public int Bewertungsstatus { get; set; }

        /// <summary>
        /// RegionNummer
        /// </summary>
        public int RegionNummer { get; set; }

        /// <summary>
        /// Summe aller Abweichungen
        /// </summary>
        public int SummeAllerAbweichungen { get; set; }

        /// <summary>
        /// Creates a new local participant from the service object, copying fourteen of the sixteen
        /// properties. Wettbewerb and FremdVergleichsbewerter are not set, so after the conversion
        /// the first is null and the second is 0. The argument must not be null, since its
        /// properties are read without a check.
        /// </summary>
        public static implicit operator Teilnehmer(WettbewerbService.Teilnehmer teilnehmer)
        {
            return new Teilnehmer()
            {
                Id = teilnehmer.Id,
                WettbewerbId = teilnehmer.WettbewerbId,
                Vorname = teilnehmer.Vorname,
                Nachname = teilnehmer.Nachname,
                Geburtsdatum = teilnehmer.Geburtsdatum,
                Strasse = teilnehmer.Strasse,
                PostLeitzahl = teilnehmer.PostLeitzahl,
                Ort = teilnehmer.Ort,
                MannschaftKurz = teilnehmer.MannschaftKurz,
                MannschaftLang = teilnehmer.MannschaftLang,
                TeilnehmerArt = teilnehmer.TeilnehmerArt,
                Bewertungsstatus = teilnehmer.Bewertungsstatus,
                SummeAllerAbweichungen = teilnehmer.SummeAllerAbweichungen,
                RegionNummer = teilnehmer.RegionNummer
            };
        }
        /// <summary>
        /// Builds the service object from a local participant with the same fourteen assignments.
        /// FremdVergleichsbewerter and the Wettbewerb reference are not passed on, so a value set
        /// locally in either does not reach the service object. A property added to one direction
        /// has to be added to the other as well, or a round trip loses it.
        /// </summary>
        public static implicit operator WettbewerbService.Teilnehmer(Teilnehmer teilnehmer)
        {
            return new WettbewerbService.Teilnehmer()
            {
                Id = teilnehmer.Id,
                WettbewerbId = teilnehmer.WettbewerbId,
                Vorname = teilnehmer.Vorname,
                Nachname = teilnehmer.Nachname,
                Geburtsdatum = teilnehmer.Geburtsdatum,
                Strasse = teilnehmer.Strasse,
                PostLeitzahl = teilnehmer.PostLeitzahl,
                Ort = teilnehmer.Ort,
                MannschaftKurz = teilnehmer.MannschaftKurz,
                MannschaftLang = teilnehmer.MannschaftLang,
                TeilnehmerArt = teilnehmer.TeilnehmerArt,
                Bewertungsstatus = teilnehmer.Bewertungsstatus,
                SummeAllerAbweichungen = teilnehmer.SummeAllerAbweichungen,
                RegionNummer = teilnehmer.RegionNummer
            };
        }
    }
}
