namespace TextEditing
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using GmsManager;

    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EPKJJACCLKDPNCDBKNADNBCNPGCEMMDEKNGA(int[] ZeilenNummern, System.Collections.Generic.HashSet<System.String> ReservedWords, System.Collections.Concurrent.ConcurrentQueue<GmsManager.ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            // The queue can be filled from other threads, so Count is only a hint; TryDequeue may
            // still fail, and that pass is then skipped.
            while (ConcurrentPositionAndWordListe.Count > 0)
            {
                if (ConcurrentPositionAndWordListe.TryDequeue(out var PositionAndWord) == true)
                {
                    string PluralMaskulinumWord = PositionAndWord.WordPlural;
                    // The search runs over the whole array, from 0 to Length - 1, and maps the
                    // stored line number to its slot in the per-line list. The result must lie
                    // inside that list's range or the indexer below throws.
                    int PluralMaskulinumForm = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(ZeilenNummern, PositionAndWord.ZeilenNr, 0, ZeilenNummern.Length - 1);

                    MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG[PluralMaskulinumForm].Add(new System.Tuple<int, string>(PositionAndWord.PositionInZeile, PluralMaskulinumWord));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IBELDHOMGGMNOANPHMJGIGPDALCMJHPKJEIP(System.Collections.Generic.HashSet<System.String> ReservedWords, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>> DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict)
        {
            foreach (string ReservedWord in ReservedWords)
            {
                // Every reserved word must be a key of the dictionary, or the indexer throws
                // KeyNotFoundException; the callers add an empty set for each word before they
                // call this.
                foreach (GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct Deklaration in DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict[ReservedWord])
                {
                    int PositionInInsertedList = SearchAndReplace.BinarySearchCompare.DDDLHNBPCECBLMKHBKOMGADGBOAJGDAJEPBF(NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB, Deklaration.DeklarationsPosition, 0, NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count - 1);

                    // A result equal to the list count means the declaration sorts after every
                    // stored entry, so it is appended rather than inserted.
                    if (PositionInInsertedList == NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count)
                    {
                        // An entry with the same line and column as the last stored one is
                        // skipped, so the list never holds two declarations at one position; an
                        // empty list always takes the new entry.
                        if (NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count == 0 || NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count - 1].DeklarationsPosition.Item1 != Deklaration.DeklarationsPosition.Item1 || NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count - 1].DeklarationsPosition.Item2 != Deklaration.DeklarationsPosition.Item2)
                        {
                            NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Add(Deklaration);
                        }
                    }
                    else if (NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[PositionInInsertedList].DeklarationsPosition.Item1 != Deklaration.DeklarationsPosition.Item1 || NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[PositionInInsertedList].DeklarationsPosition.Item2 != Deklaration.DeklarationsPosition.Item2)
                    {
                        NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Insert(PositionInInsertedList, Deklaration);
                    }
                }

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HNLLMFEBFMENFNFHIHCFGDFNADEKOMNFGJOK(System.Collections.Generic.HashSet<System.String> ReservedWords, System.Collections.Concurrent.ConcurrentQueue<GmsManager.ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe)
        {
            Dictionary<string, HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>> DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict = new Dictionary<string, HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>>();

            foreach (string ReservedWord in ReservedWords)
            {
                DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict.Add(ReservedWord, new System.Collections.Generic.HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>());
            }

            while (ConcurrentPositionAndWordListe.Count > 0)
            {
                if (ConcurrentPositionAndWordListe.TryDequeue(out var PositionAndWord) == true)
                {
                    string LowerWord = PositionAndWord.Word;
                    GmsManager.DeklarationOderLoopTyp DeklarationOderLoopTyp = WorkspaceCore.TextPassBase.IEDEMCEDJNBJDKPMNOKKCMAOIAGOGHGAJBMD(LowerWord);

                    if (DeklarationOderLoopTyp == GmsManager.DeklarationOderLoopTyp.Deklaration)
                    {
                        // LowerWord must be a key of the dictionary built above, or the indexer
                        // throws; words that are neither declarations nor loops are dequeued and
                        // dropped.
                        DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict[LowerWord].Add(new GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct(new GmsManager.DeklarationsSystemNameUndDeklarationenStruct(), new System.Tuple<int, int>(PositionAndWord.ZeilenNr, PositionAndWord.PositionInZeile), null, PositionAndWord.WordPlural));
                    }
                    else if (DeklarationOderLoopTyp == GmsManager.DeklarationOderLoopTyp.Loop)
                    {
                        // The column is moved 4 characters past the start of the loop word, e.g. a
                        // match at column 10 is stored as (line, 14).
                        AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM.Add(new System.Tuple<int, int>(PositionAndWord.ZeilenNr, PositionAndWord.PositionInZeile + 4));
                    }
                };

                // This merge runs once per pass of the while loop, so it runs again after every
                // dequeue; entries that are already merged are skipped by the position check.
                IBELDHOMGGMNOANPHMJGIGPDALCMJHPKJEIP(ReservedWords, DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HNLLMFEBFMENFNFHIHCFGDFNADEKOMNFGJOK(System.Collections.Generic.HashSet<System.String> ReservedWords, System.Collections.Concurrent.ConcurrentQueue<GmsManager.ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListe, int[] ZeilenNummern)
        {
            Dictionary<string, HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>> DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict = new Dictionary<string, HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>>();

            foreach (string ReservedWord in ReservedWords)
            {
                DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict.Add(ReservedWord, new System.Collections.Generic.HashSet<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>());
            }

            while (ConcurrentPositionAndWordListe.Count > 0)
            {
                if (ConcurrentPositionAndWordListe.TryDequeue(out var PositionAndWord) == true)
                {
                    string LowerWord = PositionAndWord.Word;
                    GmsManager.DeklarationOderLoopTyp DeklarationOderLoopTyp = WorkspaceCore.TextPassBase.IEDEMCEDJNBJDKPMNOKKCMAOIAGOGHGAJBMD(LowerWord);

                    if (DeklarationOderLoopTyp == GmsManager.DeklarationOderLoopTyp.Deklaration)
                    {
                        // This overload stores the line number taken from ZeilenNummern at index
                        // ZeilenNr, whereas the overload above stores ZeilenNr itself. ZeilenNr
                        // must be a valid index into that array.
                        DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict[LowerWord].Add(new GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct(new GmsManager.DeklarationsSystemNameUndDeklarationenStruct(), new System.Tuple<int, int>(ZeilenNummern[PositionAndWord.ZeilenNr], PositionAndWord.PositionInZeile), null, PositionAndWord.WordPlural));
                    }
                    else if (DeklarationOderLoopTyp == GmsManager.DeklarationOderLoopTyp.Loop)
                    {
                        // Loops are stored with the mapped line number and a column 4 characters
                        // past the match.
                        AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM.Add(new System.Tuple<int, int>(ZeilenNummern[PositionAndWord.ZeilenNr], PositionAndWord.PositionInZeile + 4));
                    }
                };

                // This merge runs once per pass of the while loop, so it runs again after every
                // dequeue; entries that are already merged are skipped by the position check.
                IBELDHOMGGMNOANPHMJGIGPDALCMJHPKJEIP(ReservedWords, DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeListeJeReservedWordDict);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ONBLPGIKIHAGBJJPKIPGNBKLNKBEJIMNEMNA(int[] ZeilenNummern, GmsManager.ReservedSuchTyp SuchTyp)
        {
            // One empty bucket per entry of ZeilenNummern, so the slot indices used by the lookup
            // above match the array indices.
            MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG = new System.Collections.Generic.List<System.Collections.Generic.List<System.Tuple<int, string>>>();

            for (int i = 0; i < ZeilenNummern.Length; i++)
            {
                MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG.Add(new System.Collections.Generic.List<System.Tuple<int, string>>());
            }

            if (SuchTyp == GmsManager.ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate)
            {
                // This loop stops at Length - 1 and swaps in fresh empty lists, so the last bucket
                // is not replaced here.
                for (int i = 0; i < ZeilenNummern.Length - 1; i++)
                {
                    MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG[i] = new System.Collections.Generic.List<System.Tuple<int, string>>();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType OCGMPCJJAJGALOLALDBEHIIGHGBMDDMJBCFK(string Zeile, int ZeilenNr, int PosInZeile, string Word, string WordPlural, string Error, GmsManager.ReservedSuchTyp SuchTyp, ref int ErrorCount, ref System.Collections.Concurrent.ConcurrentQueue<GmsManager.ConcurrentPositionAndWordStruct> ConcurrentPositionAndWordListeJeWordTyp)
        {
            if (SuchTyp == GmsManager.ReservedSuchTyp.CommentSuche)
            {
                // Every word searched in comment mode must be a key of the comment type
                // dictionary, or the indexer throws.
                GmsManager.CommentTyp CommentTyp = JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM[Word];

                if (CommentTyp == GmsManager.CommentTyp.OnText || CommentTyp == GmsManager.CommentTyp.OffText)
                {
                    // Only a line that holds nothing but the marker, with trailing blanks ignored
                    // and letters compared in upper case, counts as an on/off marker; Word must
                    // therefore be upper case to match.
                    if (Zeile.TrimEnd().ToUpper() == Word)
                    {
                        ConcurrentPositionAndWordListeJeWordTyp.Enqueue(new GmsManager.ConcurrentPositionAndWordStruct(ZeilenNr, PosInZeile, Word));
                    }
                }
                else if (CommentTyp == GmsManager.CommentTyp.KommentarLinks || CommentTyp == GmsManager.CommentTyp.KommentarZeile)
                {
                    // A left or line comment marker only counts at the very start of the line,
                    // compared in upper case.
                    if (Zeile.ToUpper() == Word || Zeile.ToUpper().StartsWith(Word))
                    {
                        ConcurrentPositionAndWordListeJeWordTyp.Enqueue(new GmsManager.ConcurrentPositionAndWordStruct(ZeilenNr, PosInZeile, Word));
                    }
                }
                else
                {
                    ConcurrentPositionAndWordListeJeWordTyp.Enqueue(new GmsManager.ConcurrentPositionAndWordStruct(ZeilenNr, PosInZeile, Word));
                }

                return GmsManager.ErrorType.none;
            }

            if (SuchTyp != GmsManager.ReservedSuchTyp.AktuellesWort)
            {
                // A line number past the end of the per-line state list is ignored and nothing is
                // queued.
                if (ZeilenNr >= AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.Count)
                {
                    return GmsManager.ErrorType.none;
                }

                // A true result means the word is not queued at this position, and the error count
                // is passed by ref to the check.
                if (CommentFoldingAnalyzer.GJEFNHIGKIPHEFOOMDFNLMPMKCHGDCONPNKA(ZeilenNr, Zeile, Error, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[ZeilenNr], NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, ref ErrorCount, PosInZeile, true))
                {
                    return GmsManager.ErrorType.none;
                }
            }

            ConcurrentPositionAndWordListeJeWordTyp.Enqueue(new GmsManager.ConcurrentPositionAndWordStruct(ZeilenNr, PosInZeile, Word, WordPlural));
            return GmsManager.ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int NMOJAEMALCHLHDMOFHJDHDKIJJBMMGPIJDOI()
        {
            return MLFEDBHAAEKNOKBIHDDBGHJNDDDKILMCFNEF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(int value)
        {
            MLFEDBHAAEKNOKBIHDDBGHJNDDDKILMCFNEF = value;

            // While this flag is set, only the stored value changes and the mirrored field keeps
            // its old value.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
            {
                return;
            }

            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC()
        {
            return LBJHNMMANKPGDDAHGJKIFMCKMPFJOHKLKLIM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(int value)
        {
            LBJHNMMANKPGDDAHGJKIFMCKMPFJOHKLKLIM = value;

            // While this flag is set, only the stored value changes and the mirrored field keeps
            // its old value.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
            {
                return;
            }

            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FGBNGHLBOIMKKOKLJKIMFMIJCHJCEGDKMNEH(ref bool GanzeErledigtHack)
        {
            if (IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM == 0)
            {
                return;
            }

            // The step is clamped so that scrolling back never goes below 0. For example, at
            // position 3 with step 20 the step becomes 3, and the position then moves to 0.
            if (IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM - HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG < 0)
            {
                HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
            }

            // Stepping backward moves the line position back by exactly 1, while the step value is
            // still clamped above.
            NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM - 1);
            GanzeErledigtHack = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GPAIMDGBOOKGBPDMFHOFMNKBAFAIIOIOKEKO(ref bool GanzeErledigtHack)
        {
            // Stepping forward only happens while the position is short of Maximum minus the
            // visible count minus 1. The new value is the smaller of position + 1 + offset and the
            // last line index.
            if (IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM < FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Maximum - NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() - 1))
            {
                NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(GmsManager.MathBase.Min(FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM + 1 + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()), FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)));
                GanzeErledigtHack = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EIFGDLJOMJDBCCABAGAGFBBNPHBEEEEHBFHE(ref bool GanzeErledigtHack)
        {
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() < DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Maximum)
            {
                // The new value is capped at Maximum - 1, so it never reaches the maximum of the
                // scroll range.
                CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(GmsManager.MathBase.Min(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG, DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Maximum - 1));
                GanzeErledigtHack = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CNJJAJBOCJDPAEECEHJNHCGLLFFFEBKKNCNL(ref bool GanzeErledigtHack)
        {
            if (KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL == 0)
            {
                return;
            }

            // The step is clamped to the current value so the result is never negative; at 0 the
            // method returns early without setting the flag.
            if (KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL - HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG < 0)
            {
                HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL;
            }

            CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL - HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG);
            GanzeErledigtHack = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(int value)
        {
            // The step is 1 for values up to 50. Above 50 it is half the visible count, at most
            // 10; above 100 it is the full visible count, at most 20. For example, with 30 visible
            // lines, a value of 60 gives 10 and a value of 150 gives 20.
            HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = 1;

            if (value > 100)
            {
                HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = GmsManager.MathBase.Min(NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), 20);
            }
            else if (value > 50)
            {
                HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = GmsManager.MathBase.Min(NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() / 2, 10);
            }
        }
        #endregion Methods


    }

}
