/*
 * Turns one editor key event into caret movement, selection changes or text edits on the document
 * tab, and reports back through ref flags whether text changed and which lines to repaint.
 * KeyEventRel picks one of three paths: editor commands numbered above 60, SelectAll, or the basic
 * edit keys (Delete, BackSpace, copy, paste, cut). Any key none of them consumes sets moveKey, and
 * the closing block then moves using MoveContent and the Shift, Alt and Control state. Every path
 * reads and writes the line and column fields shared across the partial class, so each called
 * method sees the positions left by the steps before it. Many text-changing paths return early
 * when DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP is set, which also skips the closing OBAM… and changed
 * updates.
 */
namespace TextEditing
{
    using System;
    
    
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// NoInlining keeps this method out of its callers' bodies. Results go out through the
        /// refs: the called edit methods set changed and fullRedraw and widen redrawFrom and
        /// redrawTo. recordUndo is passed on unchanged to the edit and movement calls that take it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleEditorKey(ref Eto.Forms.KeyEventArgs keyArgs, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo)
        {
            // These locals are filled by an out call to OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF (or
            // given by it) just before the CutLine, Delete/BackSpace, paste and cut edits, and are
            // not read anywhere else.
            int startLine;
            int endLine;
            int startColumn;
            int endColumn;
            bool inserted;

            // These three static fields are reset on every key before any branch runs.
            // OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD can only be cleared again at the end, and an
            // early return leaves it true.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHNBLKEDBMAABOLKLNECKOEOMCCKHHFAKOEC = 0;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CDHIAHEKCGIHKACJGIBDJEAMCCEOMNIBCIOK = 1;
            // The modifier flags are copied once here. select, by contrast, is recomputed later
            // from a fresh call to FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ.
            bool shift = keyArgs.Shift;
            bool alt = keyArgs.Alt;
            bool control = keyArgs.Control;
            _ = keyArgs.KeyEventRel;

            // When FCDH…() returns true or ECFM… is set, the event is marked handled before any
            // branch runs. Alt keys are excluded here, but later branches may still set Handled
            // for them.
            if ((FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO) && !alt)
            {
                keyArgs.Handled = true;
            }
            // Any Alt key clears AIDJ…. The Alt-movement branch below clears it again after
            // calling KGHEL…(true), so in that path it ends false whatever that call leaves.
            if (alt)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;
            }

            // The two branches call KGHEL… with opposite arguments depending on FCDH…(). When it
            // returns true, the Alt or Escape key passes false. When it returns false, Alt with a
            // key listed in MoveKeysOhneTab passes true.
            if (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() && (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Alt || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Escape))
            {
                KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
            }
            else if ((!FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() & alt) && GmsManager.BaseUni.MoveKeysOhneTab.Contains(keyArgs.MoveContent))
            {
                KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;
            }

            // This select value serves the command branches. The movement block recomputes it
            // after calling KGHEL…, querying FCDH…() again.
            bool select = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
            // A reader is built for every key, but only the paste branch gives it a clipboard and
            // runs it.
            InsertKeyClipboardReader reader = new InsertKeyClipboardReader();
            reader.qe = this;
            Eto.Forms.KeyEventRelEnum key = keyArgs.KeyEventRel;
            // moveKey is set by every key that no branch consumes, and routes that key to the
            // movement block at the end.
            bool moveKey = false;

            // Enum values above 60 are the editor commands; SelectAll and the basic edit keys are
            // handled below, and anything unmatched falls through to caret movement. Delete and
            // BackSpace are numbered among the keys above 60 but are edit keys handled below.
            if ((int)key > 60 && key != Eto.Forms.KeyEventRelEnum.Delete && key != Eto.Forms.KeyEventRelEnum.BackSpace)
            {
                switch (key)
                {
                    // GGGNN… receives a line half of OCHC…() above GCFF…, clamped at 0. For
                    // example, GCFF… = 50 and OCHC…() = 20 gives 40, while GCFF… = 5 gives max(-5,
                    // 0) = 0. KCNN… is then called with the current select.
                    case Eto.Forms.KeyEventRelEnum.CenterCursor:
                        GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(GmsManager.MathBase.Max(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA - OCHCKEHKPBMKEMEJIACMNMJIEMIBIHGMNFNO() / 2, 0), ref changed, ref redrawFrom, recordUndo);
                        KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(select, ref redrawTo, recordUndo);
                        break;

                    // This combined value does no work here; the movement block handles it.
                    case Eto.Forms.KeyEventRelEnum.Home | Eto.Forms.KeyEventRelEnum.End:
                        moveKey = true;
                        break;

                    // Flipping ECFM… changes how select is computed later. While it is on,
                    // movement keys without Shift get select = true (see the non-Shift branch
                    // below), and the top check marks keys handled.
                    case Eto.Forms.KeyEventRelEnum.BlockViewStartEnd:
                        ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = !ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                        break;

                    // Indent is given the current select plus the redraw refs, and sets them
                    // itself.
                    case Eto.Forms.KeyEventRelEnum.TabKey:
                        IndentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;

                    default:
                        switch (key)
                        {
                            // These commands only set moveKey. The work happens in the movement
                            // block, which passes the whole keyArgs on to LGDH….
                            case Eto.Forms.KeyEventRelEnum.DeclSelected | Eto.Forms.KeyEventRelEnum.Right:
                            case Eto.Forms.KeyEventRelEnum.JumpToBeginOfWord:
                            case Eto.Forms.KeyEventRelEnum.JumpToEndOfWord:
                            case Eto.Forms.KeyEventRelEnum.JumpToBeginOfStatement:
                            case Eto.Forms.KeyEventRelEnum.JumpToEndOfStatement:
                            case Eto.Forms.KeyEventRelEnum.HideCurrentBlock:
                            case Eto.Forms.KeyEventRelEnum.HideSelectedLines:
                                moveKey = true;
                                break;

                            // The key itself is passed on, so TransposeOrDelete picks the
                            // operation from it.
                            case Eto.Forms.KeyEventRelEnum.SwapLetters:
                            case Eto.Forms.KeyEventRelEnum.TransposeChars:
                            case Eto.Forms.KeyEventRelEnum.TransposeWords:
                            case Eto.Forms.KeyEventRelEnum.TransposeLines:
                            case Eto.Forms.KeyEventRelEnum.DeleteWordRightOfCursor:
                            case Eto.Forms.KeyEventRelEnum.DeleteUntilBeginningOfLine:
                                TransposeOrDelete(key, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.MoveCurrentBlockUp:
                                // Every editing command returns before touching text when the
                                // control is read-only; DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP is not checked for the keys whose
                                // command methods are called without it.
                                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                                {
                                    return;
                                }
                                // The line field POPF… is passed as the first argument. The
                                // matching MoveCurrentBlockDown call below takes no line.
                                BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteUntilEndOfLine:
                                MAADAPBNEMICMAMHMBFJCJBDKMDMAFLHHIGG(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteCurrentBlock:
                                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                                {
                                    return;
                                }
                                DeleteCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CutLine:
                                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                                {
                                    return;
                                }
                                OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                                // Using >= Count - 1 also sends an endLine at the last index into
                                // this branch, so endLine + 1 is never used as an index.
                                if (endLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                                {
                                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[endLine].Length;
                                }
                                else
                                {
                                    endLine++;
                                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                                }
                                // The widened range is written into the shared fields before
                                // JIGK…(select, true, true) runs. This matches CutContent, where
                                // the same call also comes before the deletion.
                                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
                                GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = endLine;
                                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                                JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, true, true);
                                // endColumn is read back from EFOK… after JIGK… returns. The
                                // delete then runs from column 0 with Delete as the key and select
                                // false.
                                endColumn = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                                JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, 0, ref endColumn, Eto.Forms.KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.UnCommentLines:
                                CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CopyCurrentBlock:
                                CopyCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteWordLeftOfCursor:
                                KFLBPOLEDNIAPPPELLAPDFCELAOFJOMOAEEA(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CommentLines:
                                GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.AllUpperCase:
                            case Eto.Forms.KeyEventRelEnum.FirstUpperCase:
                            case Eto.Forms.KeyEventRelEnum.AllLowerCase:
                                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                                {
                                    return;
                                }
                                LPNJLAKPHJHHCLAPLNHCDOEGOELDDHLIJBMD(keyArgs.KeyEventRel, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.SelectCurrentWord:
                                // The static call updates the column fields MBCD… and EFOK… in
                                // place for line GCFF…, using GmsManager.Base.Trennzeichen. The
                                // next two lines copy the end column into KDJJ… and the line into
                                // POPF…, so both pairs sit on one line.
                                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(select, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, ref EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, GmsManager.Base.Trennzeichen);
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                                break;

                            case Eto.Forms.KeyEventRelEnum.MoveCurrentBlockDown:
                                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                                {
                                    return;
                                }
                                JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CutCurrentBlock:
                                CutCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            default:
                                // Shift+Tab arrives as the combined enum value and unindents.
                                // Every other unmatched command goes to the movement block.
                                if (key == (Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.TabKey))
                                {
                                    UnindentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                }
                                else
                                {
                                    moveKey = true;
                                }
                                break;
                        }
                        break;
                }
            }
            else if (key == Eto.Forms.KeyEventRelEnum.SelectAll)
            {
                // The start pair becomes 0:0 and the end pair becomes the last line at its length,
                // with KDJJ… given the same column. For lines "ab" and "cde" that is 0:0 to 1:3.
                // The line list must hold at least one line, since Count - 1 is used as an index.
                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                // Here GGGNN… gets EIOAL… - OCHC…() + 2. For example, EIOAL… = 100 and OCHC…() =
                // 30 passes 72.
                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI - OCHCKEHKPBMKEMEJIACMNMJIEMIBIHGMNFNO() + 2, ref changed, ref redrawFrom, recordUndo);
            }
            else
            {
                switch (key)
                {
                    case Eto.Forms.KeyEventRelEnum.Delete:
                    case Eto.Forms.KeyEventRelEnum.BackSpace:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        // The range comes from OIONAH… using select. The delete call then gets the
                        // key itself, so it can tell Delete from BackSpace.
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        // Deleting clears OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA so a later paste does not reuse text left
                        // from an earlier copy.
                        OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
                        // Handled is set only after the edit. A DFFD… return above leaves it as
                        // the top check set it.
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.CopyContent:
                        // This is the same call Cut makes, but with false as the second argument.
                        // Nothing is removed, and DFFD… is not checked, so copy runs whatever that
                        // flag holds.
                        JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, false, true);
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.InsertContent:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        // A fresh Clipboard is created for each paste and handed to the reader
                        // before the UI call.
                        reader.clipboard = new Eto.Forms.Clipboard();
                        // The clipboard is read on the UI context; OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA is only checked
                        // after this synchronous call returns.
                        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new System.Action(reader.qf));
                        // An empty or null clipboard text returns without editing. The closing
                        // position checks are skipped as well.
                        if (string.IsNullOrEmpty(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                        {
                            return;
                        }
                        int lineBreak;
                        // Scanning from the end, each pass keeps the '\r' of the last "\r\n" and
                        // drops its '\n'. For example, "a\r\nb\r\n" becomes "a\r\nb\r" and then
                        // "a\rb\r". Each pass shortens the string by one character, so the loop
                        // ends once no "\r\n" remains.
                        while ((lineBreak = OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.LastIndexOf("\r\n")) > -1)
                        {
                            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = string.Concat(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(0, lineBreak + 1), OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(lineBreak + 2));
                        }
                        // The range is taken after the clipboard is read, so it reflects the
                        // fields as they stand at insert time.
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA, startLine, endLine, startColumn, endColumn, true, select, GmsManager.ReplaceType.none, false, out inserted, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.CutContent:
                        // Copies before the DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP check, so in a read-only editor Cut still
                        // fills the clipboard but removes nothing.
                        JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, true, true);
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        // After the deletion, KDJJ… takes the column now held in MBCD…, the same
                        // way SelectCurrentWord and CutLine keep KDJJ… in step with a column
                        // field.
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                        keyArgs.Handled = true;
                        break;

                    default:
                        // Any key this switch does not match falls through to the movement block.
                        moveKey = true;
                        break;
                }
            }

            if (moveKey)
            {
                // Only keys with a MoveContent value move the position. Without one, the else-if
                // below only checks whether the two position pairs coincide.
                if (keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.None)
                {
                    if (shift)
                    {
                        // Except with Alt or a Tab move, KGHEL…(false) runs before select is
                        // recomputed, so FCDH…() is queried after that call.
                        if (!alt && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                        }
                        // Here select needs Shift together with FCDH…() or ECFM…. With Shift held,
                        // it reduces to FCDH…() || ECFM….
                        select = (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO) & shift;
                        // The Shift path passes the line field GCFF… to FMGEN…, while the plain
                        // path passes POPF…. Handled is set before LGDH… performs the move.
                        FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref changed, ref redrawFrom, recordUndo);
                        keyArgs.Handled = true;
                        LGDHENOHPMGOMFMMHPOILPOCHLLLHMCCIAMN(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                    }
                    else
                    {
                        // Up/down keys from MoveUpDown are left alone while that nested control is
                        // visible. This branch returns without moving, without setting Handled
                        // itself, and without the closing checks.
                        if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible && GmsManager.BaseUni.MoveUpDown.Contains(keyArgs.KeyEventRel))
                        {
                            return;
                        }
                        FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref changed, ref redrawFrom, recordUndo);
                        if (!alt && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                        }
                        // Shift is false in this branch, so the first term is always false and
                        // select equals ECFM…. For example, with ECFM… off, select is false even
                        // when FCDH…() returns true.
                        select = (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() & shift) || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                        LGDHENOHPMGOMFMMHPOILPOCHLLLHMCCIAMN(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                        // With ECFM… on and no Shift, MBCD… takes KDJJ…. Since select equals ECFM…
                        // here, the else branch is reached only with select false, so only the Tab
                        // check decides whether the start pair is moved onto the end pair.
                        if (ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO && !shift)
                        {
                            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        else if (!select && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                        }
                        keyArgs.Handled = true;
                    }
                }
                else if (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Shift || alt || control || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                {
                    // When both line and column pairs match, KGHEL…(false) is called. If they
                    // differ, nothing changes.
                    if (POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK == GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA && MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM == EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC)
                    {
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                    }
                }
            }

            // OBAM…, set true at the start, is cleared when GCFF… or EFOK… differs from COHO… or
            // HPDB… after the key. A key that leaves both the line and the column equal to those
            // fields keeps it true.
            if (!(COHOFKDHHLKKGAPGEBCEJLLPJEBEGHKEPIFP == GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA && HPDBOHFKBLJGDGOALBFGODLBDMOCNJOLLKIG == EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC))
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = false;
            }
            // Enter, BackSpace and Delete force changed to true whatever the edit methods
            // reported. A DFFD… return above skips this, so changed stays as the caller passed it.
            if (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Enter || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.BackSpace || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Delete)
            {
                changed = true;
            }
        }
    }
}
