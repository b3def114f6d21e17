/*
 * Persists Tierbewertung rows and their Bewertungseigenschaft rows through the inherited SQLite
 * connection, and rebuilds the nested merkmal objects when reading them back. Every public bulk or
 * full write opens an outer transaction, runs one of two private helpers inside RunInTransaction,
 * and then commits or rolls back based on a captured success flag. The helpers are split by
 * intent: the update helper requires the parent and every eigenschaft row to already exist, while
 * the save helper inserts or updates the parent and inserts or replaces each eigenschaft. On
 * reads, eigenschaften are queried by TierbewertungId, handed to four freshly built merkmal
 * objects, and then placed into named slots by matching DDI values. TierbewertungVorbereiten is
 * the inverse step: it copies the named slots into each merkmal's Bewertungseigenschaften list,
 * which is the only list the save helpers read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using SQLite;
using WettbewerbPortable.Core.Model.Entity;
using System.Linq.Expressions;

namespace WettbewerbPortable.Core.Model.Repository.Sqlite
{
    /// <summary>
    /// ConnectionSqlite and _logger are not declared in this class; they are inherited members used
    /// by every method below.
    /// </summary>
    public class TierbewertungRepositorySqlite : RepositoryBase, ITierbewertungRepository
    {
        #region Konstruktoren
        public TierbewertungRepositorySqlite() : base(typeof(TierbewertungRepositorySqlite).Name)
        {
        }
        #endregion

        #region Interfacemethoden
        /// <summary>
        /// Deletes by the entity's primary key and returns the number of removed rows, so 0 means
        /// nothing matched. It runs without a transaction and removes no Bewertungseigenschaft
        /// rows.
        /// </summary>
        public int Loeschen(Tierbewertung entity)
        {
            return ConnectionSqlite.Delete(entity);
        }

        /// <summary>
        /// Public single-item update: it wraps the update helper in an outer transaction, so a
        /// partial failure leaves neither the parent nor any of its eigenschaften changed.
        /// </summary>
        public bool ExistierendeTierbewertungVollstaendigAktualisieren(Tierbewertung tierbewertung)
        {
            bool tierBewertungErfolgreich = true;
            // The result is carried out of the lambda through this captured flag. The lambda
            // itself cannot return it to the caller.
            // RunInTransaction only sets a savepoint inside this transaction, so the Commit
            // or Rollback below decides; an exception rolls it all back.
            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                if (!ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction(tierbewertung))
                {
                    tierBewertungErfolgreich = false;
                }
            });

            if (tierBewertungErfolgreich)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return tierBewertungErfolgreich;
        }

        /// <summary>
        /// Must run inside a transaction opened by the caller, because it returns false midway and
        /// leaves earlier writes in place for the caller's rollback to undo. Unlike the save
        /// helper, it only updates, so an eigenschaft with no stored row makes Update return 0 and
        /// the whole call fail.
        /// </summary>
        private bool ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction(Tierbewertung tierbewertung)
        {

            _logger.LogDebug("ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction() ausführen");
            //Bewertungen zu existierender Tierbewertung aktualisieren
            if (ConnectionSqlite.Update(tierbewertung) == 1) 
            {
                // Reaching here means Update matched exactly one row by primary key; 0 would mean
                // the parent row is absent.
                _logger.LogDebug("ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction() aktualisiere die Existierenden Bewertungseigenschaften-objekte");
                List<Bewertungseigenschaft> eigenschaften = new List<Bewertungseigenschaft>();
                // A missing merkmal or a missing collection contributes nothing. For example, if
                // only Eutermerkmal holds 16 entries, the list ends up with 16 items.
                eigenschaften.AddRange(tierbewertung?.Milchtypmerkmal?.Bewertungseigenschaften ?? Enumerable.Empty<Bewertungseigenschaft>());
                eigenschaften.AddRange(tierbewertung?.Koerpermerkmal?.Bewertungseigenschaften ?? Enumerable.Empty<Bewertungseigenschaft>());
                eigenschaften.AddRange(tierbewertung?.Fundamentmerkmal?.Bewertungseigenschaften ?? Enumerable.Empty<Bewertungseigenschaft>());
                eigenschaften.AddRange(tierbewertung?.Eutermerkmal?.Bewertungseigenschaften ?? Enumerable.Empty<Bewertungseigenschaft>());

                // Eigenschaften are written in the order Milchtyp, Koerper, Fundament, Euter, and
                // the first update that does not touch exactly one row ends the loop with false.
                foreach (Bewertungseigenschaft eigenschaft in eigenschaften)
                {
                    if (ConnectionSqlite.Update(eigenschaft) != 1)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                _logger.LogDebug("ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction() aktualisieren der TIerbewertung-objketes ist fehlgeschlagen");
                return false;
            }

        }

        /// <summary>
        /// Returns false for an empty list before any transaction is opened. A null list does not
        /// meet the Count == 0 test, so it reaches the foreach.
        /// </summary>
        public bool ExistierendeTierbewertungenVollstaendigAktualisieren(List<Tierbewertung> ausgewerteBewertungen)
        {
            bool tierBewertungErfolgreich = true;
            if (ausgewerteBewertungen?.Count == 0)
            {
                return false;
            }

            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                // The loop does not stop at a failing item and keeps updating the rest. A single
                // false still rolls back every item's writes below.
                foreach (var bewertung in ausgewerteBewertungen)
                {
                    if (!ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction(bewertung))
                    {
                        tierBewertungErfolgreich = false;
                    }
                }

            });

            if (tierBewertungErfolgreich)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return tierBewertungErfolgreich;
        }


        /// <summary>
        /// Upsert for a batch. An empty list never enters the loop, so the result is true and an
        /// empty transaction is committed.
        /// </summary>
        public bool TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisieren(List<Tierbewertung> ausgewerteBewertungen)
        {
            bool tierBewertungErfolgreich = true;
            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                // Existence is tested on both Id and Tiernummer. A match takes the update path,
                // where eigenschaften must already exist; no match takes the save path, which
                // inserts or replaces them.
                foreach (var bewertung in ausgewerteBewertungen)
                {
                    //ist bewertung schon vorhanden
                    if (ConnectionSqlite.Table<Tierbewertung>().Where(t => t.Id == bewertung.Id && t.Tiernummer==bewertung.Tiernummer).FirstOrDefault() != null)
                    {
                        _logger.LogDebug("TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisierenServer():Bewertung exisitiert, also diese aktualisieren");
                        if (!ExistierendeTierbewertungVollstaendigAktualisierenOhneTransaction(bewertung))
                        {
                            _logger.LogDebug($"Tierbewertung von Tier {bewertung.Tiernummer} konnte nicht aktualisiert werden.");
                            tierBewertungErfolgreich = false;
                            // This return leaves only the lambda and skips the remaining items.
                            // The cleared flag then causes the rollback below.
                            return;
                        }
                    }
                    else
                    {
                        if (!TierbewertungVollstaendigSpeichernOhneTransaction(bewertung))
                        {
                            _logger.LogDebug($"Tierbewertung von Tier {bewertung.Tiernummer} konnte nicht gespeichert werden.");
                            tierBewertungErfolgreich = false;
                            return;
                        }
                    }
                }

            });
            // The logged name carries a "Server" suffix that differs from the method name, so
            // searches on the log text will not find the method.
            _logger.LogDebug("TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisierenServer(): result=" + tierBewertungErfolgreich);
            if (tierBewertungErfolgreich)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return tierBewertungErfolgreich;
        }

        /// <summary>
        /// Same outer-transaction pattern as the single update, but it calls the save helper, so
        /// missing rows are inserted rather than reported as failures.
        /// </summary>
        public bool TierbewertungVollstaendigSpeichern(Tierbewertung tierbewertung)
        {
            bool tierBewertungErfolgreich = true;

            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                if (!TierbewertungVollstaendigSpeichernOhneTransaction(tierbewertung))
                {
                    tierBewertungErfolgreich = false;
                }
            });

            if (tierBewertungErfolgreich)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }
            return tierBewertungErfolgreich;
        }

        /// <summary>
        /// This inserts the parent row or updates it, and only then inserts or replaces its
        /// eigenschaften. A failed parent write returns false before any eigenschaft is written.
        /// </summary>
        private bool TierbewertungVollstaendigSpeichernOhneTransaction(Tierbewertung tierbewertung)
        {
            _logger.LogDebug("TierbewertungVollstaendigSpeichernOhneTransaction() ausführen");
            // The false default is always overwritten by one of the two branches below. The same
            // Id-plus-Tiernummer test as in the batch upsert decides between Insert and Update.
            bool tierBewertungErfolgreich = false;

            //existiert das Tierbewertung objekt schon 
            if (ConnectionSqlite.Table<Tierbewertung>().Where(t => t.Id == tierbewertung.Id && t.Tiernummer == tierbewertung.Tiernummer).FirstOrDefault() == null)
            {
                _logger.LogDebug("TierbewertungVollstaendigSpeichernOhneTransaction():Tierbewertung-objekt neu erstellen");
                // Insert reports one row on success, so any other count is treated as failure.
                tierBewertungErfolgreich = ConnectionSqlite.Insert(tierbewertung) == 1;
            }
            else
            {
                _logger.LogDebug("TierbewertungVollstaendigSpeichernOhneTransaction():Tierbewertung-objekt aktualisieren");
                // Taken when a row with this Id and Tiernummer is already stored. The update goes
                // by primary key, and the count must again be exactly one.
                tierBewertungErfolgreich = ConnectionSqlite.Update(tierbewertung) == 1;
            }

            if (tierBewertungErfolgreich)
            {

                _logger.LogDebug("TierbewertungVollstaendigSpeichernOhneTransaction():Aktualisiere die Bewertungseigenschaften");
                // Only each merkmal's Bewertungseigenschaften list is read here, not its named
                // slots. Slots that were never copied into that list by TierbewertungVorbereiten
                // are therefore not saved.
                List<Bewertungseigenschaft> eigenschaften = new List<Bewertungseigenschaft>();

                // When the merkmal or its collection is null, the count is null and the log shows
                // nothing after "=".
                _logger.LogDebug("Milchtypmerkmal count=" + tierbewertung.Milchtypmerkmal?.Bewertungseigenschaften?.Count);
                if (tierbewertung.Milchtypmerkmal != null && tierbewertung.Milchtypmerkmal.Bewertungseigenschaften != null)
                {
                    eigenschaften.AddRange(tierbewertung.Milchtypmerkmal.Bewertungseigenschaften);
                }
                else
                {
                    // Adding an empty sequence leaves the list unchanged, so a null merkmal or
                    // collection simply contributes zero items.
                    eigenschaften.AddRange(Enumerable.Empty<Bewertungseigenschaft>());
                }


                _logger.LogDebug("Koerpermerkmal count=" + tierbewertung.Koerpermerkmal?.Bewertungseigenschaften?.Count);
                if (tierbewertung.Koerpermerkmal != null && tierbewertung.Koerpermerkmal.Bewertungseigenschaften != null)
                {
                    eigenschaften.AddRange(tierbewertung.Koerpermerkmal.Bewertungseigenschaften);
                }
                else
                {
                    eigenschaften.AddRange(Enumerable.Empty<Bewertungseigenschaft>());
                }


                _logger.LogDebug("Fundamentmerkmal count=" + tierbewertung.Fundamentmerkmal?.Bewertungseigenschaften?.Count);
                if (tierbewertung.Fundamentmerkmal != null && tierbewertung.Fundamentmerkmal.Bewertungseigenschaften != null)
                {
                    eigenschaften.AddRange(tierbewertung.Fundamentmerkmal.Bewertungseigenschaften);
                }
                else
                {
                    eigenschaften.AddRange(Enumerable.Empty<Bewertungseigenschaft>());
                }

                _logger.LogDebug("Eutermerkmal count=" + tierbewertung.Eutermerkmal?.Bewertungseigenschaften?.Count);
                if (tierbewertung.Eutermerkmal != null && tierbewertung.Eutermerkmal.Bewertungseigenschaften != null)
                {
                    eigenschaften.AddRange(tierbewertung.Eutermerkmal.Bewertungseigenschaften);
                }
                else
                {
                    eigenschaften.AddRange(Enumerable.Empty<Bewertungseigenschaft>());
                    
                }

                // Logs the combined count; with fully prepared merkmale this is 16 + 12 + 12 + 4 =
                // 44.
                _logger.LogDebug("foreach start count="+ eigenschaften.Count);


                foreach (Bewertungseigenschaft eigenschaft in eigenschaften)
                {
                    // Every collected eigenschaft is written, even when the Tierbewertung row
                    // itself was updated above; one already stored under its key is replaced.
                    if (ConnectionSqlite.InsertOrReplace(eigenschaft) != 1)
                    {
                        // Returns false on the first eigenschaft that InsertOrReplace does not
                        // report as one row. Earlier rows stay written until the caller's
                        // rollback.
                        _logger.LogDebug("cant save merkmal");
                        return false;
                    }
                }

         

                return true;
            }
            else
            {
                _logger.LogDebug("TierbewertungVollstaendigSpeichernOhneTransaction():Tierbewertung-konnte nicht erstellt/aktualisiert werden");
                return false;
            }
        }

        
        /// <summary>
        /// Returns false for an empty list without touching the database. Unlike the batch update,
        /// the loop returns from the lambda at the first failure and skips the remaining items.
        /// </summary>
        public bool TierbewertungenVollstaendigSpeichern(List<Tierbewertung> tierListe)
        {
            bool tierBewertungErfolgreich = true;
            if (tierListe?.Count == 0)
            {
                return false;
            }

            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                foreach (var tier in tierListe)
                {
                    if (!TierbewertungVollstaendigSpeichernOhneTransaction(tier))
                    {
                        tierBewertungErfolgreich = false;
                        return;
                    }
                }
            });

            if (tierBewertungErfolgreich)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return tierBewertungErfolgreich;
        }

        /// <summary>
        /// Inserts only the parent row, with no transaction and no merkmal data. Eigenschaften must
        /// be stored separately, for example through the save path.
        /// </summary>
        public bool TierbewertungOhneBewertungseigenschaftenSpeichern(Tierbewertung tierbewertung)
        {
            return ConnectionSqlite.Insert(tierbewertung) == 1;
        }

        /// <summary>
        /// Filters by both TeilnehmerId and WettbewerbId, then runs one extra eigenschaft query per
        /// matching Tierbewertung.
        /// </summary>
        public List<Tierbewertung> GebeAlleTierbewertungenFuerTeilnehmer(Teilnehmer teilnehmer, Wettbewerb wettbewerb)
        {
            List<Tierbewertung> bewertungen = new List<Tierbewertung>();
            foreach (var tierbewertung in ConnectionSqlite.Table<Tierbewertung>().Where(tb => tb.TeilnehmerId == teilnehmer.Id && tb.WettbewerbId==wettbewerb.Id).ToList())
            {
                //Bewertungseigenschaften zum objekt hinzufügen
                List<Bewertungseigenschaft> eigenschaften = ConnectionSqlite.Table<Bewertungseigenschaft>().Where(b => b.TierbewertungId == tierbewertung.Id).ToList(); 

                // A Tierbewertung with no stored eigenschaften is returned as loaded. Its merkmal
                // properties are not rebuilt here, unlike in GebeTierbewertungMitId, which always
                // builds them.
                if (eigenschaften.Count == 0)
                {
                    bewertungen.Add(tierbewertung);
                    continue;
                }

                //merkmale der Tierbewertung erstellen
                tierbewertung.Milchtypmerkmal = new Milchtypmerkmal(tierbewertung.Id);
                // The four merkmale are new objects built from the Tierbewertung Id, replacing
                // whatever the loaded object held.
                tierbewertung.Fundamentmerkmal = new Fundamentmerkmal(tierbewertung.Id);
                tierbewertung.Eutermerkmal = new Eutermerkmal(tierbewertung.Id);
                tierbewertung.Koerpermerkmal = new Koerpermerkmal(tierbewertung.Id);


                // Every eigenschaft is offered to all four merkmale, whichever one it belongs to.
                foreach (Bewertungseigenschaft eigenschaft in eigenschaften)
                {
                    tierbewertung.Milchtypmerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                    tierbewertung.Koerpermerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                    tierbewertung.Fundamentmerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                    tierbewertung.Eutermerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                }

                // Runs after the per-merkmal pass, so the DDI-based slot assignment is applied
                // last.
                MerkmalEigenschaftenAktualisieren(eigenschaften, tierbewertung);
                bewertungen.Add(tierbewertung);
            }

            return bewertungen;
        }

        /// <summary>
        /// Removes the Tierbewertung rows of one Teilnehmer in one Wettbewerb. Only Tierbewertung
        /// rows are deleted; their Bewertungseigenschaft rows are not touched here.
        /// </summary>
        public bool DemoBewertungenZuruecksetzen(Wettbewerb _aktiverWettbewerb, Teilnehmer demoTeilnehmer)
        {
            bool success = true;

            // The rows are read before the transaction starts. With no matches, the loop is empty,
            // success stays true, and an empty transaction is committed.
            var tierbewertungen = ConnectionSqlite.Table<Tierbewertung>().Where(tb => tb.WettbewerbId == _aktiverWettbewerb.Id && tb.TeilnehmerId == demoTeilnehmer.Id).ToList();

            ConnectionSqlite.BeginTransaction();
            ConnectionSqlite.RunInTransaction(() =>
            {
                foreach (var tier in tierbewertungen)
                {
                    // Deletion continues past a failed row, but any failure rolls back all
                    // deletions below.
                    if (ConnectionSqlite.Delete(tier) != 1)
                    {
                        success = false;
                    }
                }

            });

            if (success)
            {
                ConnectionSqlite.Commit();
            }
            else
            {
                ConnectionSqlite.Rollback();
            }

            return success;
        }


        /// <summary>
        /// Assigns each eigenschaft to the one slot whose current DDI equals its own, checking
        /// Euter, then Fundament, Koerper and Milchtyp. All four merkmale and all 44 slots must be
        /// non-null, since each test reads the slot's DDI.
        /// </summary>
        public void MerkmalEigenschaftenAktualisieren(List<Bewertungseigenschaft> bewertungseigenschaften, Tierbewertung tier)
        {
            //Zuordnung der Merkmale
            foreach (Bewertungseigenschaft b in bewertungseigenschaften)
            {
                //Eutermerkmal
                if (b.DDI == tier.Eutermerkmal.Zentralband.DDI)
                {
                    // The first equal DDI in the chain wins, so an eigenschaft never lands in two
                    // slots. If two eigenschaften share a DDI, the later one in the list
                    // overwrites the earlier, because the replacement keeps the same DDI.
                    tier.Eutermerkmal.Zentralband = b;
                }
                else if (b.DDI == tier.Eutermerkmal.StrichplatzierungVorne.DDI)
                {
                    tier.Eutermerkmal.StrichplatzierungVorne = b;
                }
                else if (b.DDI == tier.Eutermerkmal.StrichplatzierungHinten.DDI)
                {
                    tier.Eutermerkmal.StrichplatzierungHinten = b;
                }
                else if (b.DDI == tier.Eutermerkmal.Strichlaenge.DDI)
                {
                    tier.Eutermerkmal.Strichlaenge = b;
                }
                else if (b.DDI == tier.Eutermerkmal.VordereuterAufhaengung.DDI)
                {
                    tier.Eutermerkmal.VordereuterAufhaengung = b;
                }
                else if (b.DDI == tier.Eutermerkmal.EuterTiefe.DDI)
                {
                    tier.Eutermerkmal.EuterTiefe = b;
                }
                else if (b.DDI == tier.Eutermerkmal.Eutertexture.DDI)
                {
                    tier.Eutermerkmal.Eutertexture = b;
                }
                else if (b.DDI == tier.Eutermerkmal.Vordereuterlastig.DDI)
                {
                    tier.Eutermerkmal.Vordereuterlastig = b;
                }
                else if (b.DDI == tier.Eutermerkmal.EuterGestuft.DDI)
                {
                    tier.Eutermerkmal.EuterGestuft = b;
                }
                else if (b.DDI == tier.Eutermerkmal.VordereStricheNichtSenkrecht.DDI)
                {
                    tier.Eutermerkmal.VordereStricheNichtSenkrecht = b;
                }
                else if (b.DDI == tier.Eutermerkmal.HintereStricheNichtSenkrecht.DDI)
                {
                    tier.Eutermerkmal.HintereStricheNichtSenkrecht = b;
                }
                else if (b.DDI == tier.Eutermerkmal.Hintereuterhoehe.DDI)
                {
                    tier.Eutermerkmal.Hintereuterhoehe = b;
                }
                else if (b.DDI == tier.Eutermerkmal.DuenneStriche.DDI)
                {
                    tier.Eutermerkmal.DuenneStriche = b;
                }
                else if (b.DDI == tier.Eutermerkmal.Strichfistel.DDI)
                {
                    tier.Eutermerkmal.Strichfistel = b;
                }
                else if (b.DDI == tier.Eutermerkmal.HintereStricheZuWeitHinten.DDI)
                {
                    tier.Eutermerkmal.HintereStricheZuWeitHinten = b;
                }
                else if (b.DDI == tier.Eutermerkmal.KurzeStricheHinten.DDI)
                {
                    tier.Eutermerkmal.KurzeStricheHinten = b;
                }

                //FundamentMerkmal
                else if (b.DDI == tier.Fundamentmerkmal.Bewegung.DDI)
                {
                    // The Fundament slots are tested only after none of the 16 Euter slots
                    // matched.
                    tier.Fundamentmerkmal.Bewegung = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Hinterbeinstellung.DDI)
                {
                    tier.Fundamentmerkmal.Hinterbeinstellung = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Hinterbeinwinkelung.DDI)
                {
                    tier.Fundamentmerkmal.Hinterbeinwinkelung = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Klauenwinkel.DDI)
                {
                    tier.Fundamentmerkmal.Klauenwinkel = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Limax.DDI)
                {
                    tier.Fundamentmerkmal.Limax = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.NiedrigeTrachtenhoehe.DDI)
                {
                    tier.Fundamentmerkmal.NiedrigeTrachtenhoehe = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.SpastischeParese.DDI)
                {
                    tier.Fundamentmerkmal.SpastischeParese = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Spreizklaue.DDI)
                {
                    tier.Fundamentmerkmal.Spreizklaue = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Sprunggelenk.DDI)
                {
                    tier.Fundamentmerkmal.Sprunggelenk = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.Umdreherposition.DDI)
                {
                    tier.Fundamentmerkmal.Umdreherposition = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.VerstellteVorderbeine.DDI)
                {
                    tier.Fundamentmerkmal.VerstellteVorderbeine = b;
                }
                else if (b.DDI == tier.Fundamentmerkmal.WeicheFessel.DDI)
                {
                    tier.Fundamentmerkmal.WeicheFessel = b;
                }

                //Koerpermerkmal
                else if (b.DDI == tier.Koerpermerkmal.BCS.DDI)
                {
                    // The Koerper slots follow the 12 Fundament tests; an eigenschaft whose DDI
                    // matches no slot falls through and is ignored.
                    tier.Koerpermerkmal.BCS = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Beckenbreite.DDI)
                {
                    tier.Koerpermerkmal.Beckenbreite = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Beckenneigung.DDI)
                {
                    tier.Koerpermerkmal.Beckenneigung = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Groesse.DDI)
                {
                    tier.Koerpermerkmal.Groesse = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Koerpertiefe.DDI)
                {
                    tier.Koerpermerkmal.Koerpertiefe = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.LoseSchulter.DDI)
                {
                    tier.Koerpermerkmal.LoseSchulter = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Senkscheide.DDI)
                {
                    tier.Koerpermerkmal.Senkscheide = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.Staerke.DDI)
                {
                    tier.Koerpermerkmal.Staerke = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.TiefliegendeSchwanz.DDI)
                {
                    tier.Koerpermerkmal.TiefliegendeSchwanz = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.WeicheNiere.DDI)
                {
                    tier.Koerpermerkmal.WeicheNiere = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.WeicherRuecken.DDI)
                {
                    tier.Koerpermerkmal.WeicherRuecken = b;
                }
                else if (b.DDI == tier.Koerpermerkmal.WenigHerztiefe.DDI)
                {
                    tier.Koerpermerkmal.WenigHerztiefe = b;
                }

                //Milchmerkmal
                else if (b.DDI == tier.Milchtypmerkmal.Harmonie.DDI)
                {
                    // Last group: only the four Milchtyp slots remain, and a miss here leaves the
                    // eigenschaft unassigned.
                    tier.Milchtypmerkmal.Harmonie = b;
                }
                else if (b.DDI == tier.Milchtypmerkmal.Milchcharakter.DDI)
                {
                    tier.Milchtypmerkmal.Milchcharakter = b;
                }
                else if (b.DDI == tier.Milchtypmerkmal.Rippenauspraegung.DDI)
                {
                    tier.Milchtypmerkmal.Rippenauspraegung = b;
                }
                else if (b.DDI == tier.Milchtypmerkmal.Skelett.DDI)
                {
                    tier.Milchtypmerkmal.Skelett = b;
                }
                
            }
        }


        /// <summary>
        /// Methode, um die Liste mit Tierbewertungen vorzubereiten.
        /// Die Methode stellt sicher, dass die Values alle in den richtigen Slot landen
        /// </summary>
        /// <param name="tierListe"></param>
        public void TierbewertungVorbereiten(ref List<Tierbewertung> tierListe)
        {
            // The list itself is never reassigned, so the ref has no effect on the caller's
            // variable; the changes go into each Tierbewertung's merkmale. All four merkmale and
            // their lists must be non-null.
            foreach (Tierbewertung tier in tierListe)
            {
                //Eutermerkmal vorbereiten
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Zentralband);

                // Items are appended without clearing first, so calling this twice on the same
                // objects places every slot in the list twice.
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.StrichplatzierungVorne);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.StrichplatzierungHinten);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Strichlaenge);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.VordereuterAufhaengung);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.EuterTiefe);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Eutertexture);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Vordereuterlastig);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.EuterGestuft);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.VordereStricheNichtSenkrecht);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.HintereStricheNichtSenkrecht);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Hintereuterhoehe);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.DuenneStriche);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.Strichfistel);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.HintereStricheZuWeitHinten);
                tier.Eutermerkmal.Bewertungseigenschaften.Add(tier.Eutermerkmal.KurzeStricheHinten);
                //Fundamentmerkmal vorbereiten
          
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Bewegung);
                // Adds the 12 Fundament slots in the same order the slot matcher tests them.
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Hinterbeinstellung);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Hinterbeinwinkelung);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Klauenwinkel);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Limax);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.NiedrigeTrachtenhoehe);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.SpastischeParese);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Spreizklaue);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Sprunggelenk);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.Umdreherposition);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.VerstellteVorderbeine);
                tier.Fundamentmerkmal.Bewertungseigenschaften.Add(tier.Fundamentmerkmal.WeicheFessel);
                //Koërmpermerkmal vorbereiten

                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.BCS);
                // Adds the 12 Koerper slots.
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Beckenbreite);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Beckenneigung);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Groesse);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Koerpertiefe);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.LoseSchulter);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Senkscheide);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.Staerke);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.TiefliegendeSchwanz);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.WeicheNiere);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.WeicherRuecken);
                tier.Koerpermerkmal.Bewertungseigenschaften.Add(tier.Koerpermerkmal.WenigHerztiefe);
                //Milchtypmerkmal vorbereiten
     
                tier.Milchtypmerkmal.Bewertungseigenschaften.Add(tier.Milchtypmerkmal.Harmonie);
                // Adds the 4 Milchtyp slots, giving 44 entries per Tierbewertung after one pass.
                tier.Milchtypmerkmal.Bewertungseigenschaften.Add(tier.Milchtypmerkmal.Milchcharakter);
                tier.Milchtypmerkmal.Bewertungseigenschaften.Add(tier.Milchtypmerkmal.Rippenauspraegung);
                tier.Milchtypmerkmal.Bewertungseigenschaften.Add(tier.Milchtypmerkmal.Skelett);
            }
        }



        /// <summary>
        /// Looks up by Id alone, whereas the save paths also compare Tiernummer. Eigenschaften are
        /// loaded before the parent row.
        /// </summary>
        public Tierbewertung GebeTierbewertungMitId(string tierbewertungId)
        {
            var eigenschaften = ConnectionSqlite.Table<Bewertungseigenschaft>().Where(b => b.TierbewertungId == tierbewertungId).ToList();

            // When no row has this Id, FirstOrDefault yields null and the next statement throws a
            // NullReferenceException.
            var tierbewertung = ConnectionSqlite.Table<Tierbewertung>().Where(t => t.Id == tierbewertungId).FirstOrDefault();

            //merkmale der Tierbewertung erstellen
            tierbewertung.Milchtypmerkmal = new Milchtypmerkmal(tierbewertung.Id);
            // The merkmale are built even when no eigenschaften were found, so the caller always
            // gets four non-null merkmal objects.
            tierbewertung.Fundamentmerkmal = new Fundamentmerkmal(tierbewertung.Id);
            tierbewertung.Eutermerkmal = new Eutermerkmal(tierbewertung.Id);
            tierbewertung.Koerpermerkmal = new Koerpermerkmal(tierbewertung.Id);

            foreach (Bewertungseigenschaft eigenschaft in eigenschaften)
            {
                tierbewertung.Milchtypmerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                tierbewertung.Koerpermerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                tierbewertung.Fundamentmerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
                tierbewertung.Eutermerkmal.BewertungseigenschaftUebernehmen(eigenschaft);
            }

            // Places the loaded eigenschaften into named slots by DDI, exactly as in
            // GebeAlleTierbewertungenFuerTeilnehmer.
            MerkmalEigenschaftenAktualisieren(eigenschaften, tierbewertung);

            return tierbewertung;
        }

        #endregion

    }
}
