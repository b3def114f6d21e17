/*
 * Builds one semicolon-separated text export of a competition's results. The export has several
 * header lines, followed by one row for each rated participant. A row holds personal data,
 * deviation sums, and trait and defect values for five animals. GenerateCSV runs the steps in a
 * fixed order: DatenVorbereiten loads the participants and the age range, InitHeader writes the
 * header lines from that data, and GenerateBody writes the rows, fetching each participant's
 * ratings as it goes. All steps append to one shared builder, and the value columns must stay in
 * the same order as the labels built in MaengelZumHeaderHinzufuegen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;

namespace WettbewerbPortable.Core.Helper
{
    /// <summary>
    /// Holds per-call state in fields, so the three build steps can share the competition, the
    /// participant list and the output builder without passing them around.
    /// </summary>
    public class GesamtCsvGenerator
    {
        /// <summary>
        /// Set at the start of each GenerateCSV call and read by every later step, for the name,
        /// date, place, breed and rating lookups.
        /// </summary>
        private Wettbewerb _wettbewerb;
        /// <summary>
        /// Filled by DatenVorbereiten. InitHeader uses it for the participant count and
        /// GenerateBody for the rows, so it must be loaded before either runs.
        /// </summary>
        private List<Teilnehmer> _teilnehmerDesWettbewerbes;
        /// <summary>
        /// The whole export being built. Each step appends to it in turn, and GenerateCSV returns
        /// its contents.
        /// </summary>
        private readonly StringBuilder _gesamtCSVDatei = new StringBuilder();
        private readonly ITeilnehmerRepository _teilnehmerRepository;
        private readonly ITierbewertungRepository _tierbewertungRepository;
        /// <summary>
        /// Both ages are plain year differences set by DatenVorbereiten. They are written into the
        /// header as the age range.
        /// </summary>
        private int _jungsteAlter;
        private int _aeltesteAlter;
        private readonly ICoreLogger _logger;
        /// <summary>
        /// Holds the generated label row for the value columns. It is reset before InitHeader and
        /// assigned at the end of InitHeader.
        /// </summary>
        private string _headerKurzBezeichnungen="";

        /// <summary>
        /// Both repositories are created here as SQLite implementations, so only the logger comes
        /// from the caller.
        /// </summary>
        public GesamtCsvGenerator(ICoreLogger logger)
        {
            _logger = logger;
            _teilnehmerRepository = new TeilnehmerRepositorySqlite();
            _tierbewertungRepository = new TierbewertungRepositorySqlite() ;
        }


        /// <summary>
        /// Returns the export text for the given competition. Any exception in the three steps is
        /// logged and swallowed, and whatever had been appended up to that point is still returned,
        /// which may be an empty string or a partial export.
        /// </summary>
        public string GenerateCSV(Wettbewerb wettbewerb)
        {
            try
            {
                // A second call on the same instance starts from an empty export and header.
                _gesamtCSVDatei.Clear();
                _headerKurzBezeichnungen = "";
                _wettbewerb = wettbewerb;
                // The order is required: the header needs the participant list and ages loaded
                // here, and the body reads the same list.
                DatenVorbereiten();
                InitHeader();
                GenerateBody();
            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown, so callers get no error signal
                // beyond the text being short or empty.
                _logger.LogError("Error in GenerateCSV()" + ex);
            }
            
            // Reached on both the success and the failure path, so the caller always receives a
            // string.
            return _gesamtCSVDatei.ToString();

        }

        /// <summary>
        /// Writes one line per participant who has at least one rating with a positive Gesamtnote.
        /// Participants without such a rating, and the reference judge, produce no line.
        /// </summary>
        private void GenerateBody()
        {
            _logger.LogDebug("Inhalt der CSV Datei generieren");

            // The running number in the first column. It advances only when a row is written, so
            // skipped participants leave no gaps, e.g. participants A, B (skipped), C get 1 and 2.
            int counter = 1;

            foreach (var t in _teilnehmerDesWettbewerbes)
            {
                // The reference judge is in the participant list but gets no row.
                if (t.TeilnehmerArt != (int)TeilnehmerArt.Vergleichsbewerter)
                {
                    // Logged for every non-judge participant, including those who are skipped
                    // below for having no positive rating.
                    _logger.LogDebug("Inhalt für Teilnehmer:" + t.Nachname);


                    // Fetched once per participant and sorted by animal number, so the row writers
                    // see animals in ascending order.
                    List<Tierbewertung> listTierbewertungen =
                        _tierbewertungRepository.GebeAlleTierbewertungenFuerTeilnehmer(t, _wettbewerb)
                            .OrderBy(x => x.Tiernummer).ToList();

                    var teilnehmerInformationen = new StringBuilder();


                    // A single rating with Gesamtnote above zero is enough here. A null list or a
                    // list where no Gesamtnote is positive skips the participant.
                    if (SindBewertungenDesTeilnehmerVollstaendig(listTierbewertungen))
                    {
                        // Ensures that animal numbers 1 to 5 each have an entry, so the fixed
                        // indexes 0 to 4 used below always exist.
                        int tiernummer = 1;
                        while (tiernummer < 6)
                        {
                            Tierbewertung tb =
                                listTierbewertungen.FirstOrDefault(
                                    t1 => t1.Tiernummer == tiernummer);

                            // For each missing animal number, a placeholder rating with Id "Dummy"
                            // is added. Its Merkmal objects are built from that Id, so the defect
                            // writer can read them like real ones.
                            if (tb == null)
                            {
                                string dummy = "Dummy";
                                var fehlendeTierbewertung = new Tierbewertung()
                                {
                                    Tiernummer = tiernummer,
                                    Id = dummy,
                                    Milchtypmerkmal = new Milchtypmerkmal(dummy),
                                    Koerpermerkmal = new Koerpermerkmal(dummy),
                                    Fundamentmerkmal = new Fundamentmerkmal(dummy),
                                    Eutermerkmal = new Eutermerkmal(dummy)
                                };

                                // Appended at the end, so the list is no longer in order; it is
                                // sorted again after the loop.
                                listTierbewertungen.Add(fehlendeTierbewertung);
                                
                            }

                            tiernummer++;
                        }

                        
                        // Re-sorting places the placeholders in their numeric slots. With numbers
                        // 1 to 5 only, e.g. ratings for animals 1, 2 and 4 plus placeholders 3 and
                        // 5, index k holds animal k+1.
                        List<Tierbewertung> listTB = listTierbewertungen.OrderBy(t1 => t1.Tiernummer).ToList();
                        // Writes the first 20 fields, matching the first 19 labels of the label
                        // line plus RASSE. These are the running number, name, address, age,
                        // teams, the deviation sum, five per-animal deviations, the fixed texts
                        // Abw, Kl1 and Kl2, the sum again, and the breed name looked up from the
                        // competition.
                        teilnehmerInformationen.Append(String.Format("{0};{1};{2};", counter, t.Nachname, t.Vorname)
                            + String.Format("{0};{1};{2};", t.Strasse, t.PostLeitzahl, t.Ort)
                            + String.Format("{0};", AlterErmitteln(t.Geburtsdatum))
                            + String.Format("{0};{1};", t.MannschaftKurz, t.MannschaftLang)
                            + String.Format("{0};", (t.SummeAllerAbweichungen))
                            + String.Format("{0};{1};{2};{3};{4};", listTB[0].Gesamtabweichung, listTB[1].Gesamtabweichung, listTB[2].Gesamtabweichung, listTB[3].Gesamtabweichung, listTB[4].Gesamtabweichung)
                            + String.Format("Abw;Kl1;Kl2;{0};", t.SummeAllerAbweichungen)
                            + String.Format("{0};", RassenAttributZugriff.RassenAttributeByIdHolen(_wettbewerb.Rasse).Name)
                            );

                        // On an exception in the value writers, the error is logged and whatever
                        // was already in the row builder is still appended below. That text is
                        // missing its line break, and the counter still advances.
                        try
                        {
                            EinzelnenMerkmale(listTB, teilnehmerInformationen);
                            // Leaves the ranking columns empty; the label line names them Platz1
                            // to Platz10 for each of the two classes. This call must come between
                            // the trait writer and the defect writer to keep the columns aligned.
                            teilnehmerInformationen.Append(";;;;;;;;;;;;;;;;;;;;");
                            EinzelnenMaengel(listTB, teilnehmerInformationen);
                            // Each row ends with a bare newline. The header lines are built the
                            // same way.
                            teilnehmerInformationen.Append("\n");
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError("Exception ex:" + ex);
                        }
                        // Added to the shared export only after the whole row has been built, so a
                        // failure inside the inner try cannot leave half of a row between finished
                        // rows.
                        _gesamtCSVDatei.Append(teilnehmerInformationen.ToString());

                        counter++;
                    }
                }
            }
        }

       
        /// <summary>
        /// Returns whole years of age, counting the current time. Example: someone born in June is
        /// 30 years older by year number, but in March the birthday moved forward 30 years still
        /// lies ahead, so the result is 29.
        /// </summary>
        public int AlterErmitteln(DateTime birthday)
        {
            int years = DateTime.Now.Year - birthday.Year ;
            // Shifts the birth date into the current year so that one comparison decides whether
            // this year's birthday has passed. AddYears maps 29 February to 28 February in years
            // without that day.
            birthday = birthday.AddYears(years);
            // Compares against the current time, while the shifted birth date carries its own time
            // of day. On the birthday itself that time is usually midnight, so the new year
            // already counts.
            if (DateTime.Now.CompareTo(birthday) < 0)
            {
                years--;
            }
            return years;
        }


        /// <summary>
        /// Returns true as soon as any rating has a Gesamtnote above zero. The null-conditional
        /// operator makes null entries count as not rated, and a null or empty list gives false.
        /// </summary>
        private bool SindBewertungenDesTeilnehmerVollstaendig(List<Tierbewertung> listTierbewertungen)
        {
            if (listTierbewertungen == null)
            {
                return false;
            }

            foreach (var t in listTierbewertungen)
            {
                // Skips null entries instead of throwing.
                if (t?.Gesamtnote > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends 21 defect fields for each rating, 105 fields for five animals. Each field holds
        /// the value when it is above zero and is left empty otherwise, in the same order as the
        /// labels built in MaengelZumHeaderHinzufuegen.
        /// </summary>
        private void EinzelnenMaengel(List<Tierbewertung> tierbewertungen, StringBuilder teilnehmerInformationen)
        {

            _logger.LogDebug("starte EinzelnenMaengel zu ermitteln");

            // Unlike the trait writer, this loop has no branch for placeholder ratings.
            // Placeholders go through the same checks, reading the values that their Merkmal
            // objects were built with.
            foreach (var tierbewertung in tierbewertungen)
            {
                var sb = new StringBuilder();
                
                // Each block writes either the value or an empty field, so each animal always
                // takes exactly 21 columns whatever the data holds.
                if (tierbewertung.Koerpermerkmal.LoseSchulter.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.LoseSchulter.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Koerpermerkmal.WenigHerztiefe.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.WenigHerztiefe.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Koerpermerkmal.WeicherRuecken.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.WeicherRuecken.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Koerpermerkmal.WeicheNiere.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.WeicheNiere.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Koerpermerkmal.Senkscheide.Wert > 0)
                {
                    sb.Append(tierbewertung.Koerpermerkmal.Senkscheide.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.Umdreherposition.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.Umdreherposition.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.SpastischeParese.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.SpastischeParese.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.WeicheFessel.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.WeicheFessel.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.Spreizklaue.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.Spreizklaue.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.Limax.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.Limax.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert > 0)
                {
                    sb.Append(tierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.Vordereuterlastig.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.Vordereuterlastig.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.EuterGestuft.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.EuterGestuft.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.DuenneStriche.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.DuenneStriche.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.Strichfistel.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.Strichfistel.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }
                if (tierbewertung.Eutermerkmal.KurzeStricheHinten.Wert > 0)
                {
                    sb.Append(tierbewertung.Eutermerkmal.KurzeStricheHinten.Wert + ";");
                }
                else
                {
                    sb.Append(";");
                }

                // Each animal's fields are built in a local builder and then added to the row in
                // one piece.
                teilnehmerInformationen.Append(sb);

            }
        }



        /// <summary>
        /// Appends 27 fields for each rating: four milk-type traits and their total, six body
        /// traits and their total, five foundation traits and their total, and eight udder traits
        /// and their total. Values above zero are written and all others are left empty, in the
        /// order of the 27 labels per animal in the header.
        /// </summary>
        private void EinzelnenMerkmale(List<Tierbewertung> tierbewertungen, StringBuilder teilnehmerInformationen)
        {

            _logger.LogDebug("starte EinzelnenMerkmale zu ermitteln");

            foreach (var tierbewertung in tierbewertungen)
            {
                var sb = new StringBuilder();

                // Placeholder ratings are recognised only by this Id text, so the string must
                // match the one used when the placeholders are created in GenerateBody.
                if (tierbewertung.Id != "Dummy")
                {
                    if (tierbewertung.Milchtypmerkmal.Milchcharakter.Wert > 0)
                    {
                        sb.Append(tierbewertung.Milchtypmerkmal.Milchcharakter.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Milchtypmerkmal.Harmonie.Wert > 0)
                    {
                        sb.Append(tierbewertung.Milchtypmerkmal.Harmonie.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Milchtypmerkmal.Skelett.Wert > 0)
                    {
                        sb.Append(tierbewertung.Milchtypmerkmal.Skelett.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.GesamtMilchtyp > 0)
                    {
                        sb.Append(tierbewertung.GesamtMilchtyp + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.Groesse.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.Groesse.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.Koerpertiefe.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.Koerpertiefe.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.Staerke.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.Staerke.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.Beckenneigung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.Beckenneigung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.Beckenbreite.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.Beckenbreite.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Koerpermerkmal.BCS.Wert > 0)
                    {
                        sb.Append(tierbewertung.Koerpermerkmal.BCS.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.GesamtKoerper > 0)
                    {
                        sb.Append(tierbewertung.GesamtKoerper + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Fundamentmerkmal.Klauenwinkel.Wert > 0)
                    {
                        sb.Append(tierbewertung.Fundamentmerkmal.Klauenwinkel.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Fundamentmerkmal.Sprunggelenk.Wert > 0)
                    {
                        sb.Append(tierbewertung.Fundamentmerkmal.Sprunggelenk.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Fundamentmerkmal.Bewegung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Fundamentmerkmal.Bewegung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.GesamtFundament > 0)
                    {
                        sb.Append(tierbewertung.GesamtFundament + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.Hintereuterhoehe.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.Hintereuterhoehe.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.Zentralband.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.Zentralband.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.Strichlaenge.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.Strichlaenge.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.EuterTiefe.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.EuterTiefe.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.Eutermerkmal.Eutertexture.Wert > 0)
                    {
                        sb.Append(tierbewertung.Eutermerkmal.Eutertexture.Wert + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }
                    if (tierbewertung.GesamtEuter > 0)
                    {
                        sb.Append(tierbewertung.GesamtEuter + ";");
                    }
                    else
                    {
                        sb.Append(";");
                    }

                }
                else
                {
                    // A placeholder animal gets a run of empty fields in place of the 27 fields
                    // written by the other branch, so the columns of the following animals stay
                    // aligned.
                    sb.Append(";;;;;;;;;;;;;;;;;;;;;;;;;;;");
                }
                teilnehmerInformationen.Append(sb);

            }
        }

        /// <summary>
        /// Loads the participants and works out the youngest and oldest ages for the header.
        /// </summary>
        private void DatenVorbereiten()
        {
            // An empty list makes FirstOrDefault return null, and reading its birth date throws.
            // GenerateCSV catches this and returns what was appended so far. The list still
            // includes the reference judge, so its birth date counts toward the age range.
            _teilnehmerDesWettbewerbes = _teilnehmerRepository.AlleTeilnehmerAktuellesWettbewerbes(_wettbewerb);
            // JüngsteTeilnehmer ermmitteln
            //Teilnehmerliste sortieren
            Teilnehmer jungstesTeilnehmer =
                _teilnehmerDesWettbewerbes.OrderByDescending(t => t.Geburtsdatum).FirstOrDefault();
            // The age here is the difference in year numbers only. Someone born in December is
            // counted 20 in the January of the year 20 years later, where AlterErmitteln would
            // return 19.
            _jungsteAlter = DateTime.Now.Year - jungstesTeilnehmer.Geburtsdatum.Year;
            Teilnehmer aeltesterTeilnehmer =
                _teilnehmerDesWettbewerbes.OrderBy(t => t.Geburtsdatum).FirstOrDefault();
            _aeltesteAlter = DateTime.Now.Year - aeltesterTeilnehmer.Geburtsdatum.Year;
        }


        /// <summary>
        /// Writes the title line, a line with the place and a fixed category text, the participant
        /// count with the age range, an empty line, the group captions, the column numbers, and
        /// finally the field labels. It reads the competition, the list and the ages, so
        /// DatenVorbereiten must have run first.
        /// </summary>
        private void InitHeader()
        {
            var headerKurzBezeichnungen = new StringBuilder();
            // Builds the value-column labels first, so they can be appended after the fixed labels
            // at the end of this method.
            MaengelZumHeaderHinzufuegen(headerKurzBezeichnungen);
            _headerKurzBezeichnungen = headerKurzBezeichnungen.ToString();

            // The custom format writes the date as day.month.year with two-digit day and month,
            // e.g. the fifth of March is written as 05.03 followed by the four-digit year.
            _gesamtCSVDatei.Append("Ergebnisse des Tierbeurteilungswettbewerbes beim "
                + _wettbewerb.Name+
                " am "+
                _wettbewerb.Datum.ToString("dd.MM.yyyy")
                + ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;\n");
            // Starts with the competition's place; the category text further on in the line is
            // fixed and does not depend on the competition's breed.
            _gesamtCSVDatei.Append(_wettbewerb.Ort + ";;;;;;;;;;;;;;;;;;Einzelwertung - Holsteins - Jüngere;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;\n");
            // The count is the list size minus one, for the reference judge, who gets no body
            // row.
            _gesamtCSVDatei.Append("Teilnehmerzahl:;;" + (_teilnehmerDesWettbewerbes.Count - 1) + ";;;(" + _jungsteAlter + " bis " + _aeltesteAlter + " Jahre);;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;\n");
            _gesamtCSVDatei.Append(";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;\n");
            // The captions group the columns: personal data, age, partial results, total, then
            // per-cow entered values, class entries and per-cow defect entries. Each run of
            // semicolons spans the columns of the group that follows.
            _gesamtCSVDatei.Append("Spätere Rangierung;;;;;;aus Geb.Datum;;;Teilergebnisse;;;;;;;;;Gesamt ergeb.;;Eingegebene Werte des Wettbewerbers für Kuh 1;;;;;;;;;;;;;;;;;;;;;;;;;;;Eingegebene Werte des Wettbewerbers für Kuh 2;;;;;;;;;;;;;;;;;;;;;;;;;;;Eingegebene Werte des Wettbewerbers für Kuh 3;;;;;;;;;;;;;;;;;;;;;;;;;;;Eingegebene Werte des Wettbewerbers für Kuh 4;;;;;;;;;;;;;;;;;;;;;;;;;;;Eingegebene Werte des Wettbewerbers für Kuh 5;;;;;;;;;;;;;;;;;;;;;;;;;;;Eingegebene Kuhnummern des Wettbewerbers für Klasse 1;;;;;;;;;;Eingegebene Kuhnummern des Wettbewerbers für Klasse 2;;;;;;;;;;Mängelangaben bei Kuh 1;;;;;;;;;;;;;;;;;;;;;Mängelangaben bei Kuh 2;;;;;;;;;;;;;;;;;;;;;Mängelangaben bei Kuh 3;;;;;;;;;;;;;;;;;;;;;Mängelangaben bei Kuh 4;;;;;;;;;;;;;;;;;;;;;Mängelangaben bei Kuh 5;;;;;;;;;;;;;;;;;;;;\n");
            var spaltenNummern = "";
            // Writes the numbers 1 to 281, each followed by a semicolon. A row has 280
            // semicolon-terminated fields: 20 from the first block, 135 trait fields, 20 ranking
            // fields and 105 defect fields.
            for (int i = 1; i < 282; i++)
            {
                spaltenNummern += i + ";";
            }
            _gesamtCSVDatei.Append(spaltenNummern + "\n");

            // The first label is empty because the body puts the running number in that column.
            // The 19 labels here line up with the body's first 19 fields.
            _gesamtCSVDatei.Append(";Nachname;Vorname;Straße;PLZ;Ort;Alter;Mannschaft_kurz 8 Zeichen; Mannschaft_lang; Abw_SumEinz;Abw_Kuh1;Abw_Kuh2;Abw_Kuh3;Abw_Kuh4;Abw_Kuh5;Abw_SumKlass;Abw_Klass1;Abw_Klass2;Abw_Gesamt;");
            // Continues the same label line with RASSE and the per-animal labels, so this call
            // must follow the fixed labels directly.
            _gesamtCSVDatei.Append(_headerKurzBezeichnungen + "\n");
        }

        /// <summary>
        /// Appends the column labels: RASSE, 27 trait labels for each of five animals, 20 ranking
        /// labels, and then 21 defect labels for each animal. The defect labels are read from the
        /// Merkmal objects rather than written out by hand.
        /// </summary>
        private void MaengelZumHeaderHinzufuegen(StringBuilder headerKurzBezeichnungen)
        {
            // The suffix _1 to _5 marks the animal. The order within each animal must match the
            // field order in EinzelnenMerkmale.
            string merkmale = "RASSE; MCh_1; Har_1; RiA_1; Ske_1; MTYP_1; KH_1; Kti_1; Stae_1; Bne_1; BBr_1; BCS_1; Koerp_1; HWI_1; Klw_1; SPG_1; HbSt_1; Bew_1; Fund_1; HEu_1; Zba_1; SPv_1; SPh_1; Stl_1; VEA_1; ETi_1; ETx_1; EUT_1; MCh_2; Har_2; RiA_2; Ske_2; MTYP_2; KH_2; Kti_2; Stae_2; Bne_2; BBr_2; BCS_2; Koerp_2; HWI_2; Klw_2; SPG_2; HbSt_2; Bew_2; Fund_2; HEu_2; Zba_2; SPv_2; SPh_2; Stl_2; VEA_2; ETi_2; ETx_2; EUT_2; MCh_3; Har_3; RiA_3; Ske_3; MTYP_3; KH_3; Kti_3; Stae_3; Bne_3; BBr_3; BCS_3; Koerp_3; HWI_3; Klw_3; SPG_3; HbSt_3; Bew_3; Fund_3; HEu_3; Zba_3; SPv_3; SPh_3; Stl_3; VEA_3; ETi_3; ETx_3; EUT_3; MCh_4; Har_4; RiA_4; Ske_4; MTYP_4; KH_4; Kti_4; Stae_4; Bne_4; BBr_4; BCS_4; Koerp_4; HWI_4; Klw_4; SPG_4; HbSt_4; Bew_4; Fund_4; HEu_4; Zba_4; SPv_4; SPh_4; Stl_4; VEA_4; ETi_4; ETx_4; EUT_4; MCh_5; Har_5; RiA_5; Ske_5; MTYP_5; KH_5; Kti_5; Stae_5; Bne_5; BBr_5; BCS_5; Koerp_5; HWI_5; Klw_5; SPG_5; HbSt_5; Bew_5; Fund_5; HEu_5; Zba_5; SPv_5; SPh_5; Stl_5; VEA_5; ETi_5; ETx_5; EUT_5; Platz1_KLass1; Platz2_KLass1; Platz3_KLass1; Platz4_KLass1; Platz5_KLass1; Platz6_KLass1; Platz7_KLass1; Platz8_KLass1; Platz9_KLass1; Platz10_KLass1; Platz1_Klass2; Platz2_Klass2; Platz3_Klass2; Platz4_Klass2; Platz5_Klass2; Platz6_Klass2; Platz7_Klass2; Platz8_Klass2; Platz9_Klass2; Platz10_Klass2;";

            headerKurzBezeichnungen.Append(merkmale);

            // Used only to read the short labels of the defect properties. Building the Merkmal
            // objects from an Id makes those properties available without loading any rating.
            Tierbewertung tierbewertung = new Tierbewertung();
            tierbewertung.Id = "Dummy";
            tierbewertung.Milchtypmerkmal = new Milchtypmerkmal(tierbewertung.Id);
            tierbewertung.Koerpermerkmal = new Koerpermerkmal(tierbewertung.Id);
            tierbewertung.Eutermerkmal = new Eutermerkmal(tierbewertung.Id);
            tierbewertung.Fundamentmerkmal = new Fundamentmerkmal(tierbewertung.Id);

            // Kürzel Mängel sammeln
            for (int i = 1; i < 6; i++)
            {
                // Each pass writes the 21 defect labels for animal i in the same order as
                // EinzelnenMaengel writes the values, e.g. with i = 2 every label gets the suffix
                // _2.
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.LoseSchulter.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.WenigHerztiefe.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.WeicherRuecken.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.WeicheNiere.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Koerpermerkmal.Senkscheide.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.Umdreherposition.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.SpastischeParese.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.WeicheFessel.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.Spreizklaue.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.Limax.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.Vordereuterlastig.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.EuterGestuft.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.DuenneStriche.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.Strichfistel.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Kurzbezeichnung}_{i};");
                headerKurzBezeichnungen.Append($"{tierbewertung.Eutermerkmal.KurzeStricheHinten.Kurzbezeichnung}_{i};");

            }

            // When called from GenerateCSV, the field is still empty here, because it is reset
            // before InitHeader and assigned only after this method returns, so this adds nothing.
            headerKurzBezeichnungen.Append(_headerKurzBezeichnungen);
        }
    }
}
