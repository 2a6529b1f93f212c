namespace TextEditing
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    
    
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {

        /// <summary>
        /// Setzt den Cursor auf die gemerkte Zeile und Spalte zurück
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IHFIHNKNGKDAPECJBBLCGPBFHDBGKMHKEHFO() {
            // The remembered column is copied first so the shown column is set from it in the same
            // step.
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
        }

        /// <summary>
        /// Gibt Spalte und Zeile des Cursors im Status aus
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE() {
            // In this state the remembered column is shown instead of the capped one. Both are
            // 0-based, so 1 is added for display.
            if (ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ()) { 
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Column: " + (EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC + 1));
            } else {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Column: " + (KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD + 1));
            }
            // Lines are 0-based internally, so line 0 shows as "Line: 1".
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Line: " + (1 + GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA));
        }


        /// <summary>
        /// Reads the contents of a text file, retrying in case of a potential IOException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(object FileName, out string[] Lines) {
            bool Success = false;
            Lines = new string[0];
            // Counter
            int Counter;
            // Up to 50 attempts with a 1 ms pause between them, so a locked file gets roughly 50
            // ms or more before the method gives up. Any exception triggers a retry, not only
            // IOException.
            for (Counter = 0; Counter < 50; Counter++) {
                try {
                    // Versuchen
                    Lines = File.ReadAllLines((string) FileName, GmsManager.Base.TextFileFormatEncoding);
                    Success = true;
                    break;
                } catch (Exception) {
                    // Warten
                    Thread.Sleep(1);
                }
            }// end for
            // On failure, Lines is an empty array, never null, so callers can iterate it without a
            // check.
            return(Success);
        }// end ReadAllLines


        /// <summary>
        /// Reads the contents of a text file, retrying in case of a potential IOException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(object FileName, out ZeilenSpeicher Lines) {
            string[] ReadLines;
            bool result = PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF((string)FileName, out ReadLines);
            // A failed read yields an empty line store, not null.
            Lines = result ? (new ZeilenSpeicher(false, ReadLines.ToList())) : (new ZeilenSpeicher(false, new List<string>()));
            return(result);
        }// end ReadAllLines
        

        /// <summary>
        /// Trim End
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TrimEndLines(ref ZeilenSpeicher Lines) {
            // Each line keeps its index; only trailing whitespace is removed, and an all-blank
            // line becomes an empty string. The new instance copies the flag from the old one, and
            // the caller's reference is replaced.
            String[] Trimmed = new String[Lines.Count];
            int Counter;
            for (Counter = 0; Counter < Lines.Count; Counter++) {
                Trimmed[Counter] = Lines[Counter].TrimEnd();
            }
            Lines = new ZeilenSpeicher(Lines.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP, Trimmed.ToList());
        }

        /// <summary>
        /// Ermittelt Cursorspalte und Zeilenlänge für die neue Zeile
        /// </summary>
        /// <param name="TextString"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NeueZeileSpaltenPos(String TextString, int AnfangSpalte, int AnfangZeile, int NeueZeile, int TextBoxVerticalItemsAnz, int TopZeile, int Span, ref int NewCursorY, ref int LineLenth) {
            int LetzteZeileSpaltenAnzahl;
            // The remembered column is kept only when NeueZeile equals AnfangSpalte; otherwise the
            // cursor starts at column 0.
            if (NeueZeile == AnfangSpalte) {
                NewCursorY = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            } else {
                NewCursorY = 0;
            }
            //// Andere Zeile
            if (NeueZeile != AnfangZeile) {
                LineLenth = Span;
                return;
            }
            //// Erste Zeile
            if (NeueZeile == AnfangSpalte) {
                LineLenth = TextString.Length;
                return;
            }
            //// Letzte Zeile
            string[] lines = TextString.Split('\n');
            // Split always returns at least one element, so this index is valid even for text
            // without '\n'. For example, "ab\ncde" gives 3.
            LetzteZeileSpaltenAnzahl = lines[lines.Length - 1].Length;
            LineLenth = LetzteZeileSpaltenAnzahl;
        } // end NeueZeileSpaltenPos




        /// <summary>
        /// Konvertiert Zeile in Bildschirmzeile
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetScreenLine(int Pos) {
            return(WorkspaceCore.TextPassBase.OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, 
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, 
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count,
                Pos));
        }


        /// <summary>
        /// Returns cursor pos as line
        /// </summary>
        /// <param name="FoldingDaten"></param>
        /// <param name="Pos"></param>
        /// <param name="CursorY"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetVirtualLine(EditorViews.EditorCanvas FoldingDaten, int Pos, out int CursorY) {
            return(WorkspaceCore.TextPassBase.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(
                FoldingDaten.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, 
                FoldingDaten.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, 
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count,
                Pos, out CursorY));
        }


        /// <summary>
        /// Konvertiert Bildschirmzeile in virtuelle Zeile
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetVirtualLine(int Pos) {
            int CursorY;
            return(WorkspaceCore.TextPassBase.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, 
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, 
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count,
                Pos, out CursorY));
        }


        /// <summary>
        /// Gibt die virtuelle Zeile zurück
        /// </summary>
        /// <param name="Zeile"></param>
        /// <param name="Offset"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetTargetLine(int Zeile, int Offset) {
            int BildschirmZeile, RetZeile;
            int ErsteFoldung, LetzteFoldung;
            List<GmsManager.CodeFoldingPositionStruct> TF;
            // The offset is applied in screen lines and then mapped back, so collapsed regions
            // count as one line when moving.
            BildschirmZeile = GetScreenLine(Zeile);
            RetZeile = GetVirtualLine(BildschirmZeile + Offset);
            // The raw target line can leave 0..Count-1 when the offset runs past either end;
            // clamping here keeps TF lookups and the indexing below in range. With 10 lines and a
            // result of 12, the target becomes 9.
            RetZeile = GmsManager.MathBase.Max(0, GmsManager.MathBase.Min(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1, RetZeile));
            // When the first folding list is empty, the second list supplies the region boundaries
            // instead.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0) {
                TF = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            } else {
                TF = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;
            }
            if (TF!= null) {
                SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(TF, RetZeile, out ErsteFoldung, out LetzteFoldung, true, true);
                if (ErsteFoldung > -1) {
                    int index = ErsteFoldung;
                    while (index <= LetzteFoldung) {
                        GmsManager.CodeFoldingPositionStruct TR = TF[index];
                        // A line inside a collapsed region, but not its start line, cannot hold
                        // the cursor, so the cursor goes to the region's start line. The start
                        // line itself is excluded by the strict comparison, so landing on it
                        // returns it unchanged.
                        if ((TR.ZeilenNrEnde >= RetZeile) && (TR.ZeilenNrStart < RetZeile)) {
                            //// Zeile liegt in einer zugeklappten Foldung. Also wird Cursor auf den Anfang der Foldung gelegt.
                            if (!TR.ExtendedTrue) {
                                return(TR.ZeilenNrStart);
                            }
                        }
                        index++;
                    }
                }
            }
            return(RetZeile);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JKCHIFGLOKODCJENJLFJCLFOEBBMCHGBFBBH(Eto.Forms.KeyEventArgs e, bool DownPressed, ref bool ESCGedrueckt, ref int NewCursorY, ref int LineLenth, bool Visible) {
            int RetZei;
            switch (e.MoveContent) {
                case Eto.Forms.KeyEventRelEnum.Up: //// Zeile nach oben
                    RetZei = GetTargetLine(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, -1);
                    // Moving past the top snaps the column to 0 unless DownPressed is set; the
                    // line itself is still capped at 0 below.
                    if (RetZei < 0 && !DownPressed) {
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    }
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Max(RetZei, 0); ///// Auf 0 kappen
                    break;
                case Eto.Forms.KeyEventRelEnum.Down: //// Zeile nach unten
                    RetZei = GetTargetLine(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, 1);
                    // Moving past the last line snaps the column to the length of the last line,
                    // so the cursor ends at the end of the text.
                    if (RetZei > HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 && !DownPressed) {
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    }
                    // The Down case caps against DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() - 1,
                    // whereas PageDown caps against the line count; both results are then used to
                    // index the line list.
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Min(RetZei, DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() - 1);
                    break;
                case Eto.Forms.KeyEventRelEnum.PageUp: //// N Zeilen nach Oben
                    RetZei = GetTargetLine(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, -DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO);
                    if (RetZei < 0 && !DownPressed) {
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    }
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Max(RetZei, 0); ///// Auf 0 kappen
                    break;
                case Eto.Forms.KeyEventRelEnum.PageDown: //// N Zeilen nach Unten
                    RetZei = GetTargetLine(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO);
                    if (RetZei > HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 && !DownPressed) {
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
                    }
                    GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Min(RetZei, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
                    break;
                case Eto.Forms.KeyEventRelEnum.Left: //// Links
                    break;
                case Eto.Forms.KeyEventRelEnum.Right: //// Rechts
                    break;
                default:
                    break;
            } // end switch
            //// Cursor neu Positionieren
            FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref ESCGedrueckt, ref NewCursorY, Visible);
            // Without Shift, the remembered line follows the cursor; with Shift it stays put, so
            // the other end of the selection is kept.
            if (!e.Shift) {
                POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            }
            //// Spalte auf Zeilenlänge kappen
            if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length <= EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC) {
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length;
            } else {
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            }
            //// Bildschirm scrollen
            KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(DownPressed, ref LineLenth, Visible);
        }
    }
}
