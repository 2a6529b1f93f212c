/*
 * Turns a key press into new cursor and scroll positions for a drawable grid, and forwards
 * mouse-wheel events. The key handler is static and works only on its arguments: the caller passes
 * in the grid state, reads back the changed ref values, and uses rowsChanged and columnsChanged to
 * know which ScrollEventArgs were replaced. For Right and Tab, the handler asks
 * NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ how far to scroll so the cursor column fits in the
 * available width. Both handlers log exceptions instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GridControls
{
    internal partial class DrawableGrid : Eto.Forms.Drawable
    {
        /// <summary>
        /// Both flags are reset first, so a key that matches no case reports no change. A flag is
        /// set exactly when the ScrollEventArgs for its axis is replaced. A cursor move inside the
        /// visible area leaves both flags false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void JGGNHEEPJBKPNHPMOGEOKPBJLMIGPIOOHBIC(ref Eto.Forms.KeyEventArgs keyArgs, ref Eto.Forms.ScrollEventArgs verticalScroll, ref Eto.Forms.ScrollEventArgs horizontalScroll, int verticalScrollRange, int horizontalScrollRange, int rowCount, int columnCount, int verticalScrollValue, int reservedRow, int reservedColumn, int pageSize, int visibleColumns, ref bool rowsChanged, ref bool columnsChanged, int frozenColumns, ref int scrollColumn, ref int topRow, ref int cursorColumn, ref int cursorRow, bool scrollRows, bool scrollColumns, object frozenColumnWidths, object columnWidths, int availableWidth)
        {
            try
            {
                rowsChanged = false;
                columnsChanged = false;
                // The key is matched as a flag combination. Every Shift variant shares the plain
                // key's branch. A combination not listed changes nothing and leaves Handled as it
                // was.
                Eto.Forms.KeyEventRelEnum key = keyArgs.KeyEventRel;

                switch (key)
                {
                    case Eto.Forms.KeyEventRelEnum.Up:
                    case Eto.Forms.KeyEventRelEnum.Up | Eto.Forms.KeyEventRelEnum.Shift:
                        keyArgs.Handled = true;
                        // When the cursor is on the top visible row, the view scrolls up one row
                        // and the cursor follows it; otherwise only the cursor moves. Example:
                        // topRow 5 and cursorRow 5 both become 4. At row 0 nothing moves, but the
                        // key is still marked handled.
                        if (topRow == cursorRow)
                        {
                            if (topRow > 0)
                            {
                                topRow = topRow - 1;
                                verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, topRow));
                                cursorRow = topRow;
                                rowsChanged = true;
                            }
                        }
                        else if (topRow < cursorRow)
                        {
                            cursorRow = cursorRow - 1;
                        }
                        break;

                    case Eto.Forms.KeyEventRelEnum.Down:
                    case Eto.Forms.KeyEventRelEnum.Down | Eto.Forms.KeyEventRelEnum.Shift:
                        keyArgs.Handled = true;
                        // The cursor moves down until the last row. On the last row, with row
                        // scrolling on, a scroll one step past verticalScrollValue is requested
                        // instead, and it stays within verticalScrollRange.
                        if (cursorRow < rowCount - 1)
                        {
                            cursorRow = cursorRow + 1;
                        }
                        else if (scrollRows && verticalScrollValue < verticalScrollRange)
                        {
                            verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, verticalScrollValue + 1));
                            rowsChanged = true;
                        }
                        if (scrollRows && cursorRow > topRow + pageSize)
                        {
                            if (topRow < rowCount - 1)
                            {
                                topRow = topRow + 1;
                            }
                            verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, topRow));
                            rowsChanged = true;
                        }
                        break;

                    case Eto.Forms.KeyEventRelEnum.Left:
                    case Eto.Forms.KeyEventRelEnum.Left | Eto.Forms.KeyEventRelEnum.Shift:
                    case Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.TabKey:
                        keyArgs.Handled = true;
                        // When the cursor is on the first scrollable visible column and the view
                        // can still scroll left, the view shifts one column and the cursor stays
                        // on that first scrollable column. Otherwise the cursor moves left but
                        // stops at frozenColumns. Example: with frozen 2, scrollColumn 3 and
                        // cursor 5, scrollColumn becomes 2 and the cursor 4.
                        if (cursorColumn <= scrollColumn + frozenColumns && scrollColumn > 0 && scrollColumns)
                        {
                            scrollColumn = scrollColumn - 1;
                            horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                            cursorColumn = scrollColumn + frozenColumns;
                            columnsChanged = true;
                        }
                        else if (cursorColumn > frozenColumns)
                        {
                            cursorColumn = cursorColumn - 1;
                        }
                        break;

                    case Eto.Forms.KeyEventRelEnum.Right:
                    case Eto.Forms.KeyEventRelEnum.TabKey:
                    case Eto.Forms.KeyEventRelEnum.Right | Eto.Forms.KeyEventRelEnum.Shift:
                        keyArgs.Handled = true;
                        // The cursor stops at the last column. The view scrolls only when the
                        // cursor has gone past scrollColumn + visibleColumns and there are more
                        // columns than can be shown.
                        if (cursorColumn < columnCount - 1)
                        {
                            cursorColumn = cursorColumn + 1;
                        }
                        if (scrollColumn < horizontalScrollRange - 1 && scrollColumns && columnCount > visibleColumns && cursorColumn > scrollColumn + visibleColumns)
                        {
                            // Scroll just far enough that cursorColumn fits in the available
                            // width, but always advance at least one column. NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ
                            // returns the leftmost column that still fits, and one is subtracted
                            // from it. Example: it returns 7 while scrollColumn is 3, so
                            // scrollColumn becomes max(6, 4) = 6.
                            scrollColumn = GmsManager.MathBase.Max(NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ(frozenColumnWidths, columnWidths, availableWidth, cursorColumn) - 1, scrollColumn + 1);
                            horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                            columnsChanged = true;
                        }
                        break;

                    case Eto.Forms.KeyEventRelEnum.PageUp:
                    case Eto.Forms.KeyEventRelEnum.PageUp | Eto.Forms.KeyEventRelEnum.Shift:
                        // The view moves up one page, clamped at 0. With row scrolling on, the
                        // cursor moves by the same amount, also clamped at 0; without it, the
                        // cursor goes to row 0. Example: topRow 7, cursorRow 15 and pageSize 20
                        // both end at 0. Both flags for rows are set even when already at the top.
                        topRow = topRow - pageSize;
                        if (topRow < 0)
                        {
                            topRow = 0;
                        }
                        verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, topRow));
                        if (scrollRows)
                        {
                            cursorRow = cursorRow - pageSize;
                            if (cursorRow < 0)
                            {
                                cursorRow = 0;
                            }
                        }
                        else
                        {
                            cursorRow = 0;
                        }
                        keyArgs.Handled = true;
                        rowsChanged = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.PageDown:
                    case Eto.Forms.KeyEventRelEnum.PageDown | Eto.Forms.KeyEventRelEnum.Shift:
                        // With row scrolling on, topRow and the cursor both advance one page, and
                        // topRow is capped at verticalScrollRange - 1. Without row scrolling, only
                        // the cursor jumps to the last row and topRow keeps its value. The cursor
                        // is then capped at the last row. Example: rowCount 50, cursor 40, page 20
                        // gives 60, which is capped to 49.
                        if (scrollRows)
                        {
                            topRow = topRow + pageSize;
                            if (topRow > verticalScrollRange - 1)
                            {
                                topRow = verticalScrollRange - 1;
                            }
                            cursorRow = cursorRow + pageSize;
                        }
                        else
                        {
                            cursorRow = rowCount - 1;
                        }
                        verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, topRow));
                        if (cursorRow >= rowCount)
                        {
                            cursorRow = rowCount - 1;
                        }
                        keyArgs.Handled = true;
                        rowsChanged = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.Home:
                    case Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.Home:
                        // The view scrolls back to column 0 and the cursor lands on the first
                        // column that is not frozen. This case and End do not assign
                        // keyArgs.Handled.
                        scrollColumn = 0;
                        horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                        cursorColumn = frozenColumns;
                        columnsChanged = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.End:
                    case Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.End:
                        // The view jumps to the last horizontal position only when columns scroll
                        // and do not all fit. Max keeps the value at 0 when horizontalScrollRange
                        // is 0.
                        if (scrollColumns && scrollColumn < horizontalScrollRange && columnCount > visibleColumns)
                        {
                            scrollColumn = GmsManager.MathBase.Max(horizontalScrollRange - 1, 0);
                            horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                            columnsChanged = true;
                        }
                        // With or without column scrolling, the cursor is set to the last column
                        // index computed from columnCount.
                        cursorColumn = columnCount - 1;
                        break;

                    case Eto.Forms.KeyEventRelEnum.SelectAll:
                    case Eto.Forms.KeyEventRelEnum.Select | Eto.Forms.KeyEventRelEnum.End:
                    case Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.Select | Eto.Forms.KeyEventRelEnum.End:
                        // The cursor moves to the last row and the last column, and each axis is
                        // scrolled to its end when that axis allows scrolling. The vertical target
                        // is rowCount - 1, not verticalScrollRange.
                        if (scrollRows)
                        {
                            rowsChanged = true;
                            topRow = rowCount - 1;
                            verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, rowCount - 1));
                        }
                        if (scrollColumns && scrollColumn < horizontalScrollRange && columnCount > visibleColumns)
                        {
                            scrollColumn = GmsManager.MathBase.Max(horizontalScrollRange - 1, 0);
                            horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                            columnsChanged = true;
                        }
                        keyArgs.Handled = true;
                        cursorRow = rowCount - 1;
                        cursorColumn = columnCount - 1;
                        break;

                    case Eto.Forms.KeyEventRelEnum.Select | Eto.Forms.KeyEventRelEnum.Home:
                    case Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.Select | Eto.Forms.KeyEventRelEnum.Home:
                        // Both axes go back to the origin, and the cursor goes to row 0 and the
                        // first non-frozen column. Both flags are set whatever the earlier
                        // positions were.
                        scrollColumn = 0;
                        horizontalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(scrollColumn, 0));
                        topRow = 0;
                        verticalScroll = new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, topRow));
                        cursorRow = 0;
                        cursorColumn = frozenColumns;
                        keyArgs.Handled = true;
                        rowsChanged = true;
                        columnsChanged = true;
                        break;
                }

                // After every case, topRow is clamped to 0 through rowCount - 1. This catches, for
                // example, the single-row advance in Down and the rowCount - 1 set by SelectAll.
                if (topRow < 0)
                {
                    topRow = 0;
                }
                if (topRow >= rowCount - 1)
                {
                    topRow = rowCount - 1;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged as "Error 2114" and is not passed on. Ref arguments
                // assigned before the throw keep their new values.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 2114", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ(object frozenColumnWidths, object columnWidths, int availableWidth, int lastColumn)
        {
            // Frozen columns are counted first because they always take space. frozenColumnWidths
            // must be an IEnumerable<int> and columnWidths an int[]; any other type makes the cast
            // throw.
            int width = Enumerable.Sum((IEnumerable<int>)frozenColumnWidths);
            int[] widths = (int[])columnWidths;
            // Walk left from lastColumn and add widths until the space overflows. The column that
            // overflows does not fit, so the one to its right is the first to show. Example:
            // availableWidth 100, frozen 20, widths 30, 30, 30 from lastColumn leftwards: 50, 80,
            // 110, so the result is the column just right of the third. A lastColumn beyond the
            // array throws, and the catch in JGGNHEEPJBKPNHPMOGEOKPBJLMIGPIOOHBIC absorbs it.
            for (int column = lastColumn; column >= 0; column--)
            {
                width += widths[column];
                if (width > availableWidth)
                {
                    return column + 1;
                }
            }
            // When every column from lastColumn down to 0 fits, the result is 0. The caller then
            // computes max(-1, scrollColumn + 1), so with scrollColumn 3 it still moves to 4.
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(Eto.Forms.MouseEventArgs a)
        {
            try
            {
                // The wheel event goes to ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA first and then to
                // the base handler. If either throws, the rest is skipped and the error is logged
                // as "Error GB1001" at harmless severity, so it does not escape the event.
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FFKFEODFOCCELAKMIGCLHIOBLJKBIFBJAEIC(a);
                base.OnMouseWheel(a);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GB1001", GmsManager.Severity.harmless, false);
            }
        }
    }
}
