using System;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EKKIKLNGGMCMDCDGMBEDMGNPGFJKILFBLDML(bool useOtherLine, ref int column, Eto.Forms.KeyEventArgs e)
        {
            int lineIndex = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            if (useOtherLine)
            {
                lineIndex = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            }

            Eto.Forms.KeyEventRelEnum direction = e.MoveContent;

            if (direction == Eto.Forms.KeyEventRelEnum.Left)
            {
                // Without the modifier or a word-jump request, Left moves one character and is
                // clamped at column 0, so repeated presses at line start stay at 0.
                if (!e.Control && e.KeyEventRel != Eto.Forms.KeyEventRelEnum.JumpToBeginOfWord)
                {
                    column = GmsManager.MathBase.Max(column - 1, 0);
                    return;
                }

                int wordStart = -1;
                if (column > 0)
                {
                    // Trailing whitespace before the cursor is trimmed first, so the jump lands on
                    // the previous word rather than on the gap in front of the cursor.
                    string textBefore = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Substring(0, column).TrimEnd();
                    // LastIndexOfAny returns -1 when no separator is found, so the +1 makes
                    // wordStart 0, the start of the line.
                    wordStart = textBefore.LastIndexOfAny(GmsManager.Base.Trennzeichen) + 1;

                    if (wordStart > 0 && textBefore.Length > wordStart)
                    {
                        int tailLength = textBefore.Substring(wordStart - 1).TrimEnd().Length;
                        if (tailLength > 0)
                        {
                            int shift = textBefore.Length - wordStart - tailLength + 1;
                            wordStart += shift;
                        }
                    }
                    else if (textBefore.Length > 1 && textBefore.Length == wordStart
                        && GmsManager.Base.TrennzeichenHash.Contains(textBefore[textBefore.Length - 2]))
                    {
                        wordStart--;
                    }

                    // If the computed start equals the current column, the cursor would not move.
                    // Stepping back one forces progress, and any run of spaces found there is then
                    // skipped.
                    if (wordStart == column)
                    {
                        wordStart--;
                        if (wordStart > 0 && textBefore[wordStart] == ' ')
                        {
                            int restLength = textBefore.Substring(wordStart).TrimEnd().Length;
                            if (restLength > 0)
                            {
                                int gap = textBefore.Length - wordStart - restLength;
                                wordStart += gap;
                            }
                        }
                    }
                }
                else
                {
                    wordStart = 0;
                }

                // A negative start is treated as the beginning of the line.
                if (wordStart <= -1)
                {
                    column = 0;
                }
                else
                {
                    column = wordStart;
                }
            }
            else if (direction == Eto.Forms.KeyEventRelEnum.Right)
            {
                // Without the modifier or a word-jump request, Right moves one character. The
                // value is not clamped here.
                if (!e.Control && e.KeyEventRel != Eto.Forms.KeyEventRelEnum.JumpToEndOfWord)
                {
                    column = column + 1;
                    return;
                }

                int offset = -1;
                // Word jumps only search when at least two characters follow the cursor. Otherwise
                // offset stays -1 and the cursor goes to the line end.
                if (column < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length - 2)
                {
                    string textAfter = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Substring(column);
                    // Leading spaces are measured directly. Otherwise the helper is given the
                    // separators and returns an offset into textAfter, with -1 treated as "not
                    // found".
                    if (textAfter.StartsWith(" "))
                    {
                        offset = textAfter.Length - textAfter.TrimStart().Length;
                    }
                    else
                    {
                        offset = SourceAnalysis.SourceScanner.FJBNJEEEBBGOOPOMJHOLMNPDIGPIMMNMJFHB(textAfter, GmsManager.Base.Trennzeichen);
                    }

                    // When the offset lands on a space, the whole space run is skipped, but only
                    // if non-space text follows. Trailing spaces alone leave the offset unchanged.
                    if (offset > -1 && textAfter.Length > offset && textAfter[offset] == ' ')
                    {
                        int remainingLength = textAfter.Substring(offset).TrimStart().Length;
                        if (remainingLength > 0)
                        {
                            int spaceCount = textAfter.Length - offset - remainingLength;
                            offset += spaceCount;
                        }
                    }

                    // An offset of 0 would not move the cursor, so it advances one character and
                    // then skips any following spaces. For example, textAfter ",  x" gives offset
                    // 1 and then 3.
                    if (offset == 0)
                    {
                        offset++;
                        if (textAfter.Length > offset && textAfter[offset] == ' '
                            && textAfter.Substring(offset).TrimStart().Length > 0)
                        {
                            int skip = textAfter.Length - offset - textAfter.Substring(offset).TrimStart().Length;
                            offset += skip;
                        }
                    }
                }

                if (offset > -1)
                {
                    // The result is clamped to the line length so the column never points past the
                    // end of the line.
                    column = column + offset;
                    if (column > HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length)
                    {
                        column = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length;
                    }
                }
                else
                {
                    column = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length;
                }
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KEMJOIOIPKABKNAFDCDAEECINGOCAOOGGFPL()
        {
            // Only some of the outputs are kept. flag, otherLine and otherColumn are discarded.
            bool flag;
            int otherLine;
            int otherColumn;
            // The line and column are written straight into the fields. The column is also copied
            // into the preferred column at 145, so later vertical moves keep it.
            IOCIPIJHKKFOCPOPDCEGJCBHPJJFKHPMLDFM(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, out GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, out otherLine, out KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD, out otherColumn, out flag);
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
        }

        /// <summary>
        /// This handler collapses the selection onto one end. After the helper sets the cursor, the
        /// other-line and other-column fields are overwritten so both ends coincide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KEMJOIOIPKABKNAFDCDAEECINGOCAOOGGFPL(object sender, EventArgs args)
        {
            int cursor = default;
            try
            {
                KEMJOIOIPKABKNAFDCDAEECINGOCAOOGGFPL();
                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                // .Value throws if the call returns null. That exception is caught below and
                // logged with this handler's code.
                cursor = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ(), ref cursor, true);
                // Re-enabled only after all the cursor state above has been updated, so a failure
                // earlier leaves it unchanged.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1094", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HAJGKKIKOEBPMBGBEJKHDECOEHKALBAKPCJO()
        {
            try
            {
                bool flag;
                int otherLine;
                int otherColumn;
                // Same as the method above, but the outputs are taken in the other argument order,
                // so the cursor takes the opposite end of the range.
                IOCIPIJHKKFOCPOPDCEGJCBHPJJFKHPMLDFM(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, out otherLine, out GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, out otherColumn, out KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD, out flag);
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1095", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// This is the handler for the opposite end. It follows the same collapse-then-refresh
        /// order as the handler above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HAJGKKIKOEBPMBGBEJKHDECOEHKALBAKPCJO(object sender, EventArgs args)
        {
            int cursor = default;
            try
            {
                HAJGKKIKOEBPMBGBEJKHDECOEHKALBAKPCJO();
                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                cursor = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ(), ref cursor, true);
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1096", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE()
        {
            System.Collections.Generic.List<GmsManager.CodeFoldingPositionStruct> foldings;
            // The first folding list is used when it has entries. Otherwise the second list is the
            // source.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
            {
                foldings = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;
            }
            else
            {
                foldings = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            }

            int firstIndex;
            int lastIndex;
            SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(foldings, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out firstIndex, out lastIndex, false, true);
            // A negative lastIndex means no folding range covers the line, and the cursor is left
            // where it is.
            if (lastIndex <= -1)
            {
                return;
            }

            // The scan runs from the last candidate back to the first. The first index is accepted
            // without the start-line check, so a match is always found if that entry still ends at
            // or after the current line.
            for (int index = lastIndex; index >= firstIndex; index--)
            {
                GmsManager.CodeFoldingPositionStruct folding = foldings[index];
                if ((folding.ZeilenNrStart < POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK || index == firstIndex)
                    && folding.ZeilenNrEnde >= POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK)
                {
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = folding.ZeilenNrStart;
                    // Column 0 places the cursor at the start of the block's first line.
                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    return;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD()
        {
            System.Collections.Generic.List<GmsManager.CodeFoldingPositionStruct> foldings;
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
            {
                foldings = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;
            }
            else
            {
                foldings = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            }

            int firstIndex;
            int lastIndex;
            SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(foldings, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out firstIndex, out lastIndex, false, true);
            if (lastIndex <= -1)
            {
                return;
            }

            for (int index = lastIndex; index >= firstIndex; index--)
            {
                GmsManager.CodeFoldingPositionStruct folding = foldings[index];
                // Only expanded blocks that are not collapsed through an enclosing block qualify.
                // A block ending on the current line counts only when it is the first candidate.
                if (!folding.IndirektEingeklapptTrue && folding.ExtendedTrue
                    && (folding.ZeilenNrEnde > POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK || index == firstIndex))
                {
                    // The end line is clamped to the last line index, so the length lookup below
                    // stays in range when a block's end line exceeds the line count.
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Min(folding.ZeilenNrEnde, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
                    // The column goes to the end of that line, and the preferred column is updated
                    // to match.
                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length;
                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    return;
                }
            }
        }
    }
}
