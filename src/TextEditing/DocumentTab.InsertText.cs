using System;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal virtual Boolean MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(String text, int startLine, int endLine, int startColumn, int endColumn, bool checkClipboard, bool blockMode, GmsManager.ReplaceType replaceType, Boolean keepClipboardType, out bool enter, bool keepCaret,
            ref bool allowEdit, ref bool changed, ref int scrollPositionX, ref int scrollPositionY, bool updateView)
        {
            this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(true);
            enter = false;

            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
            {
                this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
                return false;
            }

            // Converts CRLF first and then lone LF to CR, so every break is a single '\r' before
            // the split. In the reverse order "\r\n" would become "\r\r" and add a blank line.
            text = FJMBHLPBLIFJAILAAALDMIHLBEIMAADDIEOI(text, "\r\n", "\r");
            text = FJMBHLPBLIFJAILAAALDMIHLBEIMAADDIEOI(text, "\n", "\r");

            // Replace-all operations skip per-edit view work (line checks, caret, scrolling,
            // refresh) so that batch replacements don't redraw after every match.
            if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
            {
                FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(endLine, ref allowEdit, ref scrollPositionX, updateView);
                FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(startLine, ref allowEdit, ref scrollPositionX, updateView);
            }

            string[] Zeichen = text.Split('\r');

            // Counts as a line break when the text splits into more than one piece; after
            // normalization a single piece can never equal "\r", so only multi-line text sets
            // this.
            var isEnter = Zeichen.Length > 1 || Zeichen[0] == "\r";
            var sameAsClipboard = false;
            var cut = false;

            var Clip = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP;
            if (Clip == GmsManager.ZeichenInZwischenAblageTyp.BlockFormat)
            {
                // Block-format pasting applies only when the caller asks for a clipboard check and
                // the text equals the stored clipboard content; otherwise the stored type falls
                // back to Normal unless the caller keeps it.
                sameAsClipboard = checkClipboard;
                if (sameAsClipboard)
                {
                    sameAsClipboard = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FFNKIMHBBHAJAKBBGAGHHICKDNPNLOFDMLND.ToString() == text;
                    if (!keepClipboardType)
                    {
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP = sameAsClipboard ? GmsManager.ZeichenInZwischenAblageTyp.BlockFormat : GmsManager.ZeichenInZwischenAblageTyp.Normal;
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
                    }
                }
            }
            else if (Clip == GmsManager.ZeichenInZwischenAblageTyp.GanzeZeileCut)
            {
                // A whole-line cut is pasted as a whole line only when the caret has no selection
                // (same line, same column) and the text still equals the stored clipboard. The
                // column reset below then puts it at the start of the line.
                cut = checkClipboard && startLine == endLine && startColumn == endColumn;
                if (cut)
                {
                    cut = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FFNKIMHBBHAJAKBBGAGHHICKDNPNLOFDMLND.ToString() == text;
                    if (!keepClipboardType)
                    {
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP = cut ? GmsManager.ZeichenInZwischenAblageTyp.GanzeZeileCut : GmsManager.ZeichenInZwischenAblageTyp.Normal;
                    }
                }
            }

            if (sameAsClipboard)
            {
                enter = true;
            }
            else if (cut)
            {
                startColumn = 0;
                endColumn = 0;
                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                blockMode = false;
            }

            // For a block paste, the target range grows to one line per pasted row. A single blank
            // target line is left as it is.
            if (sameAsClipboard && Zeichen.Length > endLine - startLine - 1)
            {
                if (endLine != startLine || HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Trim().Length != 0)
                {
                    endLine = startLine + Zeichen.Length - 1;
                }
            }

            if (replaceType == GmsManager.ReplaceType.ReplaceTab)
            {
                startColumn = 0;
                endColumn = 0;
            }

            // Multi-line text that did not come from a block clipboard is never inserted as a
            // block, even when the selection was in block mode.
            if (Zeichen.Length > 1 && !sameAsClipboard && checkClipboard)
            {
                blockMode = false;
            }

            // The editor's own block copy goes in as a block.
            if (sameAsClipboard && checkClipboard)
            {
                blockMode = true;
            }
            {
                if (blockMode)
                {
                    // A bare line break cannot be inserted in block mode; the method returns early
                    // here.
                    if (text == "\r")
                    {
                        this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
                        return false;
                    }

                    // Block inserts always report enter = true. Several rows go through the
                    // multi-line block path and a single row through the in-line block path.
                    enter = true;
                    isEnter = Zeichen.Length > 1;
                    if (isEnter)
                    {
                        JOIOJELDGJMIGHIEENNNKCABDPKPDAJOGMEP(startLine, ref endLine, startColumn, endColumn, ref Zeichen, ref text, replaceType, keepClipboardType, false, ref enter, updateView);
                    }
                    else
                    {
                        PDHJNDJNLANGPOIHHKOOLOIMIFDKOKACOFGI(startLine, endLine, startColumn, endColumn, ref Zeichen, ref text, replaceType, keepClipboardType, updateView);
                    }
                }
                else if (isEnter)
                {
                    GBNPOHOGEJGJHEEKHKGBFLHBKPCIHLIGBOJA(startLine, endLine, startColumn, endColumn, ref Zeichen, ref text, replaceType, keepClipboardType, updateView);
                }
                else
                {
                    KIEPFBINOFJMINBHEHKILENLDHBODCFGGOJK(startLine, endLine, startColumn, endColumn, ref Zeichen, ref text, replaceType, keepClipboardType, updateView);
                }
            }

            // After a block-clipboard paste, block mode is switched on so the caller's caret and
            // scroll handling treats the result as a block.
            if (sameAsClipboard && checkClipboard)
            {
                blockMode = true;
            }

            if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
            {
                this.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(updateView);
            }

            if (!keepCaret)
            {
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
                {
                    FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref allowEdit, ref scrollPositionX, updateView);
                    KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(blockMode, ref scrollPositionY, updateView);
                }
            }

            changed = true;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
            allowEdit = true;

            if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
            {
                ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(false);
            }

            if (updateView && !GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
            {
                // Disabling and then re-enabling restarts the control, so its timer interval
                // begins again after the edit.
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = true;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
            }
            else
            {
                changed = true;
            }

            // With this flag set and the line count within the limit, the method returns before
            // the undo/redo bookkeeping below.
            if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count <= MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
            {
                this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
                return true;
            }

            try
            {
                string[] tmp_1 = this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString().Split('\r');

                string insertText = text;
                // "\b" marks a deletion (set by the cut handler), so it is recorded as an empty
                // insert.
                if (insertText == "\b")
                {
                    insertText = "";
                }
                string[] tmp_2 = insertText.Split('\r');

                PBDDNCIPFPDFJFMMGPEMIFJMCODGMNMKOFEO(blockMode, Zeichen, startLine, endLine, out int lineCount, startColumn, endColumn, out int columnCount, enter);

                // A nonzero result stops the edit record, and the method returns false before the
                // pending buffers are cleared.
                if (OHHNIOFAELICEFIBJEGJKELOILBNIMKLIKCD(blockMode, startLine, endLine, lineCount, startColumn, endColumn, columnCount, tmp_1, tmp_2, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, true) != 0)
                {
                    this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
                    return false;
                }

                // The same change is applied to all four undo/redo structures so they stay
                // consistent. The length argument is the difference between the two pending
                // counters.
                CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, tmp_1, tmp_2, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startLine, endLine, lineCount, startColumn, endColumn, columnCount, blockMode);
                CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, tmp_1, tmp_2, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startLine, endLine, lineCount, startColumn, endColumn, columnCount, blockMode);
                CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, tmp_1, tmp_2, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startLine, endLine, lineCount, startColumn, endColumn, columnCount, blockMode);
                CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, tmp_1, tmp_2, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startLine, endLine, lineCount, startColumn, endColumn, columnCount, blockMode);

                // Resets the pending-edit buffers so the next edit starts a new record.
                IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = 0;
                PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM = 0;
                OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
                JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = "";
                KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = "";
                OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new System.Text.StringBuilder();
                EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK = 0;
                GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = 0;
                PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI = false;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 1004me", this, GmsManager.Severity.Normal);
                this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
                return false;
            }

            this.IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PDOMGGNPOOBHEAPKFEIDAJDIMGPHAFMIKJJH(object sender, System.EventArgs e)
        {
            try
            {
                // Copy handler. Block mode is used when either check reports a block selection.
                this.JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(this.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || this.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, false, true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 34500", this, GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PGCFBHBJHAENFHOIMOMHHOIGFKNMHDLGHGKA(object sender, System.EventArgs e)
        {
            // Cut handler. It copies with block mode taken from the selection, deletes the
            // selection, restores the caret and scroll, and marks the pending text as a deletion.
            Boolean hanConter = false;
            try
            {
                var selStart = default(int);
                var selEnd = default(int);
                var selDifference = default(int);
                int selLast = default(int);

                if (this.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                {
                    hanConter = true;
                }
                else
                {
                    hanConter = this.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                }

                // The copy has to run before the delete, because the selection bounds are read
                // before the text is removed.
                this.JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(hanConter, true, true);

                this.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(hanConter, out selStart, out selEnd, out selDifference, out selLast);
                this.JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(selStart, ref selEnd, selDifference, ref selLast, Eto.Forms.KeyEventRelEnum.None, hanConter, false, GmsManager.ReplaceType.none, false, out Boolean enter);

                // Moves the caret column back to the stored value so the caret stays where the
                // deleted selection began.
                this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                this.FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);

                var max = this.DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                this.KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(hanConter, ref max, true);

                // "\b" tells the insert method that this pending edit was a deletion.
                this.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "\b";
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 34501", this, GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EKEMADNBIDNKJBDNPGCDJHEHMHIMBFDFBAGN(object sender, System.EventArgs e)
        {
            try
            {
                var clipboardReader = new PasteClipboardReader();

                bool hanConter;
                if (this.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                {
                    hanConter = true;
                }
                else
                {
                    hanConter = this.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                }

                this.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(hanConter, out int selStart, out int selEnd, out int selDifference, out int selLast);

                // Starts with an empty string, so the insert call never receives null if nothing
                // is read from the clipboard.
                clipboardReader.ClipBoardText = string.Empty;
                clipboardReader.clipboard = new Eto.Forms.Clipboard();
                GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(clipboardReader.qo));

                // Passing true for the clipboard check lets the insert method compare the text
                // with the stored clipboard and keep block or whole-line behaviour.
                this.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(clipboardReader.ClipBoardText, selStart, selEnd, selDifference, selLast, true, hanConter, GmsManager.ReplaceType.none, false, out Boolean enter, false);
                // Copy zur internen Zwischenablage;
                this.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA += clipboardReader.ClipBoardText;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 34502", this, GmsManager.Severity.Normal);
            }
        }
    }
}
