/*
 * Groups twelve rated body properties of one animal assessment, built the same way as the other
 * Merkmal classes. The public constructor creates each entry with a fresh GUID, fixed labels and a
 * fixed DDI code, and each setter hands the entry to BewertungseigenschaftUebernehmen. Implicit
 * operators map the group to and from the service-side Koerpermerkmal entry by entry. Unlike its
 * siblings, it overrides the deviation calculation: the size entry uses the plain absolute
 * difference of the two values, and every other entry goes to AbweichungQuadrieren.
 */
#region

using System;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public class Koerpermerkmal : MerkmalBase
    {
        /// <summary>
        /// The fields are alphabetical, while the constructor creates entries in a different order;
        /// only the setters write them.
        /// </summary>
        private Bewertungseigenschaft _beckenbreite;
        private Bewertungseigenschaft _beckenneigung;
        private Bewertungseigenschaft _bcs;
        private Bewertungseigenschaft _groesse;
        private Bewertungseigenschaft _koerpertiefe;
        private Bewertungseigenschaft _loseSchulter;
        private Bewertungseigenschaft _senkscheide;
        private Bewertungseigenschaft _staerke;
        private Bewertungseigenschaft _tiefliegendeSchwanz;
        private Bewertungseigenschaft _weicheNiere;
        private Bewertungseigenschaft _weicherRuecken;
        private Bewertungseigenschaft _wenigHerztiefe;

        // constructor
        public Koerpermerkmal(string tierbewertungId)
        {
            // Groesse is created first. The override below compares against Groesse.DDI, so this
            // entry must be set before any deviation is computed.
            Groesse = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Größe",
                Kurzbezeichnung = "Grö",
                DDI = "830022",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            // Every entry gets Wert -1 from its field default and a new Guid string as Id. The
            // tierbewertungId argument is copied without a check, so null or empty passes straight
            // through.
            Koerpertiefe = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Körpertiefe",
                Kurzbezeichnung = "KTi",
                DDI = "830024",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            Staerke = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Stärke",
                Kurzbezeichnung = "Stä",
                DDI = "830025",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            // The cast is needed because the entity stores Bewertungskategorie as an int; all
            // twelve entries here use Koerper.
            Beckenneigung = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Beckenneigung",
                Kurzbezeichnung = "BNe",
                DDI = "830026",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            Beckenbreite = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Beckenbreite",
                Kurzbezeichnung = "BBr",
                DDI = "830027",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            // The deviation override tells entries apart by DDI only, so a short label like this
            // one has no effect on the calculation.
            BCS = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Body Con.Score",
                Kurzbezeichnung = "BCS",
                DDI = "830125",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            LoseSchulter = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Lose Schulter",
                Kurzbezeichnung = "LSc",
                DDI = "830055",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            // Because Guid.NewGuid runs per entry, two Koerpermerkmal for the same assessment get
            // distinct entry Ids.
            WenigHerztiefe = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Wenig Herztiefe",
                Kurzbezeichnung = "weHt",
                DDI = "830067",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            WeicherRuecken = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Weicher Rücken",
                Kurzbezeichnung = "wRü",
                DDI = "830056",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            WeicheNiere = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Weiche Niere",
                Kurzbezeichnung = "weNie",
                DDI = "830068",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            TiefliegendeSchwanz = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "tiefl. Schwanz",
                Kurzbezeichnung = "tieSch",
                DDI = "830069",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };

            // This is the last of the twelve; after it every property is set, which the conversion
            // to the service type needs when it converts each entry.
            Senkscheide = new Bewertungseigenschaft
            {
                Id = System.Guid.NewGuid().ToString(),
                TierbewertungId = tierbewertungId,
                Bezeichnung = "Senkscheide",
                Kurzbezeichnung = "SSc",
                DDI = "830122",
                Bewertungskategorie = (int)Bewertungskategorie.Koerper
            };
        }

        /// <summary>
        /// In the shown code, only the conversion from the service type uses this constructor. It
        /// leaves all entries null until the object initializer fills them, so no new GUIDs are
        /// created.
        /// </summary>
        private Koerpermerkmal()
        {
        }

        public Bewertungseigenschaft BCS
        {
            get { return _bcs; }
            // The setter stores first and then forwards, so BewertungseigenschaftUebernehmen
            // always sees the new entry, even a null one.
            set
            {
                _bcs = value;
                BewertungseigenschaftUebernehmen(_bcs);
            }
        }

        public Bewertungseigenschaft Beckenbreite
        {
            get { return _beckenbreite; }
            set
            {
                _beckenbreite = value;
                BewertungseigenschaftUebernehmen(_beckenbreite);
            }
        }

        public Bewertungseigenschaft Beckenneigung
        {
            get { return _beckenneigung; }
            set
            {
                _beckenneigung = value;
                BewertungseigenschaftUebernehmen(_beckenneigung);
            }
        }

        /// <summary>
        /// The override relies on this entry: replacing it also changes the DDI that the override
        /// compares against.
        /// </summary>
        public Bewertungseigenschaft Groesse
        {
            get { return _groesse; }
            set
            {
                _groesse = value;
                BewertungseigenschaftUebernehmen(_groesse);
            }
        }

        public Bewertungseigenschaft Koerpertiefe
        {
            get { return _koerpertiefe; }
            set
            {
                _koerpertiefe = value;
                BewertungseigenschaftUebernehmen(_koerpertiefe);
            }
        }

        public Bewertungseigenschaft LoseSchulter
        {
            get { return _loseSchulter; }
            set
            {
                _loseSchulter = value;
                BewertungseigenschaftUebernehmen(_loseSchulter);
            }
        }

        public Bewertungseigenschaft Senkscheide
        {
            get { return _senkscheide; }
            set
            {
                _senkscheide = value;
                BewertungseigenschaftUebernehmen(_senkscheide);
            }
        }

        public Bewertungseigenschaft Staerke
        {
            get { return _staerke; }
            set
            {
                _staerke = value;
                BewertungseigenschaftUebernehmen(_staerke);
            }
        }

        public Bewertungseigenschaft TiefliegendeSchwanz
        {
            get { return _tiefliegendeSchwanz; }
            set
            {
                _tiefliegendeSchwanz = value;
                BewertungseigenschaftUebernehmen(_tiefliegendeSchwanz);
            }
        }

        public Bewertungseigenschaft WeicheNiere
        {
            get { return _weicheNiere; }
            set
            {
                _weicheNiere = value;
                BewertungseigenschaftUebernehmen(_weicheNiere);
            }
        }

        public Bewertungseigenschaft WeicherRuecken
        {
            get { return _weicherRuecken; }
            set
            {
                _weicherRuecken = value;
                BewertungseigenschaftUebernehmen(_weicherRuecken);
            }
        }

        /// <summary>
        /// This is the last property, with the same store-then-forward pattern, so all twelve
        /// assignments reach BewertungseigenschaftUebernehmen.
        /// </summary>
        public Bewertungseigenschaft WenigHerztiefe
        {
            get { return _wenigHerztiefe; }
            set
            {
                _wenigHerztiefe = value;
                BewertungseigenschaftUebernehmen(_wenigHerztiefe);
            }
        }

        /// <summary>
        /// Entries are read from the service object and converted one by one into new core objects
        /// through Bewertungseigenschaft's operator. The setters run in this alphabetical order, so
        /// Groesse is set fourth.
        /// </summary>
        public static implicit operator Koerpermerkmal(WettbewerbService.Koerpermerkmal koerpermerkmal)
        {
            return new Koerpermerkmal
            {
                BCS = koerpermerkmal.BCS,
                Beckenbreite = koerpermerkmal.Beckenbreite,
                Beckenneigung = koerpermerkmal.Beckenneigung,
                Groesse = koerpermerkmal.Groesse,
                Koerpertiefe = koerpermerkmal.Koerpertiefe,
                LoseSchulter = koerpermerkmal.LoseSchulter,
                Senkscheide = koerpermerkmal.Senkscheide,
                Staerke = koerpermerkmal.Staerke,
                TiefliegendeSchwanz = koerpermerkmal.TiefliegendeSchwanz,
                WeicheNiere = koerpermerkmal.WeicheNiere,
                WeicherRuecken = koerpermerkmal.WeicherRuecken,
                WenigHerztiefe = koerpermerkmal.WenigHerztiefe
            };
        }

        /// <summary>
        /// Each core entry is converted to a new service object with the same Id. A null entry
        /// makes Bewertungseigenschaft's operator throw, so only fully populated groups convert.
        /// </summary>
        public static implicit operator WettbewerbService.Koerpermerkmal(Koerpermerkmal koerpermerkmal)
        {
            return new WettbewerbService.Koerpermerkmal
            {
                BCS = koerpermerkmal.BCS,
                Beckenbreite = koerpermerkmal.Beckenbreite,
                Beckenneigung = koerpermerkmal.Beckenneigung,
                Groesse = koerpermerkmal.Groesse,
                Koerpertiefe = koerpermerkmal.Koerpertiefe,
                LoseSchulter = koerpermerkmal.LoseSchulter,
                Senkscheide = koerpermerkmal.Senkscheide,
                Staerke = koerpermerkmal.Staerke,
                TiefliegendeSchwanz = koerpermerkmal.TiefliegendeSchwanz,
                WeicheNiere = koerpermerkmal.WeicheNiere,
                WeicherRuecken = koerpermerkmal.WeicherRuecken,
                WenigHerztiefe = koerpermerkmal.WenigHerztiefe
            };
        }

        /// <summary>
        /// Computes the deviation between two entries, choosing the rule by b1's DDI alone, so b2
        /// is assumed to be the same property. Example: Groesse values 6 and 4 give Math.Abs(6 - 4)
        /// = 2, and 4 and 6 also give 2. An entry still at -1 counts as a value, so 5 against -1
        /// gives 6. For any other DDI, both raw values go to AbweichungQuadrieren unchanged. b1.DDI
        /// and Groesse must not be null.
        /// </summary>
        protected override int BewertungseigenschaftAbweichungBerechnen(Bewertungseigenschaft b1,
            Bewertungseigenschaft b2)
        {
            // bei Groesse wird die einfache Abweichung verwendet
            if (b1.DDI.Equals(Groesse.DDI))
                return Math.Abs(b1.Wert - b2.Wert);

            // Ansonsten Abweichung quadrieren
            return AbweichungQuadrieren(b1.Wert, b2.Wert);
        }
    }
}
