/*
 * Assessment states, each with a display text and a number in BewertungsstatusAttribute. The
 * numbers run from 0 to 6 in declaration order, so each equals the member's underlying value; for
 * example, Versendet is 2 both ways.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum Bewertungsstatus
    {
        [BewertungsstatusAttribute("Im Wettbewerb", 0)]
        ImWettbewerb,
        [BewertungsstatusAttribute("Bewertet", 1)]
        Bewertet,
        [BewertungsstatusAttribute("Versendet", 2)]
        Versendet,
        [BewertungsstatusAttribute("Ergebnis liegt vor.",3)]
        ErgebnisLiegtVor,
        [BewertungsstatusAttribute("Demo",4)]
        Demo,
        [BewertungsstatusAttribute("Freigegeben", 5)]
        Freigegeben,
        [BewertungsstatusAttribute("None", 6)]
        None
    }
}
