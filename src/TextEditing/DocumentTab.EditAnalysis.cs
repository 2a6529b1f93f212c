#pragma warning disable 1591 // do not warn about missing XML comments

namespace TextEditing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EditorViews;
    using Eto.Forms;
    using GaldalorManager;

    /// <summary>
    /// Verantwortlich für prepare2.
    /// </summary>
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Fills the row lists and the error and syntax arrays for the rows affected by an edit. It
        /// then runs one of two fixed step sequences over them. NoInlining keeps this method as its
        /// own frame, so it shows up in the stack traces of the exceptions it reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HMDDHNMANPPOINFNIABNBFDKLMHNLINJLMBD(EditorCanvas mainViewModel, int firstIndex, bool allesSuchenWennNochNieAnalysiert, int[] zeilenNummern, out int[] nummernMitEbene, out List<string> allLines, out StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] nAstSyntaxzeile, out StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] nAstFehlerautomatisch, out StaticCpForProGui.RangeList<FixedNormalErrorType>[] fixedNormalErrorType)
        {
            // All outputs start as null so that every early return below leaves them null. Callers
            // must expect null outputs after any failed or skipped run.
            nummernMitEbene = null;
            allLines = null;
            nAstSyntaxzeile = null;
            nAstFehlerautomatisch = null;
            fixedNormalErrorType = null;
            List<DeklarationsInformationenStruct> nAstIrgendetwasGefunden;
            try
            {
                // The || and && here group as A == null || ((B empty && (C.Count <= D && E || C ==
                // null)) || F() == null). A missing GetFontInformation() result
                // therefore stops the run on its own.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL == null || (((BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON == null || BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count == 0) && (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count <= MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC || HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC == null) || DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetFontInformation() == null)))
                {
                    return;
                }

                // Syntaxkommentare
                EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null ? new CommentsStruct() : OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
                nAstIrgendetwasGefunden = new List<DeklarationsInformationenStruct>();
                // Nothing is gathered when firstIndex is 0 or negative, or when
                // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() returns 0 or less. All outputs then stay
                // null.
                if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() > 0 && firstIndex > 0)
                {
                    try
                    {
                        int analyseAnzahl = mainViewModel.MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO;
                        int end = 0;
                        try
                        {
                            // end is filled here by reference. Both error-removal steps later read
                            // it.
                            nummernMitEbene = ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(mainViewModel, analyseAnzahl, firstIndex, ref end);
                            // ToArray stores a separate copy, so later changes to nummernMitEbene
                            // do not reach the view model.
                            mainViewModel.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF = nummernMitEbene.ToArray(); // Cast als Ergebnis...
                            MAPCJAIFHCIGPANBJPHJJFBMFALKDKMEBHDI(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, nummernMitEbene, out nAstFehlerautomatisch, out nAstSyntaxzeile, out fixedNormalErrorType);
                            allLines = new List<string>();
                            // Texts are collected in the order of nummernMitEbene. Collection
                            // stops at the first number that is not below
                            // HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, and every later number
                            // is dropped even if it would be in range. allLines can therefore be
                            // shorter than nummernMitEbene.
                            for (int s = 0; s < nummernMitEbene.Length; s++)
                            {
                                if (nummernMitEbene[s] < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                                {
                                    allLines.Add(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[nummernMitEbene[s]]);
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // The flag is cleared only after the rows were gathered without an
                            // exception.
                            this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ = false;
                        }
                        catch (System.Exception ccgfajfhejfjdbagmjg)
                        {
                            // Every step reports under its own number and then returns, so the
                            // remaining steps of that run are skipped. The numbers are distinct
                            // except 1133, which both outer handlers use.
                            JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, ccgfajfhejfjdbagmjg, 1120);
                            return;
                        }

                        // The first sequence runs when FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC is
                        // false or there are more rows than MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM.
                        // The second runs otherwise.
                        if (!FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC || HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA))
                                {
                                    // A whitespace-only term skips this search. Any search result
                                    // other than ErrorType.IndexOutOfBoundsExceptionUpdateValue
                                    // ends the whole method here, so that value is the only one
                                    // that lets the run continue.
                                    if (IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA.Trim() != string.Empty && LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(zeilenNummern, nummernMitEbene, ReservedSuchTyp.AktuellesWort, EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC) != ErrorType.IndexOutOfBoundsExceptionUpdateValue)
                                    {
                                        return;
                                    }
                                }
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1232);
                                return;
                            }

                            try
                            {
                                // Suchbegriff im Text ersetzen
                                if (!string.IsNullOrEmpty(IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA))
                                {
                                    // This step runs for any non-empty term, even one that is only
                                    // whitespace.
                                    BINAKDJPFMCEPOLJKGHCOCKOFDFIKHHIHAJI(nummernMitEbene, allLines, ref nAstSyntaxzeile);
                                }
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1233);
                                return;
                            }

                            try
                            {
                                // neue Syntax in AST umwandeln um Änderung danach mit einem Schritt zu Syntax zu speichern
                                BIFLFKDLEJBGPEOFGLEELEKKGPINILHBICIL(mainViewModel, nummernMitEbene, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                // Runs after the term step, so the tree is built from the rows as
                                // that step left them.
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1234);
                                return;
                            }

                            try
                            {
                                // alte Fehler löschen die vom Benutzer nicht festgelegt wurden
                                GNDPOBJOKNNPIBJHCKCEEOAOOHEFOPNHACPE(mainViewModel, nummernMitEbene, end, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                // Removal comes before the offset step, so only the entries that
                                // remain get shifted.
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1235);
                                return;
                            }

                            try
                            {
                                // Alle Fehler da sie durch Versatz verändert sind anpassen
                                GGNJFBAIBOGCKMLFCBFNFKPCFGCCLKCJIIIM(mainViewModel, nummernMitEbene, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1236);
                                return;
                            }

                            try
                            {
                                // Syntaxanalyse um Feldsprung und mehr zu ermöglichen
                                JIOJOJFOJDPOBGNKAMNEHPODHFLLJNIEIEIJ(mainViewModel, nummernMitEbene, allLines, ref nAstSyntaxzeile);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1237);
                                return;
                            }
                        }
                        else if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
                        {
                            // Suchbegriffe werden nochmal im alten Text gesucht, da Änderung im Syntaxbaum noch einmal alle Token neu festlegt. Nur FirstPositionActTerm kann im Syntaxbaum aktuell noch nicht verwendet werden.
                            int firstPosActTerm = this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                            try
                            {
                                // This search runs only when allesSuchenWennNochNieAnalysiert is
                                // set. When it is false, the run goes straight to the current-word
                                // search.
                                if (allesSuchenWennNochNieAnalysiert && LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(zeilenNummern, nummernMitEbene, ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate, EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC) != ErrorType.IndexOutOfBoundsExceptionUpdateValue)
                                {
                                    return;
                                }
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1123);
                                return;
                            }

                            try
                            {
                                // Suchbegriff im Text ersetzen für den aktuellen Zeilenindex
                                if (!string.IsNullOrEmpty(IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA))
                                {
                                    // Same rule as in the first sequence: whitespace-only terms
                                    // skip the search, and any result other than
                                    // IndexOutOfBoundsExceptionUpdateValue returns.
                                    if (IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA.Trim() != string.Empty && LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(zeilenNummern, nummernMitEbene, ReservedSuchTyp.AktuellesWort, EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC) != ErrorType.IndexOutOfBoundsExceptionUpdateValue)
                                    {
                                        return;
                                    }
                                }
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 11231);
                                return;
                            }

                            try
                            {
                                // Zeilenindex als Rowversatz anpassen
                                NLIACHJADCCMEEHNDMPLNHPMHNLCFGFNDPAK(nummernMitEbene, firstPosActTerm, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 11241);
                                return;
                            }

                            try
                            {
                                // Suchbegriff im Text ersetzen
                                if (!string.IsNullOrEmpty(IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA))
                                {
                                    BINAKDJPFMCEPOLJKGHCOCKOFDFIKHHIHAJI(nummernMitEbene, allLines, ref nAstSyntaxzeile);
                                }
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1124);
                                return;
                            }

                            try
                            {
                                ILNJONAMPFPFDJBJOMGCFAOCFOINLBEEJJBL(nummernMitEbene, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1132);
                                return;
                            }

                            try
                            {
                                // Fehler löschen um sie in zeile danach neu zu definieren, auch um Zuordnung zu Fehlertyp zu ermöglichen
                                nAstIrgendetwasGefunden = ACNHFPBHGEBFAPBCNNIOPONMLHHLBNLAAEOL(nummernMitEbene);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1125);
                                return;
                            }

                            // Entries are handled in list order, each with its absolute row. If
                            // one entry throws, the remaining entries and all later steps are
                            // skipped.
                            foreach (DeklarationsInformationenStruct deklaration in nAstIrgendetwasGefunden)
                            {
                                try
                                {
                                    int zeile = deklaration.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs;
                                    PKHPCNJPLCBMEELIJADLAEALKPEPICNJBMKK(mainViewModel, deklaration, zeile, nummernMitEbene, end, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch, ref fixedNormalErrorType);
                                }
                                catch (System.Exception nggmpakaoelckacmkofk)
                                {
                                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1126);
                                    return;
                                }
                            }

                            // Runs only when the list exists, has entries, and
                            // MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL is not below zero.
                            if (MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ != null && MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Count > 0 && MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL > -1)
                            {
                                try
                                {
                                    // alte Syntaxfehler löschen
                                    BEOGHAEFABFJDEBKNFHGFONJJKANCCHLJJMO(nummernMitEbene, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch, ref fixedNormalErrorType);
                                }
                                catch (System.Exception nggmpakaoelckacmkofk)
                                {
                                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1127);
                                    return;
                                }
                            }

                            try
                            {
                                // neue Syntax in AST umwandeln um Änderung danach mit einem Schritt zu Syntax zu speichern
                                BIFLFKDLEJBGPEOFGLEELEKKGPINILHBICIL(mainViewModel, nummernMitEbene, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                // As in the first sequence, the tree is rebuilt before errors are
                                // removed and shifted. The syntax analysis stays last.
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1134);
                                return;
                            }

                            try
                            {
                                // alte Fehler löschen die vom Benutzer nicht festgelegt wurden
                                GNDPOBJOKNNPIBJHCKCEEOAOOHEFOPNHACPE(mainViewModel, nummernMitEbene, end, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1129);
                                return;
                            }

                            try
                            {
                                // Alle Fehler da sie durch Versatz verändert sind anpassen
                                GGNJFBAIBOGCKMLFCBFNFKPCFGCCLKCJIIIM(mainViewModel, nummernMitEbene, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1130);
                                return;
                            }

                            try
                            {
                                // Fehler die durch Löschen von Komponenten entstehen als Lösch (proposed changes) Stack hinzufügen
                                KHPOPFBAFKAKKCJPEKOHFBBMDGGDMHDKOHKG(nummernMitEbene, allLines, ref nAstSyntaxzeile, ref nAstFehlerautomatisch, ref fixedNormalErrorType);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1131);
                                return;
                            }

                            try
                            {
                                // Syntaxanalyse um Feldsprung und mehr zu ermöglichen
                                JIOJOJFOJDPOBGNKAMNEHPODHFLLJNIEIEIJ(mainViewModel, nummernMitEbene, allLines, ref nAstSyntaxzeile);
                            }
                            catch (System.Exception nggmpakaoelckacmkofk)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1128);
                                return;
                            }
                        }
                    }
                    catch (System.Exception nggmpakaoelckacmkofk)
                    {
                        JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1133);
                        return;
                    }
                }
            }
            catch (System.Exception nggmpakaoelckacmkofk)
            {
                // This handler has no return of its own, because the method ends here anyway.
                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(mainViewModel, nggmpakaoelckacmkofk, 1133);
            }
        }

        /// <summary>
        /// Replays the stored undo items from the last index down to index 0, then sets the
        /// position fields from one chosen item. The list must hold at least one item, since index
        /// 0 is read before the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BICLKGCPHFLHNLCLDDAFHDLCCIKNLHEFNKFI(List<UndoRecord> restorableItems)
        {
            string[] newLines;
            bool cancel;
            // Item 0 is the one the loop handles last. After the loop it may be swapped for item 1
            // or for the last item.
            UndoRecord firstLyaout = restorableItems[0];
            int undoCount = restorableItems.Count;
            for (int s3 = restorableItems.Count - 1; s3 >= 0; s3--)
            {
                UndoRecord actualUndoLayout = restorableItems[s3];
                // Tab edits without a block always use DontReplace. All other edits start from the
                // default.
                ReplaceType replace = (actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.DeletedTabNoBlock || actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.InsertedTabNoBlock) ? ReplaceType.DontReplace : default(ReplaceType);
                // A Replace item becomes ReplaceAll only when more than one item is replayed. A
                // single Replace keeps the default.
                if (replace == default(ReplaceType) && restorableItems.Count > 1 && actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.Replace)
                {
                    replace = ReplaceType.ReplaceAll;
                }

                bool alle = false;
                bool jede = false;
                // The counters are read fresh for each item and passed by reference through both
                // calls for that item.
                int lfdErs = NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Value;
                int lfdJede = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                switch (actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN)
                {
                    case GaldalorManager.EditType.Inserted:
                    case GaldalorManager.EditType.Deleted:
                    case GaldalorManager.EditType.Replace:
                        {
                            // Single-range edits run with false. Block edits run with true, which
                            // is reset after the switch for the tab-without-block kinds.
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                            int ende;
                            if (!string.IsNullOrEmpty(actualUndoLayout.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA))
                            {
                                // Text is split on '\r' only. Each part counts as one row.
                                newLines = actualUndoLayout.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA.Split('\r');
                                string firstLine = newLines[newLines.Length - 1];
                                // This variable holds the last part. For several parts the end
                                // column is that part's length. For one part it is the start
                                // column plus the length. For example, start column 4 with "abc"
                                // gives 7, while "ab\rxyz" gives 3.
                                ende = newLines.Length > 1 ? firstLine.Length : actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + firstLine.Length;
                                // End row = start row + parts − 1. For example, row 10 with three
                                // parts gives 12.
                                int firstFirstTextPosition = actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + newLines.Length - 1;
                                // Handles the first text's span before the second text is applied
                                // at the same start row and column.
                                JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, ref firstFirstTextPosition, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, ref ende, KeyEventRelEnum.BackSpace, false, false, replace, true, out cancel, ref alle, ref jede, ref lfdErs, ref lfdJede, true);
                            }

                            if (!string.IsNullOrEmpty(actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE))
                            {
                                newLines = actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Split('\r');
                                string firstLine = newLines[newLines.Length - 1];
                                MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE, actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, false, false, replace, true, out cancel, false, ref alle, ref jede, ref lfdErs, ref lfdJede, true);

                                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI;
                                // The four position fields are set from the second text with the
                                // same arithmetic as above, and
                                // EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC follows the end column.
                                GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + newLines.Length - 1;
                                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = newLines.Length > 1 ? firstLine.Length : MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + firstLine.Length;
                                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            }
                        }

                        break;
                    case GaldalorManager.EditType.InsertedBlock:
                    case GaldalorManager.EditType.InsertedTabNoBlock:
                    case GaldalorManager.EditType.DeletedBlock:
                    case GaldalorManager.EditType.DeletedTabNoBlock:
                        {
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
                            if (!string.IsNullOrEmpty(actualUndoLayout.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA))
                            {
                                newLines = actualUndoLayout.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA.Split('\r');
                                // In block mode a trailing empty part, from text ending in '\r',
                                // adds no row. For example, "a\rb\r" gives 3 parts but an end row
                                // of start + 1.
                                int firstFirstTextPosition = actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + (newLines[newLines.Length - 1] == string.Empty ? newLines.Length - 2 : newLines.Length - 1);
                                // The block width comes from the first part. For example, start
                                // column 2 with "abcd" as the first part gives 6.
                                int ende = actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + newLines[0].Length;
                                JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, ref firstFirstTextPosition, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, ref ende, KeyEventRelEnum.BackSpace, true, false, replace, true, out cancel, ref alle, ref jede, ref lfdErs, ref lfdJede, true);
                            }

                            if (!string.IsNullOrEmpty(actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE))
                            {
                                newLines = actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Split('\r');
                                // Despite its name, this is a row offset and not a text. It is
                                // added to the start row for the end row.
                                int firstLine = newLines[newLines.Length - 1] == string.Empty ? newLines.Length - 2 : newLines.Length - 1;
                                MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(actualUndoLayout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE, actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, actualUndoLayout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + firstLine, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, false, true, replace, true, out cancel, false, ref alle, ref jede, ref lfdErs, ref lfdJede, true);

                                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + newLines[0].Length;
                                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = actualUndoLayout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
                            }
                        }

                        break;
                }

                // Tab edits without a block leave the mode on false again. Only real block edits
                // keep true after their case.
                if (actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.InsertedTabNoBlock || actualUndoLayout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.DeletedTabNoBlock)
                {
                    KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                }
            }

            // The final positioning happens only when more than one item was replayed and item 0
            // is not a tab edit without a block.
            if (undoCount > 1 && firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GaldalorManager.EditType.InsertedTabNoBlock && firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GaldalorManager.EditType.DeletedTabNoBlock)
            {
                // neues Wort im Text ersetzt, da sich Editieren bis letztes AktuellesWort übertragen hat
                string oldtext = firstLyaout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE;
                if (firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GaldalorManager.EditType.Replace)
                {
                    // For non-Replace runs, exactly three items make the middle item the source.
                    // If that item's second text is empty, the last item is used instead.
                    if (restorableItems.Count == 3)
                    {
                        firstLyaout = restorableItems[1];
                    }

                    if (string.IsNullOrEmpty(firstLyaout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE) && restorableItems.Count > 1)
                    {
                        firstLyaout = restorableItems[restorableItems.Count - 1];
                    }

                    oldtext = firstLyaout.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE;
                }

                if (!string.IsNullOrEmpty(oldtext))
                {
                    string[] lines = oldtext.Split('\r');
                    // Same row arithmetic as in the loop, applied to the chosen item's second
                    // text.
                    POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = firstLyaout.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI;
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK + lines.Length - 1;
                    MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = firstLyaout.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
                    if (firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.InsertedBlock || firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.DeletedBlock)
                    {
                        // A trailing empty part, from text ending in '\r', does not count as a
                        // row. For example, "x\ry\r" at row 5 gives an end row of 6, not 7.
                        if (lines[lines.Length - 1] == string.Empty)
                        {
                            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA - 1;
                        }

                        // Block edits take the end column from the first part's width and switch
                        // block mode back on.
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + lines[0].Length;
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
                    }
                    else if (lines.Length == 1)
                    {
                        // For one part, the end column is the start column plus the text length.
                        // For example, column 3 with "abc" gives 6.
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + lines[0].Length;
                    }
                    else
                    {
                        // For several parts, the end column is the last part's length, counted
                        // from column 0 of that row.
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = lines[lines.Length - 1].Length;
                    }

                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    bool found = true;
                    // The first counter comes from the field, not from
                    // NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB(). The second counter is read fresh.
                    int lfdM = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
                    int lfdJ = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                    // Uses the end row computed above, so it must run after the position fields
                    // are set.
                    FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref found, ref lfdM, true);
                    KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.InsertedBlock || firstLyaout.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GaldalorManager.EditType.DeletedBlock, ref lfdJ, true);
                }
            }
        }
    }
}
