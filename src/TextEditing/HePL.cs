/*
 * Finds keyword, comment-marker or current-word occurrences in the tab's lines and stores their
 * positions in per-line result lists. Two overloads of LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL take
 * either a line range or an array of line numbers. Each builds the search text and its cumulative
 * character counts, looks up where the covered lines start and end in the comment list, then runs
 * a search that fills a ConcurrentQueue of hits. The range overload searches every word of a set
 * in parallel, while the array overload runs one case-insensitive regex. A placement method chosen
 * by the search type then drains the queue into the tab's result lists, so placement has to follow
 * the search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using GmsManager;
namespace TextEditing
{
    #region HePL
    internal partial class DocumentTab
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ErrorType LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(int StartPosInCommentsListe1, int EndPosInCommentsListe1,
            ReservedSuchTyp reservedSuchTyp, CommentsStruct MutterDateiComments)
        {
            int ersteZeile, letzteZeile, StartPosInCommentsListe, EndPosInCommentsListe;
            string text; List<int> AnzahlZeichenKumuliert;
            HashSet<string> ReservedWords; ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe;
            // An inverted range is not an error: for example, start 8 and end 5 search nothing and
            // return none.
            if (StartPosInCommentsListe1 > EndPosInCommentsListe1)
                return ErrorType.none;
            try
            {
                // The end is clamped to the last line; with 100 lines, an end of 120 becomes 99.
                if (EndPosInCommentsListe1 >= GetVisibleLines())
                    EndPosInCommentsListe1 = GetVisibleLines() - 1;

                // For comment search, each line in the range gets a fresh empty hit list first, so
                // hits from an earlier pass on these lines are dropped while lines outside the
                // range keep theirs.
                if (reservedSuchTyp == ReservedSuchTyp.CommentSuche)
                {
                    for (int s = StartPosInCommentsListe1; s <= EndPosInCommentsListe1; s++)
                        BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON[s] = new List<Tuple<int, CommentTyp>>();
                }

                ersteZeile = StartPosInCommentsListe1; letzteZeile = EndPosInCommentsListe1;
                text = GmsManager.BaseStatic.LibFunctions.GetSearchText(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, reservedSuchTyp, StartPosInCommentsListe1, EndPosInCommentsListe1);
                if (reservedSuchTyp == ReservedSuchTyp.SuchtextSelektiert)
                    AnzahlZeichenKumuliert = GmsManager.BaseStatic.LibFunctions.BerechneAnzahlZeichenKumuliert(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, 0);
                else
                    AnzahlZeichenKumuliert = GmsManager.BaseStatic.LibFunctions.BerechneAnzahlZeichenKumuliert(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(ersteZeile, letzteZeile - ersteZeile + 1), 0);

                // Both stay -1 when the comment list is null, and the end stays -1 when the start
                // index is not below the list's count.
                StartPosInCommentsListe = -1;
                EndPosInCommentsListe = -1;
                if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO != null)
                {
                    // The start is looked up at column 0 of the first line with the flag false,
                    // and the end at the last line's full length with the flag true; a
                    // 40-character line is looked up at column 40.
                    StartPosInCommentsListe = CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, MutterDateiComments,
                        HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[StartPosInCommentsListe1], StartPosInCommentsListe1, 0, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
                    if (StartPosInCommentsListe < NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count)
                        EndPosInCommentsListe = CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, MutterDateiComments,
                            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[EndPosInCommentsListe1], EndPosInCommentsListe1,
                            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[EndPosInCommentsListe1].Length, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, true);
                }

                // The range start passed here matches the counts chosen above: 0 with the
                // whole-list counts, and ersteZeile with the slice counts.
                ErrorType err = KalkuliereReservedSearchOderReservedWordPositions(reservedSuchTyp, MutterDateiComments, text, AnzahlZeichenKumuliert,
                    StartPosInCommentsListe, EndPosInCommentsListe, null, reservedSuchTyp == ReservedSuchTyp.SuchtextSelektiert ? 0 : ersteZeile,
                    out ReservedWords, out ConcurrentPositionAndWordListe);
                // A failed search comes back as EventError and nothing is placed, so the comment
                // lists reset above stay empty for the range.
                if (err != ErrorType.none)
                    return ErrorType.EventError;

                // Types other than these three get no placement here, so their hits are dropped.
                if ((reservedSuchTyp == ReservedSuchTyp.SuchtextSelektiert) || (reservedSuchTyp == ReservedSuchTyp.LoopDefinitionNeuSuchenInZeilen))
                {
                    HNLLMFEBFMENFNFHIHCFGDFNADEKOMNFGJOK(ReservedWords, ConcurrentPositionAndWordListe);
                }
                else if (reservedSuchTyp == ReservedSuchTyp.CommentSuche)
                {
                    PutFoundCommentPositions(ReservedWords, ConcurrentPositionAndWordListe);
                    // Queue order follows the parallel search, not the text, so each line with two
                    // or more hits is sorted by position (hits at 12 and 3 become 3, 12); the
                    // Count bound keeps w inside the list.
                    for (int w = StartPosInCommentsListe1; w <= EndPosInCommentsListe1 && w < BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count; w++)
                    {
                        if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON[w].Count > 1)
                            BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON[w].Sort((t1, t2) => t1.Item1.CompareTo(t2.Item1));
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions become EventError without logging, unlike the array overload, which
                // logs them and returns CalculationError.
                return ErrorType.EventError;
            }

            return ErrorType.none;
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int FindInsertionPointStart(int[] characterPositionList, int[] search, int iStart)
        {
            MathBase.Min(characterPositionList.Length - 1, search.Length - iStart - 1);
            int i = iStart;
            while (i < iStart)
            {
                if (characterPositionList[i] != search[i - iStart])
                {
                    return i;
                }
                i++;
            }

            return iStart;
        }
        /// <summary>
        /// Gives the first and last index of search: -1 and -1 when it is empty, otherwise 0 and
        /// Length - 1, so four entries give 0 and 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void GetIndeciesFromUnkown(int[] characterPositionList, int[] search,out int i, out int iEND)
        {
            if (search.Length == 0)
            {
                i = -1;
                iEND = -1;
            }
            else
            {
                i = 0;
                iEND = search.Length - 1;
            }
        }


        /// <summary>
        /// TextAnzahlZuletzt_ holds the line numbers to search; its entries index the tab's lines
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ErrorType LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(int[] TextStartInZeilen_, int[] TextAnzahlZuletzt_,
            ReservedSuchTyp reservedSuchTyp, CommentsStruct MutterDateiComments)

        {
            string text_; List<string> zeilen;
            List<int> AnzahlZeichenKumuliert;
            int StartPosInCommentsListe, EndPosInCommentsListe;
            HashSet<string> ReservedWords; ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe;
            // An empty line list returns before any reset, so earlier results stay as they were.
            if (TextAnzahlZuletzt_.Length == 0)
                return ErrorType.none;
            try
            {
                // The list is not empty here, so TextStartEndePosInZeilensuche is 0 and iEND is
                // Length - 1; five lines give 0 and 4.
                GetIndeciesFromUnkown(TextStartInZeilen_, TextAnzahlZuletzt_, out int TextStartEndePosInZeilensuche, out int iEND);

                // Results are reset before searching. For the current-word search this makes one
                // empty list per array entry, which gives PutFoundReservedPositionsToSearchResults
                // a slot for each index.
                if (reservedSuchTyp == ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate)
                    ONBLPGIKIHAGBJJPKIPGNBKLNKBEJIMNEMNA(TextAnzahlZuletzt_, reservedSuchTyp);
                else if (reservedSuchTyp == ReservedSuchTyp.AktuellesWort)
                    ResetFoundPositionsForCurrentWord(TextAnzahlZuletzt_);

                // zeilen receives the lines the text was built from, and the counts are computed
                // from them alone.
                text_ = GmsManager.BaseStatic.LibFunctions.GetSearchText(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, reservedSuchTyp, TextAnzahlZuletzt_, out zeilen);
                AnzahlZeichenKumuliert = GmsManager.BaseStatic.LibFunctions.BerechneAnzahlZeichenKumuliert(zeilen, 0);

                StartPosInCommentsListe = -1;
                EndPosInCommentsListe = -1;
                if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO != null)
                {
                    // Only the first and last entries feed the comment lookup; entries between
                    // them do not change StartPosInCommentsListe or EndPosInCommentsListe.
                    int ersteZeile = TextAnzahlZuletzt_[0];
                    int letzteZeile = TextAnzahlZuletzt_[TextAnzahlZuletzt_.Length - 1];
                    StartPosInCommentsListe = CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, MutterDateiComments,
                        HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[ersteZeile], ersteZeile, 0, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
                    if (StartPosInCommentsListe < NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count)
                        EndPosInCommentsListe = CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, MutterDateiComments,
                            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[letzteZeile], letzteZeile,
                            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[letzteZeile].Length, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, true);
                }

                // The range start is 0 because the counts describe zeilen alone, and the line
                // array is handed on to every match check.
                ErrorType _err = GetReservedSearchersAndWords(TextStartEndePosInZeilensuche, reservedSuchTyp, MutterDateiComments, text_, AnzahlZeichenKumuliert,
                    StartPosInCommentsListe, EndPosInCommentsListe, TextAnzahlZuletzt_, 0, out ReservedWords, out ConcurrentPositionAndWordListe);
                if (_err != ErrorType.none)
                    return ErrorType.EventError;

                // Current-word hits go into the slots reset above; every other type goes to
                // EPKJJACCLKDPNCDBKNADNBCNPGCEMMDEKNGA together with the word set.
                if (reservedSuchTyp == ReservedSuchTyp.AktuellesWort)
                    PutFoundReservedPositionsToSearchResults(TextAnzahlZuletzt_, ConcurrentPositionAndWordListe);
                else
                    EPKJJACCLKDPNCDBKNADNBCNPGCEMMDEKNGA(TextAnzahlZuletzt_, ReservedWords, ConcurrentPositionAndWordListe);
            }
            catch (Exception mye)
            {
                // Failures here are logged as harmless and reported as CalculationError.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(mye, "Error 1406bb", this, Severity.harmless, false);
                return ErrorType.CalculationError;
            }

            return ErrorType.none;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorType GetReservedSearchersAndWords(int ersteIndex, ReservedSuchTyp reservedSuchTyp, CommentsStruct MutterDateiComments,
         string text, List<int> AnzahlZeichenKumuliert, int StartPosInCommentsListe, int EndePosInCommentsListe, int[] VisibleLines_,
            int ErsteZeileBeiRange, out HashSet<string> ReservedWords, out ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            // With no comment settings the marker string is a single NUL character; otherwise it
            // is the one-character string of CommentFirstPlaceChar, shared by every match check.
            string CommentFirstPlaceString = MutterDateiComments == null ? "\0" : MutterDateiComments.CommentFirstPlaceChar.ToString();
            // Both out values are created before the try so they are set on every return path;
            // this method does not add to ReservedWords.
            ConcurrentPositionAndWordListe = new ConcurrentQueue<ConcurrentPositionAndWordStruct>();
            ReservedWords = new HashSet<string>();
            try
            {


                string reservedSearchString;
                // The full analysis uses one fixed alternation. IgnoreCase plus the word
                // boundaries make "Sets" match SETS?, while "Setting" does not match, because "t"
                // follows "Set" and there is no boundary there.
                if (reservedSuchTyp == ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate)
                {
                    reservedSearchString = @"\b(Abort|ACRONYMS?|ALIAS|ALL|AND|BINARY|CARD|DISPLAY|ELSE|EPS|EQUATIONS?|EXECUTE(_(UN)?LOAD(DI)?)?|"
                    + @"FILES?|FOR|FREE|IF|INF|INTEGER|LOOP|MODELS?|NA|(NON)?NEGATIVE|NOT?|OPTIONS?"
                    + @"|ORD?|PARAMETERS?|POSITIVE|PROD|PUT(PAGE|_UTILITY|CLOSE)?|REPEAT|SCALARS?|SEMI(CONT|INT)|SETS?"
                    + @"|SINGLETON|SMAX|SMIN|SOLVE|SOS(1|2)|SUM|SYSTEM|TABLE|THEN|UNTIL|VARIABLES?|WHILE|YES)\b";
                }
                else
                {
                    // Other types search only the current word field, wrapped in word boundaries;
                    // its text goes into the pattern unchanged.
                    reservedSearchString = @"\b(" + IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA + @")\b";
                }


                MatchCollection theMatches_ = Regex.Matches(text, reservedSearchString, RegexOptions.IgnoreCase);


                // This counter is passed by ref and kept across all matches, which Regex returns
                // left to right, so PruefeTreffer can carry state from one match to the next.
                int anzahlZeilenSchnittMengeMatchindex = 0;



                foreach (Match match in theMatches_)
                {
                    // The first rejected match stops the loop with CalculationError; hits queued
                    // by earlier matches stay in the out queue.
                    if (PruefeTreffer(ersteIndex, match.Value, match.Length, AnzahlZeichenKumuliert, reservedSuchTyp,
                        MutterDateiComments, CommentFirstPlaceString, true, VisibleLines_, ErsteZeileBeiRange,
                        match.Index, StartPosInCommentsListe,
                    ref anzahlZeilenSchnittMengeMatchindex, EndePosInCommentsListe,
                    ref  ConcurrentPositionAndWordListe) != ErrorType.none)
                        return ErrorType.CalculationError;
                }





                return ErrorType.none;

            }
            catch (Exception mye)
            {
                if (mye != null)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(mye, "Error 1406f", this, Severity.harmless, false);
                    return ErrorType.CalculationError;

                }
            }

            return ErrorType.none;
        }

        /// <summary>
        ///Can not be inlined
        /// </summary>
        /// <param name="reservedWords">Result provided</param>
        /// <param name="ConcurrentPositionAndWordListe">Result provided</param>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorType KalkuliereReservedSearchOderReservedWordPositions(ReservedSuchTyp reservedSuchTyp, CommentsStruct MutterDateiComments,
         string text, List<int> AnzahlZeichenKumuliert, int StartPosInCommentsListe, int EndePosInCommentsListe, int[] VisibleLines_,
            int ErsteZeileBeiRange, out HashSet<string> reservedWords, out ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            HashSet<string> ReservedWords;

            ConcurrentPositionAndWordListe = new ConcurrentQueue<ConcurrentPositionAndWordStruct>();
            reservedWords = new HashSet<string>();
            try
            {
                // The word set comes from the language table keyed by search type. The
                // current-word search is the exception and searches only
                // IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA.
                if (reservedSuchTyp != ReservedSuchTyp.AktuellesWort)
                {
                    ReservedWords = LanguageData.GmsLanguageTables.NPEPIECJNBPJNIJFEJMIIKMDHICBJNPOELMD[reservedSuchTyp];

                }
                else
                { ReservedWords = new HashSet<string>(); ReservedWords.Add(IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA); }
                reservedWords = ReservedWords;


                // For the full analysis, when OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() and its
                // DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO are both set, the words are copied into a
                // case-insensitive set, so "Set" and "SET" become one entry that is searched once.
                if ((reservedSuchTyp == ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate) && (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                    &&    (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO != null))
                {
                    reservedWords = new HashSet<string>(reservedWords, StringComparer.InvariantCultureIgnoreCase);
                }
                // Comment search replaces the set with keys built from the comment settings.
                // PutFoundCommentPositions later looks each found word up in
                // JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM, so each found word needs an entry there.
                if (reservedSuchTyp == ReservedSuchTyp.CommentSuche)
                {
                    reservedWords = ErstelleKommentarSchluessel(MutterDateiComments);
                }

                try
                {
                    string CommentFirstPlaceString = MutterDateiComments == null ? "\0" : MutterDateiComments.CommentFirstPlaceChar.ToString();
                    bool ErrorFound = false;
                    // Hits from all words collect in this local queue, which reaches the out
                    // parameter only when no word failed; a failed run leaves the empty queue
                    // created above.
                    ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe_ = new ConcurrentQueue<ConcurrentPositionAndWordStruct>();



                    // Words are searched concurrently, so the queue mixes words and lines in no
                    // fixed order. ErrorFound is only ever set to true, so concurrent writes
                    // cannot disagree.
                    Parallel.ForEach(reservedWords, reservedSearchString =>
                    {

                        if (SucheWortInText(StartPosInCommentsListe, 0, reservedSearchString, text, AnzahlZeichenKumuliert, reservedSuchTyp, MutterDateiComments, CommentFirstPlaceString,
                          EndePosInCommentsListe, VisibleLines_, ErsteZeileBeiRange,
                        ref ConcurrentPositionAndWordListe_) != ErrorType.none)
                          { ErrorFound = true; }

                    });

                    if (ErrorFound)
                    {

                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error 1406c", this, Severity.harmless, false);
                        return ErrorType.CalculationError;
                    }

                    ConcurrentPositionAndWordListe = ConcurrentPositionAndWordListe_;

                }
                catch (Exception mye)
                {
                    // Exceptions thrown inside the loop arrive here wrapped by Parallel.ForEach in
                    // an AggregateException.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(mye, "Error 1405b", this, Severity.harmless, false);
                    return ErrorType.CalculationError;
                }


            }
            catch (Exception mye)
            {
                if (mye != null)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(mye, "Error 1406b", this, Severity.harmless);
                    return ErrorType.CalculationError;

                }
            }

            return ErrorType.none;
        }


        /// <summary>
        /// The number of lines the search may reach; a range end at or past it is clamped to the
        /// last line.
        /// </summary>
        private int GetVisibleLines() => HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;

        /// <summary>
        /// One empty hit list per chosen line for the current-word search, so the slot indices
        /// match the array indices (as the reserved-word buckets are reset).
        /// </summary>
        private void ResetFoundPositionsForCurrentWord(int[] zeilenNummern)
        {
            HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG = new List<List<int>>();
            for (int i = 0; i < zeilenNummern.Length; i++)
                HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG.Add(new List<int>());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PutFoundReservedPositionsToSearchResults(int[] gefundeneZeilen, ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            // All search threads have finished when this runs, so the loop drains the queue
            // completely and ends once it is empty.
            while (ConcurrentPositionAndWordListe.Count > 0)
            {
                ConcurrentPositionAndWordStruct thecps;
                if (ConcurrentPositionAndWordListe.TryDequeue(out thecps))
                {

                   int k1Ca = SearchAndReplace.BinarySearchCompare.JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(gefundeneZeilen, thecps.ZeilenNr, 0, gefundeneZeilen.Length - 1);

                    // Results at or beyond the number of slots are dropped, so only indices 0 to
                    // Length - 1 from the reset receive positions.
                    if (k1Ca < HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG.Count)
                        HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG[k1Ca].Add(thecps.PositionInZeile);
                }
            }


        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PutFoundCommentPositions(HashSet<string> ReservedWords, ConcurrentQueue<ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            // Same draining as for the current word, but each hit also carries its word, which
            // selects the comment type.
            while (ConcurrentPositionAndWordListe.Count > 0)
            {
                ConcurrentPositionAndWordStruct thecps;
                if (ConcurrentPositionAndWordListe.TryDequeue(out thecps))
                {
                    string text = thecps.Word;
                    // The found word must be a key of this table, which holds the words from the
                    // comment-key set searched above.
                    CommentTyp thetyp = JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM[text];


                    // ZeilenNr indexes the per-line lists directly, so it must be below their
                    // count; entries are appended in queue order and sorted afterwards by the
                    // range overload.
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON[thecps.ZeilenNr].Add(new Tuple<int, CommentTyp>(thecps.PositionInZeile, thetyp));
                }
            }

        }

    }
    #endregion
}
