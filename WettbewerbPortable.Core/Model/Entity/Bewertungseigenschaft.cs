/*
 * Holds one rated property of an animal assessment as a SQLite row, keyed by a string Id and
 * linked to its assessment by TierbewertungId. The two implicit operators copy all eight values
 * field by field, to and from the service type of the same name, so either type can be assigned
 * where the other is expected. Each conversion builds a new object rather than sharing one.
 */
#region

using SQLite;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public class Bewertungseigenschaft : IBewertungseigenschaft
    {
        /// <summary>
        /// Starts at -1 rather than 0, so an entry whose Wert was never assigned reads -1; the
        /// Merkmal constructors set no Wert, so every entry they create begins there.
        /// </summary>
        private int _wert = -1;

        public Bewertungseigenschaft()
        {
        }

        [PrimaryKey]
        [Unique]
        public string Id { get; set; }

        [NotNull]
        public string TierbewertungId { get; set; }

        [NotNull]
        public string Bezeichnung { get; set; }

        [NotNull]
        public string Kurzbezeichnung { get; set; }

        [NotNull]
        public string DDI { get; set; }

        [NotNull]
        public int Wert
        {
            get { return _wert; }
            set { _wert = value; }
        }

        public int Abweichung { get; set; }

        [NotNull]
        public int Bewertungskategorie { get; set; }

        public static implicit operator Bewertungseigenschaft(
            WettbewerbService.Bewertungseigenschaft bewertungseigenschaft)
        {
            return new Bewertungseigenschaft
            {
                Id = bewertungseigenschaft.Id,
                TierbewertungId = bewertungseigenschaft.TierbewertungId,
                Bezeichnung = bewertungseigenschaft.Bezeichnung,
                Kurzbezeichnung = bewertungseigenschaft.Kurzbezeichnung,
                DDI = bewertungseigenschaft.DDI,
                Wert = bewertungseigenschaft.Wert,
                Abweichung = bewertungseigenschaft.Abweichung,
                Bewertungskategorie = bewertungseigenschaft.Bewertungskategorie
            };
        }

        /// <summary>
        /// Reads every field of its argument, so passing null throws a NullReferenceException
        /// instead of yielding null.
        /// </summary>
        public static implicit operator WettbewerbService.Bewertungseigenschaft(Bewertungseigenschaft bewertungseigenschaft)
        {
            return new WettbewerbService.Bewertungseigenschaft
            {
                Id = bewertungseigenschaft.Id,
                TierbewertungId = bewertungseigenschaft.TierbewertungId,
                Bezeichnung = bewertungseigenschaft.Bezeichnung,
                Kurzbezeichnung = bewertungseigenschaft.Kurzbezeichnung,
                DDI = bewertungseigenschaft.DDI,
                Wert = bewertungseigenschaft.Wert,
                Abweichung = bewertungseigenschaft.Abweichung,
                Bewertungskategorie = bewertungseigenschaft.Bewertungskategorie
            };
        }
    }
}
