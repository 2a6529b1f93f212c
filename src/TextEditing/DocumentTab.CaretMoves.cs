using System;
using System.Runtime.CompilerServices;
using Eto.Forms;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LGDHENOHPMGOMFMMHPOILPOCHLLLHMCCIAMN(KeyEventArgs keyArgs, bool extendSelection, ref bool scrolled,
            ref int verticalScroll, ref int horizontalScroll, bool updateScrollBars)
        {
            const int lastSimpleMove = 109;
            KeyEventRelEnum move = keyArgs.MoveContent;
            // Select with Home (Ctrl+Home) is the Home move with Control held, handled with it below.
            if (move == (KeyEventRelEnum.Select | KeyEventRelEnum.Home))
            {
                move = KeyEventRelEnum.Home;
            }
            bool moveToEnd = false;
            int startLine, startColumn, endLine, endColumn;

            // Move codes above lastSimpleMove are the combined or jump moves. Only the three named
            // ones are handled here; any other code above the threshold changes nothing before the
            // shared scroll updates at the end.
            if ((int)move > lastSimpleMove)
            {
                if (move == KeyEventRelEnum.JumpToBeginOfStatement)
                {
                    KEMJOIOIPKABKNAFDCDAEECINGOCAOOGGFPL();
                }
                else if (move == KeyEventRelEnum.JumpToEndOfStatement)
                {
                    HAJGKKIKOEBPMBGBEJKHDECOEHKALBAKPCJO();
                }
                else if (move == (KeyEventRelEnum.Select | KeyEventRelEnum.End))
                {
                    moveToEnd = true;
                }
            }
            else
            {
                switch (move)
                {
                    case KeyEventRelEnum.Up:
                    case KeyEventRelEnum.PageUp:
                        JKCHIFGLOKODCJENJLFJCLFOEBBMCHGBFBBH(keyArgs, extendSelection, ref scrolled, ref verticalScroll, ref horizontalScroll, updateScrollBars);
                        break;

                    case KeyEventRelEnum.Down:
                    case KeyEventRelEnum.PageDown:
                        {
                            // The scroll position and line are captured before the move so the
                            // code below can tell whether the move actually advanced.
                            int previousScroll = verticalScroll;
                            int previousLine = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                            JKCHIFGLOKODCJENJLFJCLFOEBBMCHGBFBBH(keyArgs, extendSelection, ref scrolled, ref verticalScroll, ref horizontalScroll, updateScrollBars);
                            // The line and scroll did not change, but there is still room below.
                            // Scrolling one step past the previous position makes Down keep moving
                            // the view instead of sticking.
                            if (GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA == previousLine
                                && previousScroll == verticalScroll
                                && verticalScroll < EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI)
                            {
                                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(previousScroll + 1, ref scrolled, ref verticalScroll, updateScrollBars);
                            }
                            else if (verticalScroll < previousScroll)
                            {
                                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(previousScroll, ref scrolled, ref verticalScroll, updateScrollBars);
                            }
                            break;
                        }

                    case KeyEventRelEnum.Right:
                        if (extendSelection)
                        {
                            EKKIKLNGGMCMDCDGMBEDMGNPGFJKILFBLDML(extendSelection, ref EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, keyArgs);
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                            // Without Shift, the saved column follows the new column. With Shift,
                            // it keeps its earlier value.
                            if (!keyArgs.Shift)
                            {
                                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            }
                        }
                        else if (KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length)
                        {
                            EKKIKLNGGMCMDCDGMBEDMGNPGFJKILFBLDML(extendSelection, ref KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD, keyArgs);
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        else if (GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA < DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() - 1)
                        {
                            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Min(IDPLIGMKDPHNIGBEMLDIDHMFHNEGJLKAGFKC(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, 1), HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        break;

                    case KeyEventRelEnum.Left:
                        if (extendSelection)
                        {
                            EKKIKLNGGMCMDCDGMBEDMGNPGFJKILFBLDML(extendSelection, ref EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, keyArgs);
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                            if (!keyArgs.Shift)
                            {
                                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            }
                        }
                        else if (KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD > 0)
                        {
                            EKKIKLNGGMCMDCDGMBEDMGNPGFJKILFBLDML(extendSelection, ref KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD, keyArgs);
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        else if (GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA > 0 && !keyArgs.Alt)
                        {
                            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Max(IDPLIGMKDPHNIGBEMLDIDHMFHNEGJLKAGFKC(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, -1), 0);
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length;
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        break;

                    case KeyEventRelEnum.End:
                        moveToEnd = true;
                        break;

                    case KeyEventRelEnum.Home:
                        // Control+Home resets the line, both scroll-related fields and both
                        // columns to zero, which places the caret at the start of the document.
                        if (keyArgs.Control)
                        {
                            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 0;
                            MIIOGBHHDBDELCOOGEAODDACCNDGOHMEAPNI = 0;
                            IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = 0;
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        else
                        {
                            int column = extendSelection ? EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            // Home toggles. From column 0 it jumps to the indentation width; from
                            // any other column it goes to 0. The Count check guards the index on
                            // an out-of-range line.
                            if (column == 0 && GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                            {
                                // Indentation width is the line length minus the length after
                                // TrimStart. For "    x", that is 5 - 1 = 4.
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length - HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].TrimStart(Array.Empty<char>()).Length;
                            }
                            else
                            {
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                            }
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        break;

                    default:
                        if (move == KeyEventRelEnum.JumpToBeginningCurrentCodeFolding)
                        {
                            OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE();
                        }
                        else if (move == KeyEventRelEnum.JumpToEndCurrentCodeFolding)
                        {
                            GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD();
                        }
                        break;
                }
            }

            if (moveToEnd)
            {
                if (keyArgs.Control)
                {
                    // Control+End moves to the last line, then sets the top line so that one
                    // screen of lines ends there. For example, 100 lines with 30 visible gives 70.
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = IDPLIGMKDPHNIGBEMLDIDHMFHNEGJLKAGFKC(0, DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() - 1);
                    IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() - DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO;
                }
                if (extendSelection)
                {
                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = GmsManager.MathBase.Max(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length, 0);
                }
                else
                {
                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = GmsManager.MathBase.Max(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length, 0);
                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                }
            }

            // The selection range is recomputed before scrolling so that the scroll steps below
            // see the final caret position.
            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(extendSelection || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, out startLine, out startColumn, out endLine, out endColumn);
            FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref scrolled, ref verticalScroll, updateScrollBars);
            KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(extendSelection, ref horizontalScroll, updateScrollBars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(bool extendSelection, ref int horizontalScroll, bool updateScrollBar, bool useSavedColumn)
        {
            int column;
            if (useSavedColumn)
            {
                column = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            }
            else
            {
                column = extendSelection ? EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            }

            // When the column is left of the first visible column, the view scrolls so that one
            // column before it shows. For example, column 5 gives a first visible column of 4, and
            // column 0 stays at 0.
            if (column < KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL)
            {
                column = GmsManager.MathBase.Max(column - 1, 0);
                KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL = column;
                horizontalScroll = column;
                if (updateScrollBar)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = horizontalScroll;
                }
            }

            // The rightward check below always uses the real caret column, even when the saved
            // column drove the leftward check.
            if (useSavedColumn)
            {
                column = extendSelection ? EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            }

            if (column > DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN())
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(column, ref horizontalScroll, updateScrollBar);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(bool extendSelection, ref int horizontalScroll, bool updateScrollBar)
        {
            // This overload always uses the current column, never the saved one.
            KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(extendSelection, ref horizontalScroll, updateScrollBar, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(int line)
        {
            // Starts from the current scrollbar value and always updates the scrollbar.
            int verticalScroll = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;
            bool scrolled = false;
            FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(line, ref scrolled, ref verticalScroll, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(int line, ref bool scrolled, ref int verticalScroll, bool updateScrollBar)
        {
            int offset = 0;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF
                = ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, verticalScroll, DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO, ref offset);
            // With no visible lines there is nothing to compare against, so the method returns
            // without scrolling.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length == 0)
            {
                return;
            }

            // Scrolling down happens only when the array is nearly a full screen (at least the
            // count minus 2) and the line lies past its last entry. The index is clamped to the
            // array end.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length >= DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO - 2
                && line > DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[GmsManager.MathBase.Min(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1, DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO)])
            {
                // The screen height is subtracted so the target line lands at the bottom of the
                // view rather than the top.
                int target = OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(line) - DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO;
                verticalScroll = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
                if (updateScrollBar)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = verticalScroll;
                }
                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(target, ref scrolled, ref verticalScroll, updateScrollBar);
            }
            else if (line < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[0])
            {
                int target = OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(line);
                verticalScroll = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
                if (updateScrollBar)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = verticalScroll;
                }
                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(target, ref scrolled, ref verticalScroll, updateScrollBar);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MOPDPLKFFCGOCEKEDEHDNJHAACJONGLDLCNJ(int line)
        {
            // The stored top line moves only when the line is outside the window from the top line
            // through the top line plus the visible count; lines inside it leave the top
            // unchanged.
            if (line >= IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK())
            {
                IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = line;
            }
            else if (line < IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM)
            {
                IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = line;
            }
        }
    }
}
