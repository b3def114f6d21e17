/*
 * The attribute numbers differ from the underlying values: HOL is 0 but carries 1, and KEIN is 2
 * but carries -1.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum RassenTyp
    {
        [RassenAttribute("HOL", 1)]
        HOL,
        [RassenAttribute("JER", 2)]
        JER,
        [RassenAttribute("KEIN", -1)]
        KEIN
    }
}
