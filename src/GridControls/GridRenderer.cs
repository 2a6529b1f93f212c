/*
 * Paints one frame of a list grid with Eto.Drawing. The paint entry point copies layout arrays,
 * cell text, fonts and colors from a ListGrid into fields, then runs drawing stages in a fixed
 * order, each painting over the ones before it. The stages share state only through these fields,
 * so ApplySettings must run before any of them, and the entry point does this itself. Each stage
 * has its own try block, and the first stage that throws ends the frame and returns its numeric
 * code; a full pass returns 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace GridControls
{
    internal class GridRenderer
    {
        internal AppShell.MainForm Owner;
        internal GridTyp GridType;
        internal Font CellFont;
        internal Font HeaderFont;
        internal Size ClientSize;
        internal Color BackgroundColor;
        internal Color SelectionColor;
        internal Color DataAreaColor;
        internal Color CurrentRowColor;
        internal Color AccentColor;
        internal Color[] TextColors;
        internal HorizontalAlignment[] ColumnAlignments;
        internal Graphics PaintGraphics;
        internal List<GDXZeilenUndSpaltenMarkierungsStruct>
            Markings;
        internal bool ShowColumnHeaders;
        internal bool HasRowHeaderColumn;

        /// <summary>
        /// First error code for the current frame. It is seeded from the ListGrid on each paint,
        /// and once it is nonzero ReportError stops logging.
        /// </summary>
        private int LastError;
        internal int TextPadding;
        internal int ViewWidth;
        internal int HeaderHeight;
        internal int RowHeight;
        internal int TotalHeight;
        internal int TotalWidth;
        internal int FirstVisibleRow;
        internal int FirstVisibleColumn;
        internal int CurrentRow;
        /// <summary>
        /// Pixel positions and sizes per screen slot, read as parallel arrays: index i of
        /// ColumnLefts pairs with index i of ColumnWidths, and the row arrays pair the same way.
        /// </summary>
        internal int[] ColumnLefts;
        internal int[] RowTops;
        internal int[] ColumnWidths;
        internal int[] RowHeights;
        internal string[] ColumnHeaders;

        /// <summary>
        /// Cell text indexed [column][row]. The length of column 0 serves as the visible data row
        /// count everywhere, and shorter columns are tolerated only by DrawCells.
        /// </summary>
        internal string[][] Cells;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ReportError(Exception exception, int code)
        {
            // Only the first failure in a frame is logged, as a harmless entry; later failures
            // still return their own code but leave LastError and the log untouched.
            if (LastError == 0)
            {
                LastError = code;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    exception, "Error E" + code, Severity.harmless, false);
            }

            return code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplySettings(ListGrid source, PaintEventArgs e)
        {
            ColumnHeaders = source.DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI;
            Cells = source.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL;
            ColumnLefts = source.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM;
            RowTops = source.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ;
            ColumnWidths = source.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE;
            RowHeights = source.FAACHGBGOBICKPHONCELBAAOPLPENMINFLII;
            HeaderHeight = source.PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            RowHeight = source.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;

            // Total extents are the far edge of the last slot. For example, RowTops {0,20,40} with
            // RowHeights {20,20,18} gives 40+18=58. An empty array leaves the previous total in
            // place, and RowHeights must be non-empty whenever RowTops is.
            if (RowTops.Length != 0)
            {
                TotalHeight = RowTops[RowTops.Length - 1] + RowHeights[RowHeights.Length - 1];
            }

            if (ColumnLefts.Length != 0)
            {
                TotalWidth = ColumnLefts[ColumnLefts.Length - 1] + ColumnWidths[ColumnWidths.Length - 1];
            }

            FirstVisibleRow = source.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            FirstVisibleColumn = source.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            GridType = source.GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH;
            ShowColumnHeaders = source.KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA;
            ColumnAlignments = source.GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB;
            CellFont = source.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
            HeaderFont = source.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
            TextColors = source.MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG;
            BackgroundColor = source.GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM;
            SelectionColor = source.FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM;
            DataAreaColor = source.IMECPPNBAPADDBDKBDJNHEHGGNEOEBBGAMOF;
            CurrentRowColor = source.HCANMBENFHNMNOBGFNKLGLNLCNJIEGGIHBHD;
            Markings = source.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI;

            // Sizes come from the clip rectangle rather than the control, so background and view
            // width cover only the area being repainted; fractional sizes are truncated by the int
            // casts.
            ClientSize = new Size((int)e.ClipRectangle.Size.Width, (int)e.ClipRectangle.Size.Height);
            ViewWidth = (int)e.ClipRectangle.Width;
            PaintGraphics = e.Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(ListGrid source, PaintEventArgs e, int currentRow)
        {
            CurrentRow = currentRow;
            // Seeding LastError from the grid means an error already recorded there suppresses
            // logging during this frame, and that same value is returned if the clip is empty.
            LastError = source.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
            ApplySettings(source, e);

            RectangleF clip = e.ClipRectangle;
            // A zero-area clip has nothing to paint, so the method skips every stage.
            if (clip.Width == 0f || clip.Height == 0f)
            {
                return LastError;
            }

            try
            {
                FillBackground();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2151);
            }

            try
            {
                FillHeaderArea();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2152);
            }

            try
            {
                DrawHeaderSeparators(HeaderHeight - 2);
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2153);
            }

            try
            {
                DrawHeaderTopLine();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2154);
            }

            try
            {
                DrawColumnHeaders();
                // When column 0 has no row array, the frame ends after the header stages with
                // success, and none of the data stages that index Cells[0] run.
                if (Cells[0] == null)
                {
                    return 0;
                }
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2158);
            }

            try
            {
                FillDataArea();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2155);
            }

            try
            {
                // Selection is painted before grid lines and cell text, so both stay visible on
                // top of the highlight fill.
                DrawSelection(source.HasFocus);
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2156);
            }

            try
            {
                DrawGridLines();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2157);
            }

            try
            {
                DrawCells();
            }
            catch (Exception exception)
            {
                return ReportError(exception, 2159);
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillBackground()
        {
            var area = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
            PaintGraphics.FillRectangle(new SolidBrush(BackgroundColor), area);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillHeaderArea()
        {
            if (!ShowColumnHeaders)
            {
                return;
            }

            // Starts one pixel in from the corner, leaving room for the top line and separators
            // drawn next.
            var area = new Rectangle(1, 1, TotalWidth, HeaderHeight);
            PaintGraphics.FillRectangle(new SolidBrush(SystemColors.Control), area);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DrawHeaderSeparators(int height)
        {
            if (!ShowColumnHeaders || ColumnLefts.Length == 0)
            {
                return;
            }

            var separators = new RectangleF[ColumnLefts.Length];
            // Each separator is a 3-pixel-wide strip at a column's left edge starting at y=2. Only
            // the first strip takes the passed height; the rest use HeaderHeight-2, which matches
            // the value the paint method passes.
            separators[0] = new RectangleF(ColumnLefts[0], 2f, 3f, height);
            for (int column = 1; column < ColumnLefts.Length; column++)
            {
                separators[column] = new RectangleF(ColumnLefts[column], 2f, 3f, HeaderHeight - 2);
            }

            PaintGraphics.FillRectangles(new SolidBrush(SystemColors.ControlLightLight), separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DrawHeaderTopLine()
        {
            if (!ShowColumnHeaders)
            {
                return;
            }

            var line = new Rectangle(2, 0, TotalWidth - 2, 3);
            PaintGraphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), line);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillDataArea()
        {
            // The height assumes every row has the uniform RowHeight: for example, 10 rows at 20
            // pixels fill 200 pixels below the header.
            var area = new Rectangle(2, ShowColumnHeaders ? HeaderHeight : 0,
                TotalWidth, Cells[0].Length * RowHeight);
            PaintGraphics.FillRectangle(new SolidBrush(DataAreaColor), area);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DrawGridLines()
        {
            int bottom = 0;
            for (int row = 0; row < RowTops.Length; row++)
            {
                int top = RowTops[row];
                // A row's top line is drawn only for slot 0 or when the data row above it exists
                // in column 0 and is non-null, so lines stop one slot past the data. For example,
                // with two non-null rows and five slots, slots 0 to 2 get lines and bottom becomes
                // RowTops[2]+RowHeights[2].
                if (Cells.Length == 0 || row == 0 ||
                    (Cells[0].Length > row - 1 && Cells[0][row - 1] != null))
                {
                    PaintGraphics.DrawLine(new Pen(SystemColors.ActiveBorder, 1f), 0f, top, TotalWidth, top);
                    bottom = top + RowHeights[row];
                }
            }

            // Vertical lines run from just below the top down to the bottom edge found above, so
            // they never extend past the last ruled row.
            for (int column = 0; column < ColumnLefts.Length; column++)
            {
                PaintGraphics.DrawLine(new Pen(SystemColors.ActiveBorder, 1f), ColumnLefts[column], 1f,
                    ColumnLefts[column], bottom);
            }

            PaintGraphics.DrawLine(new Pen(SystemColors.ActiveBorder, 1f), 0f, bottom, TotalWidth, bottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DrawColumnHeaders()
        {
            if (!ShowColumnHeaders)
            {
                return;
            }

            int offset = HasRowHeaderColumn ? 1 : 0;
            // Header index maps to screen slot as column + offset - FirstVisibleColumn. For
            // example, with FirstVisibleColumn 2 and a row header column, header 2 lands in slot
            // 1, and the loop stops offset headers before the end.
            for (int column = FirstVisibleColumn; column < ColumnHeaders.Length - offset; column++)
            {
                int index = column + offset - FirstVisibleColumn;
                var bounds = new Rectangle(ColumnLefts[index], 0, ColumnWidths[index], HeaderHeight);
                // The text box is inset by TextPadding, lowered 5 pixels and cut to one
                // header-font line, so text sits near the top of the header band.
                bounds.X += TextPadding;
                bounds.Y += 5;
                bounds.Width -= TextPadding + 1;
                bounds.Height = HeaderFont.Height;
                PaintGraphics.DrawText(ColumnHeaders[column], HeaderFont, Colors.Black, bounds,
                    HorizontalAlignment.Center);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSelection(bool hasFocus)
        {
            // Only SetParVarGrid grids highlight the current row, and only when it falls in the
            // visible window of Cells[0].Length rows from FirstVisibleRow.
            if (GridType == GridTyp.SetParVarGrid && CurrentRow > -1 && CurrentRow >= FirstVisibleRow &&
                CurrentRow < FirstVisibleRow + Cells[0].Length)
            {
                // The +1 skips the header slot: with FirstVisibleRow 10 and CurrentRow 12, the
                // highlight goes in slot 3.
                int rowIndex = CurrentRow - FirstVisibleRow + 1;
                if (rowIndex < RowTops.Length && rowIndex < RowHeights.Length)
                {
                    var currentRowArea = new Rectangle(ColumnLefts[0], RowTops[rowIndex], TotalWidth,
                        RowHeights[rowIndex]);
                    PaintGraphics.FillRectangle(new SolidBrush(CurrentRowColor), currentRowArea);
                }
            }

            if (Markings == null)
            {
                return;
            }

            int rowOffset = ShowColumnHeaders ? 1 : 0;
            // Marks form a [column][slot] grid sized to the data rows plus the header slot, so
            // slot indexes can address RowTops directly.
            var marked = new bool[Cells.Length][];
            bool anyVisible = false;
            for (int column = 0; column < Cells.Length; column++)
            {
                try
                {
                    marked[column] = new bool[Cells[0].Length + rowOffset];
                }
                catch (Exception exception)
                {
                    // Failures here and in the marking loop are logged and end the method early
                    // without painting marks, so they never reach the caller's stage error code.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                        exception, "Error P0008", Severity.Normal, true);
                    return;
                }
            }

            foreach (var marking in Markings)
            {
                try
                {
                    // Markings whose Oben..Unten row span lies wholly outside the visible window
                    // are skipped, and a visible one sets anyVisible.
                    if (marking.Unten < FirstVisibleRow ||
                        marking.Oben > FirstVisibleRow + Cells[0].Length)
                    {
                        continue;
                    }

                    anyVisible = true;
                    int left = marking.Links;
                    int right = GmsManager.MathBase.Min(
                        GmsManager.MathBase.Min(marking.Rechts, Cells.Length - 1),
                        ColumnLefts.Length - 1);
                    // Rows are moved into slot space and clamped to the data slots and RowTops.
                    // For example, FirstVisibleRow 100, rowOffset 1 and a marking from 98 to 103
                    // give top max(-2,1)=1 and bottom 3.
                    int top = GmsManager.MathBase.Max(marking.Oben - FirstVisibleRow, rowOffset);
                    int bottom = GmsManager.MathBase.Min(
                        GmsManager.MathBase.Min(marking.Unten - FirstVisibleRow, Cells[0].Length + rowOffset - 1),
                        RowTops.Length - 1);

                    // Clamping can leave an empty or negative range, for example a marking that
                    // starts past the last column, and such a marking adds nothing.
                    if (left < 0 || right < 0 || top < 0 || bottom < 0 || left > right || top > bottom)
                    {
                        continue;
                    }

                    for (int column = left; column <= right; column++)
                    {
                        for (int row = top; row <= bottom; row++)
                        {
                            // Marks toggle instead of being set, so a cell covered by two
                            // overlapping markings ends up unmarked while one covered by three
                            // stays marked.
                            marked[column][row] = !marked[column][row];
                        }
                    }
                }
                catch (Exception exception)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                        exception, "Error P0008b", Severity.Normal, true);
                    return;
                }
            }

            Color fillColor;
            // The fill shade depends on the global font background. On white, a focused grid or a
            // SetListe grid uses the plain selection color and others a lightened one. On other
            // backgrounds it uses DarkDark once, or twice when unfocused.
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Colors.White)
            {
                if (hasFocus || GridType == GridTyp.SetListe)
                {
                    fillColor = SelectionColor;
                }
                else
                {
                    fillColor = GmsManager.PaintLight.Light(SelectionColor);
                }
            }
            else
            {
                if (hasFocus || GridType == GridTyp.SetListe)
                {
                    fillColor = GmsManager.PaintLight.DarkDark(SelectionColor);
                }
                else
                {
                    fillColor = GmsManager.PaintLight.DarkDark(GmsManager.PaintLight.DarkDark(SelectionColor));
                }
            }

            if (!anyVisible)
            {
                return;
            }

            // Every column shares the slot count of column 0, since all mark arrays were allocated
            // with the same length.
            for (int column = 0; column < marked.Length; column++)
            {
                for (int row = 0; row < marked[0].Length; row++)
                {
                    if (!marked[column][row])
                    {
                        continue;
                    }

                    var cellArea = new Rectangle(ColumnLefts[column], RowTops[row], ColumnWidths[column],
                        RowHeights[row]);
                    PaintGraphics.FillRectangle(fillColor, cellArea);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawCells()
        {
            if (Cells == null || Cells[0] == null)
            {
                return;
            }

            int columnCount = Cells.Length;
            int rowOffset = ShowColumnHeaders ? 1 : 0;
            int columnOffset = HasRowHeaderColumn ? 1 : 0;
            if (Cells[0].Length == 0)
            {
                return;
            }

            // Rows drawn are limited by both the available slots and the data. For example, 12
            // RowTops with a header row give 11 slots, so 30 data rows draw only 11.
            int rowCount = GmsManager.MathBase.Min(RowTops.Length - rowOffset, Cells[0].Length);
            for (int row = 0; row < rowCount; row++)
            {
                // A single entry in TextColors colors every row, and otherwise colors are picked
                // per visible row.
                Color textColor = TextColors.Length > 1 ? TextColors[row] : TextColors[0];
                for (int column = 0; column < columnCount - columnOffset; column++)
                {
                    // Columns shorter than the current row are skipped, so ragged columns simply
                    // leave blank cells.
                    if (Cells[column].Length <= row)
                    {
                        continue;
                    }

                    var bounds = new Rectangle(ColumnLefts[column + columnOffset], RowTops[row + rowOffset],
                        ColumnWidths[column + columnOffset], RowHeights[row + rowOffset]);
                    bounds.X += 1;
                    // The text box is nudged right 1 pixel, kept below RowHeight-4 in height and
                    // narrowed by 4 pixels to stay inside the cell's grid lines.
                    bounds.Height = GmsManager.MathBase.Min(bounds.Height - 1, RowHeight - 4);
                    bounds.Width -= 4;
                    // The first data row gets an extra one-pixel top inset and loses the same from
                    // its height.
                    if (row == 0)
                    {
                        bounds.Y += 1;
                        bounds.Height -= 1;
                    }

                    // Alignment is indexed by data column, while geometry is shifted by
                    // columnOffset to skip a row header column.
                    PaintGraphics.DrawText(Cells[column][row], CellFont, textColor, bounds,
                        ColumnAlignments[column]);
                }
            }
        }
    }
}
