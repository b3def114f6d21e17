/*
 * Represents one participant's rating of one animal. The scalar totals are stored as a SQLite row,
 * while the four trait groups live only in memory. Each group setter registers the group under its
 * runtime type. AbweichungBerechnen pairs these groups with the comparison rater's groups by type,
 * lets each group compute per-item deviations, and then sets four category deviations from the
 * Gesamt values. GesamtabweichungBerechnen must run afterwards, because it adds up what that call
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

namespace WettbewerbPortable.Core.Model.Entity {
  public class Tierbewertung : IBewertung {
    /// <summary>
    /// Keyed by runtime type, so it holds at most one group per class. It is empty until a group
    /// property is assigned, and Merkmale and both calculations see only the groups assigned so
    /// far.
    /// </summary>
    private readonly Dictionary<Type, MerkmalBase> _merkmalTyp2MerkmalWettbewerber = new Dictionary<Type, MerkmalBase>();
    private Fundamentmerkmal _fundamentmerkmal;
    private Koerpermerkmal _koerpermerkmal;
    private Milchtypmerkmal _milchtypmerkmal;

    public Tierbewertung() { }

    #region Eigenschaften

    public List<MerkmalBase> Merkmale {
      get { return _merkmalTyp2MerkmalWettbewerber.Values.ToList(); }
    }

    public int AbweichungEuter { get; set; }

    public int AbweichungFundament { get; set; }

    public int AbweichungKoerper { get; set; }

    public int AbweichungMilchtyp { get; set; }

    public int GesamtEuter { get; set; }

    public int GesamtFundament { get; set; }

    public int GesamtKoerper { get; set; }

    public int GesamtMilchtyp { get; set; }

    private Eutermerkmal _eutermerkmal { get; set; }

    /// <summary>
    /// Ignore keeps the group out of the SQLite columns. A row read back from the database
    /// therefore has no groups until they are assigned again.
    /// </summary>
    [Ignore]
    public Eutermerkmal Eutermerkmal {
      get { return _eutermerkmal; }
      // Assigning null throws a NullReferenceException, because MerkmalAufnehmen calls GetType on
      // the value.
      set {
        _eutermerkmal = value;
        MerkmalAufnehmen(value);
      }
    }

    [Ignore]
    public Fundamentmerkmal Fundamentmerkmal {
      get { return _fundamentmerkmal; }
      set {
        _fundamentmerkmal = value;
        MerkmalAufnehmen(value);
      }
    }

    public int Gesamtabweichung { get; set; }

    public int Gesamtnote { get; set; }

    /// <summary>
    /// Has no AutoIncrement, so the string key must come from whoever creates the rating.
    /// </summary>
    [PrimaryKey, Unique]
    public string Id { get; set; }

    [Ignore]
    public Koerpermerkmal Koerpermerkmal {
      get { return _koerpermerkmal; }
      set {
        _koerpermerkmal = value;
        MerkmalAufnehmen(value);
      }
    }

    [Ignore]
    public Milchtypmerkmal Milchtypmerkmal {
      get { return _milchtypmerkmal; }
      set {
        _milchtypmerkmal = value;
        MerkmalAufnehmen(value);
      }
    }

    [NotNull]
    public int Regionnummer { get; set; }

    [NotNull]
    public int TeilnehmerArt { get; set; }

    [NotNull]
    public string TeilnehmerId { get; set; }

    [NotNull]
    public int Tiernummer { get; set; }

    [NotNull]
    public string WettbewerbId { get; set; }

    #endregion

    #region Methoden

    /// <summary>
    /// The other rating must hold a group of every type this one holds, otherwise the lookup throws
    /// KeyNotFoundException; groups that only the other side has are ignored. With notenvorschlag
    /// the category deviations are squared, otherwise they are absolute. For example, GesamtEuter
    /// 80 here and 83 there gives 9 or 3.
    /// </summary>
    public void AbweichungBerechnen(Tierbewertung bewertungDesVergleichbewerters, bool notenvorschlag) {
      // No duplicate key can occur here, because Merkmale comes from a dictionary that is itself
      // keyed by type.
      var dictTyp2MerkmalVergleichsbewerter = bewertungDesVergleichbewerters.Merkmale.ToDictionary(m => m.GetType());

      foreach (var type in _merkmalTyp2MerkmalWettbewerber.Keys) {
        _merkmalTyp2MerkmalWettbewerber[type].AbweichungBerechnen(dictTyp2MerkmalVergleichsbewerter[type]);
      }

      AbweichungMilchtyp = (notenvorschlag) ? (int)Math.Round(Math.Pow(bewertungDesVergleichbewerters.GesamtMilchtyp - GesamtMilchtyp, 2), 0, MidpointRounding.AwayFromZero) : Math.Abs(bewertungDesVergleichbewerters.GesamtMilchtyp - GesamtMilchtyp);
      AbweichungKoerper = (notenvorschlag) ? (int)Math.Round(Math.Pow(bewertungDesVergleichbewerters.GesamtKoerper - GesamtKoerper, 2), 0, MidpointRounding.AwayFromZero) : Math.Abs(bewertungDesVergleichbewerters.GesamtKoerper - GesamtKoerper);
      AbweichungFundament = (notenvorschlag) ? (int)Math.Round(Math.Pow(bewertungDesVergleichbewerters.GesamtFundament - GesamtFundament, 2), 0, MidpointRounding.AwayFromZero) : Math.Abs(bewertungDesVergleichbewerters.GesamtFundament - GesamtFundament);
      AbweichungEuter = (notenvorschlag) ? (int)Math.Round(Math.Pow(bewertungDesVergleichbewerters.GesamtEuter - GesamtEuter, 2), 0, MidpointRounding.AwayFromZero) : Math.Abs(bewertungDesVergleichbewerters.GesamtEuter - GesamtEuter);
    }

    /// <summary>
    /// Sums every item's Abweichung across the registered groups, then adds the four category
    /// deviations, stores the result and returns it. Example: item deviations 4 and 1 plus category
    /// deviations 9, 0, 0 and 1 give 15. Called before AbweichungBerechnen, it adds up whatever
    /// values are already held.
    /// </summary>
    public int GesamtabweichungBerechnen() {
      Gesamtabweichung = _merkmalTyp2MerkmalWettbewerber.Values.Sum(m => m.Bewertungseigenschaften.Sum(b => b.Abweichung));
      Gesamtabweichung += AbweichungEuter;
      Gesamtabweichung += AbweichungFundament;
      Gesamtabweichung += AbweichungKoerper;
      Gesamtabweichung += AbweichungMilchtyp;
      return Gesamtabweichung;
    }

    /// <summary>
    /// The latest group of a type wins, so deviations and totals use the object the property
    /// holds.
    /// </summary>
    private void MerkmalAufnehmen(MerkmalBase merkmal) {
      // The key is the exact class, which is what AbweichungBerechnen matches against the other
      // rating's groups.
      Type type = merkmal.GetType();
      _merkmalTyp2MerkmalWettbewerber[type] = merkmal;
    }

    #endregion

    #region Operators

    /// <summary>
    /// The four group assignments run the setters, so the converted groups are registered and ready
    /// for AbweichungBerechnen.
    /// </summary>
    public static implicit operator Tierbewertung(WettbewerbPortable.Core.WettbewerbService.Tierbewertung tierbewertung) {
      return new Tierbewertung() {
        AbweichungEuter = tierbewertung.AbweichungEuter,
        AbweichungFundament = tierbewertung.AbweichungFundament,
        AbweichungKoerper = tierbewertung.AbweichungKoerper,
        AbweichungMilchtyp = tierbewertung.AbweichungMilchtyp,
        GesamtEuter = tierbewertung.GesamtEuter,
        GesamtFundament = tierbewertung.GesamtFundament,
        GesamtKoerper = tierbewertung.GesamtKoerper,
        GesamtMilchtyp = tierbewertung.GesamtMilchtyp,
        Eutermerkmal = tierbewertung.Eutermerkmal,
        Fundamentmerkmal = tierbewertung.Fundamentmerkmal,
        Gesamtabweichung = tierbewertung.Gesamtabweichung,
        Gesamtnote = tierbewertung.Gesamtnote,
        Id = tierbewertung.Id,
        Koerpermerkmal = tierbewertung.Koerpermerkmal,
        Milchtypmerkmal = tierbewertung.Milchtypmerkmal,
        Regionnummer = tierbewertung.Regionnummer,
        TeilnehmerArt = tierbewertung.TeilnehmerArt,
        TeilnehmerId = tierbewertung.TeilnehmerId,
        Tiernummer = tierbewertung.Tiernummer,
        WettbewerbId = tierbewertung.WettbewerbId
      };
    }

    /// <summary>
    /// Copies totals and deviations as they stand and recalculates nothing. Run the calculations
    /// first if the service should receive current values.
    /// </summary>
    public static implicit operator WettbewerbPortable.Core.WettbewerbService.Tierbewertung(Tierbewertung tierbewertung) {
      return new WettbewerbPortable.Core.WettbewerbService.Tierbewertung() {
        AbweichungEuter = tierbewertung.AbweichungEuter,
        AbweichungFundament = tierbewertung.AbweichungFundament,
        AbweichungKoerper = tierbewertung.AbweichungKoerper,
        AbweichungMilchtyp = tierbewertung.AbweichungMilchtyp,
        GesamtEuter = tierbewertung.GesamtEuter,
        GesamtFundament = tierbewertung.GesamtFundament,
        GesamtKoerper = tierbewertung.GesamtKoerper,
        GesamtMilchtyp = tierbewertung.GesamtMilchtyp,
        Eutermerkmal = tierbewertung.Eutermerkmal,
        Fundamentmerkmal = tierbewertung.Fundamentmerkmal,
        Gesamtabweichung = tierbewertung.Gesamtabweichung,
        Gesamtnote = tierbewertung.Gesamtnote,
        Id = tierbewertung.Id,
        Koerpermerkmal = tierbewertung.Koerpermerkmal,
        Milchtypmerkmal = tierbewertung.Milchtypmerkmal,
        Regionnummer = tierbewertung.Regionnummer,
        TeilnehmerArt = tierbewertung.TeilnehmerArt,
        TeilnehmerId = tierbewertung.TeilnehmerId,
        Tiernummer = tierbewertung.Tiernummer,
        WettbewerbId = tierbewertung.WettbewerbId
      };
    }

    #endregion
  }
}
