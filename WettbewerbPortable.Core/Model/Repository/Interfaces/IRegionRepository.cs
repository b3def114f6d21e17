/*
 * Stores Region records, finds them by number, tracks the active region and changes its web
 * service URL. AktualisierenErweitert returns an int while Aktualisieren returns a bool, and
 * AnmeldungFuerRegionAusfuehren takes the number before the password.
 */
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Repository.Interfaces
{
    public interface IRegionRepository
    {
        int AktualisierenErweitert(Region region);
        Region SucheRegionAnhandRegionNummer(int regionNumber);
        bool WebServerUrlAendern(int regionNumber, string wsUrl);
        bool AnmeldungFuerRegionAusfuehren(int regionNummer, string password);
        Region FindeRegionMitNummer(int regionNummer);
        bool SetzeRegionAufAktiv(Region regionObj);
        Region AktiveRegionHolen();
        IList<Region> GebeAlleElemente();
        bool Erstellen(Region region);
        bool Aktualisieren(Region region);
    }
}
