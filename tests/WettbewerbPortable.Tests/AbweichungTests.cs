/*
 * Checks how AbweichungBerechnen scores a competitor's Tierbewertung against a reference one when
 * its boolean argument is false, using objects built in memory instead of a device run.
 */
using WettbewerbPortable.Core.Model.Entity;
using Xunit;

namespace WettbewerbPortable.Tests
{
    /// <summary>
    /// Abweichungsregeln, die der Geraete-Test (mit Notenvorschlag, gleicher Groesse) nicht erreicht.
    /// </summary>
    public class AbweichungTests
    {
        private static Tierbewertung Bewertung(int milchcharakter, int groesse, int milchtyp)
        {
            var bewertung = new Tierbewertung
            {
                Milchtypmerkmal = new Milchtypmerkmal("t"), Koerpermerkmal = new Koerpermerkmal("t"),
                Fundamentmerkmal = new Fundamentmerkmal("t"), Eutermerkmal = new Eutermerkmal("t"),
                GesamtMilchtyp = milchtyp
            };
            bewertung.Milchtypmerkmal.Milchcharakter.Wert = milchcharakter;
            bewertung.Koerpermerkmal.Groesse.Wert = groesse;
            return bewertung;
        }

        [Fact]
        public void OhneNotenvorschlagEinfacheGesamtnotenAbweichungUndGroesseNichtQuadriert()
        {
            var wettbewerber = Bewertung(7, 147, 77);

            wettbewerber.AbweichungBerechnen(Bewertung(5, 150, 80), false);

            // With the flag false, the dairy-type deviation is the plain difference 80 − 77 = 3
            // and size gives |147 − 150| = 3 rather than 9, while milk character is squared: (7 −
            // 5)² = 4.
            Assert.Equal(3, wettbewerber.AbweichungMilchtyp);
            Assert.Equal(3, wettbewerber.Koerpermerkmal.Groesse.Abweichung);
            Assert.Equal(4, wettbewerber.Milchtypmerkmal.Milchcharakter.Abweichung);
            // 10 = 3 + 3 + 4, so the characteristics left unset add nothing to the total.
            Assert.Equal(10, wettbewerber.GesamtabweichungBerechnen());
        }
    }
}
