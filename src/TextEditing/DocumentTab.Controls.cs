namespace TextEditing
{
    using System;
    using System.Collections.Generic;
    using Eto.Drawing;
    using Eto.Forms;
    using System.Runtime.CompilerServices;

    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Removes the leading comment character from every line in the selected range that starts
        /// with it. With no selection the range comes from the cursor. Ends by asking the caller to
        /// enable the controls and the timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ(ref bool enableControls, ref bool enableTimer, ref int offset, ref int value, bool refresh)
        {
            int firstLine, lastLine, firstColumn, lastColumn;
            int currentLine = 0, currentColumn = 0;
            bool firstIsComment, lastIsComment;
            char commentChar;

            // When this flag is set nothing is changed and both enable flags are left as the
            // caller passed them.
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
            {
                return;
            }

            bool selection = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(selection, out firstLine, out lastLine, out firstColumn, out lastColumn);
            PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<UndoRecord>();

            // Without a configured comment character, '*' is used.
            commentChar = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar ?? '*';
            // The first and last lines are checked before the loop deletes anything, so the column
            // adjustment below sees the original text.
            firstIsComment = (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[firstLine].Length > 0) && (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[firstLine][0] == commentChar);
            lastIsComment = (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lastLine].Length > 0) && (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lastLine][0] == commentChar);

            for (var line = firstLine; line <= lastLine; line++)
            {
                if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Length > 0)
                {
                    // Only column 0 is checked. A comment character after leading spaces is not
                    // removed.
                    if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line][0] == commentChar)
                    {
                        // Each removed character adds one entry with two empty strings. The list
                        // is handed over as a whole after the loop.
                        var entry = default(UndoRecord);
                        entry.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
                        entry.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
                        PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add(entry);
                        currentLine = line;
                        currentColumn = 0;
                        // Deletes the single character at column 0 of this line. The enable flags,
                        // offset and value are passed through by reference.
                        JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(line, ref currentLine, 0, ref currentColumn, Eto.Forms.KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.ReplaceAll, false, out bool handled, ref enableControls, ref enableTimer, ref offset, ref value, false);
                    }
                }
            }

            LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE, true);
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = firstLine;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = lastLine;
            // The selection columns move left by one on lines that lost a character, never below
            // 0. Example: column 5 on a commented first line becomes 4, and column 0 stays 0.
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = firstIsComment ? (firstColumn > 0 ? firstColumn - 1 : 0) : firstColumn;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = lastIsComment ? (lastColumn > 0 ? lastColumn - 1 : 0) : lastColumn;
            // The selection end column is also copied to the second field.
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            enableControls = true;
            enableTimer = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ(object sender, EventArgs args)
        {
            try
            {
                int offset, value;
                var enableControls = false;
                var enableTimer = false;
                offset = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
                value = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                // The enable flags start false, so controls and timer stay off unless the call
                // sets them.
                CBFEHHKKIODDIIDHKMIFNOALBIGENGLKJEBJ(ref enableControls, ref enableTimer, ref offset, ref value, true);
                // The results are applied here, after the edit, and not inside the worker.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = enableControls;
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = enableTimer;
            }
            catch (Exception exc)
            {
                // Any exception is logged with this code instead of propagating out of the event
                // handler.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc, "Error TB1086", GmsManager.Severity.Normal);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC(object sender, EventArgs args)
        {
            try
            {
                int offset, value;
                var enableControls = false;
                var enableTimer = false;
                offset = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
                value = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC(ref enableControls, ref enableTimer, ref offset, ref value, true);
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = enableControls;
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = enableTimer;
            }
            catch (Exception exc)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc, "Error TB1087", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Deletes from the cursor column to a word boundary on the current line. forward picks
        /// which stored column is the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void KFLBPOLEDNIAPPPELLAPDFCELAOFJOMOAEEA(bool forward, ref bool enableControls, ref bool enableTimer, ref int offset, ref int value, bool refresh)
        {
            int start, end, line;
            start = forward ? EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            end = start;
            line = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            // Finds the boundary using the separator characters. Only start is kept; end is then
            // reset to the stored end column.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, line, ref start, ref end, GmsManager.Base.Trennzeichen);
            end = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            // Returns with nothing changed when the range is empty.
            if (start == end)
                return;
            JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(line, ref line, start, ref end, Eto.Forms.KeyEventRelEnum.Delete, forward, false, GmsManager.ReplaceType.none, false, out bool handled, ref enableControls, ref enableTimer, ref offset, ref value, false);
            // Afterwards the cursor and both selection columns collapse to start on the same line.
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = start;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
        }

        /// <summary>
        /// Deletes from the cursor column to the end of the current line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MAADAPBNEMICMAMHMBFJCJBDKMDMAFLHHIGG(bool forward, ref bool enableControls, ref bool enableTimer, ref int offset, ref int value, bool refresh)
        {
            // Returns when the line index is past the last line, so the indexer below stays in
            // range.
            if (GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                return;
            int start = forward ? EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            var end = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA].Length;
            int line = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            if (start == end)
                return;
            JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(line, ref line, start, ref end, Eto.Forms.KeyEventRelEnum.Delete, forward, false, GmsManager.ReplaceType.none, false, out bool handled, ref enableControls, ref enableTimer, ref offset, ref value, false);
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = start;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
        }
    }
}
