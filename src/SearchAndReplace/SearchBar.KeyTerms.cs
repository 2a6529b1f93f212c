/*
 * Finds the lines of a text that are tied to every key term, then drops any line that is also tied
 * to a value term. The worker method walks the lines in blocks of 10000 and calls SucheZeilen once
 * for the key terms and once for the value terms. It groups the returned line numbers per term and
 * passes them to GemeinsameZeilenOhneWerte, which intersects the key lists and removes lines
 * listed for any value term. For each remaining line it records where every key term occurs and
 * reports that block's records through the background worker's progress. Every stage polls the
 * same worker's CancellationPending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace SearchAndReplace
{
    partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Returns true only when every list holds wert at its current position. A position at or
        /// past its list's end gives false. With no positions at all the result is true. The loop
        /// runs over positionen, so listen needs at least that many entries.
        /// </summary>
        System.Boolean PositionenZeigenAufWert(System.Int32[][] listen, System.Int32[] positionen, System.Int32 wert)
        {
            for (System.Int32 index = 0; index < positionen.Length; index++)
            {
                if (listen[index].Length <= positionen[index])
                { return false; }
                if (listen[index][positionen[index]] != wert)
                { return false; }
            }
            return true;
        }

        /// <summary>
        /// Moves each position forward past every consecutive entry equal to wert, stopping at the
        /// list's end. The next round of GemeinsameZeilenOhneWerte then starts on a larger value
        /// when the lists are ascending.
        /// </summary>
        void PositionenUeberWertHinaus(System.Int32[][] listen, System.Int32[] positionen, System.Int32 wert)
        {
            for (System.Int32 index = 0; index < positionen.Length; index++)
            {
                while (positionen[index] < listen[index].Length && listen[index][positionen[index]] == wert)
                {
                    positionen[index]++;
                }
            }
        }

        /// <summary>
        /// Walks the key lists with one cursor each and, each round, takes the largest current
        /// value as the candidate. Candidates held by every list are collected. The cursor array is
        /// sized by the key term count, which the caller matches to schluesselZeilen. Every
        /// collected line equal to an entry in any value list is then removed. On cancellation the
        /// partial result is returned, and the caller checks the flag again.
        /// </summary>
        System.Collections.Generic.List<System.Int32> GemeinsameZeilenOhneWerte(System.Int32[][] schluesselZeilen, System.Int32[][] werteZeilen)
        {
            System.Boolean fertig = false;
            System.Int32[] positionen = new System.Int32[EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count];
            System.Collections.Generic.List<System.Int32> ergebnis = new System.Collections.Generic.List<System.Int32>();
            // One key term with no lines makes the intersection empty. This check also keeps the
            // first candidate read below in range.
            foreach (var zeilenListe in schluesselZeilen)
            { if (zeilenListe.Length == 0) { return ergebnis; } }
            for (; !fertig;)
            {
                if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending) { return ergebnis; }
                System.Int32 kandidat = 0;
                System.Int32 index = 0;
                foreach (var zeilenListe in schluesselZeilen)
                {
                    // Starting from 0, the candidate becomes the highest value under any cursor;
                    // for example, cursors on 4, 9 and 6 give 9.
                    kandidat = GmsManager.MathBase.Max(kandidat, zeilenListe[positionen[index++]]);
                }
                index = 0;
                foreach (var zeilenListe in schluesselZeilen)
                {
                    // Each cursor is handed by reference to AHCNKCPCKPKPCAMCMECEJGJCGEMDDAOOIACK
                    // together with the candidate, so that call can move it before the check
                    // below.
                    AHCNKCPCKPKPCAMCMECEJGJCGEMDDAOOIACK(zeilenListe, kandidat, ref positionen[index++]);
                }
                if (PositionenZeigenAufWert(schluesselZeilen, positionen, kandidat))
                {
                    ergebnis.Add(kandidat);
                }
                // All cursors move past the candidate whether or not it was taken, so the same
                // value is never added twice.
                PositionenUeberWertHinaus(schluesselZeilen, positionen, kandidat);
                index = 0;
                // The intersection ends as soon as any one cursor runs off its list, since no
                // later value can then be in all lists.
                foreach (var position in positionen)
                {
                    if (position >= schluesselZeilen[index++].Length)
                    { fertig = true; }
                }
            }
            for (var liste = 0; liste < werteZeilen.Length; liste++)
            {
                // Removal walks each value list and the result from their ends together, reading
                // both as ascending. Example: with result [3, 7, 9] and value list [7, 9], 9
                // matches index 2 and is removed. treffer is then clamped to 1, 7 matches and is
                // removed, and [3] is left.
                System.Int32 treffer = ergebnis.Count - 1;
                if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending) { return ergebnis; }
                for (var eintrag = werteZeilen[liste].Length - 1; eintrag >= 0 && treffer > -1; eintrag--)
                {
                    if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending) { return ergebnis; }
                    // RemoveAt shrinks the list, so treffer is clamped to the last valid index
                    // before it is read.
                    treffer = GmsManager.MathBase.Min(treffer, ergebnis.Count - 1);
                    // Moves down past result lines larger than the current value line; the loop
                    // body is empty and its work is the decrement.
                    for (; treffer > -1 && ergebnis[treffer] > werteZeilen[liste][eintrag]; treffer--) ;
                    if (treffer > -1 && werteZeilen[liste][eintrag] == ergebnis[treffer])
                    {
                        ergebnis.RemoveAt(treffer);
                    }
                }
            }
            return ergebnis;
        }

        /// <summary>
        /// Searches lines ZeilenNrMin up to the block end in parallel, one task per term. A line
        /// containing the term (ignoring case) triggers a whole-word count over the joined block
        /// text. When that count reaches the threshold field, the line and its qualifying
        /// neighbours are queued with the term. Returns none with the collected list, or EventError
        /// on failure or cancellation; in that case gefundeneZeilen stays empty.
        /// </summary>
        GmsManager.ErrorType SucheZeilen(TextEditing.ZeilenSpeicher AlleZeilen, System.String VerknuepfteZeilen, System.Int32 ZeilenNrMin, List<String> SuchTextListe, out List<GmsManager.ConcurrentZeilenNrAndWordStruct> gefundeneZeilen)
        {
            // These flags and excOut are shared by all parallel tasks. A task that sets
            // ForeachCancel makes the others return at their next check, and excOut holds the
            // exception from whichever failing task wrote last.
            bool ForeachCancel = false;
            bool ForeachError = false;
            Exception excOut = null;
            gefundeneZeilen = new List<GmsManager.ConcurrentZeilenNrAndWordStruct>();
            // The concurrent queue lets several term tasks add hits at once. The same line can be
            // queued more than once; the caller folds these into hash sets.
            ConcurrentQueue<GmsManager.ConcurrentZeilenNrAndWordStruct> ConcurrentOrUnwantedZeilenNrQueue = new ConcurrentQueue<GmsManager.ConcurrentZeilenNrAndWordStruct>();
            // The joined text has one newline fewer than it has lines, so the count plus one is
            // the block's line count. For example, ZeilenNrMin 10000 with 9999 newlines gives an
            // end of 20000, clamped to AlleZeilen.Count.
            System.Int32 blockEnde = GmsManager.MathBase.Min(AlleZeilen.Count, ZeilenNrMin + VerknuepfteZeilen.Count(c => c == '\n') + 1);

            Parallel.ForEach(SuchTextListe, suchText =>
            {
                try
                {
                    for (System.Int32 zeile = ZeilenNrMin; zeile < blockEnde; zeile++)
                    {
                        if (ForeachCancel) { return; }
                        if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending) { ForeachCancel = true; return; }
                        // This substring test gates the regex count below. The count itself runs
                        // over the whole block text, not just this line.
                        if (AlleZeilen[zeile].IndexOf(suchText, 0, StringComparison.InvariantCultureIgnoreCase) > -1)
                        {
                            // The term is regex-escaped, and a word boundary is required where
                            // it begins or ends with a word character.
                            if (WholeWordCounter.KAHEKKFNLLIAOACLJGCCGNKMMHCOGEHLGLIJ(System.Text.RegularExpressions.Regex.Matches(VerknuepfteZeilen, "(?(?=\\w)\\b)" + System.Text.RegularExpressions.Regex.Escape(suchText) + "(?(?<=\\w)\\b)", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace | System.Text.RegularExpressions.RegexOptions.IgnoreCase)) >= GEKDFHDKEMFJFNDCBICMPPBEPDLAMIFGFOHD)
                            {
                                System.Int32 von = GmsManager.MathBase.Max(ZeilenNrMin, zeile - JOEKKBFPMKIKBEPEPALJFLENKDKCCFOGLOFD - 1);
                                System.Int32 bis = GmsManager.MathBase.Min(zeile + JOEKKBFPMKIKBEPEPALJFLENKDKCCFOGLOFD + 1, AlleZeilen.Count);
                                GmsManager.ConcurrentZeilenNrAndWordStruct treffer;

                                for (var nachbar = von; nachbar < bis; nachbar++)
                                {
                                    if (ForeachCancel) { return; }
                                    if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending) { ForeachCancel = true; return; }
                                    // The hit line itself is always queued. A neighbour is queued
                                    // only when the ManagementClassManager check on that line with
                                    // the key term list passes.
                                    if (nachbar == zeile || ManagementClassManager.OEHJINAMJAEGFGFBFBCBGJHHHKABEAPAAILO(CCNGGLGGGJCHMPDNFKGGCLNGFGNAEPEHBNE.GFNLMOKBAENGNBILBBJGDDFKPKJGGNJHPMPD(EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO, AlleZeilen[nachbar]), WorkspaceCore.KeyTermPresence.PBMCHLPGDOBMMLOAONOONHEDFOLKHBDLJCICN))
                                    {

                                        treffer = new GmsManager.ConcurrentZeilenNrAndWordStruct(nachbar, suchText);
                                        ConcurrentOrUnwantedZeilenNrQueue.Enqueue(treffer);
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    ForeachError = true;
                    excOut = ex;
                }
            });


            // An error takes precedence over cancellation; it is logged and returned as
            // EventError.
            if (ForeachError)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(excOut, "Error 13301a", GmsManager.Severity.Normal, true);
                return GmsManager.ErrorType.EventError;
            }
            if (ForeachCancel || GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
            {
                return GmsManager.ErrorType.EventError;
            }
            // The copy is taken only after Parallel.ForEach has returned, so every task has
            // finished with the queue.
            gefundeneZeilen = ConcurrentOrUnwantedZeilenNrQueue.ToList();
            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Background worker body for one file's lines. It processes blocks of blockGroesse lines,
        /// and each block is searched, intersected and turned into result records. The block's
        /// records are then reported with the fortschritt value unchanged.
        /// </summary>
        void JIGOCKPHNLCBBLPPKHPNGDOHAFELEFHJFPIO(ref System.ComponentModel.DoWorkEventArgs args, System.String dateiName, TextEditing.ZeilenSpeicher zeilen, System.Int32 fortschritt, System.String[] dateien)
        {
            System.Int32 blockGroesse = 10000;//max in einem Thread verarbeitet werden.
            System.Boolean fertig = false;
            System.Int32 startZeile = 0;
            System.Int32 endZeile = 0;
            List<GmsManager.ConcurrentZeilenNrAndWordStruct> werteTreffer;

            List<GmsManager.ConcurrentZeilenNrAndWordStruct> schluesselTreffer;
            List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> ergebnisse;
            List<System.String> blockZeilen;
            System.String blockText;
            Dictionary<System.String, System.Collections.Generic.HashSet<System.Int32>> werteZeilen;
            Dictionary<System.String, System.Collections.Generic.HashSet<System.Int32>> schluesselZeilen;
            System.Int32[][] werteArrays;
            System.Int32[][] schluesselArrays;
            System.Int32 index = 0;
            System.Collections.Generic.List<System.Int32> trefferZeilen;

            if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
            {
                args.Cancel = true; return;
            }
            JFCKCBCCFCDNGNJJLFAJGNBEAGNEHIICMLIP = false;
            // With zero lines endZeile is 0, so the first block is empty and the loop ends after
            // one pass.
            endZeile = GmsManager.MathBase.Max(GmsManager.MathBase.Min(zeilen.Count, blockGroesse), 0);

            while (!fertig)
            {
                ergebnisse = new List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>();
                // This takes endZeile minus startZeile lines from startZeile, with endZeile used
                // as an exclusive bound.
                blockZeilen = zeilen.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(startZeile, endZeile - startZeile);
                blockText = string.Join("\n", blockZeilen);
                HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE = WorkspaceCore.TextPassBase.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(blockZeilen, 0);
                if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
                {
                    return;
                }
                // Key terms and value terms each get a separate search over the same block; any
                // result other than none cancels the whole run.
                if (SucheZeilen(zeilen, blockText, startZeile, EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO, out schluesselTreffer) != GmsManager.ErrorType.none)
                {
                    args.Cancel = true; return;
                }
                if (SucheZeilen(zeilen, blockText, startZeile, JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE, out werteTreffer) != GmsManager.ErrorType.none)
                {
                    args.Cancel = true; return;
                }

                // Both maps compare terms ignoring case, so two terms that differ only in case are
                // the same key. Dictionary.Add throws on the second one, as it does for an exact
                // duplicate.
                werteZeilen = new Dictionary<System.String, System.Collections.Generic.HashSet<System.Int32>>(StringComparer.InvariantCultureIgnoreCase);
                schluesselZeilen = new Dictionary<System.String, System.Collections.Generic.HashSet<System.Int32>>(StringComparer.InvariantCultureIgnoreCase);
                foreach (var schluessel in EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO)
                {
                    schluesselZeilen.Add(schluessel, new System.Collections.Generic.HashSet<System.Int32>());
                }
                foreach (var wert in JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE)
                {
                    werteZeilen.Add(wert, new System.Collections.Generic.HashSet<System.Int32>());
                }
                // The hash sets fold repeated hits on the same line into one entry per term.
                foreach (var treffer in schluesselTreffer)
                {
                    schluesselZeilen[treffer.Word].Add(treffer.ZeilenNr);
                }
                foreach (var treffer in werteTreffer)
                {
                    werteZeilen[treffer.Word].Add(treffer.ZeilenNr);
                }

                // The arrays follow the order of the term lists, so index i of schluesselArrays
                // belongs to the i-th key term. Their count matches the cursor array in
                // GemeinsameZeilenOhneWerte.
                schluesselArrays = new int[EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count][];
                werteArrays = new int[JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE.Count][];
                index = 0;
                foreach (var schluessel in EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO)
                {
                    schluesselArrays[index++] = schluesselZeilen[schluessel].ToArray();
                }
                index = 0;
                foreach (var wert in JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE)
                {
                    werteArrays[index++] = werteZeilen[wert].ToArray();
                }
                schluesselZeilen = null;

                trefferZeilen = GemeinsameZeilenOhneWerte(schluesselArrays, werteArrays);
                if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
                {
                    args.Cancel = true; return;
                }

                // Line numbers in trefferZeilen are absolute file line numbers, because
                // SucheZeilen starts at startZeile, so they index zeilen directly.
                foreach (var zeilenNr in trefferZeilen)
                {
                    List<System.Int32> startPositionen = new List<System.Int32>();
                    List<System.Int32> laengen = new List<System.Int32>();
                    System.String zeile = zeilen[zeilenNr];
                    foreach (var schluessel in EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO)
                    {
                        System.Int32 laenge = schluessel.Length;
                        System.Int32 position = 0;
                        // Finds every case-insensitive substring occurrence of each key term, not
                        // only whole words. Stepping one past each start also finds overlaps, for
                        // example "aa" in "aaa" at 0 and 1.
                        while (position > -1 && position < zeile.Length)
                        {
                            position = zeile.IndexOf(schluessel, position, StringComparison.InvariantCultureIgnoreCase);
                            if (position == -1) { break; }
                            startPositionen.Add(position);
                            laengen.Add(laenge);
                            position++;
                        }
                    }
                    System.Int32[] sortiertePositionen = startPositionen.ToArray();
                    System.Int32[] sortierteLaengen = laengen.ToArray();
                    // Array.Sort with two arrays sorts the positions ascending and moves each
                    // length along with its position, so each pair stays aligned.
                    Array.Sort(sortiertePositionen, sortierteLaengen);
                    // The counter field gives every record a running number across blocks and
                    // calls.
                    ergebnisse.Add(new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse(this.GEFMEODGCEAGLHDBGGOLEAILBJKKJGHDLBBC++, dateiName, zeilenNr, sortiertePositionen.ToList(), sortierteLaengen.ToList(), null, zeile));
                }

                // This stops once the block reaches the line count. The end then moves by one
                // block, clamped to the line count.
                if (endZeile >= zeilen.Count)
                {
                    fertig = true;
                }
                // Example with 25000 lines: the blocks are 0 to 10000, 10000 to 20000 and 20000 to
                // 25000, and then endZeile 25000 ends the loop.
                startZeile = endZeile;
                endZeile = GmsManager.MathBase.Min(zeilen.Count, endZeile + blockGroesse);
                // Progress is reported after every block, with a copy of that block's records.
                GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.ReportProgress(fortschritt, new WordHitLines(dateiName, ergebnisse.ToList()));
            }
        }

    }

}
