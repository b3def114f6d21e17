/*
 * Holds the sixteen udder traits of one animal rating, each as a Bewertungseigenschaft with its
 * own DDI code. Every property setter stores the item in its backing field and then passes it to
 * BewertungseigenschaftUebernehmen in MerkmalBase. That method files the item by DDI, so the base
 * class can list it and compare it with another rater's group. The public constructor builds fresh
 * items for a given rating id. The private constructor serves the conversion from the service
 * type, which fills the properties one by one and so registers the converted items the same way.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity {
  public class Eutermerkmal : MerkmalBase {
    /// <summary>
    /// Backing fields for the sixteen properties. The same objects are also the values in the base
    /// class's DDI dictionary. So an item changed through a property, for example given a new Wert,
    /// is the very item that AbweichungBerechnen reads and writes, and nothing needs to be
    /// registered again.
    /// </summary>
    private Bewertungseigenschaft _duenneStriche;
    private Bewertungseigenschaft _euterGestuft;
    private Bewertungseigenschaft _eutertexture;
    private Bewertungseigenschaft _euterTiefe;
    private Bewertungseigenschaft _hintereStricheNichtSenkrecht;
    private Bewertungseigenschaft _hintereStricheZuWeitHinten;
    private Bewertungseigenschaft _hintereuterhoehe;
    private Bewertungseigenschaft _kurzeStricheHinten;
    private Bewertungseigenschaft _strichfistel;
    private Bewertungseigenschaft _strichlaenge;
    private Bewertungseigenschaft _strichplatzierungHinten;
    private Bewertungseigenschaft _strichplatzierungVorne;
    private Bewertungseigenschaft _vordereStricheNichtSenkrecht;
    private Bewertungseigenschaft _vordereuterAufhaengung;
    private Bewertungseigenschaft _vordereuterlastig;
    private Bewertungseigenschaft _zentralband;

    /// <summary>
    /// Builds all sixteen items and tags each with the Euter category, so the registration in each
    /// setter accepts it and Bewertungseigenschaften ends up with sixteen entries. The sixteen DDI
    /// values differ from one another, which matters because they are the dictionary keys: a
    /// repeated DDI would make the later item replace the earlier one in the list and in the
    /// comparison.
    /// </summary>
    public Eutermerkmal(string tierbewertungId) {
      // Every item gets the same tierbewertungId, which ties it to its rating, and a fresh GUID
      // string as its own Id. Two groups built for the same rating therefore still have distinct
      // item ids.
      Hintereuterhoehe = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Hint.Euterhöhe", Kurzbezeichnung = "HEu", DDI = "830032", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      Zentralband = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Zentralband", Kurzbezeichnung = "ZBa", DDI = "830033", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      StrichplatzierungVorne = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Stri.Platz. vorne", Kurzbezeichnung = "SPv", DDI = "830034", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      StrichplatzierungHinten = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Stri.Platz.hinten", Kurzbezeichnung = "SPh", DDI = "830040", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      Strichlaenge = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Strichlänge", Kurzbezeichnung = "SLä", DDI = "830037", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      VordereuterAufhaengung = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Vor.EutAufhäng", Kurzbezeichnung = "VEu", DDI = "830035", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      EuterTiefe = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Eutertiefe", Kurzbezeichnung = "ETi", DDI = "830036", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      Eutertexture = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Eutertextur", Kurzbezeichnung = "ETx", DDI = "830135", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      Vordereuterlastig = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "VoEuterlastig", Kurzbezeichnung = "veutla", DDI = "830139", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      EuterGestuft = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Euter gestuft", Kurzbezeichnung = "Est", DDI = "830062", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      VordereStricheNichtSenkrecht = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "VoStr. n. senkr.", Kurzbezeichnung = "vSt", DDI = "830063", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      HintereStricheNichtSenkrecht = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "HiStr. n. senkr.", Kurzbezeichnung = "hSt", DDI = "830064", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      DuenneStriche = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Dünne Striche", Kurzbezeichnung = "dSt", DDI = "830123", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      Strichfistel = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "Strichfistel", Kurzbezeichnung = "Strfi", DDI = "830140", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      HintereStricheZuWeitHinten = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "HiStr. weit hint.", Kurzbezeichnung = "hSzh", DDI = "830141", Bewertungskategorie = (int)Bewertungskategorie.Euter };
      KurzeStricheHinten = new Bewertungseigenschaft() { Id = Guid.NewGuid().ToString(), TierbewertungId = tierbewertungId, Bezeichnung = "kurze Str.hinten", Kurzbezeichnung = "kSh", DDI = "830142", Bewertungskategorie = (int)Bewertungskategorie.Euter };
    }

    /// <summary>
    /// Private, so only the conversion below creates a group this way. Until its properties are
    /// assigned, every field is null and Bewertungseigenschaften is empty, and it lists only the
    /// items set so far.
    /// </summary>
    private Eutermerkmal() { }

    #region Eigenschaften

    /// <summary>
    /// Every property follows this pattern: the field takes the value first, then the item is
    /// registered. An item whose Bewertungskategorie is not Euter stays in the field but is left
    /// out of Bewertungseigenschaften, and so out of the deviations and totals.
    /// </summary>
    public Bewertungseigenschaft DuenneStriche {
      get { return _duenneStriche; }
      set {
        _duenneStriche = value;
        BewertungseigenschaftUebernehmen(_duenneStriche);
      }
    }

    /// <summary>
    /// The getter returns the field. Because the base class writes Abweichung into this same
    /// object, the item's deviation can be read here once AbweichungBerechnen has run.
    /// </summary>
    public Bewertungseigenschaft EuterGestuft {
      get { return _euterGestuft; }
      set {
        _euterGestuft = value;
        BewertungseigenschaftUebernehmen(_euterGestuft);
      }
    }

    public Bewertungseigenschaft Eutertexture {
      get { return _eutertexture; }
      set {
        _eutertexture = value;
        BewertungseigenschaftUebernehmen(_eutertexture);
      }
    }

    public Bewertungseigenschaft EuterTiefe {
      get { return _euterTiefe; }
      set {
        _euterTiefe = value;
        BewertungseigenschaftUebernehmen(_euterTiefe);
      }
    }

    public Bewertungseigenschaft HintereStricheNichtSenkrecht {
      get { return _hintereStricheNichtSenkrecht; }
      set {
        _hintereStricheNichtSenkrecht = value;
        BewertungseigenschaftUebernehmen(_hintereStricheNichtSenkrecht);
      }
    }

    public Bewertungseigenschaft HintereStricheZuWeitHinten {
      get { return _hintereStricheZuWeitHinten; }
      set {
        _hintereStricheZuWeitHinten = value;
        BewertungseigenschaftUebernehmen(_hintereStricheZuWeitHinten);
      }
    }

    /// <summary>
    /// Reassigning replaces the dictionary entry only when the new item carries the same DDI. An
    /// item with a different DDI is added next to the old one, which then still counts in
    /// comparisons even though this property no longer returns it.
    /// </summary>
    public Bewertungseigenschaft Hintereuterhoehe {
      get { return _hintereuterhoehe; }
      set {
        _hintereuterhoehe = value;
        BewertungseigenschaftUebernehmen(_hintereuterhoehe);
      }
    }

    public Bewertungseigenschaft KurzeStricheHinten {
      get { return _kurzeStricheHinten; }
      set {
        _kurzeStricheHinten = value;
        BewertungseigenschaftUebernehmen(_kurzeStricheHinten);
      }
    }

    /// <summary>
    /// Assigning null throws a NullReferenceException during registration: the type check matches
    /// Eutermerkmal, and the value's category is then read.
    /// </summary>
    public Bewertungseigenschaft Strichfistel {
      get { return _strichfistel; }
      set {
        _strichfistel = value;
        BewertungseigenschaftUebernehmen(_strichfistel);
      }
    }

    public Bewertungseigenschaft Strichlaenge {
      get { return _strichlaenge; }
      set {
        _strichlaenge = value;
        BewertungseigenschaftUebernehmen(_strichlaenge);
      }
    }

    public Bewertungseigenschaft StrichplatzierungHinten {
      get { return _strichplatzierungHinten; }
      set {
        _strichplatzierungHinten = value;
        BewertungseigenschaftUebernehmen(_strichplatzierungHinten);
      }
    }

    public Bewertungseigenschaft StrichplatzierungVorne {
      get { return _strichplatzierungVorne; }
      set {
        _strichplatzierungVorne = value;
        BewertungseigenschaftUebernehmen(_strichplatzierungVorne);
      }
    }

    public Bewertungseigenschaft VordereStricheNichtSenkrecht {
      get { return _vordereStricheNichtSenkrecht; }
      set {
        _vordereStricheNichtSenkrecht = value;
        BewertungseigenschaftUebernehmen(_vordereStricheNichtSenkrecht);
      }
    }

    public Bewertungseigenschaft VordereuterAufhaengung {
      get { return _vordereuterAufhaengung; }
      set {
        _vordereuterAufhaengung = value;
        BewertungseigenschaftUebernehmen(_vordereuterAufhaengung);
      }
    }

    public Bewertungseigenschaft Vordereuterlastig {
      get { return _vordereuterlastig; }
      set {
        _vordereuterlastig = value;
        BewertungseigenschaftUebernehmen(_vordereuterlastig);
      }
    }

    public Bewertungseigenschaft Zentralband {
      get { return _zentralband; }
      set {
        _zentralband = value;
        BewertungseigenschaftUebernehmen(_zentralband);
      }
    }

    #endregion

    #region Operators

    /// <summary>
    /// Copies the sixteen properties one by one into a new service object. The rating id is not a
    /// field of this class, so it travels only inside the items, and the existing Abweichung values
    /// go along unchanged.
    /// </summary>
    public static implicit operator WettbewerbPortable.Core.WettbewerbService.Eutermerkmal(Eutermerkmal eutermerkmal) {
      return new WettbewerbPortable.Core.WettbewerbService.Eutermerkmal() {
        Zentralband = eutermerkmal.Zentralband,
        StrichplatzierungVorne = eutermerkmal.StrichplatzierungVorne,
        StrichplatzierungHinten = eutermerkmal.StrichplatzierungHinten,
        Strichlaenge = eutermerkmal.Strichlaenge,
        VordereuterAufhaengung = eutermerkmal.VordereuterAufhaengung,
        EuterTiefe = eutermerkmal.EuterTiefe,
        Eutertexture = eutermerkmal.Eutertexture,
        Vordereuterlastig = eutermerkmal.Vordereuterlastig,
        EuterGestuft = eutermerkmal.EuterGestuft,
        VordereStricheNichtSenkrecht = eutermerkmal.VordereStricheNichtSenkrecht,
        HintereStricheNichtSenkrecht = eutermerkmal.HintereStricheNichtSenkrecht,
        Hintereuterhoehe = eutermerkmal.Hintereuterhoehe,
        DuenneStriche = eutermerkmal.DuenneStriche,
        Strichfistel = eutermerkmal.Strichfistel,
        HintereStricheZuWeitHinten = eutermerkmal.HintereStricheZuWeitHinten,
        KurzeStricheHinten = eutermerkmal.KurzeStricheHinten
      };
    }

    /// <summary>
    /// Goes through the private constructor, so no new GUIDs are created. Each assignment runs its
    /// setter and registers the converted item by DDI, which leaves the group ready to take part in
    /// AbweichungBerechnen on either side.
    /// </summary>
    public static implicit operator Eutermerkmal(WettbewerbPortable.Core.WettbewerbService.Eutermerkmal eutermerkmal) {
      return new Eutermerkmal() {
        Zentralband = eutermerkmal.Zentralband,
        StrichplatzierungVorne = eutermerkmal.StrichplatzierungVorne,
        StrichplatzierungHinten = eutermerkmal.StrichplatzierungHinten,
        Strichlaenge = eutermerkmal.Strichlaenge,
        VordereuterAufhaengung = eutermerkmal.VordereuterAufhaengung,
        EuterTiefe = eutermerkmal.EuterTiefe,
        Eutertexture = eutermerkmal.Eutertexture,
        Vordereuterlastig = eutermerkmal.Vordereuterlastig,
        EuterGestuft = eutermerkmal.EuterGestuft,
        VordereStricheNichtSenkrecht = eutermerkmal.VordereStricheNichtSenkrecht,
        HintereStricheNichtSenkrecht = eutermerkmal.HintereStricheNichtSenkrecht,
        Hintereuterhoehe = eutermerkmal.Hintereuterhoehe,
        DuenneStriche = eutermerkmal.DuenneStriche,
        Strichfistel = eutermerkmal.Strichfistel,
        HintereStricheZuWeitHinten = eutermerkmal.HintereStricheZuWeitHinten,
        KurzeStricheHinten = eutermerkmal.KurzeStricheHinten
      };
    }

    #endregion
  }
}
