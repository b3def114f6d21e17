/*
 * Internal contract that pairs a suggested trait value with an integer Abweichung.
 */
namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    interface IBewertungskategorie
    {
        IBewertungseigenschaft Notenvorschlag { get; set; }
        int Abweichung { get; set; }
    }
}
