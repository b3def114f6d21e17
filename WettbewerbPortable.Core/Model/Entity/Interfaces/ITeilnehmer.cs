/*
 * A participant with a string Id, name, birth date, address and team fields, and a TeilnehmerArt
 * stored as an int rather than the enum. It holds both a WettbewerbId string and a Wettbewerb
 * object.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface ITeilnehmer
    {
        string Id { get; set; }
        String WettbewerbId { get; set; }
        Wettbewerb Wettbewerb { get; set; }
        string Vorname { get; set; }
        string Nachname { get; set; }
        DateTime Geburtsdatum { get; set; }
        string Strasse { get; set; }
        string PostLeitzahl { get; set; }
        string Ort { get; set; }
        string MannschaftKurz { get; set; }
        string MannschaftLang { get; set; }
        int TeilnehmerArt { get; set; }
    }
}
