/*
 * Stores a registration (serial number, region, competition, place, date and breed) as a SQLite
 * table row, and converts it to and from the service's Anmeldung by copying the seven data fields.
 */
using System;
using SQLite;

namespace WettbewerbPortable.Core.Model.Entity {
  public class Anmeldung {
    #region Properties

    /// <summary>
    /// Id is not copied by either conversion. An object converted from the service therefore
    /// carries the default 0 until SQLite assigns a key on insert, and the service object never
    /// receives the local key.
    /// </summary>
    [Unique, AutoIncrement, PrimaryKey]
    public int Id { get; set; }

    [NotNull]
    public string Seriennummer { get; set; }

    [NotNull]
    public int Regionnummer { get; set; }

    [NotNull]
    public string Regionname { get; set; }

    [NotNull]
    public string Wettbewerbsname { get; set; }

    [NotNull]
    public string Ort { get; set; }

    [NotNull]
    public DateTime Datum { get; set; }

    [NotNull]
    public string Rassenname { get; set; }

    #endregion

    #region implicit-methods

    public static implicit operator Anmeldung(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung) {
      return new Anmeldung() {
        Seriennummer = anmeldung.Seriennummer,
        Regionnummer = anmeldung.Regionnummer,
        Regionname = anmeldung.Regionname,
        Wettbewerbsname = anmeldung.Wettbewerbsname,
        Ort = anmeldung.Ort,
        Datum = anmeldung.Datum,
        Rassenname = anmeldung.Rassenname
      };
    }

    public static implicit operator WettbewerbPortable.Core.WettbewerbService.Anmeldung(Anmeldung anmeldung) {
      return new WettbewerbPortable.Core.WettbewerbService.Anmeldung() {
        Seriennummer = anmeldung.Seriennummer,
        Regionnummer = anmeldung.Regionnummer,
        Regionname = anmeldung.Regionname,
        Wettbewerbsname = anmeldung.Wettbewerbsname,
        Ort = anmeldung.Ort,
        Datum = anmeldung.Datum,
        Rassenname = anmeldung.Rassenname
      };
    }

    #endregion
  }
}
