/*
 * Computes a suggested whole-number score for each of four trait groups by starting from a fixed
 * base value per group and adding one increment per trait, taken from a fixed lookup table. Each
 * public method first resets the shared state. It then passes each trait of its group to a
 * per-group helper, which asks NotenvorschlagFuerElement for the matching increment and adds it to
 * that group's running sum. A trait with no matching table row clears the completeness flag. If
 * every trait matched, the sum is rounded half away from zero and clamped to 65..88; otherwise -1
 * is returned. The table is filled once in the constructor and afterwards only read.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace WettbewerbPortable.Core.Model.Entity.Merkmalkomplexarten
{
	/// <summary>
	/// One instance holds a single set of running sums, flag and result that every public method
	/// overwrites. After a call, the public fields therefore describe only the most recent
	/// calculation, and calls on the same instance must not overlap.
	/// </summary>
	public class Notenvorschlagsrechner
	{
		/// <summary>
		/// Running sums for the four groups, reset to their base values by ResetValues. Each is
		/// only added to by its own per-group helper. After a call, the field for the group just
		/// scored holds the raw, unrounded, unclamped sum.
		/// </summary>
		public decimal _vorschlagsnoteEuter;
		public decimal _vorschlagsnoteFundament;
		public decimal _vorschlagsnoteKoerper;
		public decimal _vorschlagsnoteMilchtyp;
		/// <summary>
		/// Set to true by ResetValues and to false by NotenvorschlagFuerElement as soon as one
		/// trait has no table row. Later traits are still looked up and summed, but the group
		/// result stays -1.
		/// </summary>
		bool _vollstaendig;
		/// <summary>
		/// -1 marks "no suggestion". It is the value before any call and after any call in which a
		/// lookup failed; otherwise it holds the clamped score from 65 to 88.
		/// </summary>
		public int _ergebnis = -1;
		/// <summary>
		/// Lookup rows of (DDI string, entered value, increment). They are matched by exact DDI and
		/// value in NotenvorschlagFuerElement. The list is built once in the constructor and never
		/// changed afterwards.
		/// </summary>
		readonly List<Bewertungsvorschlag> vorschlagsListe = new List<Bewertungsvorschlag>();

		public Notenvorschlagsrechner()
		{
			// Every public method depends on this table, so it must be filled before any scoring.
			// An empty table would make every lookup miss and every result -1.
			NotenvorschlagslisteInitialisieren();
		}

		/// <summary>
		/// Starts from 85.0 and adds the increments for sixteen udder traits. The sum is rounded
		/// and clamped only if all sixteen values have a table row. Example: if the increments add
		/// up to -7.5, then 85.0 - 7.5 = 77.5, which rounds away from zero to 78; 78 is already
		/// inside 65..88.
		/// </summary>
		public int NotenVorschlagEuter(Eutermerkmal eutermerkmal)
		{
			// Must run first, so that sums and the completeness flag left over from an earlier
			// call on this instance do not leak into this result.
			ResetValues();
			NotenvorschlagEuter(eutermerkmal.DuenneStriche);
			NotenvorschlagEuter(eutermerkmal.EuterGestuft);
			NotenvorschlagEuter(eutermerkmal.Eutertexture);
			NotenvorschlagEuter(eutermerkmal.EuterTiefe);
			NotenvorschlagEuter(eutermerkmal.HintereStricheNichtSenkrecht);
			NotenvorschlagEuter(eutermerkmal.HintereStricheZuWeitHinten);
			NotenvorschlagEuter(eutermerkmal.Hintereuterhoehe);
			NotenvorschlagEuter(eutermerkmal.KurzeStricheHinten);
			NotenvorschlagEuter(eutermerkmal.Strichfistel);
			NotenvorschlagEuter(eutermerkmal.Strichlaenge);
			NotenvorschlagEuter(eutermerkmal.StrichplatzierungHinten);
			NotenvorschlagEuter(eutermerkmal.StrichplatzierungVorne);
			NotenvorschlagEuter(eutermerkmal.VordereStricheNichtSenkrecht);
			NotenvorschlagEuter(eutermerkmal.VordereuterAufhaengung);
			NotenvorschlagEuter(eutermerkmal.Vordereuterlastig);
			NotenvorschlagEuter(eutermerkmal.Zentralband);
			// With one missing lookup the block is skipped and -1 from ResetValues is returned,
			// even though the partial sum is still stored in _vorschlagsnoteEuter.
			if (_vollstaendig)
			{
				// AwayFromZero turns x.5 into the next integer up for these positive sums, e.g.
				// 80.5 to 81. The default banker's rounding would give 80. The cast to int is
				// exact because the value has already been rounded.
				_ergebnis = (int)Math.Round(_vorschlagsnoteEuter, 0, MidpointRounding.AwayFromZero);
				// Clamps to the range 65..88: a sum of 90.3 rounds to 90 and becomes 88, and 61.0
				// becomes 65.
				_ergebnis = Math.Min(Math.Max(_ergebnis, 65), 88);
			}
			return _ergebnis;
		}

		/// <summary>
		/// Same pattern as the udder method, with base 86.2 and twelve traits. Example: increments
		/// adding up to -4.0 give 82.2, which rounds to 82.
		/// </summary>
		public int NotenVorschlagFundament(Fundamentmerkmal fundamentmerkmal)
		{
			ResetValues();
			NotenvorschlagFundament(fundamentmerkmal.Bewegung);
			NotenvorschlagFundament(fundamentmerkmal.Hinterbeinstellung);
			NotenvorschlagFundament(fundamentmerkmal.Hinterbeinwinkelung);
			NotenvorschlagFundament(fundamentmerkmal.Klauenwinkel);
			NotenvorschlagFundament(fundamentmerkmal.Limax);
			NotenvorschlagFundament(fundamentmerkmal.NiedrigeTrachtenhoehe);
			NotenvorschlagFundament(fundamentmerkmal.SpastischeParese);
			NotenvorschlagFundament(fundamentmerkmal.Spreizklaue);
			NotenvorschlagFundament(fundamentmerkmal.Sprunggelenk);
			NotenvorschlagFundament(fundamentmerkmal.Umdreherposition);
			NotenvorschlagFundament(fundamentmerkmal.VerstellteVorderbeine);
			NotenvorschlagFundament(fundamentmerkmal.WeicheFessel);
			if (_vollstaendig)
			{
				_ergebnis = (int)Math.Round(_vorschlagsnoteFundament, 0, MidpointRounding.AwayFromZero);
				_ergebnis = Math.Min(Math.Max(_ergebnis, 65), 88);
			}
			return _ergebnis;
		}

		/// <summary>
		/// Same pattern, with base 85.8 and twelve traits. Before the lookups it also limits
		/// Groesse to the value range the table covers.
		/// </summary>
		public int NotenVorschlagKoerper(Koerpermerkmal koerpermerkmal)
		{
			ResetValues();
			// Clamps the height value to 136..151 and writes it back to Groesse.Wert, so 160 is
			// looked up as 151 and 130 as 136. These bounds match the only table rows whose values
			// are above 9. An out-of-range height would otherwise find no row and make the result
			// -1. The assignment changes the value held by the koerpermerkmal argument, not a
			// local copy.
			koerpermerkmal.Groesse.Wert = Math.Min(Math.Max(koerpermerkmal.Groesse.Wert, 136), 151);
			NotenvorschlagKoerper(koerpermerkmal.BCS);
			NotenvorschlagKoerper(koerpermerkmal.Beckenbreite);
			NotenvorschlagKoerper(koerpermerkmal.Beckenneigung);
			NotenvorschlagKoerper(koerpermerkmal.Groesse);
			NotenvorschlagKoerper(koerpermerkmal.Koerpertiefe);
			NotenvorschlagKoerper(koerpermerkmal.LoseSchulter);
			NotenvorschlagKoerper(koerpermerkmal.Senkscheide);
			NotenvorschlagKoerper(koerpermerkmal.Staerke);
			NotenvorschlagKoerper(koerpermerkmal.TiefliegendeSchwanz);
			NotenvorschlagKoerper(koerpermerkmal.WeicheNiere);
			NotenvorschlagKoerper(koerpermerkmal.WeicherRuecken);
			NotenvorschlagKoerper(koerpermerkmal.WenigHerztiefe);
			if (_vollstaendig)
			{
				_ergebnis = (int)Math.Round(_vorschlagsnoteKoerper, 0, MidpointRounding.AwayFromZero);
				_ergebnis = Math.Min(Math.Max(_ergebnis, 65), 88);
			}
			return _ergebnis;
		}

		/// <summary>
		/// Same pattern, with the highest base of 87.0 and only four traits. Example: increments of
		/// -2.0, -1.5, 0.0 and -1.0 give 82.5, which rounds to 83.
		/// </summary>
		public int NotenVorschlagMilchtyp(Milchtypmerkmal milchtypmerkmal)
		{
			ResetValues();
			NotenvorschlagMilchtyp(milchtypmerkmal.Harmonie);
			NotenvorschlagMilchtyp(milchtypmerkmal.Milchcharakter);
			NotenvorschlagMilchtyp(milchtypmerkmal.Rippenauspraegung);
			NotenvorschlagMilchtyp(milchtypmerkmal.Skelett);
			if (_vollstaendig)
			{
				_ergebnis = (int)Math.Round(_vorschlagsnoteMilchtyp, 0, MidpointRounding.AwayFromZero);
				_ergebnis = Math.Min(Math.Max(_ergebnis, 65), 88);
			}
			return _ergebnis;
		}

		/// <summary>
		/// Only adds to the udder sum. The lookup itself, and any change to the completeness flag,
		/// happen in NotenvorschlagFuerElement.
		/// </summary>
		void NotenvorschlagEuter(Bewertungseigenschaft bewertungseigenschaft)
		{
			_vorschlagsnoteEuter += NotenvorschlagFuerElement(bewertungseigenschaft);
		}

		/// <summary>
		/// Returns the increment for one trait value, or 0 when there is none. A miss is reported
		/// only as a side effect on _vollstaendig, so callers cannot tell a real 0.0 increment from
		/// a missing row by the return value alone.
		/// </summary>
		decimal NotenvorschlagFuerElement(Bewertungseigenschaft bewertungseigenschaft)
		{
			// Linear scan matching both the DDI string and the entered value exactly. If two rows
			// ever shared a key, the first one added would win. A null trait object would throw
			// inside the lambda, because the list is not empty.
			var vorschlag = vorschlagsListe.FirstOrDefault(bv => bv.DDI == bewertungseigenschaft.DDI && bv.EingetrageneWert == bewertungseigenschaft.Wert)?.WertZumAddieren;
			// An unknown DDI, or a value with no row for its DDI (e.g. 10 on a 1..9 scale), ends
			// up here.
			if (!vorschlag.HasValue)
			{
				_vollstaendig = false;
			}
			// Falling back to 0 keeps the sum well-defined for the remaining traits. The flag
			// already cleared above makes sure this partial sum is never rounded into a result.
			return vorschlag ?? 0;
		}

		/// <summary>
		/// Adds the looked-up increment to the foundation sum only.
		/// </summary>
		void NotenvorschlagFundament(Bewertungseigenschaft bewertungseigenschaft)
		{
			_vorschlagsnoteFundament += NotenvorschlagFuerElement(bewertungseigenschaft);
		}

		/// <summary>
		/// Adds the looked-up increment to the body sum only.
		/// </summary>
		void NotenvorschlagKoerper(Bewertungseigenschaft bewertungseigenschaft)
		{
			_vorschlagsnoteKoerper += NotenvorschlagFuerElement(bewertungseigenschaft);
		}

		/// <summary>
		/// Adds the looked-up increment to the dairy-type sum only.
		/// </summary>
		void NotenvorschlagMilchtyp(Bewertungseigenschaft bewertungseigenschaft)
		{
			_vorschlagsnoteMilchtyp += NotenvorschlagFuerElement(bewertungseigenschaft);
		}

		/// <summary>
		/// Each call adds one row: the DDI string, the entered value it matches, and the increment
		/// added to a group sum. Most DDIs use the values 1 to 9, some only 0 and 1, and one uses
		/// 136 to 151. Rows for the same DDI need not be next to each other, because lookups search
		/// the whole list.
		/// </summary>
		void NotenvorschlagslisteInitialisieren()
		{
			// For this DDI the increment rises steadily with the value: 1 subtracts 7.7 and 9 adds
			// 0.2. A value of 0 has no row and would count as a miss.
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 1, (decimal)-7.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 2, (decimal)-5.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 3, (decimal)-4.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 4, (decimal)-2.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 5, (decimal)-1.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 6, (decimal)-1.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 7, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 8, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830023", 9, (decimal)0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 1, (decimal)-6.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 3, (decimal)-3.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 5, (decimal)-2.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 7, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 9, (decimal)0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 1, (decimal)-3.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 3, (decimal)-1.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 5, (decimal)-0.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 7, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 9, (decimal)0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 1, (decimal)-2.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 3, (decimal)-2.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 5, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 7, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 9, (decimal)0.1));
			// Value rows from 136 to 151 for one DDI, matching the clamp in NotenVorschlagKoerper.
			// 147 adds 0.0, values below it subtract up to 5.6, and values above it add up to 0.7.
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 136, (decimal)-5.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 137, (decimal)-5.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 138, (decimal)-4.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 139, (decimal)-3.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 140, (decimal)-2.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 141, (decimal)-2.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 142, (decimal)-2.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 143, (decimal)-1.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 144, (decimal)-1.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 145, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 146, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 147, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 148, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 149, (decimal)0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 150, (decimal)0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830022", 151, (decimal)0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 1, (decimal)-10.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 2, (decimal)-7.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 3, (decimal)-4.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 4, (decimal)-3.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 5, (decimal)-2.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 6, (decimal)-1.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 7, (decimal)-1.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 8, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830024", 9, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 1, (decimal)-5.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 2, (decimal)-4.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 3, (decimal)-2.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 4, (decimal)-1.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 5, (decimal)-1.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 6, (decimal)-0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 7, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 8, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830025", 9, (decimal)0.5));
			// This scale peaks in the middle: 5 adds 0.0, while 1 subtracts 4.0 and 9 subtracts
			// 5.0. A higher entered value is therefore not always better.
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 1, (decimal)-4.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 2, (decimal)-2.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 3, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 4, (decimal)-0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 6, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 7, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 8, (decimal)-2.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830026", 9, (decimal)-5.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 1, (decimal)-5.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 2, (decimal)-3.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 3, (decimal)-1.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 4, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 5, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 6, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 7, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 8, (decimal)0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830027", 9, (decimal)0.7));
			// Yes/no style DDIs: value 0 adds 0.0, so it is accepted without changing the sum,
			// while value 1 subtracts a fixed amount in the rows below. Any other value has no
			// row.
			vorschlagsListe.Add(new Bewertungsvorschlag("830056", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830055", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830067", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830068", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830069", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830122", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830056", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830055", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830067", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830068", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830069", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830122", 1, (decimal)-1.5));
			// Another scale with its best result in the middle: 4 and 5 add 0.0, and both ends
			// subtract, down to -5.8 at 1.
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 1, (decimal)-5.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 2, (decimal)-1.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 3, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 4, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 6, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 7, (decimal)-1.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 8, (decimal)-3.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830028", 9, (decimal)-4.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 1, (decimal)-4.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 2, (decimal)-2.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 3, (decimal)-1.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 4, (decimal)-1.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 5, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 6, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 7, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 8, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830128", 9, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 1, (decimal)-5.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 2, (decimal)-4.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 3, (decimal)-3.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 4, (decimal)-2.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 5, (decimal)-1.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 6, (decimal)-0.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 7, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 8, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830030", 9, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 1, (decimal)-4.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 2, (decimal)-2.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 3, (decimal)-1.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 4, (decimal)-0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 6, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 7, (decimal)0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 8, (decimal)0.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830031", 9, (decimal)0.9));
			// This DDI accepts 0 as well as 1..9. Value 0 subtracts 2.7, the same as value 5.
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 0, (decimal)-2.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 1, (decimal)-8.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 2, (decimal)-7.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 3, (decimal)-5.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 4, (decimal)-4.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 5, (decimal)-2.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 6, (decimal)-1.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 7, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 8, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830126", 9, (decimal)0.5));
			// Another set of 0/1 DDIs, matched with the value-1 deductions that follow (-1.0 to
			// -2).
			vorschlagsListe.Add(new Bewertungsvorschlag("830057", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830058", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830060", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830061", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830138", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830144", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830057", 1, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830058", 1, (decimal)-2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830060", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830061", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830138", 1, (decimal)-2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830144", 1, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 1, (decimal)-7.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 2, (decimal)-5.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 3, (decimal)-4.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 4, (decimal)-2.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 5, (decimal)-2.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 6, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 7, (decimal)-1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 8, (decimal)-0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830032", 9, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 1, (decimal)-2.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 2, (decimal)-2.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 3, (decimal)-1.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 4, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 5, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 6, (decimal)-0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 7, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 8, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830033", 9, (decimal)0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 1, (decimal)-2.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 2, (decimal)-1.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 3, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 4, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 6, (decimal)0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 7, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 8, (decimal)0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830034", 9, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 1, (decimal)-2.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 2, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 3, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 4, (decimal)-0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 6, (decimal)-0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 7, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 8, (decimal)-0.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830040", 9, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 1, (decimal)-7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 2, (decimal)-4.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 3, (decimal)-3.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 4, (decimal)-2.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 5, (decimal)-1.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 6, (decimal)-1.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 7, (decimal)-0.9));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 8, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830035", 9, (decimal)0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 1, (decimal)-2.2));
			// One of the few scales with positive increments at most values: 7 adds 2.5, and 1
			// subtracts 2.2.
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 2, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 3, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 4, (decimal)1.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 5, (decimal)1.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 6, (decimal)2.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 7, (decimal)2.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 8, (decimal)2.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830036", 9, (decimal)1.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 1, (decimal)-2.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 2, (decimal)-1.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 3, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 4, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 6, (decimal)-0.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 7, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 8, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830037", 9, (decimal)-1.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 1, (decimal)-3.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 3, (decimal)-2.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 5, (decimal)-1.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 7, (decimal)-0.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 9, (decimal)0.4));
			// A further set of 0/1 DDIs, with value-1 deductions of -0.5 to -2.5 listed below.
			vorschlagsListe.Add(new Bewertungsvorschlag("830062", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830063", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830064", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830139", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830123", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830140", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830141", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830142", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830062", 1, (decimal)-2.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830063", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830064", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830139", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830123", 1, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830140", 1, (decimal)-2.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830141", 1, (decimal)-1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830142", 1, (decimal)-0.5));
			// Even values for DDIs whose odd values were added earlier. Together they complete a
			// 1..9 scale for each of these four DDIs. Example: 830132 with value 4 now finds -3.1
			// instead of missing.
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 2, (decimal)-5.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 4, (decimal)-3.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 6, (decimal)-1.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830132", 8, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 2, (decimal)-2.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 4, (decimal)-1.4));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 6, (decimal)-0.6));
			vorschlagsListe.Add(new Bewertungsvorschlag("830133", 8, (decimal)0.3));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 2, (decimal)-2.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 4, (decimal)-1.5));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 6, (decimal)-0.7));
			vorschlagsListe.Add(new Bewertungsvorschlag("830134", 8, (decimal)-0.2));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 2, (decimal)-3.1));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 4, (decimal)-1.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 6, (decimal)-0.8));
			vorschlagsListe.Add(new Bewertungsvorschlag("830135", 8, (decimal)0.0));
			// Every value from 1 to 9 adds 0.0. Such a trait counts as present for the
			// completeness check but never changes the sum; a value outside 1..9 still makes the
			// result -1.
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 1, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 2, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 3, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 4, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 5, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 6, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 7, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 8, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830125", 9, (decimal)0.0));
			// Both 0 and 1 add 0.0, so this DDI only has to be present with one of these two
			// values.
			vorschlagsListe.Add(new Bewertungsvorschlag("830136", 0, (decimal)0.0));
			vorschlagsListe.Add(new Bewertungsvorschlag("830136", 1, (decimal)0.0));
		}

		/// <summary>
		/// Resets all four sums, not only the one about to be used. After any public call, the
		/// other three fields therefore hold their base values again.
		/// </summary>
		void ResetValues()
		{
			// Starts out assuming every lookup will match. Only a failed lookup can clear it, and
			// only the next reset sets it again.
			_vollstaendig = true;
			_ergebnis = -1;
			// Base values for each group before increments are added: 85.0, 86.2, 85.8 and 87.0.
			// Most table increments are zero or negative, so these bases sit near the upper end of
			// the 65..88 output range.
			_vorschlagsnoteEuter = 85.0m;
			_vorschlagsnoteFundament = 86.2m;
			_vorschlagsnoteKoerper = 85.8m;
			_vorschlagsnoteMilchtyp = 87.0m;
		}
	}
}
