/*
 * Recursive binary searches over sorted arrays and lists of positions, plus helpers that widen a
 * hit to the neighbouring entries that share or cover the same line. Each search halves the range
 * [low, high] and calls itself with middle + 1 or middle - 1 until it finds the key or the range
 * becomes empty. On a miss, most searches return a boundary: high, the last entry before the key,
 * or low, the insertion point, chosen by returnHigh; a few return -1. The wrapper methods run one
 * search from 0 to Count - 1, then scan outward from the hit and report a first and last index
 * through out parameters. Nothing is stored between calls, so each result depends only on the
 * arguments and on the list being sorted by the key that search compares.
 */
using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SearchAndReplace
{
    /// <summary>
    /// Each search level halves the range, so recursion depth grows with the logarithm of the range
    /// size: about 20 levels for a million entries.
    /// </summary>
    class BinarySearchCompare
    {
        #region CompareBaseCompareCaseInsensitive und string.Compare
        /// <summary>
        /// Casts names to object[] and each element to string, and compares case-insensitively. A
        /// miss returns high, the index where the range closed, which is -1 when the search ran off
        /// the low end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindNameIndex(object names, object name, int low, int high)
        {
            if (high < low)
            {
                return high;
            }

            // Addition binds tighter than the shift, so this is (low + high) / 2 for non-negative
            // bounds; for example, low 3 and high 8 give 5.
            int middle = low + high >> 1;

            // The element comes first and name second, so a result of 1 moves to higher indices
            // and -1 to lower ones; any other value falls through to returning middle.
            int result = string.Compare((string)((object[])names)[middle], (string)name, true);

            if (result == 1)
            {
                return FindNameIndex(names, name, middle + 1, high);
            }
            if (result == -1)
            {
                return FindNameIndex(names, name, low, middle - 1);
            }
            return middle;
        }

        /// <summary>
        /// Same halving as FindNameIndex, but it answers only found or not found. Name is the first
        /// argument to the comparison, so a name that sorts after the element moves the search up;
        /// the array must therefore be ascending, ignoring case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsName(object names, object name, int low, int high)
        {
            if (high < low)
            {
                return false;
            }

            int middle = low + high >> 1;

            string current = (string)((object[])names)[middle];

            // Case-insensitive compare; a result of 1 goes up, -1 goes down, and any other value
            // returns true.
            int result = string.Compare((string)name, current, true);

            if (result == 1)
            {
                return ContainsName(names, name, middle + 1, high);
            }
            if (result == -1)
            {
                return ContainsName(names, name, low, middle - 1);
            }
            return true;
        }
        #endregion
        #region CompareMathIquals suchen Array

        /// <summary>
        /// Searches an ascending int[]. On a miss, returnHigh picks the neighbour: in [2, 5, 9]
        /// with value 6, middle 1 holds 5 so the search goes up; middle 2 holds 9 so it goes down;
        /// the range closes with low 2 and high 1. The result is 1 (the last smaller entry) when
        /// returnHigh is true and 2 (the insertion point) when it is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM(object values, int value, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                // The result can be -1 (value below every entry, with returnHigh) or the array
                // length (value above every entry, without returnHigh), so callers must
                // range-check it.
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int current = ((int[])values)[middle];

            if (value > current)
            {
                return ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM(values, value, middle + 1, high, returnHigh);
            }
            if (value < current)
            {
                return ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM(values, value, low, middle - 1, returnHigh);
            }
            return middle;
        }

        /// <summary>
        /// Like ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM with returnHigh fixed to true: a miss gives
        /// the index of the last smaller value. In [4, 8], value 1 ends with high -1, so the result
        /// is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(object values, int value, int low, int high)
        {
            if (high < low)
            {
                return high;
            }

            int middle = low + high >> 1;

            int current = ((int[])values)[middle];

            if (value > current)
            {
                return MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(values, value, middle + 1, high);
            }
            if (value < current)
            {
                return MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(values, value, low, middle - 1);
            }
            return middle;
        }
        #endregion

        #region JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG
        /// <summary>
        /// Requires an ascending int[]. Only an exact hit returns an index; in [3, 7, 11], value 7
        /// matches at middle 1 on the first step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(object values, int value, int low, int high)
        {
            if (high < low)
            {
                // A miss gives -1, so a caller cannot tell between positions here. Use
                // ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM when the gap matters.
                return -1;
            }

            int middle = low + high >> 1;

            int current = ((int[])values)[middle];

            if (value > current)
            {
                return JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(values, value, middle + 1, high);
            }
            if (value < current)
            {
                return JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(values, value, low, middle - 1);
            }
            return middle;
        }

        #endregion

        #region CompareDeklarationselement Suche nach dem letzten zeitlich letzen Eintrag

        /// <summary>
        /// Searches a list sorted by DeklarationsPosition, comparing line (Item1) first and column
        /// (Item2) only when the lines are equal. A miss returns low, the insertion index: with
        /// positions (3,4) and (5,1) and a new position (5,0), the search goes up past (3,4), then
        /// down because 0 &lt; 1, and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DDDLHNBPCECBLMKHBKOMGADGBOAJGDAJEPBF(/* ref */ List<DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct> DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListe, Tuple<int, int> NeuePosition, int low, int high)
        {
            if (high < low)
            {
                return low;
            }

            int middle = low + high >> 1;

            int middleLine = DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListe[middle].DeklarationsPosition.Item1, middleColumn = DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListe[middle].DeklarationsPosition.Item2;

            // A later line, or the same line with a greater column, counts as greater, which gives
            // a lexicographic order on (line, column).
            if (NeuePosition.Item1 > middleLine || NeuePosition.Item1 == middleLine && NeuePosition.Item2 > middleColumn)
            {
                return DDDLHNBPCECBLMKHBKOMGADGBOAJGDAJEPBF(DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListe, NeuePosition, middle + 1, high);
            }
            if (NeuePosition.Item1 < middleLine || NeuePosition.Item1 == middleLine && NeuePosition.Item2 < middleColumn)
            {
                return DDDLHNBPCECBLMKHBKOMGADGBOAJGDAJEPBF(DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListe, NeuePosition, low, middle - 1);
            }
            return middle;
        }
        #endregion

        #region CompareSuchmuster
        /// <summary>
        /// Searches the ascending SuchWortPositionenStart list of one entry for a start position.
        /// On a hit, found is true. On a miss, found stays false and the result is high or low as
        /// chosen by returnHigh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindSearchWordStartIndex(object /* as LstFileSuchWortStartEndeZeileNummerKlasse */ searchWord, int position, int low, int high, bool flag, bool returnHigh, out bool found)
        {
            // Reset on every call, because each recursive level passes found on as its own out
            // argument. Only the level that hits an exact match sets it to true.
            found = false;

            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            // Only high is checked against the list length; with the usual bounds 0 and Count - 1
            // this never triggers, and a larger high ends the search with -1 instead of indexing
            // past the end.
            if (high >= ((LstFileSuchWortStartEndeZeileNummerKlasse)searchWord).SuchWortPositionenStart.Count)
            {
                return -1;
            }

            int current = ((LstFileSuchWortStartEndeZeileNummerKlasse)searchWord).SuchWortPositionenStart[middle];

            if (position > current)
            {
                return FindSearchWordStartIndex(searchWord, position, middle + 1, high, flag, returnHigh, out found);
            }
            if (position < current)
            {
                return FindSearchWordStartIndex(searchWord, position, low, middle - 1, flag, returnHigh, out found);
            }

            found = true;

            return middle;
        }

        /// <summary>
        /// Picks the start of the position list of the entry at index. Searching down gives 0, the
        /// first position. Searching up gives Count - 1, the last position, which is -1 when that
        /// entry has no positions. An index of -1 or one past the end also gives -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetBoundarySearchWordIndex(List<LstFileSuchWortStartEndeZeileNummerKlasse> SuchListe_, int index, bool searchUp)
        {
            if (index == -1 || index >= SuchListe_.Count)
            {
                return -1;
            }

            if (!searchUp)
            {
                return 0;
            }

            return SuchListe_[index].SuchWortPositionenStart.Count - 1;
        }

        /// <summary>
        /// Searches SuchListe_, which must be ascending by SuchWortNummer, for the number carried
        /// by searchWord. A miss returns high, the last entry with a smaller number, or -1 if there
        /// is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(List<LstFileSuchWortStartEndeZeileNummerKlasse> SuchListe_, object searchWord, int low, int high)
        {
            if (high < low)
            {
                return high;
            }

            int middle = low + high >> 1;

            if (high >= SuchListe_.Count)
            {
                return -1;
            }

            if (((LstFileSuchWortStartEndeZeileNummerKlasse)searchWord).SuchWortNummer > SuchListe_[middle].SuchWortNummer)
            {
                return LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(SuchListe_, searchWord, middle + 1, high);
            }
            if (((LstFileSuchWortStartEndeZeileNummerKlasse)searchWord).SuchWortNummer < SuchListe_[middle].SuchWortNummer)
            {
                return LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(SuchListe_, searchWord, low, middle - 1);
            }
            return middle;
        }

        /// <summary>
        /// Finds the entry for a file line in a list sorted ascending by SuchWortZeile. A miss
        /// returns high, the last entry on an earlier line, or -1 when every entry is later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CKCGAPMLKPNOLIMAAHOPFGBKNLKEAHBONPML(List<LstFileSuchWortStartEndeZeileNummerKlasse> SuchListeInDatei_, int line, int low, int high)
        {
            if (high < low)
            {
                return high;
            }

            int middle = low + high >> 1;

            if (high >= SuchListeInDatei_.Count)
            {
                return -1;
            }

            if (line > SuchListeInDatei_[middle].SuchWortZeile)  // Zeile
            {
                return CKCGAPMLKPNOLIMAAHOPFGBKNLKEAHBONPML(SuchListeInDatei_, line, middle + 1, high);
            }
            if (line < SuchListeInDatei_[middle].SuchWortZeile)
            {
                return CKCGAPMLKPNOLIMAAHOPFGBKNLKEAHBONPML(SuchListeInDatei_, line, low, middle - 1);
            }
            return middle;
        }

        /// <summary>
        /// First finds the entry whose SuchWortZeile equals line, then searches that entry's start
        /// positions for position. When no entry is on that line, the method returns the last
        /// earlier entry (high) and leaves found false and positionIndex -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // for Zeilenmuster
        internal static int IGPHJKPEMKPJPIGAILELKJEKCOIMOJGGLODN(List<LstFileSuchWortStartEndeZeileNummerKlasse> SuchListeInDatei_, int line, int position, int low, int high, out bool found, out int positionIndex)
        {
            found = false;
            positionIndex = -1;

            if (high < low)
            {
                return high;
            }

            int middle = low + high >> 1;

            if (high >= SuchListeInDatei_.Count)
            {
                return -1;
            }

            if (line > SuchListeInDatei_[middle].SuchWortZeile)  // Zeile testen
            {
                return IGPHJKPEMKPJPIGAILELKJEKCOIMOJGGLODN(SuchListeInDatei_, line, position, middle + 1, high, out found, out positionIndex);
            }
            if (line < SuchListeInDatei_[middle].SuchWortZeile)
            {
                return IGPHJKPEMKPJPIGAILELKJEKCOIMOJGGLODN(SuchListeInDatei_, line, position, low, middle - 1, out found, out positionIndex);
            }

            // An entry with no start positions is still returned, with positionIndex -1 and found
            // false. Otherwise returnHigh is true, so a missed position gives the last start
            // before it, or -1.
            if (SuchListeInDatei_[middle].SuchWortPositionenStart.Count > 0)
            {
                positionIndex = FindSearchWordStartIndex(SuchListeInDatei_[middle], position, 0, SuchListeInDatei_[middle].SuchWortPositionenStart.Count - 1, false, true, out found);
            }
            return middle;
        }

        #endregion

        #region CompareSuchWort Achtung Rekursion
        /// <summary>
        /// Locates the entry holding a given absolute line, then the nearest start position on it,
        /// stepping to the neighbouring entry when no position on that line fits. searchUp chooses
        /// the direction of every fallback, and positionIndex is written on every path that does
        /// not return -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(object workspace, List<LstFileSuchWortStartEndeZeileNummerKlasse> SuchListe_, int absoluteLine, int position, int low, int high, bool flag, bool searchUp, ref int positionIndex)
        {
            if (high < low)
            {
                // When the range closes, the boundary entry in the search direction supplies
                // positionIndex. Searching up takes the last position of entry high; searching
                // down takes the first position of entry low. If that index is off the list, the
                // result is -1.
                positionIndex = GetBoundarySearchWordIndex(SuchListe_, searchUp ? high : low, searchUp);

                return searchUp ? high : low;
            }

            int middle = low + high >> 1;

            if (high >= SuchListe_.Count)
            {
                return -1;
            }

            // The line compared with absoluteLine is computed per entry from the workspace, the
            // entry's VerzeichnisDateiName and its SuchWortZeile. SuchListe_ must be ascending by
            // this computed value.
            int middleLine = ((CompileResults.CompileFileInfo)workspace).AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK((CompileResults.CompileFileInfo)workspace, SuchListe_[middle].VerzeichnisDateiName,
                                                                  SuchListe_[middle].SuchWortZeile);

            if (absoluteLine > middleLine)
            {
                return LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(workspace, SuchListe_, absoluteLine, position, middle + 1, high, flag, searchUp, ref positionIndex);
            }
            if (absoluteLine < middleLine)
            {
                return LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(workspace, SuchListe_, absoluteLine, position, low, middle - 1, flag, searchUp, ref positionIndex);
            }
            // An entry with no positions returns middle and leaves positionIndex as the caller
            // passed it.
            if (SuchListe_[middle].SuchWortPositionenStart.Count > 0)
            {
                bool found;

                // searchUp is passed as returnHigh. When searching up, a position before every
                // start yields -1; when searching down, a position after every start yields Count.
                // Both cases go to the fallback below.
                positionIndex = FindSearchWordStartIndex(SuchListe_[middle], position, 0, SuchListe_[middle].SuchWortPositionenStart.Count - 1, flag, searchUp, out found);

                if (positionIndex == -1 || positionIndex >= SuchListe_[middle].SuchWortPositionenStart.Count)
                {
                    if (searchUp) // hoch suchen
                    {
                        // Steps to the previous entry and takes its last position. At entry 0
                        // there is nothing earlier, so the result stays on entry 0 with
                        // positionIndex 0.
                        if (middle > 0)
                        {
                            middle--;
                            positionIndex = GetBoundarySearchWordIndex(SuchListe_, middle, searchUp);
                        }
                        else
                        {
                            positionIndex = 0;
                        }
                    }
                    else
                    {
                        // Steps to the next entry and takes its first position. On the last entry
                        // it stays and clamps to that entry's last position; for example, an entry
                        // with 4 starts gives positionIndex 3.
                        if (middle < SuchListe_.Count - 1)
                        {
                            middle++;
                            positionIndex = GetBoundarySearchWordIndex(SuchListe_, middle, searchUp);
                        }
                        else
                        {
                            positionIndex = SuchListe_[SuchListe_.Count - 1].SuchWortPositionenStart.Count - 1;
                        }
                    }
                }
            }
            return middle;
        }

        #endregion
        #region CompareFehlerFeld Suche nach AbsFehlerPos

        /// <summary>
        /// Searches FehlerListe_ by a computed line and then by FehlerPositionenEnde, so the list
        /// must be sorted by the pair (computed line, end). Each entry's line comes from the zeiger
        /// workspace, the entry's VerzeichnisDateiName and its FehlerZeile. A miss returns high or
        /// low as chosen by returnHigh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(object zeiger, List<LstFileFehlerStartEndeZeileNummerKlasse> FehlerListe_, int sucheZeileAbsNeu, int sucheZeileAbsAlt, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            if (high >= FehlerListe_.Count)
            {
                return -1;
            }

            int middleLine = ((CompileResults.CompileFileInfo)zeiger).AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK((CompileResults.CompileFileInfo)zeiger, FehlerListe_[middle].VerzeichnisDateiName,
                                                          FehlerListe_[middle].FehlerZeile);

            if (sucheZeileAbsNeu > middleLine)
            {
                return MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(zeiger, FehlerListe_, sucheZeileAbsNeu, sucheZeileAbsAlt, middle + 1, high, returnHigh);
            }
            if (sucheZeileAbsNeu < middleLine)
            {
                return MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(zeiger, FehlerListe_, sucheZeileAbsNeu, sucheZeileAbsAlt, low, middle - 1, returnHigh);
            }

            // Reached only when the computed lines are equal; the end position breaks the tie in
            // the same up-or-down way.
            if (sucheZeileAbsAlt > FehlerListe_[middle].FehlerPositionenEnde)
            {
                return MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(zeiger, FehlerListe_, sucheZeileAbsNeu, sucheZeileAbsAlt, middle + 1, high, returnHigh);
            }
            if (sucheZeileAbsAlt < FehlerListe_[middle].FehlerPositionenEnde)
            {
                return MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(zeiger, FehlerListe_, sucheZeileAbsNeu, sucheZeileAbsAlt, low, middle - 1, returnHigh);
            }
            return middle;
        }

        #endregion 
        #region CompareLoop
        /// <summary>
        /// Searches loops sorted ascending by the line of PositionLoopBegriff. When several loops
        /// start on the same line, a hit can land on any one of them, so
        /// CFOBBHPBJEHGBPGNLPBDCNBOEDOJBNMAMOLA widens it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindLoopIndex(List<LoopInformationenStruct> LoopInformationenListe_, int line, int low, int high, bool returnHigh) // ZeilenCompareLoop
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = LoopInformationenListe_[middle].PositionLoopBegriff.Item1;

            if (line > middleLine)
            {
                return FindLoopIndex(LoopInformationenListe_, line, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return FindLoopIndex(LoopInformationenListe_, line, low, middle - 1, returnHigh);
            }

            return middle;
        }

        /// <summary>
        /// Walks back from index while each earlier loop still reaches the line, and stops at the
        /// first one that does not. The walk therefore returns the lowest index of an unbroken run
        /// of loops that span the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetFirstEnclosingLoopIndex(List<LoopInformationenStruct> LoopInformationenListe_, int index, int line)
        {
            int firstIndex = index;

            for (int i = index - 1; i >= 0; i--)
            {
                LoopInformationenStruct loop = LoopInformationenListe_[i];

                if (loop.PositionLoopBegriff.Item1 + loop.PositionEndeDesLoops.Item1 >= line)
                {
                    firstIndex = i;
                }
                else
                {
                    return firstIndex;
                }
            }
            return firstIndex;
        }

        /// <summary>
        /// Walks forward from index while the next loop starts on or before the line. Because the
        /// list is ascending and the entry at index starts exactly on that line, this collects the
        /// loops that start on the same line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetLastLoopIndexOnLine(List<LoopInformationenStruct> LoopInformationenListe_, int index, int line)
        {
            int lastIndex = index;

            for (int i = index + 1; i < LoopInformationenListe_.Count; i++)
            {
                if (LoopInformationenListe_[i].PositionLoopBegriff.Item1 <= line)
                {
                    lastIndex = i;
                }
                else
                {
                    return lastIndex;
                }
            }
            return lastIndex;
        }

        /// <summary>
        /// Gives the index range of loops relevant to a line: from the first loop that still spans
        /// it to the last loop starting on it. When no loop starts exactly on the line, both
        /// outputs get the search's miss value: -1, Count, or the neighbour chosen by returnHigh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // ZeilenCompareLoop
        internal static void CFOBBHPBJEHGBPGNLPBDCNBOEDOJBNMAMOLA(List<LoopInformationenStruct> LoopInformationenListe_, int line, out int firstIndex, out int lastIndex, bool returnHigh)
        {
            int index = FindLoopIndex(LoopInformationenListe_, line, 0, LoopInformationenListe_.Count - 1, returnHigh);

            // Count is possible when returnHigh is false and the line is after every loop start;
            // -1 is possible when returnHigh is true and the line is before every loop start.
            if (index == -1 || index == LoopInformationenListe_.Count || LoopInformationenListe_[index].PositionLoopBegriff.Item1 != line)
            {
                firstIndex = lastIndex = index;

                return;
            }

            firstIndex = GetFirstEnclosingLoopIndex(LoopInformationenListe_, index, line);
            lastIndex = GetLastLoopIndexOnLine(LoopInformationenListe_, index, line);
        }

        #endregion
        #region CompareDeklarationDefinitionAssigns
        /// <summary>
        /// Searches entries sorted by ZeilenNrInDatei and then by PositionInZeile. A miss returns
        /// high or low as chosen by returnHigh; for example, entries (2,5) and (2,9) with a target
        /// of (2,7) give 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(List<DeklarationDefinitionAssignStruct> DeklarationDefinitionAssignsListe_, int line, int position, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = DeklarationDefinitionAssignsListe_[middle].ZeilenNrInDatei;

            if (line > middleLine)
            {
                return NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(DeklarationDefinitionAssignsListe_, line, position, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(DeklarationDefinitionAssignsListe_, line, position, low, middle - 1, returnHigh);
            }

            if (position > DeklarationDefinitionAssignsListe_[middle].PositionInZeile)
            {
                return NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(DeklarationDefinitionAssignsListe_, line, position, middle + 1, high, returnHigh);
            }
            if (position < DeklarationDefinitionAssignsListe_[middle].PositionInZeile)
            {
                return NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(DeklarationDefinitionAssignsListe_, line, position, low, middle - 1, returnHigh);
            }

            return middle;
        }
        #endregion
        #region CompareCodeFoldingPositionen
        #region AbsolutePos

        /// <summary>
        /// Searches folding regions sorted ascending by ZeilenNrStart. A miss returns high (the
        /// last region starting earlier, or -1) or low (the insertion point, up to Count).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int line, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = CodeFoldingPositionenListe_[middle].ZeilenNrStart;

            if (line > middleLine)
            {
                return AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe_, line, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe_, line, low, middle - 1, returnHigh);
            }
            return middle;
        }

        #endregion
        #region CodeFoldingTreeViewPosition
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int OPOOAGHKLNGIGBFOCJJKKLECPGFKAPIGLBFD(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int line)
        {
            // returnHigh is false, so a miss gives the insertion point and an out-of-range result
            // can only be Count. An empty list gives 0, which is the same as Count.
            int index, firstIndex = AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe_, line, 0, CodeFoldingPositionenListe_.Count - 1, false);

            if (firstIndex > -1 && firstIndex < CodeFoldingPositionenListe_.Count)
            {
                index = GetCodeFoldingLastIndex(CodeFoldingPositionenListe_, firstIndex, line);

                // After a miss, the entry at index starts after the line, so widening stops at
                // once and no increment happens; the insertion point comes back unchanged.
                if (index < CodeFoldingPositionenListe_.Count && CodeFoldingPositionenListe_[index].ZeilenNrStart == line)
                {
                    index++;
                }
            }
            else
            {
                index = CodeFoldingPositionenListe_.Count;
            }
            return index;
        }
        #endregion
        #region CompareCodeFoldingPositionenGetFirstIndex
        /// <summary>
        /// Scans back from startIndex for the first region of the group around the line. A region
        /// that misses the line moves firstIndex to just after it. Without searchEnclosing, the
        /// scan stops at the first such miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCodeFoldingFirstIndex(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int startIndex, int line, bool checkFolded, bool searchEnclosing)
        {
            int firstIndex = startIndex;

            for (int i = startIndex; i >= 0; i--)
            {
                CodeFoldingPositionStruct position = CodeFoldingPositionenListe_[i];

                if (CodeFoldingPositionenListe_[i].ZeilenNrStart > line || // im Dokument hinterher
                    CodeFoldingPositionenListe_[i].ZeilenNrEnde < line)    // im Dokument vorher
                {
                    firstIndex = MathBase.Min(i + 1, firstIndex);

                    // With searchEnclosing, a miss still ends the scan when checkFolded is set and
                    // the region is not IndirektEingeklapptTrue, or when the region is one of the
                    // three SearchShrink types. Because && binds before ||, checkFolded applies
                    // only to the folded test.
                    if (!searchEnclosing || (checkFolded && !position.IndirektEingeklapptTrue
                            || position.CodeFoldingType == CodeFoldingType.SearchShrink
                            || position.CodeFoldingType == CodeFoldingType.SearchShrinkElemente
                           || position.CodeFoldingType == CodeFoldingType.SearchShrinkElementeBeforeStart))
                    {
                        return firstIndex;
                    }
                }
                else if (searchEnclosing && position.ZeilenNrStart < line && position.ZeilenNrEnde > line)
                {
                    // A region that strictly encloses the line (starting before it and ending
                    // after it) pulls firstIndex down to itself. This lets an enclosing region
                    // found past a gap in the scan become the first index.
                    firstIndex = MathBase.Min(i, firstIndex);
                }
            }

            return firstIndex;
        }
        #endregion
        #region CompareCodeFoldingPositionenGetLastIndex
        /// <summary>
        /// Scans forward from startIndex and stops at the first region that misses the line or has
        /// a SearchShrink type. It returns the region before that one, but never less than
        /// startIndex. If nothing stops the scan, it returns the last index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCodeFoldingLastIndex(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int startIndex, int line)
        {
            for (int i = startIndex; i < CodeFoldingPositionenListe_.Count; i++)
            {
                CodeFoldingPositionStruct position = CodeFoldingPositionenListe_[i];

                if (position.ZeilenNrStart > line || // im Dokument hinterher
                    position.ZeilenNrEnde < line ||   // im Dokument vorher

                    position.CodeFoldingType == CodeFoldingType.SearchShrink ||
                    position.CodeFoldingType == CodeFoldingType.SearchShrinkElemente ||
                    position.CodeFoldingType == CodeFoldingType.SearchShrinkElementeBeforeStart)
                {
                    return MathBase.Max(i - 1, startIndex);
                }
            }
            return CodeFoldingPositionenListe_.Count - 1;
        }

        /// <summary>
        /// Gives the range of folding regions that cover a line. Both outputs are -1 when nothing
        /// fits. With searchEnclosing, regions that strictly enclose the line and lie before the
        /// hit can widen the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int line, out int firstIndex, out int lastIndex,
                                                          bool checkFolded, bool searchEnclosing)
        {
            firstIndex = -1;
            lastIndex = -1;

            // returnHigh is true, so the hit is the last region starting on or before the line, or
            // -1 when every region starts later.
            int index = AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe_, line, 0, CodeFoldingPositionenListe_.Count - 1, true);

            if (index < 0 || index >= CodeFoldingPositionenListe_.Count)
            {
                return;
            }

            // Without searchEnclosing, the nearest region must itself cover the line, or there is
            // no result.
            if (!searchEnclosing)
            {
                if (CodeFoldingPositionenListe_[index].ZeilenNrStart > line || // im Dokument hinterher
                    CodeFoldingPositionenListe_[index].ZeilenNrEnde < line)    // im Dokument vorher
                {
                    return;
                }
            }

            firstIndex = GetCodeFoldingFirstIndex(CodeFoldingPositionenListe_, index, line, checkFolded, searchEnclosing);

            lastIndex = GetCodeFoldingLastIndex(CodeFoldingPositionenListe_, index, line);

            // The widened range can end on a region that stops before the line, because
            // GetCodeFoldingLastIndex never returns less than startIndex. If that region is the
            // whole range, there is no result. Otherwise it is dropped from the end; for example,
            // a range of 2..5 whose region 5 ends early becomes 2..4.
            if (lastIndex == index && CodeFoldingPositionenListe_[lastIndex].ZeilenNrEnde < line)
            {
                if (firstIndex == lastIndex)
                {
                    firstIndex = -1;
                    lastIndex = -1;
                    return;
                }
                lastIndex = lastIndex - 1;
            }
        }

        #endregion
        #region CommentAllowedPos
        #region AbsolutePos

        /// <summary>
        /// The list must be sorted ascending by ZeilenNrStart. Miss handling follows returnHigh, as
        /// in AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindCommentIndex(List<CommentPositionenStruct> CommentPositionenListe_, int line, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = CommentPositionenListe_[middle].ZeilenNrStart;

            if (line > middleLine)
            {
                return FindCommentIndex(CommentPositionenListe_, line, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return FindCommentIndex(CommentPositionenListe_, line, low, middle - 1, returnHigh);
            }

            return middle;
        }

        #endregion
        #region CommentPositionTreeViewPosition
        /// <summary>
        /// Scans back from startIndex. Every comment block that misses the line moves firstIndex to
        /// just after it. With searchEnclosing the scan never stops early, so the lowest miss
        /// decides: with blocks 0 and 2 covering, block 1 missing, and a start of 3, the result is
        /// 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCommentFirstIndex(List<CommentPositionenStruct> CommentPositionenListe_, int startIndex, int line, bool searchEnclosing)
        {
            int firstIndex = startIndex;

            for (int i = startIndex; i >= 0; i--)
            {
                if (CommentPositionenListe_[i].ZeilenNrStart > line || // im Dokument hinterher
                    CommentPositionenListe_[i].ZeilenNrEnde < line)    // im Dokument vorher
                {
                    firstIndex = MathBase.Min(i + 1, firstIndex);

                    if (!searchEnclosing)
                    {
                        return firstIndex;
                    }
                }
            }
            return firstIndex;
        }
        #endregion
        #region CommentPositionenGetLastIndex
        /// <summary>
        /// Scans forward from startIndex and stops at the first comment block that misses the line.
        /// It returns the block before that one, but not less than startIndex. When every later
        /// block covers the line, it returns the last index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCommentLastIndex(List<CommentPositionenStruct> CommentPositionenListe_, int startIndex, int line)
        {
            for (int i = startIndex; i < CommentPositionenListe_.Count; i++)
            {
                if (CommentPositionenListe_[i].ZeilenNrStart > line || // im Dokument hinterher
                    CommentPositionenListe_[i].ZeilenNrEnde < line) // im Dokument vorher
                {
                    return MathBase.Max(i - 1, startIndex);
                }
            }
            return CommentPositionenListe_.Count - 1;
        }
        #endregion
        #region COMMENTTREEVIEWFERTIG	
        /// <summary>
        /// Gives the range of comment blocks around a line, built the same way as the folding range
        /// in IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI but without any type or folded checks. Both
        /// outputs are -1 when nothing fits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MEPINDFJJPJABPDDFKGAKCMBCMBDIBCEGOJH(List<CommentPositionenStruct> CommentPositionenListe_, int line, out int firstIndex,
                                                          out int lastIndex, bool searchEnclosing)
        {
            firstIndex = -1;
            lastIndex = -1;

            // returnHigh is true, so the hit is the last comment starting on or before the line,
            // or -1 when all comments start later.
            int index = FindCommentIndex(CommentPositionenListe_, line, 0, CommentPositionenListe_.Count - 1, true);

            if (index < 0 || index >= CommentPositionenListe_.Count)
            {
                return;
            }

            if (!searchEnclosing)
            {
                if (CommentPositionenListe_[index].ZeilenNrStart > line || // im Dokument hinterher
                    CommentPositionenListe_[index].ZeilenNrEnde < line)    // im Dokument vorher
                {
                    return;
                }
            }

            firstIndex = GetCommentFirstIndex(CommentPositionenListe_, index, line, searchEnclosing);

            lastIndex = GetCommentLastIndex(CommentPositionenListe_, index, line);

            // Trims a range whose last block ends before the line. A range made of only that block
            // is cleared to -1 and -1.
            if (lastIndex == index && CommentPositionenListe_[lastIndex].ZeilenNrEnde < line)
            {
                if (firstIndex == lastIndex)
                {
                    firstIndex = -1;
                    lastIndex = -1;
                    return;
                }
                lastIndex = lastIndex - 1;
            }
        }

        #endregion
        #endregion
        #endregion
        #region CompareArraylist Deklarationsinformationen und SystemDeklarationsnamensInformationen

        #region Compareabsoluteposition	
        /// <summary>
        /// Searches entries sorted ascending by ZeileSystemNameAbs. Several entries can share a
        /// line, so a hit may land on any of them, and OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP widens
        /// it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindSystemNameIndex(List<DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe_, int line, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = DeklarationsSystemNameUndDeklarationenListe_[middle].ZeileSystemNameAbs;

            if (line > middleLine)
            {
                return FindSystemNameIndex(DeklarationsSystemNameUndDeklarationenListe_, line, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return FindSystemNameIndex(DeklarationsSystemNameUndDeklarationenListe_, line, low, middle - 1, returnHigh);
            }
            return middle;
        }

        #endregion
        #region DeklarationsSystemNameUndDeklarationenListe und DeklarationsInformationenListe
        /// <summary>
        /// Walks back from index over entries with the same ZeileSystemNameAbs and returns the
        /// lowest such index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetFirstSystemNameIndexOnLine(List<DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe_, int index)
        {
            int firstIndex = index;

            for (int i = index - 1; i >= 0; i--)
            {
                if (DeklarationsSystemNameUndDeklarationenListe_[i].ZeileSystemNameAbs == DeklarationsSystemNameUndDeklarationenListe_[index].ZeileSystemNameAbs)
                {
                    firstIndex = i;
                }
                else
                {
                    return firstIndex;
                }
            }
            return firstIndex;
        }

        /// <summary>
        /// Walks forward from index over entries with the same ZeileSystemNameAbs and returns the
        /// highest such index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetLastSystemNameIndexOnLine(List<DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe_, int index)
        {
            int lastIndex = index;

            for (int i = index + 1; i < DeklarationsSystemNameUndDeklarationenListe_.Count; i++)
            {
                if (DeklarationsSystemNameUndDeklarationenListe_[i].ZeileSystemNameAbs == DeklarationsSystemNameUndDeklarationenListe_[index].ZeileSystemNameAbs)
                {
                    lastIndex = i;
                }
                else
                {
                    return lastIndex;
                }
            }
            return lastIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(List<DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe_, int line, out int firstIndex, out int lastIndex, bool returnHigh)
        {
            // A null list gives -1 for both outputs instead of being searched.
            if (DeklarationsSystemNameUndDeklarationenListe_ == null)
            {
                firstIndex = lastIndex = -1;

                return;
            }

            int index = FindSystemNameIndex(DeklarationsSystemNameUndDeklarationenListe_, line, 0, DeklarationsSystemNameUndDeklarationenListe_.Count - 1, returnHigh);

            if (index == -1 || index == DeklarationsSystemNameUndDeklarationenListe_.Count || DeklarationsSystemNameUndDeklarationenListe_[index].ZeileSystemNameAbs != line)
            {
                firstIndex = lastIndex = index;

                return;
            }

            firstIndex = GetFirstSystemNameIndexOnLine(DeklarationsSystemNameUndDeklarationenListe_, index);
            lastIndex = GetLastSystemNameIndexOnLine(DeklarationsSystemNameUndDeklarationenListe_, index);
        }

        /// <summary>
        /// Walks back over all earlier declarations and keeps the lowest index whose line span
        /// covers the line. A gap does not stop the walk, so a covering declaration before a
        /// non-covering one is still found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetFirstDeclarationIndexCoveringLine(List<DeklarationsInformationenStruct> DeklarationsInformationenListe, int index, int line)
        {
            int firstIndex = index;

            // The base line comes from the back-reference of element 0, so each absolute line is
            // that base plus the entry's ZeileDeklarationsSymbolRel. Its span then runs to that
            // line plus PositionEndeDeklaration.Item1.
            int systemNameLine = DeklarationsInformationenListe[0].DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs;

            for (int i = index - 1; i >= 0; i--)
            {
                if (systemNameLine + DeklarationsInformationenListe[i].ZeileDeklarationsSymbolRel <= line &&
                    systemNameLine + DeklarationsInformationenListe[i].ZeileDeklarationsSymbolRel + DeklarationsInformationenListe[i].PositionEndeDeklaration.Item1 >= line)
                {
                    firstIndex = i;
                }
            }
            return firstIndex;
        }

        /// <summary>
        /// Walks forward from index while each declaration's span (the base line plus its relative
        /// line, up to that plus PositionEndeDeklaration.Item1) covers the line, and stops at the
        /// first that does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetLastDeclarationIndexCoveringLine(List<DeklarationsInformationenStruct> DeklarationsInformationenListe, int index, int line)
        {
            int lastIndex = index;
            int systemNameLine = DeklarationsInformationenListe[0].DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs;

            for (int i = index + 1; i < DeklarationsInformationenListe.Count; i++)
            {
                if (systemNameLine + DeklarationsInformationenListe[i].ZeileDeklarationsSymbolRel <= line &&
                    systemNameLine + DeklarationsInformationenListe[i].ZeileDeklarationsSymbolRel + DeklarationsInformationenListe[i].PositionEndeDeklaration.Item1 >= line)
                {
                    lastIndex = i;
                }
                else
                {
                    return lastIndex;
                }
            }
            return lastIndex;
        }

        /// <summary>
        /// Finds the declarations of one system-name entry starting on an absolute line, measured
        /// as ZeileSystemNameAbs plus the relative line. It then widens the hit to neighbours whose
        /// spans cover that line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(DeklarationsSystemNameUndDeklarationenStruct systemName, int line, out int firstIndex, out int lastIndex, bool returnHigh)
        {
            int index;

            // An empty declaration list is not searched; it gets the -1 miss value directly.
            if (systemName.DeklarationsInformationenListe.Count == 0)
            {
                index = -1;
            }
            else
            {
                index = FindDeclarationIndex(systemName, line, 0, MathBase.Max(systemName.DeklarationsInformationenListe.Count - 1, 0), returnHigh);
            }

            // Widening happens only on an exact start-line hit; every miss passes the search's
            // boundary value through to both outputs.
            if (index == -1 || index == systemName.DeklarationsInformationenListe.Count || systemName.ZeileSystemNameAbs + systemName.DeklarationsInformationenListe[index].ZeileDeklarationsSymbolRel != line)
            {
                firstIndex = lastIndex = index;
                return;
            }

            firstIndex = GetFirstDeclarationIndexCoveringLine(systemName.DeklarationsInformationenListe, index, line);
            lastIndex = GetLastDeclarationIndexCoveringLine(systemName.DeklarationsInformationenListe, index, line);
        }

        /// <summary>
        /// Works like the overload above, but the search uses relative lines and ignores the base
        /// line. The covering checks add element 0's system-name line to each relative line, and
        /// they test against relativeLine + lineOffset instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // COMPAREMATHIQUALS
        internal static void IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(List<DeklarationsInformationenStruct> DeklarationsInformationenListe, int relativeLine, int lineOffset, out int firstIndex, out int lastIndex, bool flag, bool returnHigh)
        {
            int deklarationsInformationenIndex = FindDeclarationIndex(DeklarationsInformationenListe, relativeLine, 0, DeklarationsInformationenListe.Count - 1, returnHigh);

            if (deklarationsInformationenIndex == -1 || deklarationsInformationenIndex == DeklarationsInformationenListe.Count || DeklarationsInformationenListe[deklarationsInformationenIndex].ZeileDeklarationsSymbolRel != relativeLine)
            {
                firstIndex = lastIndex = deklarationsInformationenIndex;
                return;
            }

            firstIndex = GetFirstDeclarationIndexCoveringLine(DeklarationsInformationenListe, deklarationsInformationenIndex, relativeLine + lineOffset);
            lastIndex = GetLastDeclarationIndexCoveringLine(DeklarationsInformationenListe, deklarationsInformationenIndex, relativeLine + lineOffset);
        }

        /// <summary>
        /// Searches by absolute line, which is the entry's ZeileSystemNameAbs plus each
        /// declaration's ZeileDeklarationsSymbolRel, so the declarations must be ascending by
        /// relative line. A miss returns high or low as chosen by returnHigh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindDeclarationIndex(DeklarationsSystemNameUndDeklarationenStruct systemName, int line, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = systemName.ZeileSystemNameAbs + systemName.DeklarationsInformationenListe[middle].ZeileDeklarationsSymbolRel;

            if (line > middleLine)
            {
                return FindDeclarationIndex(systemName, line, middle + 1, high, returnHigh);
            }
            if (line < middleLine)
            {
                return FindDeclarationIndex(systemName, line, low, middle - 1, returnHigh);
            }
            return middle;
        }

        /// <summary>
        /// Same search as the overload above, but on the relative line alone, with no base line
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindDeclarationIndex(List<DeklarationsInformationenStruct> DeklarationsInformationenListe, int relativeLine, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = DeklarationsInformationenListe[middle].ZeileDeklarationsSymbolRel;

            if (relativeLine > middleLine)
            {
                return FindDeclarationIndex(DeklarationsInformationenListe, relativeLine, middle + 1, high, returnHigh);
            }
            if (relativeLine < middleLine)
            {
                return FindDeclarationIndex(DeklarationsInformationenListe, relativeLine, low, middle - 1, returnHigh);
            }
            return middle;
        }

        /// <summary>
        /// Searches by each declaration's relative end line: ZeileDeklarationsSymbolRel plus
        /// PositionEndeDeklaration.Item1. The list must be ascending by that sum; for example, a
        /// start of 2 and an end Item1 of 3 give 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindDeclarationEndIndex(List<DeklarationsInformationenStruct> DeklarationsInformationenListe, int relativeLine, int low, int high, bool returnHigh)
        {
            if (high < low)
            {
                return returnHigh ? high : low;
            }

            int middle = low + high >> 1;

            int middleLine = DeklarationsInformationenListe[middle].ZeileDeklarationsSymbolRel + DeklarationsInformationenListe[middle].PositionEndeDeklaration.Item1;

            if (relativeLine > middleLine)
            {
                return FindDeclarationEndIndex(DeklarationsInformationenListe, relativeLine, middle + 1, high, returnHigh);
            }
            if (relativeLine < middleLine)
            {
                return FindDeclarationEndIndex(DeklarationsInformationenListe, relativeLine, low, middle - 1, returnHigh);
            }
            return middle;
        }

        #endregion
        #endregion
        #region constructor
        /// <summary>
        /// Every search member is static and needs no instance; creating one only runs the call in
        /// the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinarySearchCompare()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }

        #endregion

        #region AlwaysTrue - False
        /// <summary>
        /// These return fixed values, true and false, and read no state.
        /// </summary>
        internal static bool AlwaysTrue() => true;

        internal static bool AlwaysFalse() => false;

        #endregion
    }
}
