/*
 * Drives the screen on which one animal's evaluation is entered, split into the Milchtyp, Koerper,
 * Fundament and Euter input tabs and an overall tab. The constructor wires the view's events to
 * private handlers. When the view reports that it is ready, the presenter loads the active region
 * and competition, pushes any stored values of the Tierbewertung into the view and enables
 * editing. Tab switches keep the shown category in _kategorieArt, and the forward, back and
 * grade-suggestion handlers act on that value. Saving validates the main fields, copies every view
 * value back into the entity, recomputes the weighted overall grade, inserts or updates it through
 * the SQLite repository and then raises ZurueckZurTierbewertungAnsicht.
 */
using System;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Entity.Merkmalkomplexarten;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Presenter
{
    /// <summary>
    /// Every handler reads the current input straight from the view's properties, where -1 marks a
    /// field with no value. The entity is only brought in line with the view when a save or a grade
    /// suggestion copies the values across.
    /// </summary>
    public class PresenterBewertungContainer : PresenterBase
    {
        /// <summary>
        /// Chooses between insert and update on save. Only TierbewertungFuerErfassungVorbereiten
        /// sets it, to Aktualisieren, when the entity already carries feature groups. Otherwise it
        /// keeps the enum's default value, and the insert branch runs only if that value equals
        /// Neu.
        /// </summary>
        private BearbeitungsModus _aktuellerBearbeitungsModus;
        /// <summary>
        /// The evaluation being edited, as passed in by the caller. Its four feature groups are
        /// created or read in TierbewertungFuerErfassungVorbereiten, so every handler that touches
        /// Milchtypmerkmal or the other groups relies on that method having run first.
        /// </summary>
        private readonly Tierbewertung _aktuelleTierbewertung;
        private readonly IViewBewertungContainer _fragmentBewertungContainer;
        /// <summary>
        /// Category of the tab currently shown. It starts as the constructor argument and is
        /// reassigned by every KategorieWechselZu method, including those called from a failed
        /// validation.
        /// </summary>
        private Bewertungskategorie _kategorieArt;

        /// <summary>
        /// Computes a suggested group total from the sub-values of one feature group. The view's
        /// suggestion action is only activated when the active competition has Notenvorschlag set.
        /// </summary>
        private readonly Notenvorschlagsrechner _notenvorschlagsrechner;
        private readonly IRegionRepository _regionRepository;
        private readonly ITierbewertungRepository _tierbewertungRepository;
        private readonly IWettbewerbRepository _wettbewerbRepository;
        /// <summary>
        /// Raised after a successful insert or update, once the keyboard has been closed. If there
        /// is no subscriber, nothing happens.
        /// </summary>
        public event Action ZurueckZurTierbewertungAnsicht;

        /// <summary>
        /// Creates its own SQLite repositories and suggestion calculator and subscribes one handler
        /// to each view event. Nothing is loaded here. The view's FragmentInitialisiert event
        /// triggers DefaultWerteSetzen, which must run before any save or suggestion because it
        /// prepares the entity's feature groups.
        /// </summary>
        public PresenterBewertungContainer(IViewBewertungContainer view, Bewertungskategorie kategorieArt,
            Tierbewertung tierbewertung, Teilnehmer teilnehmer)
            : base("PresenterBewertungContainer")
        {
            _fragmentBewertungContainer = view;
            _kategorieArt = kategorieArt;
            _aktuelleTierbewertung = tierbewertung;
            _tierbewertungRepository = new TierbewertungRepositorySqlite();
            _regionRepository = new RegionRepositorySqlite();
            _wettbewerbRepository = new WettbewerbeRepositorySqlite();
            _notenvorschlagsrechner = new Notenvorschlagsrechner();

            // Initial loading waits until the view signals that it is initialised, so view
            // properties are never written before the controls exist.
            _fragmentBewertungContainer.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentBewertungContainer.BewertungKategorieEuterAngefordert += KategorieWechselZuEuter;
            _fragmentBewertungContainer.BewertungKategorieFundamentAngefordert += KategorieWechselZuFundament;
            _fragmentBewertungContainer.BewertungKategorieGesamtAngefordert += KategorieWechselZuGesamt;
            _fragmentBewertungContainer.BewertungKategorieKoerperAngefordert += KategorieWechselZuKoerper;
            _fragmentBewertungContainer.BewertungKategorieMilchtypAngefordert += KategorieWechselZuMilchtyp;
            _fragmentBewertungContainer.BewertungKategorieWechselVorAngefordert += KategorieWechselVor;
            _fragmentBewertungContainer.BewertungKategorieWechselZurueckAngefordert += KategorieWechselZurueck;
            _fragmentBewertungContainer.BewertungSpeichernAngefordert += BewertungSpeichern;
            _fragmentBewertungContainer.NotenvorschlagBerechnenAngefordert += NotenvorschlagBerechnen;
            // Leaving the screen goes through BewertungAbbrechen, which saves the interim state
            // rather than discarding it.
            _fragmentBewertungContainer.ZurueckZurTieransichtAngefordert += BewertungAbbrechen;
        }

        /// <summary>
        /// Weighted overall grade from the four group totals held by the view. The weights are 0.1
        /// for Milchtyp, 0.2 for Koerper, 0.3 for Fundament and 0.4 for Euter, and they add up to
        /// 1, so the result stays on the scale of the group totals. It returns -1 as soon as any
        /// total is negative, which is the view's marker for no value.
        /// </summary>
        private int BerechnungGesamt()
        {
            // A missing group total makes the whole overall grade missing instead of being counted
            // as zero, which would pull the weighted sum down.
            if (_fragmentBewertungContainer.EuterGesamt < 0 ||
                _fragmentBewertungContainer.FundamentGesamt < 0 ||
                _fragmentBewertungContainer.KoerperGesamt < 0 ||
                _fragmentBewertungContainer.MilchtypGesamt < 0)
                return -1;
            // Example: Milchtyp 80, Koerper 82, Fundament 85 and Euter 78 give 8 + 16.4 + 25.5 +
            // 31.2 = 81.1, which rounds to 81. AwayFromZero rounds a sum such as 80.5 up to 81,
            // where the default banker's rounding would give 80.
            return
                (int)
                    Math.Round(_fragmentBewertungContainer.MilchtypGesamt*0.1 +
                               _fragmentBewertungContainer.KoerperGesamt*0.2 +
                               _fragmentBewertungContainer.FundamentGesamt*0.3 +
                               _fragmentBewertungContainer.EuterGesamt*0.4, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Stores the interim state without validation, so fields still at -1, and an overall grade
        /// of -1, are written as they stand. Feedback appears here only when the save fails.
        /// </summary>
        private void BewertungAbbrechen()
        {
            // The save call itself already closes the keyboard and raises
            // ZurueckZurTierbewertungAnsicht when it succeeds.
            if (!BewertungseintraegeInDieDatenbankSpeichern())
            {
                // On failure the screen stays open, because the navigation event is raised only
                // after a successful save.
                _fragmentBewertungContainer.NachrichtAnzeigen("Fehler", "Der Zwischenstand der Bewertung konnte nicht gespeichert werden!");
            } 
        }

        /// <summary>
        /// Accepts any value of zero or more. A negative value, -1 for an empty field, runs the
        /// given reaction and reports failure. The reaction may be null, in which case only false
        /// is returned.
        /// </summary>
        private bool ValidierenEigenschaft(int eigenschaft, Action aktion)
        {
            if (eigenschaft >= 0) return true;
            aktion?.Invoke();
            return false;
        }

        /// <summary>
        /// Checks the udder fields in a fixed order and stops at the first invalid one, because
        /// &amp;&amp; short-circuits. Only that field is marked invalid, after the Euter tab has
        /// been brought up. Further udder fields that are copied on save, such as DuenneStriche or
        /// Strichfistel, are not checked.
        /// </summary>
        private bool EuterValidieren()
        {
            // Each reaction first switches to the tab, which also sets _kategorieArt, and then
            // asks the view to flag the field.
            return ValidierenEigenschaft(_fragmentBewertungContainer.HintEuterhoehe, () =>
            {
                KategorieWechselZuEuter();
                _fragmentBewertungContainer.HintEuterhoeheUngueltigSetzen();
            }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Zentralband, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.ZentralbandUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.StriPlatzVorne, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.StriPlatzVorneUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.StriPlatzHinten, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.StriPlatzHintenUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Strichlaenge, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.StrichlaengeUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.VorEutAufhaeng, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.VorEutAufhaengUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Eutertiefe, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.EutertiefeUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Eutertextur, () =>
                   {
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.EutertexturUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.EuterGesamt, () =>
                   {
                       // The group total is only reached once every sub-value has passed. A
                       // missing total then flags the group as a whole.
                       KategorieWechselZuEuter();
                       _fragmentBewertungContainer.EuterUngueltigSetzen();
                   });
        }

        /// <summary>
        /// Uses the same pattern for the leg fields: five sub-values, then FundamentGesamt. Limax,
        /// Spreizklaue and the other extra leg fields that are saved alongside them are not
        /// checked.
        /// </summary>
        private bool FundamentValidieren()
        {
            return ValidierenEigenschaft(_fragmentBewertungContainer.Hinterbeinwinkel, () =>
            {
                KategorieWechselZuFundament();
                _fragmentBewertungContainer.HinterbeinwinkelUngueltigSetzen();
            }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Klauenwinkel, () =>
                   {
                       KategorieWechselZuFundament();
                       _fragmentBewertungContainer.KlauenwinkelUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Sprunggelenk, () =>
                   {
                       KategorieWechselZuFundament();
                       _fragmentBewertungContainer.SprunggelenkUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.HintBeinstellung, () =>
                   {
                       KategorieWechselZuFundament();
                       _fragmentBewertungContainer.HintBeinstellungUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Bewegung, () =>
                   {
                       KategorieWechselZuFundament();
                       _fragmentBewertungContainer.BewegungUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.FundamentGesamt, () =>
                   {
                       KategorieWechselZuFundament();
                       _fragmentBewertungContainer.FundamentUngueltigSetzen();
                   });
        }

        /// <summary>
        /// Checks Groesse, Koerpertiefe, Staerke, Beckenneigung and Beckenbreite, then
        /// KoerperGesamt. BCS and the remaining body fields written on save are left unchecked.
        /// </summary>
        private bool KoerperValidieren()
        {
            return ValidierenEigenschaft(_fragmentBewertungContainer.Groesse, () =>
            {
                KategorieWechselZuKoerper();
                _fragmentBewertungContainer.GroesseUngueltigSetzen();
            }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Koerpertiefe, () =>
                   {
                       KategorieWechselZuKoerper();
                       _fragmentBewertungContainer.KoerpertiefeUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Staerke, () =>
                   {
                       KategorieWechselZuKoerper();
                       _fragmentBewertungContainer.StaerkeUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Beckenneigung, () =>
                   {
                       KategorieWechselZuKoerper();
                       _fragmentBewertungContainer.BeckenneigungUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Beckenbreite, () =>
                   {
                       KategorieWechselZuKoerper();
                       _fragmentBewertungContainer.BeckenbreiteUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.KoerperGesamt, () =>
                   {
                       KategorieWechselZuKoerper();
                       _fragmentBewertungContainer.KoerperUngueltigSetzen();
                   });
        }

        /// <summary>
        /// Checks the four dairy-type sub-values and then MilchtypGesamt, switching to the Milchtyp
        /// tab on the first missing value.
        /// </summary>
        private bool MilchtypValidieren()
        {
            return ValidierenEigenschaft(_fragmentBewertungContainer.Milchcharakter, () =>
            {
                KategorieWechselZuMilchtyp();
                _fragmentBewertungContainer.MilchcharakterUngueltigSetzen();
            }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Harmonie, () =>
                   {
                       KategorieWechselZuMilchtyp();
                       _fragmentBewertungContainer.HarmonieUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Rippenauspraegung, () =>
                   {
                       KategorieWechselZuMilchtyp();
                       _fragmentBewertungContainer.RippenauspraegungUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.Skelett, () =>
                   {
                       KategorieWechselZuMilchtyp();
                       _fragmentBewertungContainer.SkelettUngueltigSetzen();
                   }) &&
                   ValidierenEigenschaft(_fragmentBewertungContainer.MilchtypGesamt, () =>
                   {
                       KategorieWechselZuMilchtyp();
                       _fragmentBewertungContainer.MilchtypUngueltigSetzen();
                   });
        }

        /// <summary>
        /// Copies every view value into the entity, recomputes Gesamtnote and persists the whole
        /// evaluation. It reads only from the view, so a suggested total counts because the
        /// suggestion also wrote it into the view. On success it closes the keyboard and raises
        /// ZurueckZurTierbewertungAnsicht before returning true, so a caller that shows a message
        /// does so after navigation has been requested. It needs all four feature groups to exist.
        /// </summary>
        private bool BewertungseintraegeInDieDatenbankSpeichern()
        {
            //Milchtype
            _aktuelleTierbewertung.Milchtypmerkmal.Harmonie.Wert = _fragmentBewertungContainer.Harmonie;
            _aktuelleTierbewertung.Milchtypmerkmal.Milchcharakter.Wert = _fragmentBewertungContainer.Milchcharakter;
            _aktuelleTierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert = _fragmentBewertungContainer.Rippenauspraegung;
            _aktuelleTierbewertung.Milchtypmerkmal.Skelett.Wert = _fragmentBewertungContainer.Skelett;
            // Values are copied as they stand. When called from BewertungAbbrechen, which skips
            // validation, this includes -1 for empty fields.
            _aktuelleTierbewertung.GesamtMilchtyp = _fragmentBewertungContainer.MilchtypGesamt;
            //Koerper
            _aktuelleTierbewertung.GesamtKoerper = _fragmentBewertungContainer.KoerperGesamt;

            _aktuelleTierbewertung.Koerpermerkmal.Groesse.Wert = _fragmentBewertungContainer.Groesse;
            _aktuelleTierbewertung.Koerpermerkmal.Koerpertiefe.Wert = _fragmentBewertungContainer.Koerpertiefe;
            _aktuelleTierbewertung.Koerpermerkmal.Staerke.Wert = _fragmentBewertungContainer.Staerke;
            _aktuelleTierbewertung.Koerpermerkmal.Beckenneigung.Wert = _fragmentBewertungContainer.Beckenneigung;
            _aktuelleTierbewertung.Koerpermerkmal.Beckenbreite.Wert = _fragmentBewertungContainer.Beckenbreite;
            _aktuelleTierbewertung.Koerpermerkmal.BCS.Wert = _fragmentBewertungContainer.BCS;
            _aktuelleTierbewertung.Koerpermerkmal.LoseSchulter.Wert = _fragmentBewertungContainer.LoseSchulter;
            _aktuelleTierbewertung.Koerpermerkmal.Senkscheide.Wert = _fragmentBewertungContainer.Senkscheide;
            _aktuelleTierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert = _fragmentBewertungContainer.TiefliegenderSchwanz;
            _aktuelleTierbewertung.Koerpermerkmal.WeicheNiere.Wert = _fragmentBewertungContainer.WeicheNiere;
            _aktuelleTierbewertung.Koerpermerkmal.WeicherRuecken.Wert = _fragmentBewertungContainer.WeicherRuecken;
            _aktuelleTierbewertung.Koerpermerkmal.WenigHerztiefe.Wert = _fragmentBewertungContainer.WenigHerztiefe;

            //Euter
            _aktuelleTierbewertung.GesamtEuter = _fragmentBewertungContainer.EuterGesamt;

            _aktuelleTierbewertung.Eutermerkmal.Eutertexture.Wert = _fragmentBewertungContainer.Eutertextur;
            _aktuelleTierbewertung.Eutermerkmal.EuterTiefe.Wert = _fragmentBewertungContainer.Eutertiefe;
            _aktuelleTierbewertung.Eutermerkmal.Hintereuterhoehe.Wert = _fragmentBewertungContainer.HintEuterhoehe;
            _aktuelleTierbewertung.Eutermerkmal.Strichlaenge.Wert = _fragmentBewertungContainer.Strichlaenge;
            _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert = _fragmentBewertungContainer.StriPlatzHinten;
            _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert = _fragmentBewertungContainer.StriPlatzVorne;
            _aktuelleTierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert =_fragmentBewertungContainer.VorEutAufhaeng;
            _aktuelleTierbewertung.Eutermerkmal.Zentralband.Wert = _fragmentBewertungContainer.Zentralband;
            _aktuelleTierbewertung.Eutermerkmal.DuenneStriche.Wert = _fragmentBewertungContainer.DuenneStriche;
            _aktuelleTierbewertung.Eutermerkmal.EuterGestuft.Wert = _fragmentBewertungContainer.EuterGestuft;
            _aktuelleTierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert = _fragmentBewertungContainer.HintereStricheNichtSenkrecht;
            _aktuelleTierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert = _fragmentBewertungContainer.HintereStricheZuWeitHinten;
            _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert = _fragmentBewertungContainer.KurzeStricheHinten;
            _aktuelleTierbewertung.Eutermerkmal.Strichfistel.Wert = _fragmentBewertungContainer.Strichfistel;
            _aktuelleTierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert = _fragmentBewertungContainer.VordereStricheNichtSenkrecht;
            _aktuelleTierbewertung.Eutermerkmal.Vordereuterlastig.Wert = _fragmentBewertungContainer.Vordereuterlastig;
            

            //Fundament
            _aktuelleTierbewertung.GesamtFundament = _fragmentBewertungContainer.FundamentGesamt;

            _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert = _fragmentBewertungContainer.Bewegung;
            _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert = _fragmentBewertungContainer.HintBeinstellung;
            _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert = _fragmentBewertungContainer.Hinterbeinwinkel;
            _aktuelleTierbewertung.Fundamentmerkmal.Klauenwinkel.Wert = _fragmentBewertungContainer.Klauenwinkel;
            _aktuelleTierbewertung.Fundamentmerkmal.Sprunggelenk.Wert = _fragmentBewertungContainer.Sprunggelenk;
            _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert = _fragmentBewertungContainer.Bewegung;
            _aktuelleTierbewertung.Fundamentmerkmal.Limax.Wert = _fragmentBewertungContainer.Limax;
            _aktuelleTierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert = _fragmentBewertungContainer.NiedrigeTrachtenhoehe;
            _aktuelleTierbewertung.Fundamentmerkmal.SpastischeParese.Wert = _fragmentBewertungContainer.SpastischeParese;
            _aktuelleTierbewertung.Fundamentmerkmal.Spreizklaue.Wert = _fragmentBewertungContainer.Spreizklaue;
            _aktuelleTierbewertung.Fundamentmerkmal.Umdreherposition.Wert = _fragmentBewertungContainer.Umdreherposition;
            _aktuelleTierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert = _fragmentBewertungContainer.VerstellteVorderbeine;
            _aktuelleTierbewertung.Fundamentmerkmal.WeicheFessel.Wert = _fragmentBewertungContainer.WeicheFessel;

            //Gesamt

            // Recomputed from the group totals, as the overview does, so a save without opening
            // the overview stores the current overall score too.
            _aktuelleTierbewertung.Gesamtnote = BerechnungGesamt();

            // The mode decides between inserting a new record and updating the existing one. Any
            // value other than Neu takes the update path.
            switch (_aktuellerBearbeitungsModus)
            {
                case BearbeitungsModus.Neu:
                    {
                        // Both branches differ only in the repository call. A false result is
                        // logged and returned without touching the view, so the caller decides
                        // what to show.
                        if (_tierbewertungRepository.TierbewertungVollstaendigSpeichern(_aktuelleTierbewertung))
                        {
                            _logger.LogDebug("Bewertung wurde gespeichert");
                            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextSchliessen();
                            ZurueckZurTierbewertungAnsicht?.Invoke();
                            return true;
                        }
                        _logger.LogError("Fehler bei der Speicherung der Bewertung");
                        return false;
                    }
                default:
                    {
                        // Taken for Aktualisieren, which TierbewertungFuerErfassungVorbereiten
                        // sets for an evaluation that already has feature groups.
                        if (_tierbewertungRepository.ExistierendeTierbewertungVollstaendigAktualisieren(_aktuelleTierbewertung))
                        {
                            _logger.LogDebug("Bewertung wurde gespeichert");
                            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextSchliessen();
                            ZurueckZurTierbewertungAnsicht?.Invoke();
                            return true;
                        }
                        _logger.LogError("Fehler bei der Speicherung der Bewertung");
                        return false;
                    }
            }
        }

        /// <summary>
        /// Explicit save. Nothing is written unless every checked field passes. A failed validation
        /// only switches the tab and marks the field, and no message is shown.
        /// </summary>
        private void BewertungSpeichern()
        {
            if (BewertungValidieren())
            {
                if (BewertungseintraegeInDieDatenbankSpeichern())
                {
                    // Shown after the save has already raised ZurueckZurTierbewertungAnsicht.
                    _fragmentBewertungContainer.NachrichtAnzeigen("Speichern", "Bewertung wurde gespeichert");
                }
                else
                {
                    _fragmentBewertungContainer.NachrichtAnzeigen("Fehler", "Beim Speichern der Bewertung ist ein Fehler aufgetreten!");
                }
            }
        }

        /// <summary>
        /// Runs the groups in tab order, Milchtyp, Koerper, Fundament, Euter, and stops at the
        /// first failing group, so the user is taken to the earliest tab with a gap. Example: if
        /// Harmonie and Zentralband are both empty, only Harmonie is flagged and the Milchtyp tab
        /// is shown.
        /// </summary>
        private bool BewertungValidieren()
        {
            if (!MilchtypValidieren())
                return false;
            if (!KoerperValidieren())
                return false;
            if (!FundamentValidieren())
                return false;
            if (!EuterValidieren())
                return false;

            return true;
        }

        /// <summary>
        /// Runs once the view is ready. It labels the animal, opens the tab for the starting
        /// category, initialises the controls of all five tabs and then fills them from the stored
        /// evaluation. Editing mode and the suggestion action are enabled only when an active
        /// region and its active competition are found. Otherwise an error is shown, logged, and
        /// editing mode is not activated.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            var aktiveRegion = _regionRepository.AktiveRegionHolen();
            // Without an active region, no competition is looked up and both values end up null.
            // That case is handled further down, after the view has been set up.
            var aktiverWettbewerb = aktiveRegion != null ? _wettbewerbRepository.AktiverWettbewerbFuerRegion(aktiveRegion.Nummer) : null;

            // The label uses the animal's Tiernummer, not the evaluation's Id.
            _fragmentBewertungContainer.Tier = $"Tier {_aktuelleTierbewertung.Tiernummer}";

            // Only opens the starting tab. _kategorieArt already holds this value from the
            // constructor, so no KategorieWechselZu method is needed here.
            switch (_kategorieArt)
            {
                case Bewertungskategorie.Milchtyp:
                    _fragmentBewertungContainer.MilchtypLaden();
                    break;
                case Bewertungskategorie.Koerper:
                    _fragmentBewertungContainer.KoerperLaden();
                    break;
                case Bewertungskategorie.Fundament:
                    _fragmentBewertungContainer.FundamentLaden();
                    break;
                case Bewertungskategorie.Euter:
                    _fragmentBewertungContainer.EuterLaden();
                    break;
                case Bewertungskategorie.Gesamt:
                    _fragmentBewertungContainer.GesamtLaden();
                    break;
            }

            // All five tabs' controls are initialised whatever the starting category, and this
            // happens before the next call writes stored values into them.
            _fragmentBewertungContainer.KoerperControlsInitialisieren();
            _fragmentBewertungContainer.FundamentControlsInitialisieren();
            _fragmentBewertungContainer.EuterControlsInitialisieren();
            _fragmentBewertungContainer.GesamtControlsInitialisieren();
            _fragmentBewertungContainer.MilchtypControlsInitialisieren();

            // Runs before the region check, so the feature groups exist even when the error path
            // returns early.
            TierbewertungFuerErfassungVorbereiten();

            if (aktiveRegion == null || aktiverWettbewerb == null)
            {
                _fragmentBewertungContainer.NachrichtAnzeigen("Fehler",
                    "Ansicht für Bewertungen konnte nicht geladen werden!");
                _logger.LogError("Aktuelle region oder aktueller Wettbewerb konnten nicht geladen werden.");
                return;
            }

            // aktiverWettbewerb is non-null here because of the check above. Grade suggestions are
            // offered only if the competition enables them.
            if (aktiverWettbewerb.Notenvorschlag)
                _fragmentBewertungContainer.NotenvorschlagBerechnenAktivieren();

            // Focus always starts on the first Milchtyp field, whatever the starting category.
            _fragmentBewertungContainer.MilchtypFocusAufDasErsteEingabefeld();
            _fragmentBewertungContainer.BearbeitungsModusAktivieren(true);
        }

        /// <summary>
        /// Moves one tab forward in the order Milchtyp, Koerper, Fundament, Euter, Gesamt. On
        /// Gesamt nothing happens.
        /// </summary>
        private void KategorieWechselVor()
        {
            switch (_kategorieArt)
            {
                case Bewertungskategorie.Milchtyp:
                    KategorieWechselZuKoerper();
                    break;
                case Bewertungskategorie.Koerper:
                    KategorieWechselZuFundament();
                    break;
                case Bewertungskategorie.Fundament:
                    KategorieWechselZuEuter();
                    break;
                case Bewertungskategorie.Euter:
                    // The keyboard is closed here because the switch to the overview, unlike the
                    // other tab switches, does not open or refocus an input.
                    _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextSchliessen();
                    KategorieWechselZuGesamt();
                    break;
            }
        }

        /// <summary>
        /// Updates _kategorieArt before any view call, so later forward, back and suggestion
        /// requests act on this tab. It then loads the tab, focuses its first input, runs the
        /// view's tab clean-up for Euter, scrolls to the top and opens the keyboard.
        /// </summary>
        private void KategorieWechselZuEuter()
        {
            _kategorieArt = Bewertungskategorie.Euter;
            _fragmentBewertungContainer.EuterLaden();
            _fragmentBewertungContainer.EuterFocusAufDasErsteEingabefeld();
            _fragmentBewertungContainer.ReiterNachDemSchaltenVonEuterAufraeumen();
            _fragmentBewertungContainer.ScrollenZumAnfang();
            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextOeffnen();
        }

        /// <summary>
        /// Same sequence as KategorieWechselZuEuter for the Fundament tab. It is also reached from
        /// FundamentValidieren when a leg value is missing.
        /// </summary>
        private void KategorieWechselZuFundament()
        {
            _kategorieArt = Bewertungskategorie.Fundament;
            _fragmentBewertungContainer.FundamentLaden();
            _fragmentBewertungContainer.FundamentFocusAufDasErsteEingabefeld();
            _fragmentBewertungContainer.ReiterNachDemSchaltenVonFundamentAufraeumen();
            _fragmentBewertungContainer.ScrollenZumAnfang();
            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextOeffnen();
        }

        /// <summary>
        /// The overview copies the current group totals from the view and recomputes the overall
        /// score each time it is opened. This is the only place the view's Gesamt is set, and it
        /// becomes -1 while any group total is missing.
        /// </summary>
        private void KategorieWechselZuGesamt()
        {
            // Sets the category first, as the other tab switches do. Unlike them, no focus, scroll
            // or keyboard call follows.
            _kategorieArt = Bewertungskategorie.Gesamt;
            _fragmentBewertungContainer.GesamtLaden();
            _fragmentBewertungContainer.GesamtEuter = _fragmentBewertungContainer.EuterGesamt;
            _fragmentBewertungContainer.GesamtFundament = _fragmentBewertungContainer.FundamentGesamt;
            _fragmentBewertungContainer.GesamtKoerper = _fragmentBewertungContainer.KoerperGesamt;
            _fragmentBewertungContainer.GesamtMilchtyp = _fragmentBewertungContainer.MilchtypGesamt;
            // Example: with EuterGesamt at -1 and the other totals filled, the three filled totals
            // are shown as they are, while GesamtEuter and Gesamt both show -1.
            _fragmentBewertungContainer.Gesamt = BerechnungGesamt();
            _fragmentBewertungContainer.ReiterNachDemSchaltenVonGesamtAufraeumen();
        }

        /// <summary>
        /// Same sequence as the other input tabs, for Koerper. It is also reached from
        /// KoerperValidieren and from KategorieWechselVor on Milchtyp.
        /// </summary>
        private void KategorieWechselZuKoerper()
        {
            _kategorieArt = Bewertungskategorie.Koerper;
            _fragmentBewertungContainer.KoerperLaden();
            _fragmentBewertungContainer.KoerperFocusAufDasErsteEingabefeld();
            _fragmentBewertungContainer.ReiterNachDemSchaltenVonKoerperAufraeumen();
            _fragmentBewertungContainer.ScrollenZumAnfang();
            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextOeffnen();
        }

        /// <summary>
        /// Same sequence for Milchtyp, which is the first tab. It is also where BewertungValidieren
        /// lands when a dairy-type value is missing.
        /// </summary>
        private void KategorieWechselZuMilchtyp()
        {
            _kategorieArt = Bewertungskategorie.Milchtyp;
            _fragmentBewertungContainer.MilchtypLaden();
            _fragmentBewertungContainer.MilchtypFocusAufDasErsteEingabefeld();
            _fragmentBewertungContainer.ReiterNachDemSchaltenVonMilchtypAufraeumen();
            _fragmentBewertungContainer.ScrollenZumAnfang();
            _fragmentBewertungContainer.TastaturFuerFokusiertesEditTextOeffnen();
        }

        /// <summary>
        /// Mirror of KategorieWechselVor: Gesamt goes back to Euter, and so on down to Milchtyp,
        /// where nothing happens.
        /// </summary>
        private void KategorieWechselZurueck()
        {
            switch (_kategorieArt)
            {
                case Bewertungskategorie.Koerper:
                    KategorieWechselZuMilchtyp();
                    break;
                case Bewertungskategorie.Fundament:
                    KategorieWechselZuKoerper();
                    break;
                case Bewertungskategorie.Euter:
                    KategorieWechselZuFundament();
                    break;
                case Bewertungskategorie.Gesamt:
                    KategorieWechselZuEuter();
                    break;
            }
        }

        /// <summary>
        /// Computes a suggestion for the tab currently shown, and on the overview tab there is
        /// nothing to suggest. Because the choice depends on _kategorieArt, that field must stay in
        /// step with the visible tab, which the KategorieWechselZu methods ensure.
        /// </summary>
        private void NotenvorschlagBerechnen()
        {
            switch (_kategorieArt)
            {
                case Bewertungskategorie.Milchtyp:
                    NotenvorschlagMilchtyp();
                    break;
                case Bewertungskategorie.Koerper:
                    NotenvorschlagKoerper();
                    break;
                case Bewertungskategorie.Fundament:
                    NotenvorschlagFundament();
                    break;
                case Bewertungskategorie.Euter:
                    NotenvorschlagEuter();
                    break;
                case Bewertungskategorie.Gesamt:
                    break;
            }
        }

        /// <summary>
        /// Copies the udder sub-values from the view into the entity's Eutermerkmal, which the
        /// calculator reads, and then applies the suggested total. A result of zero or less is
        /// ignored and the view's total stays unchanged. Nothing is saved here, and the values
        /// reach the database only with the next save.
        /// </summary>
        private void NotenvorschlagEuter()
        {
            _aktuelleTierbewertung.Eutermerkmal.Eutertexture.Wert = _fragmentBewertungContainer.Eutertextur;
            _aktuelleTierbewertung.Eutermerkmal.EuterTiefe.Wert = _fragmentBewertungContainer.Eutertiefe;
            _aktuelleTierbewertung.Eutermerkmal.Hintereuterhoehe.Wert = _fragmentBewertungContainer.HintEuterhoehe;
            _aktuelleTierbewertung.Eutermerkmal.Strichlaenge.Wert = _fragmentBewertungContainer.Strichlaenge;
            _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert = _fragmentBewertungContainer.StriPlatzHinten;
            _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert = _fragmentBewertungContainer.StriPlatzVorne;
            _aktuelleTierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert = _fragmentBewertungContainer.VorEutAufhaeng;
            _aktuelleTierbewertung.Eutermerkmal.Zentralband.Wert = _fragmentBewertungContainer.Zentralband;
            _aktuelleTierbewertung.Eutermerkmal.DuenneStriche.Wert = _fragmentBewertungContainer.DuenneStriche;
            _aktuelleTierbewertung.Eutermerkmal.EuterGestuft.Wert = _fragmentBewertungContainer.EuterGestuft;
            _aktuelleTierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert = _fragmentBewertungContainer.HintereStricheNichtSenkrecht;
            _aktuelleTierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert = _fragmentBewertungContainer.HintereStricheZuWeitHinten;
            _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert = _fragmentBewertungContainer.KurzeStricheHinten;
            _aktuelleTierbewertung.Eutermerkmal.Strichfistel.Wert = _fragmentBewertungContainer.Strichfistel;
            _aktuelleTierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert = _fragmentBewertungContainer.VordereStricheNichtSenkrecht;
            _aktuelleTierbewertung.Eutermerkmal.Vordereuterlastig.Wert = _fragmentBewertungContainer.Vordereuterlastig;
            // The calculator receives the feature group rather than the view, so the copy above
            // has to run first.
            var note = _notenvorschlagsrechner.NotenVorschlagEuter(_aktuelleTierbewertung.Eutermerkmal);
            if (note > 0)
            {
                // A positive suggestion is written to the view, where a later save reads it, and
                // to the entity. Focus then returns to the group's main field.
                _fragmentBewertungContainer.EuterGesamt = note;
                _fragmentBewertungContainer.EuterFocusResetAufHauptmerkmal();
                _aktuelleTierbewertung.GesamtEuter = note;
            }
        }

        /// <summary>
        /// Same flow for the leg values: copy them into Fundamentmerkmal, ask the calculator, and
        /// apply only a positive result.
        /// </summary>
        private void NotenvorschlagFundament()
        {
            _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert = _fragmentBewertungContainer.Bewegung;
            _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert = _fragmentBewertungContainer.Bewegung;
            _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert = _fragmentBewertungContainer.HintBeinstellung;
            _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert = _fragmentBewertungContainer.Hinterbeinwinkel;
            _aktuelleTierbewertung.Fundamentmerkmal.Klauenwinkel.Wert = _fragmentBewertungContainer.Klauenwinkel;
            _aktuelleTierbewertung.Fundamentmerkmal.Sprunggelenk.Wert = _fragmentBewertungContainer.Sprunggelenk;
            _aktuelleTierbewertung.Fundamentmerkmal.Limax.Wert = _fragmentBewertungContainer.Limax;
            _aktuelleTierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert = _fragmentBewertungContainer.NiedrigeTrachtenhoehe;
            _aktuelleTierbewertung.Fundamentmerkmal.SpastischeParese.Wert = _fragmentBewertungContainer.SpastischeParese;
            _aktuelleTierbewertung.Fundamentmerkmal.Spreizklaue.Wert = _fragmentBewertungContainer.Spreizklaue;
            _aktuelleTierbewertung.Fundamentmerkmal.Umdreherposition.Wert = _fragmentBewertungContainer.Umdreherposition;
            _aktuelleTierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert = _fragmentBewertungContainer.VerstellteVorderbeine;
            _aktuelleTierbewertung.Fundamentmerkmal.WeicheFessel.Wert = _fragmentBewertungContainer.WeicheFessel;
            var note = _notenvorschlagsrechner.NotenVorschlagFundament(_aktuelleTierbewertung.Fundamentmerkmal);
            if (note > 0)
            {
                _fragmentBewertungContainer.FundamentGesamt = note;
                _fragmentBewertungContainer.FundamentFocusResetAufHauptmerkmal();
                _aktuelleTierbewertung.GesamtFundament = note;
            }
        }

        /// <summary>
        /// Same flow for the body values. All twelve body fields are copied, including BCS and the
        /// others that validation does not check.
        /// </summary>
        private void NotenvorschlagKoerper()
        {
            _aktuelleTierbewertung.Koerpermerkmal.Groesse.Wert = _fragmentBewertungContainer.Groesse;
            _aktuelleTierbewertung.Koerpermerkmal.Koerpertiefe.Wert = _fragmentBewertungContainer.Koerpertiefe;
            _aktuelleTierbewertung.Koerpermerkmal.Staerke.Wert = _fragmentBewertungContainer.Staerke;
            _aktuelleTierbewertung.Koerpermerkmal.Beckenneigung.Wert = _fragmentBewertungContainer.Beckenneigung;
            _aktuelleTierbewertung.Koerpermerkmal.Beckenbreite.Wert = _fragmentBewertungContainer.Beckenbreite;
            _aktuelleTierbewertung.Koerpermerkmal.BCS.Wert = _fragmentBewertungContainer.BCS;
            _aktuelleTierbewertung.Koerpermerkmal.LoseSchulter.Wert = _fragmentBewertungContainer.LoseSchulter;
            _aktuelleTierbewertung.Koerpermerkmal.Senkscheide.Wert = _fragmentBewertungContainer.Senkscheide;
            _aktuelleTierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert = _fragmentBewertungContainer.TiefliegenderSchwanz;
            _aktuelleTierbewertung.Koerpermerkmal.WeicheNiere.Wert = _fragmentBewertungContainer.WeicheNiere;
            _aktuelleTierbewertung.Koerpermerkmal.WeicherRuecken.Wert = _fragmentBewertungContainer.WeicherRuecken;
            _aktuelleTierbewertung.Koerpermerkmal.WenigHerztiefe.Wert = _fragmentBewertungContainer.WenigHerztiefe;
            var note = _notenvorschlagsrechner.NotenVorschlagKoerper(_aktuelleTierbewertung.Koerpermerkmal);
            if (note > 0)
            {
                _fragmentBewertungContainer.KoerperGesamt = note;
                _fragmentBewertungContainer.KoerperFocusResetAufHauptmerkmal();
                _aktuelleTierbewertung.GesamtKoerper = note;
            }
        }

        /// <summary>
        /// Copies the four dairy-type sub-values. The total is replaced only by a positive
        /// suggestion.
        /// </summary>
        private void NotenvorschlagMilchtyp()
        {
            _aktuelleTierbewertung.Milchtypmerkmal.Harmonie.Wert = _fragmentBewertungContainer.Harmonie;
            _aktuelleTierbewertung.Milchtypmerkmal.Milchcharakter.Wert = _fragmentBewertungContainer.Milchcharakter;
            _aktuelleTierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert = _fragmentBewertungContainer.Rippenauspraegung;
            _aktuelleTierbewertung.Milchtypmerkmal.Skelett.Wert = _fragmentBewertungContainer.Skelett;
            var note = _notenvorschlagsrechner.NotenVorschlagMilchtyp(_aktuelleTierbewertung.Milchtypmerkmal);
            if (note > 0)
            {
                _fragmentBewertungContainer.MilchtypGesamt = note;
                _fragmentBewertungContainer.MilchtypFocusResetAufHauptmerkmal();
                _aktuelleTierbewertung.GesamtMilchtyp = note;
            }
        }

        /// <summary>
        /// Tells a fresh evaluation from a stored one by its feature groups. If all four are null,
        /// empty groups built with the evaluation's Id are created and the mode is left as it is.
        /// If any one group is present, the evaluation is treated as existing: the method switches
        /// to update mode and pushes every stored value into the view. That branch reads all four
        /// groups, so it expects each of them to be set.
        /// </summary>
        private void TierbewertungFuerErfassungVorbereiten()
        {
            // Only the case where every group is missing counts as new.
            if (_aktuelleTierbewertung.Milchtypmerkmal == null &&
                _aktuelleTierbewertung.Fundamentmerkmal == null &&
                _aktuelleTierbewertung.Eutermerkmal == null &&
                _aktuelleTierbewertung.Koerpermerkmal == null)
            {
                // For a new evaluation nothing is written into the view, so the inputs keep what
                // the control initialisation gave them.
                _aktuelleTierbewertung.Milchtypmerkmal = new Milchtypmerkmal(_aktuelleTierbewertung.Id);
                _aktuelleTierbewertung.Fundamentmerkmal = new Fundamentmerkmal(_aktuelleTierbewertung.Id);
                _aktuelleTierbewertung.Koerpermerkmal = new Koerpermerkmal(_aktuelleTierbewertung.Id);
                _aktuelleTierbewertung.Eutermerkmal = new Eutermerkmal(_aktuelleTierbewertung.Id);
            }
            else
            {
                // Makes the next save update the existing record instead of inserting one.
                _aktuellerBearbeitungsModus = BearbeitungsModus.Aktualisieren;
                //Milchtype
                _fragmentBewertungContainer.MilchtypGesamt =
                    _aktuelleTierbewertung.GesamtMilchtyp > 0 ? _aktuelleTierbewertung.GesamtMilchtyp : -1;
                // Every stored value is mapped the same way. A positive value is shown as it is,
                // and zero or a negative value becomes -1, the view's empty marker. Example: a
                // stored Harmonie of 0 appears as -1 and fails validation until it is entered.
                _fragmentBewertungContainer.Milchcharakter =
                    _aktuelleTierbewertung.Milchtypmerkmal.Milchcharakter.Wert > 0
                        ? _aktuelleTierbewertung.Milchtypmerkmal.Milchcharakter.Wert
                        : -1;
                _fragmentBewertungContainer.Harmonie =
                    _aktuelleTierbewertung.Milchtypmerkmal.Harmonie.Wert > 0
                        ? _aktuelleTierbewertung.Milchtypmerkmal.Harmonie.Wert
                        : -1;
                _fragmentBewertungContainer.Rippenauspraegung =
                    _aktuelleTierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert > 0
                        ? _aktuelleTierbewertung.Milchtypmerkmal.Rippenauspraegung.Wert
                        : -1;
                _fragmentBewertungContainer.Skelett =
                    _aktuelleTierbewertung.Milchtypmerkmal.Skelett.Wert > 0
                        ? _aktuelleTierbewertung.Milchtypmerkmal.Skelett.Wert
                        : -1;
                // Körper
                _fragmentBewertungContainer.KoerperGesamt =
                    _aktuelleTierbewertung.GesamtKoerper > 0 ? _aktuelleTierbewertung.GesamtKoerper : -1;

                // Body fields follow the same rule, including BCS and the other fields that
                // validation does not check.
                _fragmentBewertungContainer.Beckenbreite =
                    _aktuelleTierbewertung.Koerpermerkmal.Beckenbreite.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Beckenbreite.Wert
                        : -1;
                _fragmentBewertungContainer.Beckenneigung =
                    _aktuelleTierbewertung.Koerpermerkmal.Beckenneigung.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Beckenneigung.Wert
                        : -1;
                _fragmentBewertungContainer.BCS =
                   _aktuelleTierbewertung.Koerpermerkmal.BCS.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.BCS.Wert
                        : -1;
                _fragmentBewertungContainer.Groesse =
                   _aktuelleTierbewertung.Koerpermerkmal.Groesse.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Groesse.Wert
                        : -1;
                _fragmentBewertungContainer.Koerpertiefe =
                  _aktuelleTierbewertung.Koerpermerkmal.Koerpertiefe.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Koerpertiefe.Wert
                        : -1;
                _fragmentBewertungContainer.LoseSchulter =
                  _aktuelleTierbewertung.Koerpermerkmal.LoseSchulter.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.LoseSchulter.Wert
                        : -1;
                _fragmentBewertungContainer.Senkscheide =
                  _aktuelleTierbewertung.Koerpermerkmal.Senkscheide.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Senkscheide.Wert
                        : -1;
                _fragmentBewertungContainer.Staerke =
                  _aktuelleTierbewertung.Koerpermerkmal.Staerke.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.Staerke.Wert
                        : -1;
                _fragmentBewertungContainer.TiefliegenderSchwanz =
                  _aktuelleTierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.TiefliegendeSchwanz.Wert
                        : -1;
                _fragmentBewertungContainer.WeicheNiere =
                  _aktuelleTierbewertung.Koerpermerkmal.WeicheNiere.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.WeicheNiere.Wert
                        : -1;
                _fragmentBewertungContainer.WeicherRuecken =
                  _aktuelleTierbewertung.Koerpermerkmal.WeicherRuecken.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.WeicherRuecken.Wert
                        : -1;
                _fragmentBewertungContainer.WenigHerztiefe =
                  _aktuelleTierbewertung.Koerpermerkmal.WenigHerztiefe.Wert > 0
                        ? _aktuelleTierbewertung.Koerpermerkmal.WenigHerztiefe.Wert
                        : -1;
                
                //Euter
                _fragmentBewertungContainer.EuterGesamt = _aktuelleTierbewertung.GesamtEuter > 0 ? _aktuelleTierbewertung.GesamtEuter : -1;

                // Udder fields, mapped by the same positive-or-minus-one rule.
                _fragmentBewertungContainer.DuenneStriche =
                    _aktuelleTierbewertung.Eutermerkmal.DuenneStriche.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.DuenneStriche.Wert : -1;

                _fragmentBewertungContainer.EuterGestuft =
                    _aktuelleTierbewertung.Eutermerkmal.EuterGestuft.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.EuterGestuft.Wert : -1;

                _fragmentBewertungContainer.Eutertiefe =
                    _aktuelleTierbewertung.Eutermerkmal.EuterTiefe.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.EuterTiefe.Wert : -1;

                _fragmentBewertungContainer.Eutertextur =
                    _aktuelleTierbewertung.Eutermerkmal.Eutertexture.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Eutertexture.Wert : -1;

                _fragmentBewertungContainer.HintEuterhoehe =
                    _aktuelleTierbewertung.Eutermerkmal.Hintereuterhoehe.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Hintereuterhoehe.Wert : -1;

                _fragmentBewertungContainer.HintereStricheNichtSenkrecht =
                    _aktuelleTierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.HintereStricheNichtSenkrecht.Wert : -1;

                _fragmentBewertungContainer.HintereStricheZuWeitHinten =
                    _aktuelleTierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.HintereStricheZuWeitHinten.Wert : -1;

                _fragmentBewertungContainer.Strichfistel =
                    _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert : -1;

                _fragmentBewertungContainer.Strichfistel =
                    _aktuelleTierbewertung.Eutermerkmal.Strichfistel.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Strichfistel.Wert : -1;

                _fragmentBewertungContainer.Strichlaenge =
                    _aktuelleTierbewertung.Eutermerkmal.Strichlaenge.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Strichlaenge.Wert : -1;

                _fragmentBewertungContainer.StriPlatzHinten =
                    _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungHinten.Wert : -1;

                _fragmentBewertungContainer.StriPlatzVorne =
                    _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.StrichplatzierungVorne.Wert : -1;

                _fragmentBewertungContainer.VordereStricheNichtSenkrecht =
                    _aktuelleTierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.VordereStricheNichtSenkrecht.Wert : -1;

                _fragmentBewertungContainer.VorEutAufhaeng =
                    _aktuelleTierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.VordereuterAufhaengung.Wert : -1;

                _fragmentBewertungContainer.Vordereuterlastig =
                    _aktuelleTierbewertung.Eutermerkmal.Vordereuterlastig.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Vordereuterlastig.Wert : -1;

                _fragmentBewertungContainer.Zentralband =
                    _aktuelleTierbewertung.Eutermerkmal.Zentralband.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.Zentralband.Wert : -1;

                _fragmentBewertungContainer.KurzeStricheHinten =
                    _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert > 0 ?
                    _aktuelleTierbewertung.Eutermerkmal.KurzeStricheHinten.Wert : -1;

                //Fundament
                _fragmentBewertungContainer.FundamentGesamt =
                    _aktuelleTierbewertung.GesamtFundament > 0 ? _aktuelleTierbewertung.GesamtFundament : -1;

                // Leg fields, mapped the same way. A stored leg total of 0 likewise shows as -1,
                // so BerechnungGesamt returns -1 until a total is entered or suggested.
                _fragmentBewertungContainer.HintBeinstellung =
                    _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinstellung.Wert : -1;

                _fragmentBewertungContainer.Hinterbeinwinkel =
                    _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Hinterbeinwinkelung.Wert : -1;

                _fragmentBewertungContainer.Klauenwinkel =
                    _aktuelleTierbewertung.Fundamentmerkmal.Klauenwinkel.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Klauenwinkel.Wert : -1;

                _fragmentBewertungContainer.Bewegung =
                    _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Bewegung.Wert : -1;

                _fragmentBewertungContainer.Limax =
                    _aktuelleTierbewertung.Fundamentmerkmal.Limax.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Limax.Wert : -1;

                _fragmentBewertungContainer.NiedrigeTrachtenhoehe =
                    _aktuelleTierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.NiedrigeTrachtenhoehe.Wert : -1;

                _fragmentBewertungContainer.SpastischeParese =
                    _aktuelleTierbewertung.Fundamentmerkmal.SpastischeParese.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.SpastischeParese.Wert : -1;

                _fragmentBewertungContainer.Spreizklaue =
                    _aktuelleTierbewertung.Fundamentmerkmal.Spreizklaue.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Spreizklaue.Wert : -1;

                _fragmentBewertungContainer.Sprunggelenk =
                    _aktuelleTierbewertung.Fundamentmerkmal.Sprunggelenk.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Sprunggelenk.Wert : -1;

                _fragmentBewertungContainer.Umdreherposition =
                    _aktuelleTierbewertung.Fundamentmerkmal.Umdreherposition.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.Umdreherposition.Wert : -1;

                _fragmentBewertungContainer.VerstellteVorderbeine =
                    _aktuelleTierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.VerstellteVorderbeine.Wert : -1;

                _fragmentBewertungContainer.WeicheFessel =
                    _aktuelleTierbewertung.Fundamentmerkmal.WeicheFessel.Wert > 0 ?
                    _aktuelleTierbewertung.Fundamentmerkmal.WeicheFessel.Wert : -1;
            }
        }
    }
}
