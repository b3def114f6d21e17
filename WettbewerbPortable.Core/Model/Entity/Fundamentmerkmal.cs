/*
 * Groups twelve rated properties of the Fundament category for one animal assessment. The public
 * constructor creates each entry with a new GUID, the given assessment id, fixed labels and a
 * fixed DDI code, and assigns it through its property. Every property setter stores the entry and
 * then hands it to the inherited BewertungseigenschaftUebernehmen. The implicit operators map the
 * whole group to and from the service-side Fundamentmerkmal, converting each entry through
 * Bewertungseigenschaft's own operators, so data built from the service also passes through the
 * same setters.
 */
#region

using WettbewerbPortable.Core.Model.Entity.Interfaces;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// Does not override BewertungseigenschaftAbweichungBerechnen, so deviations for these entries
    /// come from the inherited implementation, unlike Koerpermerkmal.
    /// </summary>
    public class Fundamentmerkmal : MerkmalBase
    {
        /// <summary>
        /// Only the property setters below write these fields; writing one directly would skip the
        /// BewertungseigenschaftUebernehmen call.
        /// </summary>
        private Bewertungseigenschaft _bewegung;
        private Bewertungseigenschaft _hinterbeinstellung;
        private Bewertungseigenschaft _hinterbeinwinkelung;
        private Bewertungseigenschaft _klauenwinkel;
        private Bewertungseigenschaft _limax;
        private Bewertungseigenschaft _niedrigeTrachtenhoehe;
        private Bewertungseigenschaft _spastischeParese;
        private Bewertungseigenschaft _spreizklaue;
        private Bewertungseigenschaft _sprunggelenk;
        private Bewertungseigenschaft _umdreherposition;
        private Bewertungseigenschaft _verstellteVorderbeine;
        private Bewertungseigenschaft _weicheFessel;

        // constructor
        public Fundamentmerkmal(string tierbewertungId)
        {
            // Each entry gets its own Guid string as Id and the shared tierbewertungId as its
            // link. Wert is left unassigned, so it holds -1, and Abweichung stays 0. Assigning
            // through the property, not the field, makes each new entry pass through
            // BewertungseigenschaftUebernehmen.
            Bewegung = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Bewegung",
                Kurzbezeichnung = "Bew",
                DDI = "830126",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            // Entries are created in a fixed sequence that differs from the field and property
            // order, so BewertungseigenschaftUebernehmen receives them in this sequence, not
            // alphabetically.
            Hinterbeinwinkelung = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Hinterbeinwinkel",
                Kurzbezeichnung = "HWi",
                DDI = "830028",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            // The entity stores Bewertungskategorie as an int, so the enum value is cast; all
            // twelve entries here use Bewertungskategorie.Fundament.
            Klauenwinkel = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Klauenwinkel",
                Kurzbezeichnung = "KWi",
                DDI = "830128",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            Limax = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Limax",
                Kurzbezeichnung = "Lim",
                DDI = "830061",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            // In the shown code, an entry is identified only by comparing its DDI (in
            // Koerpermerkmal); Bezeichnung and Kurzbezeichnung are display literals that nothing
            // compares.
            Hinterbeinstellung = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Hint.Beinstellung",
                Kurzbezeichnung = "HSt",
                DDI = "830031",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            NiedrigeTrachtenhoehe = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "niedr.Tracht.-h",
                Kurzbezeichnung = "nTh",
                DDI = "830144",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            SpastischeParese = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "spast. Parese",
                Kurzbezeichnung = "spPar",
                DDI = "830138",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            Spreizklaue = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Spreizklaue",
                Kurzbezeichnung = "SpK",
                DDI = "830060",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            // Id uniqueness rests on Guid.NewGuid per entry, so two Fundamentmerkmal built for the
            // same assessment still get distinct entry Ids.
            Sprunggelenk = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Sprunggelenk",
                Kurzbezeichnung = "Spr",
                DDI = "830030",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            Umdreherposition = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Umdreherpos",
                Kurzbezeichnung = "Umdr",
                DDI = "830136",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            VerstellteVorderbeine = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "verst. VoBeine",
                Kurzbezeichnung = "vVo",
                DDI = "830057",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };

            // After this last assignment all twelve properties are non-null, which the conversion
            // to the service type relies on.
            WeicheFessel = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "weiche Fessel",
                Kurzbezeichnung = "wFe",
                DDI = "830058",
                Bewertungskategorie = (int)Bewertungskategorie.Fundament
            };
        }

        /// <summary>
        /// Leaves every property null. The conversion operator from the service type uses it, so no
        /// GUIDs are generated and the Ids come from the service data instead.
        /// </summary>
        private Fundamentmerkmal()
        {
        }

        /// <summary>
        /// The getter returns the stored object itself, so changing it through this property (for
        /// example setting Wert) changes the same instance that was passed to
        /// BewertungseigenschaftUebernehmen.
        /// </summary>
        public Bewertungseigenschaft Bewegung
        {
            get { return _bewegung; }
            // There is no null check: assigning null is stored and still passed on to
            // BewertungseigenschaftUebernehmen.
            set
            {
                _bewegung = value;
                BewertungseigenschaftUebernehmen(_bewegung);
            }
        }

        public Bewertungseigenschaft Hinterbeinstellung
        {
            get { return _hinterbeinstellung; }
            set
            {
                _hinterbeinstellung = value;
                BewertungseigenschaftUebernehmen(_hinterbeinstellung);
            }
        }

        public Bewertungseigenschaft Hinterbeinwinkelung
        {
            get { return _hinterbeinwinkelung; }
            set
            {
                _hinterbeinwinkelung = value;
                BewertungseigenschaftUebernehmen(_hinterbeinwinkelung);
            }
        }

        public Bewertungseigenschaft Klauenwinkel
        {
            get { return _klauenwinkel; }
            set
            {
                _klauenwinkel = value;
                BewertungseigenschaftUebernehmen(_klauenwinkel);
            }
        }

        public Bewertungseigenschaft Limax
        {
            get { return _limax; }
            set
            {
                _limax = value;
                BewertungseigenschaftUebernehmen(_limax);
            }
        }

        public Bewertungseigenschaft NiedrigeTrachtenhoehe
        {
            get { return _niedrigeTrachtenhoehe; }
            set
            {
                _niedrigeTrachtenhoehe = value;
                BewertungseigenschaftUebernehmen(_niedrigeTrachtenhoehe);
            }
        }

        public Bewertungseigenschaft SpastischeParese
        {
            get { return _spastischeParese; }
            set
            {
                _spastischeParese = value;
                BewertungseigenschaftUebernehmen(_spastischeParese);
            }
        }

        public Bewertungseigenschaft Spreizklaue
        {
            get { return _spreizklaue; }
            set
            {
                _spreizklaue = value;
                BewertungseigenschaftUebernehmen(_spreizklaue);
            }
        }

        public Bewertungseigenschaft Sprunggelenk
        {
            get { return _sprunggelenk; }
            set
            {
                _sprunggelenk = value;
                BewertungseigenschaftUebernehmen(_sprunggelenk);
            }
        }

        public Bewertungseigenschaft Umdreherposition
        {
            get { return _umdreherposition; }
            set
            {
                _umdreherposition = value;
                BewertungseigenschaftUebernehmen(_umdreherposition);
            }
        }

        public Bewertungseigenschaft VerstellteVorderbeine
        {
            get { return _verstellteVorderbeine; }
            set
            {
                _verstellteVorderbeine = value;
                BewertungseigenschaftUebernehmen(_verstellteVorderbeine);
            }
        }

        /// <summary>
        /// Same store-then-forward pattern as the other properties; it runs again whenever the
        /// entry is replaced, including during conversion.
        /// </summary>
        public Bewertungseigenschaft WeicheFessel
        {
            get { return _weicheFessel; }
            set
            {
                _weicheFessel = value;
                BewertungseigenschaftUebernehmen(_weicheFessel);
            }
        }

        /// <summary>
        /// Each assignment converts a core Bewertungseigenschaft to the service type through its
        /// implicit operator, creating a new service object per entry with the same Id and values.
        /// A null entry, as the private constructor leaves them, makes that operator throw.
        /// </summary>
        public static implicit operator WettbewerbService.Fundamentmerkmal(Fundamentmerkmal fundamentmerkmal)
        {
            return new WettbewerbService.Fundamentmerkmal
            {
                Bewegung = fundamentmerkmal.Bewegung,
                Hinterbeinstellung = fundamentmerkmal.Hinterbeinstellung,
                Hinterbeinwinkelung = fundamentmerkmal.Hinterbeinwinkelung,
                Klauenwinkel = fundamentmerkmal.Klauenwinkel,
                Limax = fundamentmerkmal.Limax,
                NiedrigeTrachtenhoehe = fundamentmerkmal.NiedrigeTrachtenhoehe,
                SpastischeParese = fundamentmerkmal.SpastischeParese,
                Spreizklaue = fundamentmerkmal.Spreizklaue,
                Sprunggelenk = fundamentmerkmal.Sprunggelenk,
                Umdreherposition = fundamentmerkmal.Umdreherposition,
                VerstellteVorderbeine = fundamentmerkmal.VerstellteVorderbeine,
                WeicheFessel = fundamentmerkmal.WeicheFessel
            };
        }

        /// <summary>
        /// Builds through the private constructor, so the setters fire in this alphabetical
        /// initializer order. Each service entry is converted into a new core Bewertungseigenschaft
        /// that keeps its Id and TierbewertungId; a null argument throws on the first property
        /// read.
        /// </summary>
        public static implicit operator Fundamentmerkmal(WettbewerbService.Fundamentmerkmal fundamentmerkmal)
        {
            return new Fundamentmerkmal
            {
                Bewegung = fundamentmerkmal.Bewegung,
                Hinterbeinstellung = fundamentmerkmal.Hinterbeinstellung,
                Hinterbeinwinkelung = fundamentmerkmal.Hinterbeinwinkelung,
                Klauenwinkel = fundamentmerkmal.Klauenwinkel,
                Limax = fundamentmerkmal.Limax,
                NiedrigeTrachtenhoehe = fundamentmerkmal.NiedrigeTrachtenhoehe,
                SpastischeParese = fundamentmerkmal.SpastischeParese,
                Spreizklaue = fundamentmerkmal.Spreizklaue,
                Sprunggelenk = fundamentmerkmal.Sprunggelenk,
                Umdreherposition = fundamentmerkmal.Umdreherposition,
                VerstellteVorderbeine = fundamentmerkmal.VerstellteVorderbeine,
                WeicheFessel = fundamentmerkmal.WeicheFessel
            };
        }
    }
}
