namespace TextEditing {
    using GmsManager;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Eto.Drawing;
    using Eto.Forms;
    using WorkspaceCore;

    internal partial class DocumentTab : WorkspaceCore.TextPassBase {
        /// <summary>
        /// Mouse-press handler for the editor surface. A primary click either starts a drag of the
        /// existing selection or places the caret and anchors a new selection. A secondary click
        /// builds a context menu whose entries depend on read-only state, on the click position and
        /// on the selection. Any exception is caught and reported, so a fault here never reaches
        /// the UI event loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void JJJCCMMCKLMPDBBKJAJAIICOBFEEMMPLNMHI(ref MouseEventArgs mouseArgs, bool extendSelection) {
            Point clickPoint;
            PointF screenOrigin;
            ContextMenu menu;
            GmsManager.CursorOverWordType wordType;
            bool clickedInSelection, belowLastLine;
            string word;
            int firstLine, lastLine;
            bool blockMode;
            int firstColumn, lastColumn;
            try {
                ACOPLFNLJDICBIPJNHPEHKBEFMPMHFMIGPCL();
                OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled = false;
                // The press location is stored before the focus and state resets below and stored
                // again after them, so anything those steps read sees the current point.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = mouseArgs.Location;
                NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
                JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;
                MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
                MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = -1;
                ACOPLFNLJDICBIPJNHPEHKBEFMPMHFMIGPCL();
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                // The press location is re-stored here because the focus change above can raise
                // handlers that run before the rest of this method.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PJKJGPFGFLEBGJACAECGFGCGJJGOGCFCJGMF = true;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = mouseArgs.Location;
                clickPoint = new Point(mouseArgs.X, mouseArgs.Y);
                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null) {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                }

                // Buttons is compared with ==, not as a flag test, so a press with several buttons
                // down falls through both branches and only the final step below runs.
                if (mouseArgs.Buttons == Eto.Forms.MouseButtons.Primary) {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KJADLHMBMHLHLMAADNNFKAAOOOKABCFEFIPC = mouseArgs.Location;
                    // When the press lands inside the current selection, the method switches to
                    // move-drag mode and returns early. The caret and the anchor are left
                    // untouched, so the selection can be dragged as a whole.
                    if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPJEOOACIEPAKLMJNDHFMOKNKFBOLIEFINFL(clickPoint, out DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.FAFAJPNAGMDAOANEPNEIMMIACNFKJAHCCDIB, out DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HBECEBOPJCILHFMONPAEGEHDHJACGPICNKJJ, false)) {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Cursors.Move;
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = true;
                        GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = true;
                        // This return skips the shared final step at the end of the try block, so
                        // that step runs only for non-drag presses.
                        return;
                    }

                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;
                    // Alt selects the other selection mode only when the file system is not OS. On
                    // OS, Alt is ignored and the plain mode is used.
                    if (mouseArgs.Modifiers.HasFlag(Keys.Alt) && GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.OS) {
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
                    } else {
                        KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                    }

                    EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(clickPoint.X);
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(clickPoint.Y));
                    // The line index is clamped to the range 0 to Count-1. A click below the text
                    // snaps to the last line. With an empty line list, Min gives -1 and Max lifts
                    // it to 0.
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Max(GmsManager.MathBase.Min(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
                    if (!extendSelection) {
                        POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                        // In this mode the column may lie past the end of the line, so the raw
                        // column is kept. Otherwise the column is clamped to the line length. For
                        // example, a click at column 40 on a 12-character line puts the caret at
                        // 12.
                        if (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO) {
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                        } else {
                            // The Count == 0 check must stay. On an empty list, indexing line 0
                            // would throw.
                            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0 ? 0 : GmsManager.MathBase.Min(EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length);
                            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        }
                        // The selection anchor column is reset only for a plain click. With
                        // extendSelection, the old anchor stays so the selection grows from it.
                        MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    } else {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                    }

                    // The control's screen origin is cached, presumably for use by the enabled
                    // timer during dragging, so that later mouse positions can be converted
                    // without calling PointToScreen again.
                    screenOrigin = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PointToScreen(Point.Empty);
                    AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO = (int)screenOrigin.X;
                    CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG = (int)screenOrigin.Y;
                    GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = true;
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                } else if (mouseArgs.Buttons == Eto.Forms.MouseButtons.Alternate) {
                    menu = new ContextMenu();
                    // This hit-test result drives most of the menu layout. Right-clicking inside a
                    // selection keeps it and offers Copy and Cut. Clicking elsewhere moves the
                    // caret first.
                    clickedInSelection = DDGPBKBLGIOBBCGBGMEEACGFDJMHEGBPJNLN(clickPoint, false);
                    // This is true when the clicked row index is past the end of the displayed
                    // lines. Edit, fold and block commands are then left out of the menu.
                    belowLastLine = DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(clickPoint.Y) > DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length;
                    // The word is looked up at the caret position as it stood before this click.
                    // The caret is moved only further down, so the Open item refers to the
                    // previous caret word.
                    wordType = KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ(MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out word);
                    if (wordType == GmsManager.CursorOverWordType.FileName) menu.Items.Add("Open selected file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.DeclSelected), null, AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK); else if (wordType == GmsManager.CursorOverWordType.Symbol) menu.Items.Add("Open reference information" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.DeclSelected), null, AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK);

                    if (!clickedInSelection || belowLastLine) {
                        POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(clickPoint.Y));
                        // This clamps the same way as the primary branch. Unlike that branch, the
                        // code below indexes the line list with no Count == 0 guard.
                        POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GmsManager.MathBase.Max(GmsManager.MathBase.Min(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
                        GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                        // The caret and the anchor are set to the same clamped column, so the
                        // right-click leaves an empty selection at the click point.
                        MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = GmsManager.MathBase.Min(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(clickPoint.X), HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length);
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                        if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0) KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0; else KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    } else {
                        menu.Items.Add("Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"], PDOMGGNPOOBHEAPKFEIDAJDIMGPHAFMIKJJH);
                        if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
                            menu.Items.Add("Cut", GmsManager.ImageAndFontBase.ToolTipImages["Cut"], PGCFBHBJHAENFHOIMOMHHOIGFKNMHDLGHGKA);
                        }
                    }

                    // A new Clipboard instance is read each time the menu opens. Paste is offered
                    // only when the clipboard holds text, the editor is not read-only and the
                    // click lies on a line.
                    if (!string.IsNullOrEmpty(new Clipboard().Text) && !DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP && !belowLastLine) {
                        menu.Items.Add("Paste", GmsManager.ImageAndFontBase.ToolTipImages["Paste"], EKEMADNBIDNKJBDNPGCDJHEHMHIMBFDFBAGN);
                    }
                    menu.Items.Add("Select all", null, FJOLINLJKFDACIKOMMKPJECLPAILANJGJDIG);

                    if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP && !belowLastLine) {
                        menu.Items.Add(new SeparatorMenuItem());
                        menu.Items.Add("Comment lines" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.CommentLines), null, GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC);
                        menu.Items.Add("Uncomment lines" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.UnCommentLines), null, CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ);
                    }
                    menu.Items.Add(new SeparatorMenuItem());
                    menu.Items.Add("Increase font size" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ZoomLarge), null, LHNPHEOACPANHELJOEKHHMGAEKBLALAIOANN);
                    menu.Items.Add("Decrease font size" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ZoomSmall), null, EOOOFJBNFPHJPLNOEGKCPMLNDOFBEAHJCDOC);

                    // The getter is called up to three times here. The error-jump items appear
                    // only when it returns a non-null result whose list is non-empty.
                    if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL != null && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count > 0) {
                        menu.Items.Add(new SeparatorMenuItem());
                        menu.Items.Add("Jump to previous error" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToPreviousError), null, BDAPJEDOGOCDHIAGHJCLBLEEAGAFCBEMAKLB);
                        menu.Items.Add("Jump to next error" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToNextError), null, JOFJJCKCAPABJAJEPJAFCGLLGAHGNGGOLGBE);
                    }

                    if (KAOCGMBPCDLHLOAAKJJFHNECNPBKKHKIGKHO() && !belowLastLine) {
                        menu.Items.Add(new SeparatorMenuItem());
                        menu.Items.Add("Open / close current code folding" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenCloseCurrentCodeFolding), null, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ENNELJPMKGOIPFCMAKNCALAEOGPMFDCFHJEG);
                        menu.Items.Add("Jump to begin of current code folding" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToBeginningCurrentCodeFolding), null, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE);
                        menu.Items.Add("Jump to end of current code folding" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToEndCurrentCodeFolding), null, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD);
                    }

                    if (!belowLastLine) {
                        // Hiding the selection is offered only when the selection spans more than
                        // one line and no hidden ranges exist yet. Otherwise the block and
                        // statement items are offered.
                        if (clickedInSelection && POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK != GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0) {
                            menu.Items.Add("Hide selected lines" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.HideSelectedLines), null, CGPKOEJOAAFPFEDBJGLDKIHBFJPFKDONAKEP);
                        } else {
                            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
                                menu.Items.Add(new SeparatorMenuItem());
                                menu.Items.Add("Move current block of rows up" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.MoveCurrentBlockUp), null, BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC);
                                menu.Items.Add("Move current block of rows down" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.MoveCurrentBlockDown), null, JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP);
                            }
                            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0) {
                                menu.Items.Add("Hide current block of rows" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.HideCurrentBlock), null, NLGDBNCJMMDGCPNHMKLFFNHFEBKLPEMOMGKK);
                            }
                            menu.Items.Add(new SeparatorMenuItem());
                            menu.Items.Add("Jump to begin of current statement" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToBeginOfStatement), null, KEMJOIOIPKABKNAFDCDAEECINGOCAOOGGFPL);
                            menu.Items.Add("Jump to end of current statement" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.JumpToEndOfStatement), null, HAJGKKIKOEBPMBGBEJKHDECOEHKALBAKPCJO);
                            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0) {
                                // The statement's extent at the caret is computed only to decide
                                // whether to show the hide item. The columns and block mode are
                                // not used here.
                                IOCIPIJHKKFOCPOPDCEGJCBHPJJFKHPMLDFM(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, out firstLine, out lastLine, out firstColumn, out lastColumn, out blockMode);
                                // Hiding is offered only for a statement that spans several lines,
                                // since a one-line statement has nothing to collapse.
                                if (firstLine != lastLine) {
                                    menu.Items.Add("Hide current statement" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.HideCurrentStatement), null, NDLGMHFPHAIHNNIBKFHBJEEBKBEJBMFGBIGO);
                                }
                            }
                        }
                    }
                    menu.Items.Add(new SeparatorMenuItem());

                    // One combined condition chooses between the split command and the two
                    // commands used once the screen is split. The same key binding serves both
                    // Split screen and Show only one screen.
                    if (OKDJBLGEGKELNHJEBIHBOABKFGKFDGIJKKCO || FAEPNJCFCDCGFKMEJPAPGGHPKJEBNFEAODPE) {
                        menu.Items.Add("Split screen" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SplitAndUnsplitScreen), null, JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG);
                    } else {
                        menu.Items.Add("Change primary screen" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ChangePrimaryScreen), null, GIIFDJCDGHOJHLHPBKKBBPDLMKDCOHHJBHMF);
                        menu.Items.Add("Show only one screen" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SplitAndUnsplitScreen), null, JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI);
                    }
                    menu.Items.Add(new SeparatorMenuItem());

                    // Save file is left out in read-only state. Save all and Close file are always
                    // offered.
                    if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) menu.Items.Add("Save file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveFile), GmsManager.ImageAndFontBase.SymbolLeistenImages["save"], LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN);
                    menu.Items.Add("Save all" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveAllFiles), GmsManager.ImageAndFontBase.SymbolLeistenImages["SaveAll"], LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO);
                    menu.Items.Add("Close file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.CloseTab), null, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.JHKNLECKNGOIFCAIGIDLONKFKCJAACIFBMMJ);
                    menu.Items.Add(new SeparatorMenuItem());
                    menu.Items.Add("Show GMS-Manager documentation", null, JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO);

                    // On Linux the menu is attached to the control instead of being shown at once,
                    // so it appears through the control's own context-menu handling.
                    if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux) {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ContextMenu = menu;
                    } else {
                        menu.Show(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM);
                    }
                }

                // This runs for a secondary click and for a primary click that did not start a
                // drag.
                GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
            } catch (Exception ex) {
                // All exceptions are caught and reported with this fixed error code, so a failing
                // click never propagates out of the handler.
                AppShell.ErrorLog.bdt(ex, "Error 14805", this, GmsManager.Severity.Normal);
            }
        }
    }
}
