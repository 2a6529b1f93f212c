/*
 * Handles keyboard input for the grid: replaying a step from an undo history, intercepting Enter
 * and typed characters when a single cell is selected, and moving the current cell with the arrow
 * keys while scrolling the view. OnKeyDown and OnTextInput both read the selection list
 * KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI and the range FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML, and
 * both use the boolean results of EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() and
 * OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() to decide whether to continue. The navigation method
 * stores the current column and row in fields and reports any scroll back to its caller through
 * ref arguments. The two event overrides catch exceptions and pass them to AppShell.ErrorLog
 * instead of letting them propagate.
 */
using System;
using Eto.Forms;

namespace VALDAREN
{
    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        /// <summary>
        /// Replays one step from the undo history stored under the key
        /// NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK, in the Redo
        /// direction, and then stores a freshly computed value on an element of a collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DMHBLBEOHCLMOCDDJMDKBLLOOBBDLLCKJLOH()
        {
            // If no history exists for this key, the method does nothing, so the indexer lookup
            // below cannot fail on a missing key.
            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
                return;

            AppShell.UndoHistory<GdxTableGrid.ValueChangeStep> history = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];
            // A false result from the history ends the method before it changes any state.
            if (!history.LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC())
                return;

            // This call runs before GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH is read, so the step that
            // gets replayed is the one the history holds after this call.
            history.PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC();

            SymbolValues.SymbolValueTable undoRedo = new SymbolValues.SymbolValueTable();
            // The table is initialised at position 0, 0 with a size of 1 by 1 and then used only
            // to apply the history step.
            undoRedo.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            undoRedo.ANBGLLFGHEJJFNKCFEJCLIFGKDGBAMJHLNKF(history.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH, GmsManager.UndoRedoEnum.Redo);

            // The element is chosen by the LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC index, and its
            // field receives the result of LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM() once the replay
            // has finished.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM();
        }

        /// <summary>
        /// Intercepts Enter when the selection is a single cell, passes every other key to the base
        /// grid, and then copies the first selected range into
        /// FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // The selection is a single cell when there is exactly one range and both its top
                // and bottom and its left and right bounds are equal.
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null
                    && e.KeyEventRel == KeyEventRelEnum.Enter
                    && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1
                    && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten
                    && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts)
                {
                    // If KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI exists, Enter is only marked
                    // handled. If it does not exist, KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF() is
                    // called instead.
                    if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                        e.Handled = true;
                    else
                        KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                }
                else
                {
                    base.OnKeyDown(e);
                }

                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null)
                {
                    // The Links/Oben values and the Rechts/Unten values are copied in two halves,
                    // each separated by a call to EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA(), so that
                    // call sees the range after only part of it has been updated.
                    FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links;
                    EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();
                    FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben;
                }
                else if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                {
                    // With no selection list, a true result from
                    // OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() ends the handler before the
                    // Rechts/Unten copy.
                    return;
                }

                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Rechts = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts;
                EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Unten = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten;
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the base handler or by the copy steps are logged, and the
                // key event is not rethrown.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10601", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Filters typed characters, then starts editing the single selected cell and forwards the
        /// character to FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA, or to
        /// KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI if the first is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnTextInput(TextInputEventArgs e)
        {
            // rowOffset is added to the row-bound check below and is set to 1 only on the path
            // that sets it.
            int rowOffset = 0;
            try
            {
                bool skipKeyChecks = false;
                // The flag works once: it is cleared on the first character it affects, so the
                // next character takes the normal path.
                if (HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO)
                {
                    HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO = false;
                    if (e.KeyChar == 'x')
                        return;
                    if (e.KeyChar == 'v')
                        return;
                    // If this call returns true, the Enter and Tab filters are skipped. The base
                    // handler is then not called, but the character can still open the cell
                    // editor.
                    if (EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA())
                    {
                        skipKeyChecks = true;
                    }
                    else
                    {
                        if (e.KeyChar == 'c')
                            return;
                        base.OnTextInput(e);
                    }
                }
                else
                {
                    base.OnTextInput(e);
                }

                if (!skipKeyChecks)
                {
                    bool checkEnter = true;
                    // Both conditions are checked first, so OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
                    // runs only when neither holds. If it returns false, '\r' is allowed through.
                    if (ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL || EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD > 1)
                        rowOffset = 1;
                    else if (!OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                        checkEnter = false;

                    if (checkEnter && e.KeyChar == '\r')
                        return;
                    // A Tab is never passed to the editor on this path.
                    if (e.KeyChar == '\t')
                        return;
                }

                // Editing starts only for exactly one range covering one cell whose column and row
                // fall inside both the array bounds and the IHEC.../EPCO... lower limits.
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count != 1)
                    return;
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links != FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Rechts)
                    return;
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben != FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Unten)
                    return;
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() >= OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length)
                    return;
                // For example, with Oben 5, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() at 2 and
                // rowOffset 1, the index is 2. If ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ has length
                // 2, the method returns.
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - rowOffset >= ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length)
                    return;
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
                    return;
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP)
                    return;

                KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();

                if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
                {
                    // The text is replaced by the single typed character, and the caret is placed
                    // after it (SelectionStart 1, no selection).
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = new string(new char[] { e.KeyChar });
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.SelectionStart = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text.Length;
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.SelectionLength = 0;
                }

                // FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA takes precedence.
                // KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI receives the event only when the first is
                // null.
                if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.OnTextInput(e);
                else if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.OnTextInput(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bds(ex, "Error 10601", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Moves the current column (PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ) and current row
        /// (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH) for one key. Whenever the view moves, it fills
        /// verticalScroll or horizontalScroll and sets the matching ref flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void DAEAHPPBKNAFPFFGDCBGFBEBDCDGIMJDJPFF(ref KeyEventArgs keyArgs, ref ScrollEventArgs verticalScroll, ref ScrollEventArgs horizontalScroll, int unused1, int unused2, int rowCount, int columnCount, int unused3, int unused4, int unused5, int visibleRowCount, int visibleColumnCount, ref bool verticalScrolled, ref bool horizontalScrolled, int columnOffset, bool allowVerticalScroll, bool allowHorizontalScroll, int[] columnSizes, int[] columnPositions, int columnSizeCount)
        {
            verticalScrolled = false;
            horizontalScrolled = false;

            SymbolValues.SymbolValueTable navigator = new SymbolValues.SymbolValueTable();
            // The table's column is relative to columnOffset and clamped at 0. For example, column
            // 3 with offset 5 gives 0.
            navigator.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), GmsManager.MathBase.Max(PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ - columnOffset, 0), JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);

            bool moveUp;
            switch (keyArgs.MoveContent)
            {
                case KeyEventRelEnum.Right:
                    keyArgs.Handled = true;
                    // The column advances only if it is below the last one. For example, with
                    // columnCount 8 and offset 1, that limit is column 8.
                    if (PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ < columnCount + columnOffset - 1)
                        PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = navigator.OHPPMBIKBAMNMAACGGFPMKHPONNGBMJOCJBN(1) + columnOffset;

                    if (!(visibleColumnCount < columnCount && allowHorizontalScroll))
                        return;
                    // Scrolling happens only when the cell is within 2 columns of the visible
                    // right edge. For example, with 10 visible columns, column 12, first visible
                    // column 3 and offset 1, the cell sits at 8 in the view and 10 - 8 = 2, so the
                    // view scrolls.
                    if (visibleColumnCount - (PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() - columnOffset) > 2)
                        return;
                    if (BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() >= columnCount - 1)
                        return;

                    // The new first column is the one NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ gives
                    // for the current column minus one, but never less than one past the present
                    // first column.
                    PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(GmsManager.MathBase.Max(GridControls.DrawableGrid.NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ(columnSizes, columnPositions, columnSizeCount, PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ) - 1, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + 1));
                    EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();
                    horizontalScroll = new ScrollEventArgs(new Eto.Drawing.Point(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), 0));
                    horizontalScrolled = true;
                    OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB();
                    return;

                case KeyEventRelEnum.Left:
                    keyArgs.Handled = true;
                    // At the first column, Left is consumed without any movement.
                    if (PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ <= columnOffset)
                        return;

                    PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = navigator.OHPPMBIKBAMNMAACGGFPMKHPONNGBMJOCJBN(-1) + columnOffset;
                    // If the new column is still at or right of the first visible column, no
                    // scroll is needed.
                    if (PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ >= BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + columnOffset)
                        return;

                    EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();
                    if (!(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() > 0 && allowHorizontalScroll))
                        return;

                    PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ - columnOffset);
                    horizontalScroll = new ScrollEventArgs(new Eto.Drawing.Point(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), 0));
                    // After scrolling, the current column is reset to the new first visible column
                    // plus the offset.
                    PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + columnOffset;
                    horizontalScrolled = true;
                    return;

                case KeyEventRelEnum.Down:
                    keyArgs.Handled = true;
                    // Down advances the row only below the last row, and then falls into the
                    // loop's bottom-edge check.
                    if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < rowCount - 1)
                        JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = navigator.GFCFJHNAGJOALLKFKFBPAJBECANBNFHHIMDH(true);
                    moveUp = false;
                    break;

                case KeyEventRelEnum.Up:
                    keyArgs.Handled = true;
                    if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH <= 0)
                        return;
                    moveUp = true;
                    break;

                // For any other key, the event is left unhandled. Movement happens only when
                // EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() returns true and the row is above 0, and
                // it is then treated as an upward step.
                default:
                    if (!EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA())
                        return;
                    if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH <= 0)
                        return;
                    moveUp = true;
                    break;
            }

            // Each pass either returns or sets moveUp. When OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
            // returns false at the bottom, the loop repeats as another upward step.
            while (true)
            {
                if (moveUp)
                {
                    JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = navigator.GFCFJHNAGJOALLKFKFBPAJBECANBNFHHIMDH(false);
                    // When the row is still at or below the first visible row, nothing is
                    // scrolled.
                    if (FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() <= JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH)
                        return;

                    NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
                    if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                    {
                        verticalScroll = new ScrollEventArgs(new Eto.Drawing.Point(0, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()));
                        verticalScrolled = true;
                        return;
                    }
                }

                if (!allowVerticalScroll)
                    return;
                // A row inside the visible window ends the method without scrolling.
                if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + visibleRowCount)
                    return;

                if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                {
                    // This makes the current row the bottom visible row. For example, row 20 with
                    // 10 visible rows scrolls the top to row 11.
                    if (FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < rowCount - 1)
                        NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH - visibleRowCount + 1);
                    verticalScroll = new ScrollEventArgs(new Eto.Drawing.Point(0, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()));
                    verticalScrolled = true;
                    return;
                }

                moveUp = true;
            }
        }
    }
}
