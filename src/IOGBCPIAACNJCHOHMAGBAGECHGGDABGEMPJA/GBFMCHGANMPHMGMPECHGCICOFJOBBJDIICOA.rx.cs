namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    using System;
    using Eto.Forms;

    internal partial class GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA
    {
        /// <summary>
        /// Single key dispatcher for the editor. The ref params accumulate the effect: changed marks
        /// an edit, fullRedraw asks for a whole repaint, redrawFrom/redrawTo bound the lines to
        /// repaint. recordUndo is passed through to every edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CEGMIEMEAOGEJBJANONMFJDPNJBFDDKKFCDF(ref KeyEventArgs keyArgs, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo)
        {
            int startLine, endLine, startColumn, endColumn;
            bool inserted;
            var view = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;

            // Assume the caret stays put; the caller clears this again if the caret moved.
            view.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
            bool shift = keyArgs.Shift;
            bool alt = keyArgs.Alt;
            bool control = keyArgs.Control;

            // With a selection or block mode active the key is claimed up front; Alt combinations are left unclaimed.
            if ((FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO) && !alt)
            {
                keyArgs.Handled = true;
            }

            // Alt or Escape drops a selection; otherwise Alt with a move key starts one from the caret.
            if (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() && (keyArgs.KeyEventRel == KeyEventRelEnum.Alt || keyArgs.KeyEventRel == KeyEventRelEnum.Escape))
            {
                KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
            }
            else if (!FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() && alt && GmsManager.BaseUni.MoveKeysOhneTab.Contains(keyArgs.MoveContent))
            {
                KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
            }

            bool select = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
            var reader = new bn { qe = this };
            KeyEventRelEnum key = keyArgs.KeyEventRel;
            bool moveKey = false;

            // Enum values above 60 are the editor commands; anything unmatched falls through to caret movement.
            // Delete and BackSpace, numbered among the keys here, are edit keys handled below.
            if ((int)key > 60 && key != KeyEventRelEnum.Delete && key != KeyEventRelEnum.BackSpace)
            {
                switch (key)
                {
                    case KeyEventRelEnum.CenterCursor:
                        // Centres the caret line, clamped at 0.
                        GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(GmsManager.MathBase.Max(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA - OCHCKEHKPBMKEMEJIACMNMJIEMIBIHGMNFNO() / 2, 0), ref changed, ref redrawFrom, recordUndo);
                        KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(select, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.Home | KeyEventRelEnum.End:
                    case KeyEventRelEnum.SwapLetters:
                        moveKey = true;
                        break;
                    case KeyEventRelEnum.BlockViewStartEnd:
                        ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = !ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                        break;
                    case KeyEventRelEnum.TabKey:
                        IndentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.DeclSelected | KeyEventRelEnum.Right:
                    case KeyEventRelEnum.DeleteWordRightOfCursor:
                    case KeyEventRelEnum.DeleteUntilBeginningOfLine:
                    case KeyEventRelEnum.JumpToBeginOfWord:
                    case KeyEventRelEnum.JumpToEndOfWord:
                    case KeyEventRelEnum.JumpToBeginOfStatement:
                    case KeyEventRelEnum.JumpToEndOfStatement:
                    case KeyEventRelEnum.HideCurrentBlock:
                    case KeyEventRelEnum.HideSelectedLines:
                    case KeyEventRelEnum.TransposeChars:
                    case KeyEventRelEnum.TransposeWords:
                    case KeyEventRelEnum.TransposeLines:
                        moveKey = true;
                        break;
                    case KeyEventRelEnum.MoveCurrentBlockUp:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.DeleteUntilEndOfLine:
                        MAADAPBNEMICMAMHMBFJCJBDKMDMAFLHHIGG(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.DeleteCurrentBlock:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        DeleteCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.CutLine:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        // Cuts whole lines: up to column 0 of the next line, or on the last line to its end.
                        if (endLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                        {
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[endLine].Length;
                        }
                        else
                        {
                            endLine++;
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                        }
                        // The copy works from anchor/caret, so it must run before the text is removed.
                        POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
                        GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = endLine;
                        MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                        JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, true, true);
                        endColumn = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, 0, ref endColumn, KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.UnCommentLines:
                        CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.CopyCurrentBlock:
                        CopyCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.DeleteWordLeftOfCursor:
                        KFLBPOLEDNIAPPPELLAPDFCELAOFJOMOAEEA(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.CommentLines:
                        GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.AllUpperCase:
                    case KeyEventRelEnum.FirstUpperCase:
                    case KeyEventRelEnum.AllLowerCase:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        LPNJLAKPHJHHCLAPLNHCDOEGOELDDHLIJBMD(keyArgs.KeyEventRel, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.SelectCurrentWord:
                        // The word bounds go straight into anchor and caret columns; the anchor line
                        // and desired column follow the caret.
                        view.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(select, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, ref EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, GmsManager.Base.Trennzeichen);
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                        POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                        break;
                    case KeyEventRelEnum.MoveCurrentBlockDown:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    case KeyEventRelEnum.CutCurrentBlock:
                        CutCurrentParagraph(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;
                    default:
                        // Shift+Tab is a combined flag value, so it is tested here after the
                        // single-value cases.
                        if (key == (KeyEventRelEnum.Shift | KeyEventRelEnum.TabKey))
                        {
                            UnindentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        }
                        else
                        {
                            moveKey = true;
                        }
                        break;
                }
            }
            else if (key == KeyEventRelEnum.SelectAll)
            {
                // Selects from the start of the first line to the end of the last, keeping the end in view.
                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI - OCHCKEHKPBMKEMEJIACMNMJIEMIBIHGMNFNO() + 2, ref changed, ref redrawFrom, recordUndo);
            }
            else
            {
                switch (key)
                {
                    case KeyEventRelEnum.Delete:
                    case KeyEventRelEnum.BackSpace:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        // A later paste must not reuse text left from an earlier copy.
                        OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
                        keyArgs.Handled = true;
                        break;
                    case KeyEventRelEnum.CopyContent:
                        JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, false, true);
                        keyArgs.Handled = true;
                        break;
                    case KeyEventRelEnum.InsertContent:
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        reader.clipboard = new Clipboard();
                        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(reader.qf));
                        if (string.IsNullOrEmpty(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                        {
                            return;
                        }
                        int lineBreak;
                        // Every CRLF becomes a single LF, working from the end: "a\r\nb" gives "a\nb".
                        while ((lineBreak = OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.LastIndexOf("\r\n")) > -1)
                        {
                            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = string.Concat(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(0, lineBreak + 1), OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(lineBreak + 2));
                        }
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA, startLine, endLine, startColumn, endColumn, true, select, GmsManager.ReplaceType.none, false, out inserted, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        keyArgs.Handled = true;
                        break;
                    case KeyEventRelEnum.CutContent:
                        // Copies before the read-only check, so a read-only editor still fills the clipboard.
                        JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(select, true, true);
                        if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                        {
                            return;
                        }
                        OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                        keyArgs.Handled = true;
                        break;
                    default:
                        moveKey = true;
                        break;
                }
            }

            if (moveKey)
            {
                // MoveContent of 0 means the key is not a movement.
                if ((int)keyArgs.MoveContent != 0)
                {
                    if (shift)
                    {
                        // Tab is excluded so tabbing over a selection does not end it.
                        if (!alt && keyArgs.MoveContent != KeyEventRelEnum.TabKey)
                        {
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                        }
                        select = (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO) & shift;
                        FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref changed, ref redrawFrom, recordUndo);
                        keyArgs.Handled = true;
                        LGDHENOHPMGOMFMMHPOILPOCHLLLHMCCIAMN(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                    }
                    else
                    {
                        // Up and Down are left to the completion list while its pop-up is open.
                        if (view.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null && view.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible && GmsManager.BaseUni.MoveUpDown.Contains(keyArgs.KeyEventRel))
                        {
                            return;
                        }
                        FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref changed, ref redrawFrom, recordUndo);
                        if (!alt && keyArgs.MoveContent != KeyEventRelEnum.TabKey)
                        {
                            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                        }
                        select = (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() & shift) || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                        LGDHENOHPMGOMFMMHPOILPOCHLLLHMCCIAMN(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                        // In block mode an unshifted move keeps the anchor column at the desired column.
                        if (ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO && !shift)
                        {
                            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        else if (!select && keyArgs.MoveContent != KeyEventRelEnum.TabKey)
                        {
                            // Without a selection the anchor follows the caret.
                            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                        }
                        keyArgs.Handled = true;
                    }
                }
                else if (keyArgs.KeyEventRel == KeyEventRelEnum.Shift || alt || control || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                {
                    // A selection whose ends meet no longer counts as one.
                    if (POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK == GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA && MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM == EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC)
                    {
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                    }
                }
            }

            // Enter, Backspace and Delete always report a change, even if nothing was removed.
            if (keyArgs.KeyEventRel == KeyEventRelEnum.Enter || keyArgs.KeyEventRel == KeyEventRelEnum.BackSpace || keyArgs.KeyEventRel == KeyEventRelEnum.Delete)
            {
                changed = true;
            }
        }
    }
}
