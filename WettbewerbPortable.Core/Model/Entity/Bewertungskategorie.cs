/*
 * Five categories, one for each of the five IViewBewertung interfaces, with Gesamt last.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum Bewertungskategorie
    {
        Milchtyp,
        Koerper,
        Fundament,
        Euter,
        Gesamt
    }
}
