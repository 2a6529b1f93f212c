/*
 * Builds search-driven code folding for an open document and scans generated combination text for
 * the search key. For folding, the per-file hit list is walked in row order and each hit is
 * evaluated against a shared row cursor, with SearchShrink folds added for the gaps between blocks
 * and after the last one. The fold list is then stored on the tab, which is refreshed and has its
 * selection highlight re-applied. For combination searches, an index or string table is flattened
 * into newline-separated text, one " / " joined string per row, and cumulative line offsets. The
 * scanner maps each key match back to its row and records at most one result per row in a list
 * chosen by search type. A false return from the flattening and scanning steps always means the
 * background worker was cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


namespace SearchAndReplace
{
    using System.ComponentModel;
    using GmsManager;
    
    internal partial class SearchBar : GmsManager.Base
    {
        #region Search

        /// <summary>
        /// Evaluates the hit at SuchWortPositionenListeNummer and moves the row cursor
        /// DieErsteSuchWortMarkierungStehtinZeile past that hit's block. The cursor is the first
        /// row not yet consumed, and rows between it and the block may be folded as SearchShrink.
        /// The cursor, the list index and the flag are all ref, so callees can consume several hits
        /// at once.
        /// </summary>
        private void SuchKlammerAuswertung(TextEditing.DocumentTab GMTB, CommentsStruct AlleZeilenVorkommenVonKommentarenKlasse, ref List<CodeFoldingPositionStruct> CodeFoldingPositionStructList, ref int DieErsteSuchWortMarkierungStehtinZeile, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe, ref int SuchWortPositionenListeNummer, ref Boolean DieAktuelleZeileIstEineSuchKlammer)
        {
            var key = LstFileSuchWortStartEndeZeileNummerListe[SuchWortPositionenListeNummer];
            // Both bounds start at the cursor. The block helpers below can move them through their
            // ref and out parameters, and the comparisons that follow read whatever those helpers
            // leave.
            int Oldendindex = DieErsteSuchWortMarkierungStehtinZeile;
            int endindex = DieErsteSuchWortMarkierungStehtinZeile;

            DeklarationsSystemNameUndDeklarationenStruct Deklarationen;
            DeklarationsInformationenStruct DeklarationsInformationen;

            // When the hit's row yields declarations, the declaration handler takes over the whole
            // case. It advances the cursor and may advance the list index. The flag is cleared
            // first, so later folds no longer start at row 0.
            if (DIDJOJOMCLBDBFLBKABJADMLKLIIFGOGLCIH(GMTB, key.SuchWortZeile, key.SuchWortPositionenStart.ToArray(), out Deklarationen, out DeklarationsInformationen))
            {
                DieAktuelleZeileIstEineSuchKlammer = false;
                ProcessSystemDeclarations(GMTB, AlleZeilenVorkommenVonKommentarenKlasse, ref CodeFoldingPositionStructList, ref DieErsteSuchWortMarkierungStehtinZeile, LstFileSuchWortStartEndeZeileNummerListe, Deklarationen, DeklarationsInformationen, ref SuchWortPositionenListeNummer, ref DieAktuelleZeileIstEineSuchKlammer);
                return;
            }

            // A hit at or before the cursor creates no gap to fold. The short path below is taken
            // only at the very start (cursor 0) or when the hit is exactly on the cursor row. A
            // hit above a non-zero cursor falls through to the general path.
            if (key.SuchWortZeile <= DieErsteSuchWortMarkierungStehtinZeile)
            {
                if (DieErsteSuchWortMarkierungStehtinZeile == 0 || key.SuchWortZeile == DieErsteSuchWortMarkierungStehtinZeile)
                {
                    if (TryFindBlockAtMarker(GMTB, AlleZeilenVorkommenVonKommentarenKlasse, ref CodeFoldingPositionStructList, ref DieErsteSuchWortMarkierungStehtinZeile, key, ref Oldendindex, ref endindex, ref DieAktuelleZeileIstEineSuchKlammer))
                    {
                        // The cursor skips past the found block's end. When no block is found,
                        // only the hit's own row is consumed; for example, cursor 7 becomes 8.
                        DieErsteSuchWortMarkierungStehtinZeile = endindex + 1;
                    }
                    else
                    {
                        DieErsteSuchWortMarkierungStehtinZeile++;
                    }
                    return;
                }
            }

            int tmpSuchWortzeile = key.SuchWortZeile;
            int[] tmpsuchwortstart = key.SuchWortPositionenStart.ToArray();

            // FindBlockBounds is the fallback and runs only when no block is found at the marker.
            // It receives the hit's row and start columns and sets endindex through its out
            // parameter.
            if(!TryFindBlockAtMarker(GMTB, AlleZeilenVorkommenVonKommentarenKlasse, ref CodeFoldingPositionStructList, ref DieErsteSuchWortMarkierungStehtinZeile, key, ref Oldendindex, ref endindex, ref DieAktuelleZeileIstEineSuchKlammer))
            {
                FindBlockBounds(GMTB, AlleZeilenVorkommenVonKommentarenKlasse, ref CodeFoldingPositionStructList, tmpSuchWortzeile, tmpsuchwortstart, ref DieErsteSuchWortMarkierungStehtinZeile, ref Oldendindex, out endindex, ref DieAktuelleZeileIstEineSuchKlammer);
            }

            // If the block starts at or before the cursor, there is no gap. The cursor only moves
            // forward, to endindex + 1, when the block reaches past it. Since endindex is then the
            // larger value, the Max call yields endindex.
            if (Oldendindex <= DieErsteSuchWortMarkierungStehtinZeile)
            {
                if (endindex > DieErsteSuchWortMarkierungStehtinZeile)
                {
                    DieErsteSuchWortMarkierungStehtinZeile = GmsManager.MathBase.Max(endindex, DieErsteSuchWortMarkierungStehtinZeile);
                    DieErsteSuchWortMarkierungStehtinZeile++;
                }

                return;
            }

            // The fold starts at row 0 only while the cursor is still 0 and no declaration block
            // has cleared the flag; otherwise it starts at the cursor. It ends one row above the
            // block when the block start equals the hit row, so that row is not inside the fold.
            int altzeilenstart1oderzeilenstart = DieErsteSuchWortMarkierungStehtinZeile == 0 &&DieAktuelleZeileIstEineSuchKlammer?0: DieErsteSuchWortMarkierungStehtinZeile;
            int altzeilenende1 = Oldendindex == key.SuchWortZeile ? Oldendindex - 1 : Oldendindex;

            // For example, with cursor 5, a block start of 12 equal to the hit row and a block end
            // of 15, fold 5 to 11 is added and the cursor becomes 16. A start equal to the end
            // adds no fold.
            if (altzeilenstart1oderzeilenstart < altzeilenende1)
            {
                CodeFoldingPositionStructList.Add(new CodeFoldingPositionStruct(CodeFoldingType.SearchShrink, altzeilenstart1oderzeilenstart, altzeilenende1));
            }

            DieErsteSuchWortMarkierungStehtinZeile = endindex + 1;
        }

        /// <summary>
        /// Rebuilds the search folds for one file from its recorded hits, assigns them to the tab,
        /// refreshes it and re-applies the highlight of the current selection. A file with no entry
        /// in the tab dictionary is ignored. When folding is off or the file has no hits, an empty
        /// fold list is still assigned.
        /// </summary>
        internal void CFJFBOOBOIFNIBIAGKHBMLOKBLOAFBKFFMMK(String Currentfilename, Boolean IShighlight)
        {
            if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(Currentfilename))
            {
                return;
            }

            TextEditing.DocumentTab aktuelesErgebnis = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Currentfilename];
            // Read before the folds change, so the highlight below is re-applied when markers
            // existed either before or afterwards.
            Boolean HatteMarkierungen = aktuelesErgebnis.SuchKlammern.Markierungen.Count > 0;
            // Starts true so the first fold may begin at row 0. SuchKlammerAuswertung clears it
            // once a declaration block is handled.
            Boolean DieAktuelleZeileIstEineSuchKlammer = true;

            List<CodeFoldingPositionStruct> CodeFoldingPositionStructList = new List<CodeFoldingPositionStruct>();

            if (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM != null
                && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count > 0
                && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(Currentfilename)
                && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[Currentfilename].Count > 0
                && GmsManager.BaseUni.SteuerungsDateiInformationen.SearchFoldingAktivTrue)
            {
                var LstSuchWort = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[Currentfilename];

                CommentsStruct Komments;
                // The comment information is null when the tab returns no object. It is passed to
                // every evaluation as is.
                if (aktuelesErgebnis.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                {
                    Komments = aktuelesErgebnis.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
                }
                else
                {
                    Komments = null;
                }

                // This is the shared row cursor: the first row not yet consumed by a block.
                Int32 ZeileMitSuchKlammer = 0;
                int StartIndex = 0;

                // When the first two hits are out of row order, hit 1 is evaluated first.
                // StartIndex goes by ref, so if that evaluation consumed further hits, the loop
                // resumes after them. Only when the index is left at 1 is hit 0 evaluated too, and
                // the loop then starts at 2. For example, with rows 40 and 10, row 10 runs first,
                // then row 40 if it is at or below the cursor.
                if (LstSuchWort.Count >= 2 && LstSuchWort[0].SuchWortZeile > LstSuchWort[1].SuchWortZeile)
                {
                    StartIndex = 1;
                    SuchKlammerAuswertung(aktuelesErgebnis, Komments, ref CodeFoldingPositionStructList, ref ZeileMitSuchKlammer, LstSuchWort, ref StartIndex, ref DieAktuelleZeileIstEineSuchKlammer);
                    StartIndex++;

                    if (StartIndex == 2)
                    {
                        StartIndex = 0;
                        if (LstSuchWort[0].SuchWortZeile > ZeileMitSuchKlammer - 1)
                        {
                            SuchKlammerAuswertung(aktuelesErgebnis, Komments, ref CodeFoldingPositionStructList, ref ZeileMitSuchKlammer, LstSuchWort, ref StartIndex, ref DieAktuelleZeileIstEineSuchKlammer);
                        }
                        StartIndex++;

                        if (StartIndex == 1)
                        {
                            StartIndex = 2;
                        }
                    }
                }

                // Hits above the cursor already lie inside a handled block and are skipped; row >
                // cursor - 1 means row >= cursor. The loop variable goes by ref, so an evaluation
                // may jump i forward over hits it consumed.
                for (int i = StartIndex; i < LstSuchWort.Count; i++)
                {
                    if (LstSuchWort[i].SuchWortZeile > ZeileMitSuchKlammer - 1)
                    {
                        SuchKlammerAuswertung(aktuelesErgebnis, Komments, ref CodeFoldingPositionStructList, ref ZeileMitSuchKlammer, LstSuchWort, ref i, ref DieAktuelleZeileIstEineSuchKlammer);
                    }
                }

                // Rows after the last block are folded down to the last line, but only when the
                // cursor is off row 0 and before the last line. The cursor is first pushed below
                // the last hit's row so that row stays outside the fold. For example, with 100
                // lines, cursor 30 and last hit row 45, rows 46 to 99 are folded.
                if (ZeileMitSuchKlammer < aktuelesErgebnis.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 && ZeileMitSuchKlammer > 0)
                {
                    if (LstSuchWort.Count > 0)
                    {
                        ZeileMitSuchKlammer = GmsManager.MathBase.Max(ZeileMitSuchKlammer, LstSuchWort[LstSuchWort.Count - 1].SuchWortZeile + 1);
                    }

                    if (ZeileMitSuchKlammer < aktuelesErgebnis.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 && ZeileMitSuchKlammer > 0)
                    {
                        CodeFoldingPositionStructList.Add(new CodeFoldingPositionStruct(CodeFoldingType.SearchShrink, ZeileMitSuchKlammer, aktuelesErgebnis.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1));
                    }
                }
            }

            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Currentfilename].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD = CodeFoldingPositionStructList;

            aktuelesErgebnis.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);

            // When that value is below the maximum scroll row, the view is scrolled back to the
            // top.
            if (aktuelesErgebnis.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM < aktuelesErgebnis.MaximaleScrollZeile())
            {
                aktuelesErgebnis.ScrollPosition = 0;
            }

            int AuswahlZeile, AuswahlEndZeile, AuswahlStart, AuswahlEnde;
            // The selection is read with a flag that ORs the two tab conditions. Its row and start
            // and end columns feed the highlight below.
            aktuelesErgebnis.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(aktuelesErgebnis.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || aktuelesErgebnis.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, out AuswahlZeile, out AuswahlEndZeile, out AuswahlStart, out AuswahlEnde);

            string MarkiertesWort = "";

            if (aktuelesErgebnis.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA < aktuelesErgebnis.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count
                && (HatteMarkierungen || aktuelesErgebnis.SuchKlammern.Markierungen.Count > 0))
            {
                string ZeilenText = aktuelesErgebnis.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[AuswahlZeile];
                // An end at or past the line end is clipped by taking the rest of the line. For
                // example, start 4 and end 20 on a 12-character line give columns 4 to 11.
                if (AuswahlEnde < ZeilenText.Length)
                {
                    MarkiertesWort = ZeilenText.Substring(AuswahlStart, AuswahlEnde - AuswahlStart);
                }
                else
                {
                    MarkiertesWort = ZeilenText.Substring(AuswahlStart);
                }

                aktuelesErgebnis.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(aktuelesErgebnis.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, AuswahlStart, AuswahlEnde - AuswahlStart, MarkiertesWort, IShighlight, true, false);
            }

            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Currentfilename] = aktuelesErgebnis;
            // The tab is stored back under the same key and the control is enabled again.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Currentfilename].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
        }

        private SuchKonfiguration.Einstellungen SuchEinstellungen
        {
            get
            {
                return AktuelleSuche.SuchEinstellungen;
            }
        }

        /// <summary>
        /// Flattens an index combination table for scanning, where Combisearch[i][j] is column i of
        /// combination j. Each index resolves through the shared lookup array when that column's
        /// type equals CGETyp, otherwise through AlleStarKeysString. At least one column is needed,
        /// and each column needs as many entries as the first. On cancellation it sets B.Cancel and
        /// returns false, leaving SignWithListcombination null.
        /// </summary>
        private Boolean JGPCBGLHFIKDILIFHPCEPELLLNFEHLFJJNDI(AppShell.TimedWorker BackGroundWorker, ref DoWorkEventArgs B, List<string> AlleStarKeysString, int[] SignprovodersLength, Int32 CGETyp, int[][] Combisearch, out string[] SearchStringsFortheReplaceData, out string SignWithListcombination, out List<int> ZeileColList)
        {
            SearchStringsFortheReplaceData = new string[Combisearch[0].Length];

            StringBuilder TooltipStringBuilder = new StringBuilder();
            ZeileColList = new List<int>();
            ZeileColList.Add(0);
            SignWithListcombination = null;
            for (int j = 0; j < Combisearch[0].Length; j++)
            {
                StringBuilder SignWithListcombinationStringBuilder = new StringBuilder();
                StringBuilder SearchStringsFortheReplaceDataStringBuilder = new StringBuilder();

                for (int i = 0; i < Combisearch.Length; i++)
                {

                    //String, dass in corect ausgegeben worden ist und schon in lowercase
                    string TmpSeachString = SignprovodersLength[i] == CGETyp ?
                        GmsManager.Base.bratezaLMUpLoArray[Combisearch[i][j]] :
                        AlleStarKeysString[Combisearch[i][j]];
                    SignWithListcombinationStringBuilder.Append(TmpSeachString);
                    SearchStringsFortheReplaceDataStringBuilder.Append(TmpSeachString);
                    if (i < Combisearch.Length - 1)
                    {
                        // The tooltip uses " \t " and the replace text " / ", both three
                        // characters long. Each tooltip line therefore has exactly the length of
                        // its replace string, and match columns are the same in both.
                        SignWithListcombinationStringBuilder.Append(" \t "); SearchStringsFortheReplaceDataStringBuilder.Append(" / ");
                    }
                }
                SearchStringsFortheReplaceData[j] = SearchStringsFortheReplaceDataStringBuilder.ToString();
                TooltipStringBuilder.Append(SignWithListcombinationStringBuilder.ToString() + "\n");
                if (j > 0)
                {
                    // +1 weil am anfang jeder zeile noch ein zeilenumbruch kommt
                    ZeileColList.Add(ZeileColList[j - 1] + SearchStringsFortheReplaceData[j - 1].Length + 1);
                }

                if (BackGroundWorker.CancellationPending)
                {
                    B.Cancel = true;
                    return false;
                }
            }


            SignWithListcombination = TooltipStringBuilder.ToString();

            return true;
        }
        /// <summary>
        /// String version of the same flattening, with Combi[j][i] as column j of combination i.
        /// Here the tooltip separator is a single tab, while the replace text still uses " / ".
        /// </summary>
        private Boolean HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(AppShell.TimedWorker BackGroundWorker, ref DoWorkEventArgs B, string[][] Combi, out string[] SearchStringsFortheReplaceData, out string SignWithListcombination, out List<int> ZeileColList)
        {
            StringBuilder TooltipStringbilder = new StringBuilder();

            StringBuilder tooltipstring;
            StringBuilder colstring;

            SearchStringsFortheReplaceData = new string[Combi[0].Length];

            ZeileColList = new List<int>();

            for (int i = 0; i < Combi[0].Length; i++)
            {
                tooltipstring = new StringBuilder();
                colstring = new StringBuilder();
                // Each of the Combi.Length - 1 separators is two characters shorter in the
                // tooltip, hence the subtraction of 2 * Combi.Length - 2. For example, with three
                // columns, "a / b / c" has 9 characters against 5 in the tooltip, so the next line
                // starts at 9 - 4 + 1 = 6.
                if (i > 0)
                {
                    // +1 weil am anfang jeder zeile noch ein zeilenumbruch kommt
                    ZeileColList.Add(ZeileColList[i - 1] + SearchStringsFortheReplaceData[i - 1].Length - ((Combi.Length * 2) - 2) + 1);
                }
                else
                {
                    ZeileColList.Add(0);
                }
                for (int j = 0; j < Combi.Length; j++)
                {
                    tooltipstring.Append(Combi[j][i]);
                    colstring.Append(Combi[j][i]);
                    if (j < Combi.Length - 1)
                    {
                        tooltipstring.Append("\t");
                        colstring.Append(" / ");
                    }

                }
                SearchStringsFortheReplaceData[i] = colstring.ToString();
                TooltipStringbilder.Append(tooltipstring + "\n");

                if (BackGroundWorker.CancellationPending)
                {
                    B.Cancel = true;
                    SignWithListcombination = null;
                    return false;
                }
            }


            SignWithListcombination = TooltipStringbilder.ToString();

            return true;
        }


        /// <summary>
        /// Overload for searches with no element id or symbol names: an empty id and a null name
        /// array are passed on. The name array is read only in the Symbols, AllFiles and Directory
        /// cases.
        /// </summary>
        private Boolean DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(AppShell.TimedWorker BackGroundWorker, ref DoWorkEventArgs B, string curElemntFilename, string SignWithListcombination, string[] SearchStringsFortheReplaceData, List<int> AnzahlZeichenKumuliert, int ErsteZeile, int WertIndex)
        {
            return DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(BackGroundWorker, ref B, "", curElemntFilename, SignWithListcombination, SearchStringsFortheReplaceData, (string[])null, AnzahlZeichenKumuliert, ErsteZeile, WertIndex);
        }
        /// <summary>
        /// Finds every key occurrence in the flattened text, maps it to its combination row and
        /// records at most one hit per row in the list for the current search type. ErsteZeile
        /// shifts only the reported row; all array lookups use the unshifted row. On cancellation
        /// it sets B.Cancel and returns false, keeping the hits already added.
        /// </summary>
        private Boolean DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(AppShell.TimedWorker BackGroundWorker, ref DoWorkEventArgs B, string curElemIdstring, string curElemntFilename, string SignWithListcombination, string[] SearchStringsFortheReplaceData, string[] GDXSymbolname, List<int> AnzahlZeichenKumuliert, int ErsteZeile, int WertIndex)
        {
            if (BackGroundWorker.CancellationPending)
            {
                B.Cancel = true;
                return false;
            }
            int curElemntindex = 0,
                curElemnInputbuffer;
            bool CGETFirstRun = true;
            int TheKeyelemntlength = LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length;
            int OldCurElemntIndex = -1;
            while (CGETFirstRun)
            {
                // The match is case-sensitive or not according to the flag, in the invariant
                // culture. Each search resumes one character after the previous match start, so
                // overlapping matches are found as well.
                curElemntindex = SignWithListcombination.IndexOf(LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, curElemntindex, LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
                if (curElemntindex == -1 || curElemntindex >= SignWithListcombination.Length)
                {
                    CGETFirstRun = false;
                }
                else
                {
                    // Subtracting the line's start offset gives the match column within its row.
                    // The same zero-based row selects the replace string used by the whole-word
                    // test and stored in the result.
                    int Zeile = WorkspaceCore.TextPassBase.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(curElemntindex, AnzahlZeichenKumuliert) + ErsteZeile;
                    curElemnInputbuffer = curElemntindex - AnzahlZeichenKumuliert[Zeile - ErsteZeile];

                    string curElemntInputString = SearchStringsFortheReplaceData[Zeile - ErsteZeile];

                    // Without BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF every occurrence counts. With it, only a result of
                    // GanzSingular counts.
                    Boolean IstTreffer = !BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;
                    if (BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF && TextEditing.DocumentTab.AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(curElemntInputString, curElemnInputbuffer, TheKeyelemntlength, false) == GanzesWortTrueEnum.GanzSingular)
                    {
                        IstTreffer = true;
                    }

                    // OldCurElemntIndex keeps one entry per row even when the word occurs several
                    // times in that row. MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN numbers the hits across all result lists.
                    if (IstTreffer && OldCurElemntIndex != Zeile)
                    {
                        // Search types not listed add nothing, yet they still mark the row and
                        // advance the shared hit counter.
                        switch (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC)
                        {
                            case SearchType.ColRows:
                                MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC.Add(new GDXColRowLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN, curElemntFilename, Zeile, curElemntInputString));
                                break;
                            case SearchType.Values:
                                CGGNMFLJCKPKJAPBGOBHENGDPOIBKKCOBNDE.Add(new GDXValueLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN, WertIndex, Zeile, curElemntInputString));
                                break;
                            case SearchType.Symbols:
                            case SearchType.AllFiles:
                            case SearchType.Directory:
                                PNOOEHGGLFHMIAHJIEKFDOHAOFFMBBGNKOLJ.Add(new GDXSymbolLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN,
                                    curElemIdstring,
                                    Zeile,
                                    GDXSymbolname[Zeile - ErsteZeile],
                                    curElemntFilename,
                                    curElemntInputString));
                                break;
                        }
                        OldCurElemntIndex = Zeile;
                        MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN++;
                    }
                }

                curElemntindex++;

                if (BackGroundWorker.CancellationPending)
                {
                    B.Cancel = true;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs a row search over a symbol value table. The table yields an index combination
        /// table, which is flattened and then scanned, with "Row" as the file name, CurrentTyp as
        /// the row offset and -1 as the value index. A false return from either step means the
        /// worker was cancelled.
        /// </summary>
        private Boolean FMFACFPJCAONLNADPLHAAOMJAALIJIGONMPK(AppShell.TimedWorker BackGroundWorker, ref DoWorkEventArgs B, SymbolValues.SymbolValueTable TMPGMAS, int CurrentTyp, int indexparam, int SeachSymboliVarName)
        {

            int[][] Combi = TMPGMAS.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Row, CurrentTyp, indexparam, SeachSymboliVarName, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

            string[] SearchStringsFortheReplaceData;
            string SignWithListcombination;
            System.Collections.Generic.List<int> AnzahlZeichenKumuliert;

            if (!JGPCBGLHFIKDILIFHPCEPELLLNFEHLFJJNDI(BackGroundWorker, ref B, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, Combi, out SearchStringsFortheReplaceData, out SignWithListcombination, out AnzahlZeichenKumuliert))
            {
                return false;
            }

            if (!DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(BackGroundWorker, ref B, "Row", SignWithListcombination, SearchStringsFortheReplaceData, AnzahlZeichenKumuliert, CurrentTyp, -1))
            {
                return false;
            }

            return true;

        }
        #endregion
    }
}
