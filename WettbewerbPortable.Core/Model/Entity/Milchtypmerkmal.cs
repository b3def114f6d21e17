/*
 * Groups four rated properties of the Milchtyp category for one animal assessment. The public
 * constructor creates each entry with a new GUID, the given assessment id, fixed labels and a
 * fixed DDI code. Each setter stores the entry and passes it to BewertungseigenschaftUebernehmen.
 * Implicit operators convert the group to and from the service-side Milchtypmerkmal entry by
 * entry. There is no deviation override here, so the inherited calculation applies to all four
 * entries.
 */
#region

using WettbewerbPortable.Core.Model.Entity.Interfaces;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public class Milchtypmerkmal : MerkmalBase
    {
        private Bewertungseigenschaft _harmonie;
        private Bewertungseigenschaft _milchcharakter;

        private Bewertungseigenschaft _rippenauspraegung;
        private Bewertungseigenschaft _skelett;

        public Milchtypmerkmal(string tierbewertungId)
        {
            // Wert is not set, so each new entry starts at -1. Milchcharakter is created first,
            // while the property order below is alphabetical.
            Milchcharakter = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Milchcharakter",
                Kurzbezeichnung = "MCh",
                DDI = "830023",
                Bewertungskategorie = (int)Bewertungskategorie.Milchtyp
            };

            // All four entries carry Bewertungskategorie.Milchtyp, stored as an int.
            Harmonie = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Harmonie",
                Kurzbezeichnung = "Har",
                DDI = "830132",
                Bewertungskategorie = (int)Bewertungskategorie.Milchtyp
            };

            Rippenauspraegung = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Rippe",
                Kurzbezeichnung = "Rip",
                DDI = "830133",
                Bewertungskategorie = (int)Bewertungskategorie.Milchtyp
            };

            Skelett = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Skelett",
                Kurzbezeichnung = "Ske",
                DDI = "830134",
                Bewertungskategorie = (int)Bewertungskategorie.Milchtyp
            };
        }

        /// <summary>
        /// Lets the conversion from the service type fill the entries without generating new GUIDs;
        /// all four stay null until then.
        /// </summary>
        private Milchtypmerkmal()
        {
        }

        public Bewertungseigenschaft Harmonie
        {
            get { return _harmonie; }
            // There is no null check: a null entry is stored and forwarded as well.
            set
            {
                _harmonie = value;
                BewertungseigenschaftUebernehmen(_harmonie);
            }
        }

        public Bewertungseigenschaft Milchcharakter
        {
            get { return _milchcharakter; }
            set
            {
                _milchcharakter = value;
                BewertungseigenschaftUebernehmen(_milchcharakter);
            }
        }

        public Bewertungseigenschaft Rippenauspraegung
        {
            get { return _rippenauspraegung; }
            set
            {
                _rippenauspraegung = value;
                BewertungseigenschaftUebernehmen(_rippenauspraegung);
            }
        }

        public Bewertungseigenschaft Skelett
        {
            get { return _skelett; }
            set
            {
                _skelett = value;
                BewertungseigenschaftUebernehmen(_skelett);
            }
        }

        /// <summary>
        /// Each service entry becomes a new core Bewertungseigenschaft through its implicit
        /// operator, keeping its Id. The setters fire in alphabetical order, starting with
        /// Harmonie.
        /// </summary>
        public static implicit operator Milchtypmerkmal(WettbewerbService.Milchtypmerkmal milchtypmerkmal)
        {
            return new Milchtypmerkmal
            {
                Harmonie = milchtypmerkmal.Harmonie,
                Milchcharakter = milchtypmerkmal.Milchcharakter,
                Rippenauspraegung = milchtypmerkmal.Rippenauspraegung,
                Skelett = milchtypmerkmal.Skelett
            };
        }

        /// <summary>
        /// Converting a group that lacks any of the four entries throws in Bewertungseigenschaft's
        /// operator, because that operator reads every field of the null entry.
        /// </summary>
        public static implicit operator WettbewerbService.Milchtypmerkmal(Milchtypmerkmal milchtypmerkmal)
        {
            return new WettbewerbService.Milchtypmerkmal
            {
                Harmonie = milchtypmerkmal.Harmonie,
                Milchcharakter = milchtypmerkmal.Milchcharakter,
                Rippenauspraegung = milchtypmerkmal.Rippenauspraegung,
                Skelett = milchtypmerkmal.Skelett
            };
        }
    }
}
