/*
 * Base for the trait groups. It keeps each group's items in a dictionary keyed by DDI, fed by the
 * subclass setters, and compares two groups item by item, writing the squared difference of their
 * values into both matching items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WettbewerbPortable.Core.Model.Entity {
  public class MerkmalBase {
    protected IDictionary<string, Bewertungseigenschaft> Ddi2Bewertungseigenschaft = new Dictionary<string, Bewertungseigenschaft>();

    public List<Bewertungseigenschaft> Bewertungseigenschaften {
      get { return Ddi2Bewertungseigenschaft.Values.ToList(); }
    }

    /// <summary>
    /// Accepts an item only when this group's exact runtime type matches the item's category. Any
    /// other pairing, including a subclass of the four types, is dropped without notice. An item
    /// with an already known DDI overwrites the earlier one.
    /// </summary>
    public void BewertungseigenschaftUebernehmen(Bewertungseigenschaft bewertungseigenschaft) {
      if (GetType() == typeof(Milchtypmerkmal) && bewertungseigenschaft.Bewertungskategorie == (int)Bewertungskategorie.Milchtyp ||
        GetType() == typeof(Fundamentmerkmal) && bewertungseigenschaft.Bewertungskategorie == (int)Bewertungskategorie.Fundament ||
        GetType() == typeof(Koerpermerkmal) && bewertungseigenschaft.Bewertungskategorie == (int)Bewertungskategorie.Koerper ||
        GetType() == typeof(Eutermerkmal) && bewertungseigenschaft.Bewertungskategorie == (int)Bewertungskategorie.Euter) {
        Ddi2Bewertungseigenschaft[bewertungseigenschaft.DDI] = bewertungseigenschaft;
      }
    }

    /// <summary>
    /// Every DDI of the other group must also exist here, otherwise the indexer throws
    /// KeyNotFoundException. Items that exist only on this side are not visited and keep their
    /// previous Abweichung.
    /// </summary>
    public void AbweichungBerechnen(MerkmalBase merkmalVergleichsbewerter) {
      foreach (Bewertungseigenschaft bewertungseigenschaftVergleichsbewerter in merkmalVergleichsbewerter.Bewertungseigenschaften) {
        bewertungseigenschaftVergleichsbewerter.Abweichung = BewertungseigenschaftAbweichungBerechnen(bewertungseigenschaftVergleichsbewerter, Ddi2Bewertungseigenschaft[bewertungseigenschaftVergleichsbewerter.DDI]);
        Ddi2Bewertungseigenschaft[bewertungseigenschaftVergleichsbewerter.DDI].Abweichung = bewertungseigenschaftVergleichsbewerter.Abweichung;
      }
    }

    protected virtual int BewertungseigenschaftAbweichungBerechnen(Bewertungseigenschaft b1, Bewertungseigenschaft b2) {
      return AbweichungQuadrieren(b1.Wert, b2.Wert);
    }

    /// <summary>
    /// Example: values 3 and 5 give (3 - 5)^2 = 4. The Round call only turns the double from
    /// Math.Pow back into an int.
    /// </summary>
    protected int AbweichungQuadrieren(int w1, int w2) {
      return (int)Math.Round(Math.Pow(w1 - w2, 2), 0, MidpointRounding.AwayFromZero);
    }
  }
}
