using System;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Stops the scroll timer and reports the first event error only.
        /// </summary>
        private void ReportEventError(Exception ex, string errorCode)
        {
            // The timer is stopped before reporting, so a failing tick cannot raise the same error
            // again on every interval.
            GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;
            // Only the first failure is reported: once the error type leaves its default value,
            // later errors still stop the timer but are not reported again.
            if (KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH == default(GmsManager.ErrorType))
            {
                KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH = GmsManager.ErrorType.EventError;
                AppShell.ErrorLog.bdt(ex, errorCode, this, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Scrolls the editor towards a pointer that lies outside its visible area.
        /// </summary>
        private void ScrollTowardsCursor(int y, int x, ref int verticalDistance, ref int horizontalDistance, ref bool scrolledVertically, ref bool scrolledHorizontally)
        {
            int lineIndex;
            int column;

            if (y < CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                // This distance is measured from the top edge, so it is always positive here and
                // grows as the pointer moves farther above the editor.
                verticalDistance = CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG - y;
                IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(verticalDistance);
                FGBNGHLBOIMKKOKLJKIMFMIJCHJCEGDKMNEH(ref scrolledVertically);
                if (scrolledVertically)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                    GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM - HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG);
                }
            }
            else if (y > CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG + DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Size.Height)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                // Here the distance is measured past the bottom edge, which is the top offset plus
                // the editor height. For example, with top 20, height 300 and y 350, the distance
                // is 30.
                verticalDistance = y - CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Size.Height;
                IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(verticalDistance);
                try
                {
                    GPAIMDGBOOKGBPDMFHOFMNKBAFAIIOIOKEKO(ref scrolledVertically);
                }
                catch (Exception ex)
                {
                    ReportEventError(ex, "Error 14500");
                }

                if (scrolledVertically)
                {
                    try
                    {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM + HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG);
                    }
                    catch (Exception ex)
                    {
                        ReportEventError(ex, "Error 14501");
                    }
                }
            }

            // The row is recomputed from y relative to the editor after any scroll, and only an
            // index inside the line array is applied. A pointer beyond the last line leaves the
            // line unchanged.
            lineIndex = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(y - CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG);
            if (lineIndex >= 0 && lineIndex < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length)
            {
                NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[lineIndex]);
            }

            if (x < AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO)
            {
                horizontalDistance = AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO - x;
                IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(horizontalDistance);
                CNJJAJBOCJDPAEECEHJNHCGLLFFFEBKKNCNL(ref scrolledHorizontally);
                if (scrolledHorizontally)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(NMOJAEMALCHLHDMOFHJDHDKIJJBMMGPIJDOI());
                }
            }
            else if (x > AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO + DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Width)
            {
                horizontalDistance = x - AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Width;
                IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(horizontalDistance);
                EIFGDLJOMJDBCCABAGAGFBBNPHBEEEEHBFHE(ref scrolledHorizontally);
                // The visible region shifts only while the column lies beyond the value returned
                // on the right side, so it never scrolls right past the content.
                if (scrolledHorizontally && NMOJAEMALCHLHDMOFHJDHDKIJJBMMGPIJDOI() > DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN())
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(NMOJAEMALCHLHDMOFHJDHDKIJJBMMGPIJDOI());
                }
            }
            else
            {
                // When the pointer is horizontally inside the editor, the current column is
                // clamped through the helper, with the selection flag passed in, before the
                // hit-test below.
                column = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, ref column, true);
            }

            CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(x - AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO));
            if (!DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
            {
                // With no lines the stored column falls back to 0. Otherwise it is clamped to the
                // range 0 to the length of the current line.
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0
                    ? 0
                    : GmsManager.MathBase.Max(GmsManager.MathBase.Min(EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC()].Length), 0);
            }
        }

        /// <summary>
        /// Extends the selection while dragging and adapts the timer speed to the pointer distance.
        /// </summary>
        private void HandleDragScroll(int x, int y)
        {
            try
            {
                // This is captured before scrolling, so the branches below use the selection state
                // from the start of this tick.
                bool selecting = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
                CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC);
                NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                // These values are recorded before scrolling so the method can tell afterwards
                // whether the line or column actually changed.
                int previousLine = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                int previousColumn = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                int verticalDistance = -1;
                int horizontalDistance = -1;
                bool scrolledVertically = false;
                bool scrolledHorizontally = false;
                int distance;
                try
                {
                    ScrollTowardsCursor(y, x, ref verticalDistance, ref horizontalDistance, ref scrolledVertically, ref scrolledHorizontally);
                }
                catch (Exception ex)
                {
                    ReportEventError(ex, "Error 14502");
                    return;
                }

                // When the pointer is above the editor on the first line and no selection is in
                // progress, nothing is left to scroll, so the caret moves to column 0 instead.
                if (y < CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG && JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC() == 0 && !selecting)
                {
                    CHPMNKNJNNMPMBDBLKDCCNPGCGMEHGMMFKKD(0);
                    if (!DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
                    {
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                    }
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DKALLCDPCLILCIIIAOCGBMEKODMPGCELEFEK.Enabled = true;
                }
                else if (!scrolledHorizontally || previousColumn == EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC)
                {
                    // A vertical scroll that changed the line needs that line prepared before the
                    // selection range is read.
                    if (scrolledVertically && previousLine != JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC())
                    {
                        int startLine, startColumn, endLine, endColumn;
                        try
                        {
                            FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC());
                        }
                        catch (Exception ex)
                        {
                            if (KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH == default(GmsManager.ErrorType))
                            {
                                GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;
                                KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH = GmsManager.ErrorType.EventError;
                                AppShell.ErrorLog.bdt(ex, "Error 14503", this, GmsManager.Severity.Normal);
                            }
                            // The method returns whether or not the error was reported, which
                            // skips the timer speed update for this tick.
                            return;
                        }

                        // The line is capped at the last index so it cannot point past the end
                        // after the text changed.
                        NDNODIAHDPHKHGCFLDIADGNFCIJJBCOKOOMF(GmsManager.MathBase.Min(JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC(), HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1));
                        try
                        {
                            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(selecting, out startLine, out startColumn, out endLine, out endColumn);
                        }
                        catch (Exception ex)
                        {
                            ReportEventError(ex, "Error 14504");
                            return;
                        }

                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DKALLCDPCLILCIIIAOCGBMEKODMPGCELEFEK.Enabled = true;
                    }
                    else if (JAODDHDCCMGCKCDKBNDFLKJAJIAJBFCDHNEC() != previousLine || NMOJAEMALCHLHDMOFHJDHDKIJJBMMGPIJDOI() != previousColumn)
                    {
                        try
                        {
                            int startLine, startColumn, endLine, endColumn;
                            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(selecting, out startLine, out startColumn, out endLine, out endColumn);
                        }
                        catch (Exception ex)
                        {
                            ReportEventError(ex, "Error 14505");
                            return;
                        }

                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DKALLCDPCLILCIIIAOCGBMEKODMPGCELEFEK.Start();
                    }
                }

                // Both distances start at -1 and stay there unless the pointer left that axis, so
                // a result of -1 means the pointer is inside the editor and the 30 ms default
                // applies.
                distance = GmsManager.MathBase.Max(verticalDistance, horizontalDistance);
                GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Interval = 30d;
                // Closer pointers scroll slower: under 60 px waits 80 ms, under 150 px waits 40
                // ms, and 150 px or more keeps 30 ms. For example, a pointer 100 px below the
                // editor gives 40 ms per tick.
                if (distance > -1 && distance < 60)
                {
                    GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Interval = 80d;
                }
                else if (distance > -1 && distance < 150)
                {
                    GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Interval = 40d;
                }
            }
            catch (Exception ex)
            {
                ReportEventError(ex, "Error 14506");
            }
        }

        private void JOIDNBJCPPOGNLFPDNHNPLLIBJKJIFOHIKPP(object sender, EventArgs e)
        {
            try
            {
                // The timer works only while the editor has focus. If focus is lost, the timer
                // turns itself off so scrolling stops.
                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HasFocus)
                {
                    // The screen cursor position is read on every tick, so scrolling continues
                    // while the mouse is held still outside the editor.
                    NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH = GmsManager.CursorKlasse.Position.Y;
                    AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC = GmsManager.CursorKlasse.Position.X;
                    HandleDragScroll(AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC, NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH);
                    GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
                }
                else
                {
                    GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;
                if (KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH == default(GmsManager.ErrorType))
                {
                    KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH = GmsManager.ErrorType.EventError;
                    AppShell.ErrorLog.bdv(ex, "Error 14507", this, GmsManager.Severity.Normal, false);
                }
            }
        }

        /// <summary>
        /// Wraps the failing line in generated abort/exit markers and switches the instant compile mode.
        /// </summary>
        internal void InsertAbortOrExitGuard(GmsManager.LstFileFehlerStartEndeZeileNummerKlasse errorLines)
        {
            bool inserted;
            // The selection state is reset and the caret is placed on the failing line before
            // inserting text, so the inserts land relative to that line.
            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
            ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = false;
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = errorLines.FehlerZeile;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
            MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB("****              Code automatically inserted by GMS-Manager - Begin                          ****\r$iftheni.GMSManagerAbortOrExit not %GmsManagerCompileMode% == On\r", errorLines.FehlerZeile, errorLines.FehlerZeile, 0, 0, false, false, GmsManager.ReplaceType.none, false, out inserted, false);
            // The end marker goes 3 lines after the error line: the begin text adds two lines, and
            // the failing line then sits between them.
            MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB("$endif.GMSManagerAbortOrExit\r****              Code automatically inserted by GMS-Manager - End                            ****\r", errorLines.FehlerZeile + 3, errorLines.FehlerZeile + 3, 0, 0, false, false, GmsManager.ReplaceType.none, false, out inserted, false);
            // The editor refresh is run on the UI thread, because this method may be called from
            // elsewhere.
            GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(GNFABOFGFOOPDHMDGMJIHJMIACNBCFGELDBJ));

            GmsManager.InstantCompileMode compileMode = GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            // The two modes toggle: the default mode becomes CompileMitCall and CompileMitCall
            // becomes CompileOhneCall. The menu checks are updated only when the "Compile options"
            // entry exists.
            if (compileMode == default(GmsManager.InstantCompileMode))
            {
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL("Compile options"))
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Checked = false;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileMitCallRadioButton.Checked = true;
                }
                GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.CompileMitCall;
            }
            else if (compileMode == GmsManager.InstantCompileMode.CompileMitCall)
            {
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL("Compile options"))
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Checked = true;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileMitCallRadioButton.Checked = false;
                }
                GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.CompileOhneCall;
            }
        }
    }
}
