/*
 * Renders one participant's judging results for a competition as a PDF in the device's Downloads
 * folder. Generiere first spreads the participant's and the reference judge's animal evaluations
 * into two lists of five slots, indexed by animal number, and fills gaps with empty evaluations.
 * It then appends four flow-table blocks in order: a header, a participant line, a deviation
 * totals row and the 23-column result list. The result list is built by per-trait methods that all
 * feed three row helpers. Each helper lays out one label cell plus three cells per animal and uses
 * the two Verdana fonts the constructor loads once per instance.
 */
using Android.OS;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Entity;
using Xfinium.Pdf;
using Xfinium.Pdf.FlowDocument;
using Xfinium.Pdf.Graphics;

namespace WettbewerbPortable.Droid.Views.PDF
{
	/// <summary>
	/// Its only state is the two base fonts, and every Generiere call builds its own slot lists,
	/// tables and document. So one instance can produce reports for several participants one after
	/// another, with nothing from one report carrying into the next.
	/// </summary>
	public class PDFGenerator
	{
		/// <summary>
		/// BaueZeileMangel treats this text as "not marked" in value cells and blanks it out. No
		/// other helper tests for it, so a zero rating still prints as 0 in rating rows and sum
		/// rows.
		/// </summary>
		private const string NULL_VALUE = "0";
		/// <summary>
		/// Printed instead of "-1" in rating rows and in the deviation cells of defect rows.
		/// BaueZeileSummen never applies it, so a -1 passed to a sum row prints unchanged.
		/// </summary>
		private const string NULL_REPLACE = "-";
		/// <summary>
		/// Replaces a value of exactly "1" in the VB and WB cells of defect rows, so a marked
		/// defect shows as a dot rather than a number; any other value keeps its text.
		/// </summary>
		private const string VALUE_POINT = "•";

		/// <summary>
		/// Regular 10-point face. It is used for body cells, for the deviation cells of sum rows
		/// and for the "Kuh" titles, and BaueHeader copies it for its smaller second title line.
		/// </summary>
		private PdfAnsiTrueTypeFont _fontVerdana;
		/// <summary>
		/// Bold 10-point face. It is used for the participant name and total and for most sum-row
		/// cells, and BaueHeader copies it for the large title line.
		/// </summary>
		private PdfAnsiTrueTypeFont _fontVerdanaBold;

		/// <summary>
		/// Initializes a new instance of the <see cref="PDFGenerator"/> class.
		/// </summary>
		public PDFGenerator()
		{
			//Lese Fonts aus Embedded Ressource aus und erstelle daraus globale Schriftarten
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// The resource names must match the assembly's manifest names for the embedded font
			// files exactly, including the folder path written with dots. For an unknown name
			// GetManifestResourceStream returns null, and that null is passed straight into the
			// font constructor.
			var streamF = assembly.GetManifestResourceStream("WettbewerbPortable.Droid.Views.PDF.verdana.ttf");
			// The bold file is a separate resource and not a flag on the regular one. The bold
			// face in sum rows and in the participant line therefore comes from its own glyph
			// data.
			var streamFB = assembly.GetManifestResourceStream("WettbewerbPortable.Droid.Views.PDF.verdanab.ttf");

			// Both faces are created at 10 points. Other sizes are made later by copying these
			// objects, not by reading the resource streams again.
			_fontVerdana = new PdfAnsiTrueTypeFont(streamF, 10d, true);
			_fontVerdanaBold = new PdfAnsiTrueTypeFont(streamFB, 10d, true);
		}

		/// <summary>
		/// Generiert das PDF
		/// </summary>
		/// <param name="teilnehmer">Teilnehmerdaten</param>
		/// <param name="wettbewerb">Wettbewerbsdaten</param>
		/// <param name="bewTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		/// <returns>Pfad der erzeugten Datei</returns>
		public string Generiere(Teilnehmer teilnehmer, Wettbewerb wettbewerb, List<Tierbewertung> bewTeilnehmer, List<Tierbewertung> bewVergleichsbewerter)
		{
			// Five slots, one per animal number 1 to 5; slot i holds animal i + 1. Filling them
			// with empty evaluations up front lets every row builder index [0] to [4] and read
			// through the trait objects even when the participant judged fewer than five animals.
			// The PDF therefore always shows five animal columns.
			var bewertungenTeilnehmer = new List<Tierbewertung>
			{
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung()
			};

			// Mirrors the participant list for the reference judge, whose values fill the VB
			// columns. A slot here is only filled by the loop below, and only for animals the
			// participant also judged; all other slots keep their empty evaluation.
			var bewertungenVergleichsbewerter = new List<Tierbewertung>
			{
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung(),
				ErstelleLeereTierbewertung()
			};

			// The loop runs over the participant's evaluations only, so a reference evaluation for
			// an animal the participant did not judge is never placed. If two entries in
			// bewTeilnehmer share an animal number, the later one overwrites the earlier. Example:
			// entries for animals 2 and 4 fill slots 1 and 3 on both sides, while slots 0, 2 and 4
			// keep empty evaluations.
			foreach (var bewertung in bewTeilnehmer)
			{
				// The full reference list is searched again for each participant entry. It is only
				// read, never changed, so the caller's list keeps its order and contents.
				BewertungenVorbereiten(bewVergleichsbewerter, bewertungenTeilnehmer, bewertungenVergleichsbewerter, bewertung);
			}

			// The file name joins competition name, last name and first name with hyphens, under
			// the Download directory of external storage. Generating again for the same
			// competition and person therefore targets the same file, which FileMode.Create below
			// overwrites.
			string path = Path.Combine(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), Android.OS.Environment.DirectoryDownloads), wettbewerb.Name + "-" + teilnehmer.Nachname + "-" + teilnehmer.Vorname + ".pdf");

			// 595 by 842 points is A4 portrait. The bottom margin of 33 is larger than the 15 on
			// the other sides, leaving more free space below the content than beside or above it.
			var doc = new PdfFlowDocument(new PdfFlowDocumentDefaults()
			{
				PageDefaults =
				 {
				Width = 595,
						Height = 842,
						Margins =
						{
							Bottom = 33,
							Top = 15,
							Left = 15,
							Right = 15,
						}
				}
			});

			// The blocks are added in display order: header, participant line, deviation totals,
			// then the detailed list. Changing the order of these AddContent calls changes the
			// order on the page.
			var header = BaueHeader(wettbewerb);
			doc.AddContent(header);
			// The participant block receives only teilnehmer and works out the age from the birth
			// date; it does not look at any evaluations.
			var tnInfo = BaueTeilnehmerInformation(teilnehmer);
			doc.AddContent(tnInfo);
			// The totals and the detail list both receive the same two slot lists prepared above,
			// so a given animal appears in the same column group in both blocks.
			var summen = BaueBewertungssummen(bewertungenTeilnehmer, bewertungenVergleichsbewerter);
			doc.AddContent(summen);
			// The detail list is the largest block. It contains the column headings, four trait
			// sections, their defect rows and the section totals.
			var werte = BaueErgebnisliste(bewertungenTeilnehmer, bewertungenVergleichsbewerter);
			doc.AddContent(werte);

			// FileMode.Create creates the file, or truncates an existing file with the same path.
			// The whole document is written by Save before the stream is flushed and closed.
			var stream = File.Open(path, FileMode.Create);
			doc.Save(stream);

			// Flush pushes any buffered bytes to the file before Close releases the handle, so the
			// file is complete once the method returns.
			stream.Flush();
			stream.Close();

			// Returns the full path that was just written, so the caller can open or share the
			// PDF.
			return path;
		}

		/// <summary>
		/// Assozieriert die TNs/Vergleichsbewerter Bewertung zu einem Tier
		/// </summary>
		/// <param name="bewVergleichsbewerter">see method description</param>
		/// <param name="bewertungenTeilnehmer">see method description</param>
		/// <param name="bewertungenVergleichsbewerter">see method description</param>
		/// <param name="bewertung">see method description</param>
		private static void BewertungenVorbereiten(List<Tierbewertung> bewVergleichsbewerter, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter, Tierbewertung bewertung)
		{
			var tiernummer = bewertung.Tiernummer;
			// Animal numbers are 1-based, and the slot index is Tiernummer - 1; for example,
			// Tiernummer 3 goes to index 2. A number outside 1 to 5 makes the List indexer throw
			// ArgumentOutOfRangeException, so only animals 1 to 5 may be passed in.
			var index = tiernummer - 1;
			// The participant's entry always replaces the empty evaluation in its slot. Whether
			// the reference slot changes depends on the lookup below.
			bewertungenTeilnehmer[index] = bewertung;
			// The reference judge's entry is matched by animal number, not by list position, so
			// bewVergleichsbewerter may come in any order. If several entries share a number, the
			// first one wins; without one the slot keeps its placeholder.
			bewertungenVergleichsbewerter[index] = bewVergleichsbewerter.FirstOrDefault(b => b.Tiernummer == tiernummer) ?? bewertungenVergleichsbewerter[index];
		}

		/// <summary>
		/// Baut den Header des PDF
		/// </summary>
		/// <param name="wettbewerb">Wettbewerbsdaten</param>
		/// <returns>Header Element</returns>
		private PdfFlowContent BaueHeader(Wettbewerb wettbewerb)
		{
			// Copies the bold base font and raises it to 16 points for the title line. The field
			// _fontVerdanaBold keeps its 10 points for the other blocks, because the size is set
			// on the new object.
			PdfAnsiTrueTypeFont fontBold = new PdfAnsiTrueTypeFont(_fontVerdanaBold)
			{
				Size = 16d,
				Bold = true
			};
			// The second header line starts from a copy of the regular face, sized to 12 points
			// with the Bold flag set, rather than from the bold face file.
			PdfAnsiTrueTypeFont fontBoldSmall = new PdfAnsiTrueTypeFont(_fontVerdana)
			{
				Size = 12d,
				Bold = true
			};

			// A one-column table makes each header line span the full content width. MinRowHeight
			// 25 gives both gray bars at least that height.
			PdfFlowTableContent table = new PdfFlowTableContent(1);
			table.MinRowHeight = 25;
			// The breed name comes from looking up wettbewerb.Rasse through RassenAttributZugriff.
			// Name is read directly from the result, so the lookup must return an object for every
			// breed a competition can have.
			var row = table.Rows.AddRowWithCells("Ergebnisprotokoll - Rasse: " + RassenAttributZugriff.RassenAttributeByIdHolen(wettbewerb.Rasse).Name);
			// Both header rows get a gray background brush, so the header reads as one shaded band
			// above the rest of the page.
			row.Background = new PdfBrush(PdfRgbColor.Gray);
			(row.Cells[0] as PdfFlowTableStringCell).Font = fontBold;
			// Text is centred vertically and placed at the near (left) edge of the cell; the
			// second line repeats the same two settings.
			row.Cells[0].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;

			// Combines competition name, place and date. The date uses the "d" short-date pattern
			// of the current culture, so its printed format follows the device's locale.
			var row2 = table.Rows.AddRowWithCells($"{wettbewerb.Name} in {wettbewerb.Ort} am {wettbewerb.Datum.ToString("d")}");
			row2.Background = new PdfBrush(PdfRgbColor.Gray);
			(row2.Cells[0] as PdfFlowTableStringCell).Font = fontBoldSmall;
			row2.Cells[0].VerticalAlign = PdfGraphicAlign.Center;
			row2.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;

			return table;
		}

		/// <summary>
		/// Erstelle die Element zu Informationen zu den Teilnehmern
		/// </summary>
		/// <param name="teilnehmer">see method description</param>
		private PdfFlowContent BaueTeilnehmerInformation(Teilnehmer teilnehmer)
		{
			// Four columns in one row: name with place, age, team short name, and the
			// participant's overall deviation. MinRowHeight 40 makes this line taller than the
			// header bars.
			PdfFlowTableContent table = new PdfFlowTableContent(4);
			table.MinRowHeight = 40;
			// The age is calculated here from Geburtsdatum. The deviation total is read from
			// teilnehmer as stored, while BaueBewertungssummen adds up only the five slot
			// deviations for its own "Summe Abw." figure.
			var row = table.Rows.AddRowWithCells($"{teilnehmer.Vorname} {teilnehmer.Nachname}, {teilnehmer.Ort}", $"Alter: {BerechneAlter(teilnehmer.Geburtsdatum)}", teilnehmer.MannschaftKurz, $"Summe aller Abw.: {teilnehmer.SummeAllerAbweichungen}");

			(row.Cells[0] as PdfFlowTableStringCell).Font = _fontVerdanaBold;
			// The name cell uses the bold face and near alignment; the three cells after it are
			// right-aligned, so the line reads from both edges.
			row.Cells[0].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;

			(row.Cells[1] as PdfFlowTableStringCell).Font = _fontVerdana;
			// Age, team and total sit at the far (right) edge of their columns.
			row.Cells[1].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[1].HorizontalAlign = PdfGraphicAlign.Far;

			(row.Cells[2] as PdfFlowTableStringCell).Font = _fontVerdana;
			// The team short name is printed exactly as stored, in the regular face.
			row.Cells[2].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[2].HorizontalAlign = PdfGraphicAlign.Far;

			(row.Cells[3] as PdfFlowTableStringCell).Font = _fontVerdanaBold;
			// The overall total uses the bold face like the name, so both ends of the line stand
			// out.
			row.Cells[3].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[3].HorizontalAlign = PdfGraphicAlign.Far;

			// A one-cell row stretched over all four columns with ColSpan, filled black and only
			// 0.5 high, draws a thin horizontal rule under the participant line. BaueZeileSummen
			// uses the same technique across 23 columns.
			var row2 = table.Rows.AddRowWithCells("");
			row2.Background = new PdfBrush(PdfRgbColor.Black);
			row2.MinHeight = 0.5;
			row2.Cells[0].ColSpan = 4;

			return table;
		}

		/// <summary>
		/// Erstellt das Element mit den Bewertungssummen
		/// </summary>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private PdfFlowContent BaueBewertungssummen(List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Uses the same 23-column grid as the result list, so each animal's total lines up
			// with that animal's columns further down.
			PdfFlowTableContent table = new PdfFlowTableContent(23);
			int sum = 0;
			// Adds Gesamtabweichung over all five slots; an empty slot adds whatever its empty
			// evaluation holds. Example: deviations 2, 0, 5, 1 and 3 print "Summe Abw.: 11".
			foreach (var bewertung in bewertungenTeilnehmer)
			{
				sum += bewertung.Gesamtabweichung;
			}

			// The array has 16 entries, because "" + "" joins into one string. Index 0 is the
			// label, and indices 3, 6, 9, 12 and 15 carry the five animal deviations.
			// BaueZeileSummen maps these to cells 6, 10, 14, 18 and 22, which are the Abw columns,
			// and prints them in the regular face; all other cells stay empty.
			BaueZeileSummen(table, new string[] { $"Summe Abw.: {sum}", "", "" +
				"", bewertungenTeilnehmer[0].Gesamtabweichung.ToString(), "", "", bewertungenTeilnehmer[1].Gesamtabweichung.ToString(), "", "", bewertungenTeilnehmer[2].Gesamtabweichung.ToString(), "", "", bewertungenTeilnehmer[3].Gesamtabweichung.ToString(), "", "", bewertungenTeilnehmer[4].Gesamtabweichung.ToString() });

			return table;
		}

		/// <summary>
		/// Erstellt die Element zu der Ergebnisliste
		/// </summary>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private PdfFlowContent BaueErgebnisliste(List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// 23 columns in total. Cell 0 holds the label and cells 1 to 3 are empty padding. Each
			// of the five animals then gets three value cells (VB, WB, Abw), followed by one empty
			// spacer cell except after the last animal: 1 + 3 + 4 × 4 + 3 = 23. Animal 1 uses
			// cells 4 to 6 and animal 5 uses cells 20 to 22.
			PdfFlowTableContent table = new PdfFlowTableContent(23);


			// The title row is built with the sum-row helper, so it is bold and followed by a
			// black rule and a spacer. As in BaueBewertungssummen, "" + "" makes one entry. This
			// puts "Kuh 1" to "Kuh 5" at indices 3, 6, 9, 12 and 15, that is in each animal's Abw
			// cell, right-aligned and in the regular face.
			BaueZeileSummen(table, new string[] { "Lineare Beschr.", "", "" +
			"", "Kuh 1", "", "", "Kuh 2", "", "", "Kuh 3", "", "", "Kuh 4", "", "", "Kuh 5" });
			// Column headings per animal are VB, WB and Abw. Every later row fills its three cells
			// in this order: reference judge's value, participant's value, participant's
			// deviation.
			BaueZeileErgebnis(table, new string[] { "", "VB", "WB", "Abw", "VB", "WB", "Abw", "VB", "WB", "Abw", "VB", "WB", "Abw", "VB", "WB", "Abw" });

			// Merkmal Milchtyp
			BaueMerkmalMilchtyp(table, bewertungenTeilnehmer, bewertungenVergleichsbewerter);
			// Merkmal Körper
			BaueMerkmalKoerper(table, bewertungenTeilnehmer, bewertungenVergleichsbewerter);
			// Merkmal Fundament
			BaueMerkmalFundament(table, bewertungenTeilnehmer, bewertungenVergleichsbewerter);
			// Merkmal Euter
			BaueMerkmalEuter(table, bewertungenTeilnehmer, bewertungenVergleichsbewerter);

			return table;
		}

		/// <summary>
		/// Baut das Element des Merkmals Milchtyp mit allen Untermerkmalen
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMerkmalMilchtyp(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Each row array has 16 entries. The label comes from slot 0; then, for animal k from
			// 0 to 4, index 3k+1 holds the reference value, 3k+2 the participant value and 3k+3
			// the participant deviation. The label is always taken from the participant's slot 0,
			// which is an empty evaluation when animal 1 was not judged.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Milchtypmerkmal.Milchcharakter.Bezeichnung, bewertungenVergleichsbewerter[0].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Milchcharakter.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Milchcharakter.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Milchcharakter.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Milchcharakter.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Milchcharakter.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Milchcharakter.Abweichung.ToString() });

			// Same layout for the next trait. The deviation is read from the participant's
			// evaluation as stored, not computed from the two values printed beside it.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Milchtypmerkmal.Harmonie.Bezeichnung, bewertungenVergleichsbewerter[0].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Harmonie.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Harmonie.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Harmonie.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Harmonie.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Harmonie.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Harmonie.Abweichung.ToString() });

			// A -1 anywhere in these 16 strings, including the deviation, is printed as "-" by
			// BaueZeileErgebnis; a 0 is printed as 0.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Milchtypmerkmal.Rippenauspraegung.Bezeichnung, bewertungenVergleichsbewerter[0].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Rippenauspraegung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Rippenauspraegung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Rippenauspraegung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Rippenauspraegung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Rippenauspraegung.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Rippenauspraegung.Abweichung.ToString() });

			// Rows appear in the order of these calls, so reordering the calls reorders the lines
			// of the Milchtyp section in the PDF.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Milchtypmerkmal.Skelett.Bezeichnung, bewertungenVergleichsbewerter[0].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[0].Milchtypmerkmal.Skelett.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[1].Milchtypmerkmal.Skelett.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[2].Milchtypmerkmal.Skelett.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[3].Milchtypmerkmal.Skelett.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Skelett.Wert.ToString(), bewertungenTeilnehmer[4].Milchtypmerkmal.Skelett.Abweichung.ToString() });

			// Section total row. For each animal it shows the reference's and the participant's
			// GesamtMilchtyp and the participant's AbweichungMilchtyp, in bold except for the
			// deviation cells. The helper also adds the rule and spacer that close the section. No
			// -1 replacement happens on this path.
			BaueZeileSummen(element, new string[] {"Milchtyp", bewertungenVergleichsbewerter[0].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[0].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[0].AbweichungMilchtyp.ToString(), bewertungenVergleichsbewerter[1].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[1].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[1].AbweichungMilchtyp.ToString(), bewertungenVergleichsbewerter[2].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[2].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[2].AbweichungMilchtyp.ToString(), bewertungenVergleichsbewerter[3].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[3].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[3].AbweichungMilchtyp.ToString(), bewertungenVergleichsbewerter[4].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[4].GesamtMilchtyp.ToString(), bewertungenTeilnehmer[4].AbweichungMilchtyp.ToString() });
		}

		/// <summary>
		/// Baut das Element des Merkmals Körper mit allen Untermerkmalen
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMerkmalKoerper(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Körper rows use the same 16-entry layout, with values read from each slot's
			// Koerpermerkmal and the label from slot 0.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Groesse.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Groesse.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Groesse.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Groesse.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Groesse.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Groesse.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Groesse.Abweichung.ToString() });

			// Rating rows like this one are always printed, whatever their values, unlike the
			// defect rows added further down in this method.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Koerpertiefe.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Koerpertiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Koerpertiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Koerpertiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Koerpertiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Koerpertiefe.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Koerpertiefe.Abweichung.ToString() });

			// Animal 2's three values here sit at indices 4, 5 and 6 and land in cells 8, 9 and 10
			// of the row.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Staerke.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Staerke.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Staerke.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Staerke.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Staerke.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Staerke.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Staerke.Abweichung.ToString() });

			// Each call appends exactly one 23-cell row to the shared table passed in as element.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Beckenneigung.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Beckenneigung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Beckenneigung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Beckenneigung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Beckenneigung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Beckenneigung.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Beckenneigung.Abweichung.ToString() });

			// The reference value for each animal comes from the reference list, so an animal
			// without a reference evaluation shows the empty evaluation's value in its VB cell.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Beckenbreite.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Beckenbreite.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Beckenbreite.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Beckenbreite.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Beckenbreite.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Beckenbreite.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Beckenbreite.Abweichung.ToString() });

			// Last rating row of the Körper section. The defect rows are inserted after it and
			// before the Körper total.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.BCS.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.BCS.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.BCS.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.BCS.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.BCS.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.BCS.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.BCS.Abweichung.ToString() });

			// Mängel
			BaueMaengelKoerper(element, bewertungenTeilnehmer, bewertungenVergleichsbewerter);

			// The Körper total closes the section with bold text, regular-face deviations, a rule
			// and a spacer, like the other section totals.
			BaueZeileSummen(element, new string[] {"Körper", bewertungenVergleichsbewerter[0].GesamtKoerper.ToString(), bewertungenTeilnehmer[0].GesamtKoerper.ToString(), bewertungenTeilnehmer[0].AbweichungKoerper.ToString(), bewertungenVergleichsbewerter[1].GesamtKoerper.ToString(), bewertungenTeilnehmer[1].GesamtKoerper.ToString(), bewertungenTeilnehmer[1].AbweichungKoerper.ToString(), bewertungenVergleichsbewerter[2].GesamtKoerper.ToString(), bewertungenTeilnehmer[2].GesamtKoerper.ToString(), bewertungenTeilnehmer[2].AbweichungKoerper.ToString(), bewertungenVergleichsbewerter[3].GesamtKoerper.ToString(), bewertungenTeilnehmer[3].GesamtKoerper.ToString(), bewertungenTeilnehmer[3].AbweichungKoerper.ToString(), bewertungenVergleichsbewerter[4].GesamtKoerper.ToString(), bewertungenTeilnehmer[4].GesamtKoerper.ToString(),  bewertungenTeilnehmer[4].AbweichungKoerper.ToString() });
		}

		/// <summary>
		/// Baut das Element des Merkmals Fundament mit allen Untermerkmalen
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMerkmalFundament(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Fundament rows use the same mapping. For example, animal 3's values sit at indices
			// 7, 8 and 9 and land in cells 12, 13 and 14.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinwinkelung.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinwinkelung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Hinterbeinwinkelung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Hinterbeinwinkelung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Hinterbeinwinkelung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Hinterbeinwinkelung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Hinterbeinwinkelung.Abweichung.ToString() });

			// The label, like every label in these blocks, comes from slot 0's trait object; the
			// other four slots supply only numbers.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Klauenwinkel.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Klauenwinkel.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Klauenwinkel.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Klauenwinkel.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Klauenwinkel.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Klauenwinkel.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Klauenwinkel.Abweichung.ToString() });

			// As in the other rating rows, an unrated value of -1 appears as "-" rather than a
			// number.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Sprunggelenk.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Sprunggelenk.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Sprunggelenk.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Sprunggelenk.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Sprunggelenk.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Sprunggelenk.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Sprunggelenk.Abweichung.ToString() });

			// The row is built from plain ToString output of each value, so the number's own text
			// is what appears in the cell.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinstellung.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Hinterbeinstellung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Hinterbeinstellung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Hinterbeinstellung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Hinterbeinstellung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Hinterbeinstellung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Hinterbeinstellung.Abweichung.ToString() });

			// Last Fundament rating row; the Fundament defect rows follow before the section
			// total.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Bewegung.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Bewegung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Bewegung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Bewegung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Bewegung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Bewegung.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Bewegung.Abweichung.ToString() });

			// Mängel
			BaueMaengelFundament(element, bewertungenTeilnehmer, bewertungenVergleichsbewerter);

			// Fundament total row: GesamtFundament for both judges and AbweichungFundament for the
			// participant, followed by the closing rule and spacer.
			BaueZeileSummen(element, new string[] { "Fundament", bewertungenVergleichsbewerter[0].GesamtFundament.ToString(), bewertungenTeilnehmer[0].GesamtFundament.ToString(), bewertungenTeilnehmer[0].AbweichungFundament.ToString(), bewertungenVergleichsbewerter[1].GesamtFundament.ToString(), bewertungenTeilnehmer[1].GesamtFundament.ToString(), bewertungenTeilnehmer[1].AbweichungFundament.ToString(), bewertungenVergleichsbewerter[2].GesamtFundament.ToString(), bewertungenTeilnehmer[2].GesamtFundament.ToString(), bewertungenTeilnehmer[2].AbweichungFundament.ToString(), bewertungenVergleichsbewerter[3].GesamtFundament.ToString(), bewertungenTeilnehmer[3].GesamtFundament.ToString(), bewertungenTeilnehmer[3].AbweichungFundament.ToString(), bewertungenVergleichsbewerter[4].GesamtFundament.ToString(), bewertungenTeilnehmer[4].GesamtFundament.ToString(), bewertungenTeilnehmer[4].AbweichungFundament.ToString() });
		}

		/// <summary>
		/// Baut das Element des Merkmals Euter mit allen Untermerkmalen
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMerkmalEuter(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Euter rows follow the same 16-entry layout. This block has the most rating rows of
			// the four sections, eight before its defect rows.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Hintereuterhoehe.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Hintereuterhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Hintereuterhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Hintereuterhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Hintereuterhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Hintereuterhoehe.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Hintereuterhoehe.Abweichung.ToString() });

			// Animal 5's values sit at indices 13, 14 and 15 and land in the last three cells, 20
			// to 22.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Zentralband.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Zentralband.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Zentralband.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Zentralband.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Zentralband.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Zentralband.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Zentralband.Abweichung.ToString() });

			// Rating rows are never dropped, so this line appears even when every value is 0.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungHinten.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.StrichplatzierungHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.StrichplatzierungHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.StrichplatzierungHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.StrichplatzierungHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.StrichplatzierungHinten.Abweichung.ToString() });

			// The three value cells per animal are right-aligned by BaueZeileErgebnis, so numbers
			// line up under the VB, WB and Abw headings.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungVorne.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.StrichplatzierungVorne.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.StrichplatzierungVorne.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.StrichplatzierungVorne.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.StrichplatzierungVorne.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.StrichplatzierungVorne.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.StrichplatzierungVorne.Abweichung.ToString() });

			// The deviation shown is the participant's stored Abweichung for this trait, read from
			// the participant's slot only.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Strichlaenge.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Strichlaenge.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Strichlaenge.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Strichlaenge.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Strichlaenge.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Strichlaenge.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Strichlaenge.Abweichung.ToString() });

			// The reference value is read from the same slot index as the participant's, which is
			// the slot GenerIere filled by matching the animal number.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.VordereuterAufhaengung.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.VordereuterAufhaengung.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.VordereuterAufhaengung.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.VordereuterAufhaengung.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.VordereuterAufhaengung.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.VordereuterAufhaengung.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.VordereuterAufhaengung.Abweichung.ToString() });

			// BaueZeileErgebnis changes this array in place when replacing -1. The array is not
			// used again afterwards.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.EuterTiefe.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.EuterTiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.EuterTiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.EuterTiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.EuterTiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.EuterTiefe.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.EuterTiefe.Abweichung.ToString() });

			// Last Euter rating row; the Euter defect rows are added next, then the total.
			BaueZeileErgebnis(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Eutertexture.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Eutertexture.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Eutertexture.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Eutertexture.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Eutertexture.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Eutertexture.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Eutertexture.Abweichung.ToString() });

			// Mängel
			BaueMaengelEuter(element, bewertungenTeilnehmer,  bewertungenVergleichsbewerter);

			// Euter total row ends the last section of the list, with the same rule and spacer as
			// the other totals.
			BaueZeileSummen(element, new string[] { "Euter", bewertungenVergleichsbewerter[0].GesamtEuter.ToString(), bewertungenTeilnehmer[0].GesamtEuter.ToString(), bewertungenTeilnehmer[0].AbweichungEuter.ToString(), bewertungenVergleichsbewerter[1].GesamtEuter.ToString(), bewertungenTeilnehmer[1].GesamtEuter.ToString(), bewertungenTeilnehmer[1].AbweichungEuter.ToString(), bewertungenVergleichsbewerter[2].GesamtEuter.ToString(), bewertungenTeilnehmer[2].GesamtEuter.ToString(), bewertungenTeilnehmer[2].AbweichungEuter.ToString(), bewertungenVergleichsbewerter[3].GesamtEuter.ToString(), bewertungenTeilnehmer[3].GesamtEuter.ToString(), bewertungenTeilnehmer[3].AbweichungEuter.ToString(), bewertungenVergleichsbewerter[4].GesamtEuter.ToString(), bewertungenTeilnehmer[4].GesamtEuter.ToString(), bewertungenTeilnehmer[4].AbweichungEuter.ToString() });
		}

		/// <summary>
		/// Baut die Element der Mängel des Merkmals Körper
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMaengelKoerper(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Defect rows use the same 16-entry layout, but BaueZeileMangel may leave the row out.
			// It is added only when at least one VB or WB entry reads "1".
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.LoseSchulter.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.LoseSchulter.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.LoseSchulter.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.LoseSchulter.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.LoseSchulter.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.LoseSchulter.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.LoseSchulter.Abweichung.ToString() });

			// If neither judge marked this defect for any of the five animals, no line appears for
			// it in the PDF.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.WenigHerztiefe.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WenigHerztiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WenigHerztiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WenigHerztiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WenigHerztiefe.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WenigHerztiefe.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WenigHerztiefe.Abweichung.ToString() });

			// A mark by either judge is enough to show the row. The other judge's cell for that
			// animal then stays blank unless it also reads "1".
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.WeicherRuecken.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WeicherRuecken.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WeicherRuecken.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WeicherRuecken.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WeicherRuecken.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WeicherRuecken.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WeicherRuecken.Abweichung.ToString() });

			// Deviation entries keep their numbers in defect rows, so a shown row can have a dot
			// in one value column and a number in Abw.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.WeicheNiere.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.WeicheNiere.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.WeicheNiere.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.WeicheNiere.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.WeicheNiere.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WeicheNiere.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.WeicheNiere.Abweichung.ToString() });

			// The order of these calls sets the order of the defect lines that remain after
			// filtering.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.TiefliegendeSchwanz.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.TiefliegendeSchwanz.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.TiefliegendeSchwanz.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.TiefliegendeSchwanz.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.TiefliegendeSchwanz.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.TiefliegendeSchwanz.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.TiefliegendeSchwanz.Abweichung.ToString() });

			// Last Körper defect row; control returns to BaueMerkmalKoerper, which then adds the
			// Körper total.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Koerpermerkmal.Senkscheide.Bezeichnung, bewertungenVergleichsbewerter[0].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[0].Koerpermerkmal.Senkscheide.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[1].Koerpermerkmal.Senkscheide.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[2].Koerpermerkmal.Senkscheide.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[3].Koerpermerkmal.Senkscheide.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Senkscheide.Wert.ToString(), bewertungenTeilnehmer[4].Koerpermerkmal.Senkscheide.Abweichung.ToString() });
		}

		/// <summary>
		/// Baut die Element der Mängel des Merkmals Euter
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMaengelEuter(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Euter defect rows use the same filter: a line appears only if some VB or WB value
			// for some animal is exactly "1".
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Vordereuterlastig.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Vordereuterlastig.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Vordereuterlastig.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Vordereuterlastig.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Vordereuterlastig.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Vordereuterlastig.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Vordereuterlastig.Abweichung.ToString() });

			// Values of 0 or -1 become empty cells, so unmarked animals show nothing in VB and WB.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.EuterGestuft.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.EuterGestuft.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.EuterGestuft.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.EuterGestuft.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.EuterGestuft.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.EuterGestuft.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.EuterGestuft.Abweichung.ToString() });

			// Example: the reference marks animal 4 and the participant does not. werte[10]
			// becomes the dot, werte[11] becomes empty, and the row is shown.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.VordereStricheNichtSenkrecht.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.VordereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.VordereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.VordereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.VordereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.VordereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.VordereStricheNichtSenkrecht.Abweichung.ToString() });

			// The label from slot 0 goes through the same blank-or-dot test as the value entries,
			// since index 0 is not in the deviation list.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheNichtSenkrecht.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.HintereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.HintereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.HintereStricheNichtSenkrecht.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.HintereStricheNichtSenkrecht.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.HintereStricheNichtSenkrecht.Abweichung.ToString() });

			// Each defect row that survives filtering gets the regular face and right alignment,
			// like a rating row.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.DuenneStriche.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.DuenneStriche.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.DuenneStriche.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.DuenneStriche.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.DuenneStriche.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.DuenneStriche.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.DuenneStriche.Abweichung.ToString() });

			// Deviation entries at indices 3, 6, 9, 12 and 15 keep their numbers; only -1 there
			// becomes "-".
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.Strichfistel.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.Strichfistel.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.Strichfistel.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.Strichfistel.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.Strichfistel.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Strichfistel.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.Strichfistel.Abweichung.ToString() });

			// Whether this line appears depends only on the ten VB and WB entries, never on the
			// five deviations.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheZuWeitHinten.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.HintereStricheZuWeitHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.HintereStricheZuWeitHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.HintereStricheZuWeitHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.HintereStricheZuWeitHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.HintereStricheZuWeitHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.HintereStricheZuWeitHinten.Abweichung.ToString() });

			// Last Euter defect row; BaueMerkmalEuter then adds the Euter total.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Eutermerkmal.KurzeStricheHinten.Bezeichnung, bewertungenVergleichsbewerter[0].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[0].Eutermerkmal.KurzeStricheHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[1].Eutermerkmal.KurzeStricheHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[2].Eutermerkmal.KurzeStricheHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[3].Eutermerkmal.KurzeStricheHinten.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.KurzeStricheHinten.Wert.ToString(), bewertungenTeilnehmer[4].Eutermerkmal.KurzeStricheHinten.Abweichung.ToString() });
		}

		/// <summary>
		/// Baut die Element der Mängel des Merkmals Fundament
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="bewertungenTeilnehmer">Bewertungen des Teilnehmers</param>
		/// <param name="bewertungenVergleichsbewerter">Bewertungen des Vergleichsbewerters</param>
		private void BaueMaengelFundament(PdfFlowTableContent element, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
		{
			// Fundament defect rows follow the same filter and mapping as the Körper and Euter
			// defects.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.VerstellteVorderbeine.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.VerstellteVorderbeine.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.VerstellteVorderbeine.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.VerstellteVorderbeine.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.VerstellteVorderbeine.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.VerstellteVorderbeine.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.VerstellteVorderbeine.Abweichung.ToString() });

			// A value other than 0, 1 or -1 is printed as it is and does not count as a mark for
			// showing the row.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Umdreherposition.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Umdreherposition.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Umdreherposition.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Umdreherposition.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Umdreherposition.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Umdreherposition.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Umdreherposition.Abweichung.ToString() });

			// Animal 1's VB and WB for this defect sit at indices 1 and 2 and land in cells 4 and
			// 5.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.SpastischeParese.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.SpastischeParese.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.SpastischeParese.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.SpastischeParese.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.SpastischeParese.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.SpastischeParese.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.SpastischeParese.Abweichung.ToString() });

			// Each row shown adds one 23-cell line to the shared result table, between the
			// Fundament ratings and the Fundament total.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.WeicheFessel.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.WeicheFessel.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.WeicheFessel.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.WeicheFessel.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.WeicheFessel.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.WeicheFessel.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.WeicheFessel.Abweichung.ToString() });

			// If only the deviation is non-zero and neither judge marked the defect, the row stays
			// hidden.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Spreizklaue.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Spreizklaue.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Spreizklaue.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Spreizklaue.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Spreizklaue.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Spreizklaue.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Spreizklaue.Abweichung.ToString() });

			// Like every row array here, this one holds 16 strings, which BaueZeileMangel expects
			// when it spreads them over 23 cells.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.Limax.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.Limax.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.Limax.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.Limax.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.Limax.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Limax.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.Limax.Abweichung.ToString() });

			// Last Fundament defect row; BaueMerkmalFundament adds the Fundament total after it.
			BaueZeileMangel(element, new string[] { bewertungenTeilnehmer[0].Fundamentmerkmal.NiedrigeTrachtenhoehe.Bezeichnung, bewertungenVergleichsbewerter[0].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[0].Fundamentmerkmal.NiedrigeTrachtenhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[1].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[1].Fundamentmerkmal.NiedrigeTrachtenhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[2].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[2].Fundamentmerkmal.NiedrigeTrachtenhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[3].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[3].Fundamentmerkmal.NiedrigeTrachtenhoehe.Abweichung.ToString(), bewertungenVergleichsbewerter[4].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert.ToString(), bewertungenTeilnehmer[4].Fundamentmerkmal.NiedrigeTrachtenhoehe.Abweichung.ToString() });
		}

		/// <summary>
		/// Baut ein Element einer Ergebniszeile
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="werte">Array mit den Werten die in die Zeile gehören</param>
		private void BaueZeileErgebnis(PdfFlowTableContent element, string[] werte)
		{
			// Runs before the row is added: every entry equal to "-1" becomes NULL_REPLACE. The
			// change is made in the caller's array.
			for(int i = 0; i < werte.Length; i++)
			{
				if (werte[i] == "-1")
					werte[i] = NULL_REPLACE;
			}

			// Spreads the 16 entries over 23 cells. werte[0] goes to cell 0, followed by three
			// empty padding cells. Then werte[3k+1] to werte[3k+3] go to cells 4k+4 to 4k+6, with
			// an empty spacer cell between animals. For example, k = 2 puts werte[7], werte[8] and
			// werte[9] into cells 12, 13 and 14. Fewer than 16 entries make the indexing throw.
			var row = element.Rows.AddRowWithCells(werte[0], "", "", "", werte[1], werte[2], werte[3], "", werte[4], werte[5], werte[6], "", werte[7], werte[8], werte[9], "", werte[10], werte[11], werte[12], "", werte[13], werte[14], werte[15]);

			// Every cell, including the empty padding and spacer cells, first gets the regular
			// face, centred vertical alignment and right alignment.
			for(int i = 0; i < row.Cells.Count; i++)
			{
				(row.Cells[i] as PdfFlowTableStringCell).Font = _fontVerdana;
				row.Cells[i].VerticalAlign = PdfGraphicAlign.Center;
				row.Cells[i].HorizontalAlign = PdfGraphicAlign.Far;
			}

			(row.Cells[0] as PdfFlowTableStringCell).Font = _fontVerdana;
			// Cell 0 is then switched to near alignment, so the trait label reads from the left
			// while the numbers stay right-aligned.
			row.Cells[0].VerticalAlign = PdfGraphicAlign.Center;
			row.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;
		}

		/// <summary>
		/// Baut eine Element einer Mängelzeile
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="werte">Array mit den Werten die in die Zeile gehören</param>
		private void BaueZeileMangel(PdfFlowTableContent element, string[] werte)
		{
			// Set to true once any VB or WB entry equals "1"; it decides whether the row is added
			// at all.
			var mangelVermerkt = false;

			// The deviation entries sit at indices 3, 6, 9, 12 and 15, all of which are in this
			// list; entries at these positions skip the blank-or-dot mapping.
			int[] indizes = { 3, 6, 9, 12, 15, 18 };
			for (int i = 0; i < werte.Length; i++)
			{
				// Every other index, the label at 0 and the ten VB/WB values, goes through the
				// blank-or-dot mapping below.
				if (!indizes.Contains(i))
				{
					// "0" (not marked) and "-1" both become empty, so unmarked cells print
					// nothing. The single | evaluates both comparisons, which gives the same
					// result as || here because neither has side effects.
					if (werte[i] == NULL_VALUE | werte[i] == "-1")
					{
						werte[i] = string.Empty;
					}
					// This test runs after the blanking step, so only a literal "1" becomes the
					// dot. Example: VB "0" and WB "1" for animal 1 give werte[1] = "" and werte[2]
					// = the dot, and the row is shown.
					if (werte[i] == "1")
					{
						werte[i] = VALUE_POINT;
						// One mark from either judge on any animal is enough; later entries cannot
						// reset the flag.
						mangelVermerkt = true;
					}
				}
				else if (werte[i] == "-1")
				{
					// Deviation entries keep their numeric text; only -1 is shown as "-".
					werte[i] = NULL_REPLACE;
				}
			}

			// When no slot has a mark from either judge, the row is left out entirely and the
			// table gets nothing from this call.
			if (mangelVermerkt)
			{
				// Same 16-to-23 cell mapping as BaueZeileErgebnis, applied to the array after the
				// blank-or-dot replacement.
				var row = element.Rows.AddRowWithCells(werte[0], "", "", "", werte[1], werte[2], werte[3], "", werte[4], werte[5], werte[6], "", werte[7], werte[8], werte[9], "", werte[10], werte[11], werte[12], "", werte[13], werte[14], werte[15]);

				// Formatting matches rating rows: regular face, centred vertical alignment, right
				// alignment for all cells first.
				for (int i = 0; i < row.Cells.Count; i++)
				{
					(row.Cells[i] as PdfFlowTableStringCell).Font = _fontVerdana;
					row.Cells[i].VerticalAlign = PdfGraphicAlign.Center;
					row.Cells[i].HorizontalAlign = PdfGraphicAlign.Far;
				}

				(row.Cells[0] as PdfFlowTableStringCell).Font = _fontVerdana;
				row.Cells[0].VerticalAlign = PdfGraphicAlign.Center;
				// The label cell is moved to the left edge, matching the labels of rating rows.
				row.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;
			}

		}

		/// <summary>
		/// Baut ein Element einer Summenzeile
		/// </summary>
		/// <param name="element">Element das an das PDF gehängt wird</param>
		/// <param name="werte">Array mit den Werten die in die Zeile gehören</param>
		private void BaueZeileSummen(PdfFlowTableContent element, string[] werte)
		{
			// Same 16-to-23 cell mapping as the other helpers, but without any -1 or 0
			// replacement. The input must have at least 16 entries.
			var row = element.Rows.AddRowWithCells(werte[0], "", "", "", werte[1], werte[2], werte[3], "", werte[4], werte[5], werte[6], "", werte[7], werte[8], werte[9], "", werte[10], werte[11], werte[12], "", werte[13], werte[14], werte[15]);
			// MinHeight 18 makes total rows taller than rating and defect rows.
			row.MinHeight = 18;

			// All cells get the bold face first; the exceptions for the label alignment and the
			// deviation cells follow.
			for (int i = 0; i < row.Cells.Count; i++)
			{
				(row.Cells[i] as PdfFlowTableStringCell).Font = _fontVerdanaBold;
				row.Cells[i].VerticalAlign = PdfGraphicAlign.Center;
				row.Cells[i].HorizontalAlign = PdfGraphicAlign.Far;
			}

			// Only the label cell is left-aligned; the value cells stay at the right edge.
			row.Cells[0].HorizontalAlign = PdfGraphicAlign.Near;

			(row.Cells[6] as PdfFlowTableStringCell).Font = _fontVerdana;
			(row.Cells[10] as PdfFlowTableStringCell).Font = _fontVerdana;
			(row.Cells[14] as PdfFlowTableStringCell).Font = _fontVerdana;
			(row.Cells[18] as PdfFlowTableStringCell).Font = _fontVerdana;
			(row.Cells[22] as PdfFlowTableStringCell).Font = _fontVerdana;

			// After the totals come a black rule, 0.5 high and spanning all 23 columns, and then a
			// 6-high empty spacer row. Every caller (the deviation totals, the "Kuh" title row and
			// the four section totals) therefore ends with this pair.
			var row2 = element.Rows.AddRowWithCells("");
			// The black background is what draws the rule; the cell itself holds only an empty
			// string.
			row2.Background = new PdfBrush(PdfRgbColor.Black);
			row2.MinHeight = 0.5;
			row2.Cells[0].ColSpan = 23;

			var row3 = element.Rows.AddRowWithCells("");
			// The spacer has no background. Its height of 6 is the gap between the rule and the
			// next row.
			row3.MinHeight = 6;
			row3.Cells[0].ColSpan = 23;
		}

		/// <summary>
		/// berechnet das Alter auf t genau
		/// </summary>
		/// <param name="geburtsdatum">Geburtsdatum des Teilnehmers</param>
		/// <returns>Alter in Jahren</returns>
		private int BerechneAlter(DateTime geburtsdatum)
		{
			// Starts from the plain difference in calendar years. Example: birthday in August,
			// today in March, year difference 24. Moving the birth date forward 24 years gives
			// this year's August birthday, which is still ahead, so the age drops to 23.
			int alter = DateTime.Now.Year - geburtsdatum.Year;
			// AddYears on 29 February returns 28 February in a non-leap target year, so such a
			// birthday counts as reached on 28 February.
			geburtsdatum = geburtsdatum.AddYears(alter);
			// CompareTo also compares the time of day, and DateTime.Now carries the current time.
			// A birth date with a time later than now on the birthday itself therefore still
			// counts as not yet reached.
			if (DateTime.Now.CompareTo(geburtsdatum) < 0)
			{
				// At most one year is taken off, because the shifted date lies in the current year
				// and can only be ahead or not.
				alter--;
			}
			return alter;
		}

		/// <summary>
		/// Erstellt eine Tierbewertung die nicht abgegeben wurde
		/// </summary>
		private Tierbewertung ErstelleLeereTierbewertung()
		{
			// The Id "dummy" is also passed to each trait constructor below.
			var result = new Tierbewertung() { Id = "dummy" };
			// All four trait objects are created so the row builders can read Milchtypmerkmal,
			// Koerpermerkmal, Fundamentmerkmal and Eutermerkmal of an unjudged slot without null
			// checks. The values printed for such a slot come from these constructors.
			result.Milchtypmerkmal = new Milchtypmerkmal(result.Id);
			result.Koerpermerkmal = new Koerpermerkmal(result.Id);
			result.Fundamentmerkmal = new Fundamentmerkmal(result.Id);
			result.Eutermerkmal = new Eutermerkmal(result.Id);
			// Each call returns a new object, so the ten slots in Generiere never share an
			// instance.
			return result;
		}
	}
}
