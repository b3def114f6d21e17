/*
 * Plain value holder that pairs a DDI with an entered integer value and a decimal amount to add;
 * unlike the entity classes, it carries no SQLite attributes.
 */
#region


#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public class Bewertungsvorschlag
    {
        public Bewertungsvorschlag()
        {
        }

        public Bewertungsvorschlag(string DDI, int eingetrageneWert, decimal wertZumAddieren)
        {
            this.DDI = DDI;
            this.EingetrageneWert = eingetrageneWert;
            this.WertZumAddieren = wertZumAddieren;
        }

        public string DDI { get; set; }
        public int EingetrageneWert { get; set; }
        public decimal WertZumAddieren { get; set; }
    }
}
