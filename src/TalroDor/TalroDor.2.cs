using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using GmsManagerForms;


namespace TalroDor
{
    internal partial class TalroDor : GmsManagerPage   
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PositionEditor()
        {
            // The editor is not placed in min/max sum mode, with no current cell, without a
            // symbol, or for an alias symbol.
            if (SumMode == GridViewWertSumUelEnum.SumMinMax)
                return;
            if (CurrentCell.Links == -1)
                return;
            if (CurrentCell.Oben == -1)
                return;
            if (GetSymbol() == null)
                return;
            if (GetSymbol().SymbolInfo.SymbolTyp == SymbolTypen.BRATEZAAlias)
                return;

            bool visible = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null || KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null;
            int column = 0;
            int row = 0;
            int width = 1;
            int height = 1;
            int columnIndex = CurrentCell.Links - GetFirstColumn();
            int rowIndex = CurrentCell.Oben - GetFirstRow();

            if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
            {
                Point location = Point.Empty;
                // The editor height is a multiple of the font height: 1.8 times on the OS file
                // system, 1.5 times otherwise. Example: a 15 pixel font gives 27 or 22.
                height = (int) (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Font.Height *
                                (GmsManager.Base.FileSystem == FileSystemEnum.OS ? 1.8 : 1.5));
                width = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.GetPreferredWidth();

                // The sum column lies just past the last data column, so its cell index equals
                // ColumnLeft.Length plus the first visible column. Its left edge is the right edge
                // of the last column.
                if (SumColumnWidth > 0 && CurrentCell.Links == ColumnLeft.Length + GetFirstColumn())
                {
                    column = ColumnLeft.Length - 1;
                    location.X = ColumnLeft[column] + ColumnWidth[column];
                    width = SumColumnWidth;
                }
                else if (columnIndex >= FirstDataColumn && columnIndex < ColumnLeft.Length)
                {
                    column = columnIndex;
                    location.X = ColumnLeft[columnIndex];
                    width = ColumnWidth[columnIndex];
                }
                else
                    visible = false;

                if (SumRowHeight > 0 && CurrentCell.Oben == RowTop.Length + GetFirstRow())
                {
                    row = RowTop.Length - 1;
                    height = MathBase.Max(height, SumRowHeight);
                    // On the OS file system the editor is taller than the row, so it is raised by
                    // half the difference to stay vertically centred. Example: height 27 over a
                    // row of 21 moves it up by 3.
                    int top = RowTop[RowTop.Length - 1] + RowHeight[RowHeight.Length - 1] -
                              (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - SumRowHeight) / 2 : 0);
                    // A top below the control's height means the cell is scrolled out of view, so
                    // the editor is hidden rather than placed outside the grid.
                    if (top <= this.Height)
                        location.Y = top;
                    else
                        visible = false;
                }
                else if (rowIndex >= FirstDataRow && rowIndex < RowTop.Length)
                {
                    row = rowIndex;
                    height = MathBase.Max(height, RowHeight[rowIndex]);
                    int top = RowTop[rowIndex] -
                              (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - RowHeight[rowIndex]) / 2 : 0);
                    if (top <= this.Height)
                        location.Y = top;
                    else
                        visible = false;
                }
                else
                    visible = false;

                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.SetActive(visible);
                // Location is in screen coordinates: the grid origin (or the detached panel's
                // origin when detached) is added. On the OS file system the main panel origin is
                // subtracted, making it relative to that panel.
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Location = location + (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IsDetached
                    ? OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DetachedPanel.PointToScreen(Point.Empty)
                    : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.GridPanel.PointToScreen(Point.Empty)) -
                                                                (GmsManager.Base.FileSystem == FileSystemEnum.OS
                                                                    ? OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MainPanel.PointToScreen(Point.Empty)
                                                                    : Point.Empty);
            }
            else if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
            {
                int left;
                int top;
                height = (int) (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Font.Height *
                                (GmsManager.Base.FileSystem == FileSystemEnum.OS ? 1.8 : 1.5));
                width = KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.GetPreferredWidth();

                if (SumColumnWidth > 0 && CurrentCell.Links == ColumnLeft.Length + GetFirstColumn())
                {
                    column = ColumnLeft.Length - 1;
                    left = ColumnLeft[ColumnLeft.Length - 1] + ColumnWidth[ColumnWidth.Length - 1];
                    width = SumColumnWidth;
                }
                else if (columnIndex >= 0 && columnIndex < ColumnLeft.Length)
                {
                    column = columnIndex;
                    left = ColumnLeft[columnIndex];
                    // Two extra pixels on top of the column width for this editor.
                    width = ColumnWidth[columnIndex] + 2;
                    visible = true;
                }
                else
                {
                    // A cell outside the visible columns hides the editor and leaves without
                    // resizing anything.
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.SetActive(false);
                    return;
                }

                if (SumRowHeight > 0 && CurrentCell.Oben == RowTop.Length + GetFirstRow())
                {
                    row = RowTop.Length - 1;
                    height = MathBase.Max(SumRowHeight, height);
                    top = RowTop[RowTop.Length - 1] + RowHeight[RowHeight.Length - 1];
                }
                else if (rowIndex >= 0)
                {
                    // An index past the last row is clamped to the last row so the array reads
                    // stay in range.
                    row = MathBase.Min(rowIndex, RowHeight.Length - 1);
                    height = MathBase.Max(RowHeight[row], height);
                    top = RowTop[row] -
                          (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - RowHeight[row]) / 2 : 0);
                }
                else
                {
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.SetActive(false);
                    return;
                }

                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.MoveTo(new Point(left, top));
            }

            if (visible)
            {
                if (ColumnWidth[column] < NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD)
                {
                    // Every column to the right of the widened one moves by the same amount, so
                    // each ColumnLeft entry after it is shifted to keep the left edges contiguous.
                    // Example: widening from 60 to 90 adds 30 to every later left edge.
                    int widthShift = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD - ColumnWidth[column];
                    ColumnWidth[column] = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD;
                    for (int n = column + 1; n < ColumnWidth.Length; n++)
                        ColumnLeft[n] += widthShift;
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP += widthShift;
                    width = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD;
                    // The timer triggers a later redraw, so the new column and row sizes are
                    // painted together rather than on each change.
                    RefreshTimer.Enabled = true;
                }

                // The sum row is skipped here because its height comes from SumRowHeight and has
                // no own entry in RowHeight; growing it would enlarge the last data row instead.
                if (RowHeight[row] < height &&
                    (SumRowHeight == 0 || CurrentCell.Oben != RowTop.Length + GetFirstRow()))
                {
                    // Same shift for rows: every RowTop after the enlarged row moves down by the
                    // added height, so later rows do not overlap.
                    int heightShift = height - RowHeight[row];
                    RowHeight[row] = height;
                    for (int n = row + 1; n < RowHeight.Length; n++)
                        RowTop[n] += heightShift;
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL += heightShift;
                    RefreshTimer.Enabled = true;
                }
            }

            Size size = new Size(width, height);
            if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
            {
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.WindowStyle = WindowStyle.None;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.BorderType = BorderType.None;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Size = size;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.ButtonPanel.Top =
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.Top +
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.Height;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.SetActive(visible);
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Size = size;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.ButtonPanel.Top =
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.Top +
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.Popup.Editor.Height;
                return;
            }

            // The size is only assigned when it differs from the current size.
            if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null &&
                (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size.Width != size.Width ||
                 FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size.Height != size.Height))
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size = size;
        }
    }
}
