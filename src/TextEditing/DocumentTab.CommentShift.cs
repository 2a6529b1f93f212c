namespace TextEditing {
    using System;
    using System.Collections.Generic;
    using Eto.Forms;

    internal partial class DocumentTab : WorkspaceCore.TextPassBase {
        /// <summary>
        /// Updates the per-line comment lists (comment markers, quote positions and quote pairs)
        /// of the edited start line for an edit, with the same shift calculation as the search
        /// hits and errors. A marker that stays on its line moves by the column shift; one inside
        /// the changed text, or one that moves to another line, is dropped (the rescan of the
        /// changed range finds it again). Lines are added or removed afterwards by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NFOCBOJDEANDJOGBNGCJMEJBBEJHMGOOKFEF(bool Check, int StartZeile, int Zeile, int LaengeSuchText, int SuchTextPosition, int SuchTextAnzahl, int SuchTextStartEndeAnzahl, string[] Vergleich, string[] VglCmd, int ZeilenUnterschied) {
            if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON == null || StartZeile < 0 || StartZeile >= BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count)
                return;
            int VglErgebnis1, VglErgebnis2, VglErgebnis3, VglErgebnis4;
            DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(Vergleich, VglCmd, out VglErgebnis1, out VglErgebnis2, out VglErgebnis3, out VglErgebnis4);
            // Returns the new column, or -1 when the entry is dropped.
            Func<int, int> neueSpalte = spalte => {
                int ZeilenDelta, SpaltenDelta;
                GmsManager.ErhoehenLoeschenEnum Ergebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, false, StartZeile, spalte, spalte, out ZeilenDelta, out SpaltenDelta);
                if (Ergebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen || Ergebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                    return -1;
                if (Ergebnis != GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
                    return spalte;
                return ZeilenDelta != 0 ? -1 : spalte + SpaltenDelta;
            };
            // Walked from the back, so a removal does not shift entries still to be visited.
            List<Tuple<int, GmsManager.CommentTyp>> marker = BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON[StartZeile];
            for (int i = marker.Count - 1; i >= 0; i--) {
                int spalte = neueSpalte(marker[i].Item1);
                if (spalte < 0)
                    marker.RemoveAt(i);
                else
                    marker[i] = new Tuple<int, GmsManager.CommentTyp>(spalte, marker[i].Item2);
            }
            if (FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI != null && StartZeile < FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.Count) {
                List<int> quotes = FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[StartZeile];
                for (int i = quotes.Count - 1; i >= 0; i--) {
                    int spalte = neueSpalte(quotes[i]);
                    if (spalte < 0)
                        quotes.RemoveAt(i);
                    else
                        quotes[i] = spalte;
                }
            }
            if (AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG != null && StartZeile < AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.Count) {
                // A quote pair is kept only when both of its ends stay on the line.
                List<Tuple<int, int>> paare = AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[StartZeile];
                for (int i = paare.Count - 1; i >= 0; i--) {
                    int anfang = neueSpalte(paare[i].Item1);
                    int ende = neueSpalte(paare[i].Item2);
                    if (anfang < 0 || ende < 0)
                        paare.RemoveAt(i);
                    else
                        paare[i] = new Tuple<int, int>(anfang, ende);
                }
            }
        }

        /// <summary>
        /// A new press ends what an earlier drag left running: the auto-scroll timer of the
        /// drag is stopped and the word underlined under the pointer is dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ACOPLFNLJDICBIPJNHPEHKBEFMPMHFMIGPCL() {
            GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();
        }

        /// <summary>
        /// Tab in the editor. Without a selection, or with one inside a line, a tab goes in at the
        /// caret (turned into spaces up to the next tab stop); with a block or a selection over
        /// several lines, every selected line is indented by a tab at column 0, as one tab edit
        /// over the lines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void IndentSelection(bool select, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo) {
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                return;
            int startLine, endLine, startColumn, endColumn;
            bool inserted;
            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
            if (!select && startLine == endLine) {
                MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB("\t", startLine, endLine, startColumn, endColumn, false, false, GmsManager.ReplaceType.none, false, out inserted, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                return;
            }
            MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB("\t", startLine, endLine, 0, 0, false, true, GmsManager.ReplaceType.ReplaceTab, false, out inserted, true, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
        }

        /// <summary>
        /// Shift+Tab in the editor: each line of the selection (the caret line without one) loses
        /// up to one tab width of its leading blanks; a line without leading blanks stays as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UnindentSelection(bool select, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo) {
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                return;
            int startLine, endLine, startColumn, endColumn;
            bool inserted;
            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(select, out startLine, out endLine, out startColumn, out endColumn);
            // Line by line, so each line takes the single-line tab removal (at most one tab width
            // of its own leading blanks).
            for (int zeile = startLine; zeile <= endLine && zeile < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; zeile++) {
                int zeilenEnde = zeile;
                int spalteEnde = 0;
                JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(zeile, ref zeilenEnde, 0, ref spalteEnde, KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.ReplaceTab, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
            }
        }
    }
}
