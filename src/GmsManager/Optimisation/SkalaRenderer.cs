/*
 * Renders a chart's scale (colour boxes beside columns of labels) into a bitmap on a background
 * worker and hands it back to the chart view. HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI runs on the
 * caller's side. It resolves the mode, copies sizes, colours and the grid object from the chart
 * into fields, may recount rows, and starts the worker with an argument array. Worker_DoWork
 * unpacks that array, builds the label index table and calls RenderBitmap, which measures entries,
 * sizes the bitmap and draws columns, colour boxes and border. Worker_RunWorkerCompleted stores
 * the bitmap and the scale rectangle on the chart view held in chartRectangle. Both sides read and
 * write the same fields, so a new request made while a render runs changes the state that render
 * uses.
 */
namespace GmsManager.Optimisation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Layout state carries over between renders: entry widths, column and row counts and the scale
    /// rectangle stay in fields, so moves and resizes can reuse them instead of measuring again.
    /// </summary>
    internal class SkalaRenderer : IDisposable
    {
        #region variables

        private AppShell.MainForm chartHelper;
        /// <summary>
        /// Supplies the label list and the font settings; assigned by
        /// HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI before the worker starts and read on the worker.
        /// </summary>
        private ZALTARIA.GdxPage gridSystem;
        /// <summary>
        /// The chart view that receives the finished bitmap; each new render request replaces it,
        /// so a completed render delivers to the most recently requested chart.
        /// </summary>
        private ChartViews.ChartView chartRectangle;
        private AppShell.TimedWorker worker;

        /// <summary>
        /// Arguments of the DoWork call in progress, kept so CancelRendering can set Cancel on
        /// them; it stays null until Worker_DoWork first runs.
        /// </summary>
        private System.ComponentModel.DoWorkEventArgs workArgs;
        /// <summary>
        /// Which side of the scale is fixed; only updated when the scale itself is selected,
        /// otherwise the previous value remains.
        /// </summary>
        private GmsManager.ChartSkalaSeiteFixedEnum fixedSide;
        /// <summary>
        /// Mode as resolved by HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI; CalculateEntryWidths measures
        /// only when it is none or create.
        /// </summary>
        private GmsManager.ChartSkalaCreateMoveUpEnum currentMode;
        private GmsManager.ChartRectangleSelectedEnum selectedPart;

        /// <summary>
        /// Font
        /// </summary>
        private Eto.Drawing.Font font;

        /// <summary>
        /// Bild welches Angezeigt Wird
        /// </summary>
        private Eto.Drawing.Bitmap bitmap;

        /// <summary>
        /// Farben die gezeichnet werden
        /// </summary>
        private Eto.Drawing.Color[] colors;

        /// <summary>
        /// Größe des Bitmap welches gerendert wird
        /// </summary>
        private Eto.Drawing.Size bitmapSize;
        private Eto.Drawing.Size chartSize;
        /// <summary>
        /// Position and size of the scale as fractions of chartSize: X and Width are multiplied by
        /// the chart width, Y and Height by the chart height, to get pixels.
        /// </summary>
        private Eto.Drawing.RectangleF skalaRectangle;
        /// <summary>
        /// Chart bounds in pixels, used as the right limit when a left-fixed scale is resized.
        /// </summary>
        private Eto.Drawing.RectangleF chartBounds;

        private bool disposed;
        private bool belowMinimum;

        /// <summary>
        /// Anzahl der Zeilen
        /// </summary>
        private int rowCount;

        /// <summary>
        /// Spacing in pixels added around colour boxes, entries and column separators.
        /// </summary>
        private int padding;

        /// <summary>
        /// Anzahl der Spalten
        /// </summary>
        private int columnCount;

        private int minimumColumnCount;

        private int entryCount;
        private float height;
        private float minColumnWidth;
        /// <summary>
        /// Pixel width of one full column: the colour box, three paddings and every entry width, as
        /// summed by MeasureEntryWidths through its out parameter.
        /// </summary>
        private float columnWidth;

        /// <summary>
        /// Pixel width of each entry's label area, one per inner array of items; kept across moves
        /// and resizes and measured again only for none or create.
        /// </summary>
        private float[] entryWidths;
        private string caption;
        /// <summary>
        /// Only the length of the first inner array is read, as the number of rows the scale could
        /// show.
        /// </summary>
        private double[][] values;

        #endregion

        #region Methoden

        /// <summary>
        /// The scale renderer of a chart of the main window: its worker draws the scale picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SkalaRenderer(AppShell.MainForm mainForm)
        {
            chartHelper = mainForm;
            // Cancellation is enabled so a render can be stopped; DrawColumns and RenderBitmap
            // poll CancellationPending between drawing steps.
            worker = new AppShell.TimedWorker { WorkerSupportsCancellation = true };
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~SkalaRenderer()
        {
            // Called with false from the finalizer: only the disposed flag is set and the worker's
            // handlers are left alone.
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Dispose(bool disposing)
        {
            // Repeated calls return here, so the handlers are detached at most once.
            if (disposed)
            {
                return;
            }

            if (disposing && worker != null)
            {
                worker.DoWork -= Worker_DoWork;
                worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            }

            disposed = true;
        }

        /// <summary>
        /// rand
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawBorder(Eto.Drawing.Graphics graphics)
        {
            // The rectangle is one pixel smaller than the bitmap, so its right and bottom edges
            // fall on the last pixel column and row instead of outside the bitmap.
            graphics.DrawRectangle(
                new Eto.Drawing.Pen(Eto.Drawing.Colors.Black, 1f),
                0f,
                0f,
                bitmapSize.Width - 1,
                bitmapSize.Height - 1);
        }

        /// <summary>
        /// Measures each entry's pixel width and finds how many data rows the chart width can hold.
        /// Each entry starts at two font heights plus two paddings. For each row index i, a label
        /// is passed to the measuring call only where it differs from the row above. When that call
        /// changes widths[o] through ref, two paddings are added. Any exception logs S3001 and
        /// returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float[] MeasureEntryWidths(int[][] items, ref int count, out float totalWidth)
        {
            float[] widths = new float[items.Length];
            // A scratch graphics on a bitmap one line high, used only for measuring text.
            Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(chartSize.Width, font.Height, Eto.Drawing.PixelFormat.Format32bppRgba));

            for (int h = 0; h < items.Length; h++)
            {
                widths[h] = font.Height * 2 + padding * 2;
            }

            // This value stays the result only when items[0] is empty, since the loop resets
            // totalWidth on every row.
            totalWidth = (font.Height + padding * 2) * 2 * items.Length;
            List<string> labels = gridSystem.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

            for (int i = 0; i < items[0].Length; i++)
            {
                try
                {
                    // Restarted on each row as the colour box plus three paddings; adding every
                    // entry width below makes it the width of one column.
                    totalWidth = font.Height * 2 + padding * 3;

                    for (int o = 0; o < items.Length; o++)
                    {
                        // Row 0 and changed labels are measured; a label repeated from the row
                        // above adds no new width.
                        if (i == 0 || items[o][i] != items[o][i - 1])
                        {
                            float before = widths[o];
                            SymbolValues.SymbolValueTable.MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, labels[items[o][i]], ref widths[o], font);

                            if (before != widths[o])
                            {
                                widths[o] += padding * 2;
                            }
                        }

                        totalWidth = totalWidth + widths[o];
                    }
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S3001", GmsManager.Severity.Normal, true);
                    return null;
                }

                float fitting = chartSize.Width * rowCount / totalWidth;

                if (i > fitting)
                {
                    // Once the row index passes the rows that fit, the count is capped: width 600,
                    // rowCount 10 and totalWidth 200 give fitting 30, so at i = 31 count is 30 and
                    // columnCount is ceil(30/10) = 3.
                    count = GmsManager.MathBase.Min(GmsManager.MathBase.Ceiling(fitting), items[0].Length);
                    columnCount = GmsManager.MathBase.Ceiling((float)count / (float)rowCount);
                    return widths;
                }
            }

            // Every row fits, so all rows are used; for example 25 rows with rowCount 10 give
            // columnCount 3.
            count = items[0].Length;
            columnCount = GmsManager.MathBase.Ceiling((float)count / (float)rowCount);
            graphics.Dispose();

            return widths;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareEntries(
          int[][] items,
          GmsManager.ChartSkalaCreateMoveUpEnum mode)
        {
        }

        /// <summary>
        /// Returns zero widths when items[0] is empty or currentMode is neither none nor create,
        /// and null when measuring fails. Any other exception, for example when items has no inner
        /// array, logs S3006 and also returns zero widths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float[] CalculateEntryWidths(int[][] items, float left)
        {
            float[] result = new float[items.Length];

            try
            {
                if (items[0].Length != 0)
                {
                    int count = items[0].Length;

                    if (currentMode == GmsManager.ChartSkalaCreateMoveUpEnum.none || currentMode == GmsManager.ChartSkalaCreateMoveUpEnum.create)
                    {
                        // columnWidth and columnCount are set as side effects; the row count that
                        // fits is not kept here.
                        result = MeasureEntryWidths(items, ref count, out columnWidth);

                        if (result == null)
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S3006", GmsManager.Severity.Normal, true);
            }

            return result;
        }

        /// <summary>
        /// Fills one colour box per row of the column starting at firstRow, stopping after rowCount
        /// rows or at the end of colors. Rows are 1.1 font heights apart, so with font height 10
        /// the box for row firstRow+3 sits at top+33, two font heights wide and one high. A failing
        /// fill logs S3007 and ends this column's boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawColorBoxes(Eto.Drawing.Graphics graphics, int firstRow, float top, float x)
        {
            for (int f = firstRow; f < firstRow + rowCount && f < colors.Length; f++)
            {
                try
                {
                    graphics.FillRectangle(
                        new Eto.Drawing.SolidBrush(colors[f]),
                        x,
                        top + (f - firstRow) * (float)font.Height * 1.1f,
                        (float)(font.Height * 2),
                        (float)font.Height);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S3007", GmsManager.Severity.Normal, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the scale column by column, each holding rowCount consecutive rows from firstRow.
        /// A column is a colour box, then each entry's labels with a thin line before each entry,
        /// then padding, a double line to the next column, and padding again. offset advances by
        /// the same parts that make up columnWidth. Drawing stops when a column would start beyond
        /// the bitmap, when cancellation is pending after an entry, or after logging S3008.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawColumns(Eto.Drawing.Graphics graphics, int[][] items, float left, float top)
        {
            float offset = 0f;
            int firstRow = 0;
            List<string> labels = gridSystem.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            float lineBottom;

            for (int column = 0; column < columnCount; column++)
            {
                if (left + offset > bitmapSize.Width)
                {
                    return;
                }

                DrawColorBoxes(graphics, firstRow, top, left + offset);
                offset += font.Height * 2 + padding;

                for (int entry = 0; entry < items.Length; entry++)
                {
                    try
                    {
                        // Separator lines appear only when there is more than one row of data;
                        // they run from the top to 0.4 rows below the last row.
                        if (items[0].Length > 1)
                        {
                            lineBottom = (rowCount + 0.4f) * font.Height * 1.1f;
                            graphics.DrawLine(new Eto.Drawing.Pen(Eto.Drawing.Colors.Black, 1f), left + offset, 0f, left + offset, lineBottom);
                        }

                        for (int row = firstRow; row < rowCount + firstRow && row < items[0].Length; row++)
                        {
                            // A label is drawn at the top of each column and wherever it differs
                            // from the row above, so a run of the same label shows once.
                            if (row == firstRow || items[entry][row] != items[entry][row - 1])
                            {
                                // The text box starts half a font height right of the entry's left
                                // edge, less half the padding, and is narrowed by the same half
                                // font height.
                                graphics.DrawText(
                                  labels[items[entry][row]],
                                  font,
                                  new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.Black),
                                  new Eto.Drawing.RectangleF(left + offset + font.Height / 2f - padding / 2,
                                                      top + (row - firstRow) * (float)font.Height * 1.1f,
                                                      entryWidths[entry] - font.Height / 2f + padding,
                                                      (float)font.Height));
                            }
                        }

                        offset += entryWidths[entry];

                        if (worker.CancellationPending)
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S3008", GmsManager.Severity.Normal, true);
                        return;
                    }
                }

                offset += padding;

                // No separator follows the last column.
                if (column < columnCount - 1)
                {
                    lineBottom = (rowCount + 0.4f) * font.Height * 1.1f;
                    graphics.DrawLine(new Eto.Drawing.Pen(Eto.Drawing.Colors.Black, 1f), left + offset - 1f, 0f, left + offset - 1f, lineBottom);
                    graphics.DrawLine(new Eto.Drawing.Pen(Eto.Drawing.Colors.Black, 1f), left + offset + 1f, 0f, left + offset + 1f, lineBottom);
                }

                offset += padding;
                // The next column continues with the following rowCount rows.
                firstRow += rowCount;
            }
        }

        /// <summary>
        /// Recomputes rowCount from the number of values and the height left below the scale's top,
        /// reloading font from the grid system's chart scale setting first. With chart height 500,
        /// Y 0.2 and font height 10, available is 400 and 400 / 11 - 1 is about 35.4, so at most 35
        /// rows. A vertically fixed scale instead takes as many rows as its own height holds,
        /// whatever the value count. A horizontally fixed scale measures against the whole chart
        /// height and is also capped at ceil(valueCount / columnCount) from the last layout, or 0
        /// when either is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateRowCount()
        {
            int valueCount = values == null || values.Length == 0 || values[0] == null ? 0 : values[0].Length;
            float available = chartSize.Height * (1f - skalaRectangle.Y);

            rowCount = valueCount;
            font = GmsManagerPrepare.FontManager.CreateFont(gridSystem.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartScale);
            rowCount = GmsManager.MathBase.Min(rowCount, (int)(available / (font.Height * 1.1f) - 1f));

            if (fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.VertFixed)
            {
                rowCount = (int)(skalaRectangle.Height * chartSize.Height / (font.Height * 1.1f));
            }
            else if (fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed ||
                fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriRightFixed)
            {
                available = chartSize.Height;

                rowCount = valueCount;
                rowCount = GmsManager.MathBase.Min(rowCount, (int)(available / (font.Height * 1.1f) - 1f));
                rowCount = GmsManager.MathBase.Min(
                  rowCount,
                  valueCount == 0 || columnCount == 0 ? 0 : GmsManager.MathBase.Ceiling((double)valueCount / (double)columnCount));
            }
        }

        /// <summary>
        /// Lays out and draws the scale bitmap. It sets entry widths and column count, sizes the
        /// bitmap, adjusts it during a size change and updates skalaRectangle. It then fills white
        /// and draws the columns and the border. Any exception logs S3009.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderBitmap(int[][] items, GmsManager.ChartSkalaCreateMoveUpEnum mode)
        {
            try
            {
                // Top margin of 0.22 font heights; the bitmap height counts this margin twice.
                float top = font.Height * 0.22f;
                float left = padding;
                int width;

                // A new layout, and a chart drawn anew for another symbol or style, measure the
                // entries again; a move or resize keeps their widths.
                if (mode == GmsManager.ChartSkalaCreateMoveUpEnum.none || mode == GmsManager.ChartSkalaCreateMoveUpEnum.create)
                {
                    entryWidths = CalculateEntryWidths(items, left);
                }
                else if (fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.VertFixed)
                {
                    // With kept widths and a vertical fixed side, columns follow from items and
                    // rows, capped by how many entry-width sums fit the chart: 40 items, rowCount
                    // 8 and widths summing to 150 on a 600-pixel chart give ceil(40/8) = 5,
                    // ceil(600/150) = 4, so 4 columns.
                    int count = items[0].Length;
                    columnCount = GmsManager.MathBase.Ceiling((float)count / (float)rowCount);
                    columnCount = GmsManager.MathBase.Min(columnCount, GmsManager.MathBase.Ceiling(chartSize.Width / entryWidths.Sum()));
                }

                PrepareEntries(items, mode);

                // The columns' total width, capped at the chart width and at least 1 pixel: 3
                // columns of 180 on a 600-pixel chart give 540.
                width = (int)GmsManager.MathBase.Max(GmsManager.MathBase.Min(columnCount * columnWidth, (float)chartSize.Width), 1f);

                // Height is rowCount rows of 1.1 font heights plus both margins; 10 rows at font
                // height 10 give 114.
                bitmapSize = new Eto.Drawing.Size(
                  width,
                  (int)(rowCount * font.Height * 1.1f + font.Height * 0.22f * 2f)
                  );

                if (mode == GmsManager.ChartSkalaCreateMoveUpEnum.SizeChange)
                {
                    // For a selected scale with its left side fixed, the fractions take the bitmap
                    // size before the resize below is applied.
                    if (selectedPart == GmsManager.ChartRectangleSelectedEnum.SkalaSelected && fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed)
                    {
                        skalaRectangle = new Eto.Drawing.RectangleF(
                            skalaRectangle.X,
                            skalaRectangle.Y,
                            (float)bitmapSize.Width / (float)chartSize.Width,
                            (float)bitmapSize.Height / (float)chartSize.Height);
                    }

                    float x = skalaRectangle.X * chartSize.Width;
                    float y = skalaRectangle.Y * chartSize.Height;
                    float availableWidth = skalaRectangle.Width * chartSize.Width;

                    if (selectedPart == GmsManager.ChartRectangleSelectedEnum.SkalaSelected && fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed)
                    {
                        // In this case the width available runs from the left edge of the legend
                        // to the right edge of the chart bounds, which are already in pixels.
                        availableWidth = chartBounds.Width + chartBounds.Left - x;
                    }

                    float availableHeight = skalaRectangle.Height * chartSize.Height;

                    // Width snaps to whole columns. Past the chart's right edge it takes as many
                    // columns as reach that edge. Otherwise it takes the columns that fit the
                    // available width, at least one, with +1 allowing for rounding: columnWidth
                    // 180 and available width 400 give 401/180 truncated to 2, so 360 and
                    // columnCount 2.
                    float newWidth = x + availableWidth > chartSize.Width
                      ? GmsManager.MathBase.Ceiling((chartSize.Width - x) / columnWidth) * columnWidth
                      : GmsManager.MathBase.Max(columnWidth, (int)((availableWidth + 1f) / columnWidth) * columnWidth);

                    columnCount = (int)(newWidth / columnWidth);

                    // Rows follow from the columns that fit: 25 items in 2 columns need 13 rows.
                    // With y 100 on a 500-pixel chart and font height 10, ceil(400/11) = 37 fit,
                    // so 13 rows.
                    int columnsFitting = GmsManager.MathBase.Max((int)availableWidth / (int)columnWidth, 1);
                    int rowsNeeded = GmsManager.MathBase.Ceiling((double)items[0].Length / (double)columnsFitting);
                    int rowsFitting = GmsManager.MathBase.Ceiling((double)(chartSize.Height - y) / (double)(font.Height * 1.1f));

                    int rows = GmsManager.MathBase.Min(
                      rowsNeeded,
                      rowsFitting
                      );

                    // A vertically fixed scale keeps its height; others take the rows plus 8
                    // pixels, e.g. 13 * 11 + 8 = 151, and adopt that row count.
                    float newHeight = fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.VertFixed ? availableHeight : rows * font.Height * 1.1f + 8f;

                    if (fixedSide != GmsManager.ChartSkalaSeiteFixedEnum.VertFixed)
                    {
                        rowCount = rows;
                    }

                    // Only the height of bitmapSize changes here; its width stays as computed
                    // above.
                    bitmapSize.Height = (int)newHeight;
                }

                belowMinimum = columnCount < minimumColumnCount;

                bitmap = new Eto.Drawing.Bitmap(bitmapSize.Width, bitmapSize.Height, Eto.Drawing.PixelFormat.Format32bppRgba);

                // Every other case stores the new bitmap size as fractions of the chart; the
                // left-fixed resize of a selected scale set them before the resize.
                if (mode != GmsManager.ChartSkalaCreateMoveUpEnum.SizeChange || selectedPart != GmsManager.ChartRectangleSelectedEnum.SkalaSelected || fixedSide != GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed)
                {
                    skalaRectangle = new Eto.Drawing.RectangleF(
                        skalaRectangle.X,
                        skalaRectangle.Y,
                        (float)bitmapSize.Width / (float)chartSize.Width,
                        (float)bitmapSize.Height / (float)chartSize.Height);
                }

                using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(bitmap) { AntiAlias = false })
                {
                    graphics.AntiAlias = true;
                    graphics.ImageInterpolation = Eto.Drawing.ImageInterpolation.High;

                    // Checked before any drawing and again before the border. An early return
                    // leaves the bitmap partly drawn, and Worker_DoWork still returns it unless
                    // its Cancel flag is set.
                    if (worker.CancellationPending)
                    {
                        return;
                    }

                    graphics.FillRectangle(
                      new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.White),
                      new Eto.Drawing.Rectangle(Eto.Drawing.Point.Empty,
                      new Eto.Drawing.Point(
                        bitmap.Width,
                        bitmap.Height)));
                    DrawColumns(graphics, items, left, top);

                    if (worker.CancellationPending)
                    {
                        return;
                    }

                    DrawBorder(graphics);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S3009", GmsManager.Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CancelRendering()
        {
            // Setting Cancel makes Worker_DoWork skip storing a result; workArgs must already be
            // set by a started render.
            this.workArgs.Cancel = true;
        }

        /// <summary>
        /// Ende des Backgroundworkers
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops on cancellation or an unhandled worker error; otherwise e.Result holds either
            // the exception Worker_DoWork caught or the array of chart and bitmap.
            if (e.Cancelled || e.Error != null)
            {
                return;
            }

            // Results that pass this check are cast to Exception and logged as 10201.
            if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((Exception)e.Result, "Error 10201", GmsManager.Severity.Normal, false);
                return;
            }

            try
            {
                // Index 1 is the bitmap; the chart at index 0 is not read, so the bitmap goes to
                // whichever chart chartRectangle refers to now.
                this.chartRectangle.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN = (Eto.Drawing.Bitmap)((object[])e.Result)[1];

                // The scale rectangle as last set by RenderBitmap is copied onto the chart view
                // before HFHCOAFEKJKCMLFGAKENNCEIBPLIIOAFFLPC is called on it.
                this.chartRectangle.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = new Eto.Drawing.RectangleF(
                      this.skalaRectangle.Left,
                      this.skalaRectangle.Top,
                      this.skalaRectangle.Width,
                      this.skalaRectangle.Height);

                chartRectangle.HFHCOAFEKJKCMLFGAKENNCEIBPLIIOAFFLPC();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10202", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Hier wird das gesamte Ganze Erstmal gerendert
        /// Ausführung im BackgroundWorker
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            ChartViews.ChartView chart;
            Eto.Drawing.RectangleF rectangle;
            GmsManager.ChartSkalaCreateMoveUpEnum mode;
            int[][] items;

            try
            {
                // Kept so CancelRendering can reach these arguments.
                workArgs = e;

                // The argument array holds, in order, the chart, the legend rectangle, the mode
                // and the font. It has to match the array built in HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI.
                chart = (ChartViews.ChartView)((object[])e.Argument)[0];
                rectangle = (Eto.Drawing.RectangleF)((object[])e.Argument)[1];
                font = (Eto.Drawing.Font)((object[])e.Argument)[3];

                skalaRectangle = new Eto.Drawing.RectangleF(
                    rectangle.Left,
                    rectangle.Top,
                    rectangle.Width,
                    rectangle.Height);

                mode = (GmsManager.ChartSkalaCreateMoveUpEnum)((object[])e.Argument)[2];
                // Colours, size and values are read again from the chart on the worker, replacing
                // those copied when the render was requested.
                colors = chart.JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN;
                chartSize = chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
                values = chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;

                SymbolValues.SymbolValueTable table = new SymbolValues.SymbolValueTable();
                table.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, gridSystem.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, 1, true, null);
                // items holds one int array per entry, indexed by row; each value indexes
                // gridSystem's label list, as MeasureEntryWidths and DrawColumns read it.
                items = table.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(
                  GmsManager.ColumnRowsBoth.Row,
                  0,
                  gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA,
                  gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA,
                  gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ,
                  gridSystem.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA,
                  gridSystem.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

                RenderBitmap(items, mode);

                if (!e.Cancel)
                {
                    // Result is set only when Cancel is unset, so a cancelled render yields no
                    // bitmap.
                    e.Result = new object[] { chart, bitmap };
                }
            }
            catch (Exception ex)
            {
                // Exceptions become the result instead of propagating, so
                // Worker_RunWorkerCompleted can log them.
                e.Result = ex;
            }
        }

        /// <summary>
        /// Requests a render of the chart's scale. It returns without rendering when the grid
        /// object is null or either of its two checked values is negative. It then resolves the
        /// mode, copies chart state into fields, recounts rows where the mode needs it, makes sure
        /// a font exists and starts the worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI(
          ChartViews.ChartView chart,
          GmsManager.ChartSkalaCreateMoveUpEnum mode)
        {
            if (chart.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
            {
                return;
            }

            if (chart.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0)
            {
                return;
            }

            if (chart.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0)
            {
                return;
            }

            chartRectangle = chart;

            // A selected scale or mode none takes the given mode; otherwise a move in progress
            // becomes up, and anything else becomes none, so entries are measured again.
            if (chart.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected ||
                mode == GmsManager.ChartSkalaCreateMoveUpEnum.none)
            {
                currentMode = mode;
            }
            else if (currentMode == GmsManager.ChartSkalaCreateMoveUpEnum.move)
            {
                currentMode = GmsManager.ChartSkalaCreateMoveUpEnum.up;
            }
            else
            {
                currentMode = GmsManager.ChartSkalaCreateMoveUpEnum.none;
            }

            selectedPart = chart.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ;

            if (selectedPart == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
            {
                // fixedSide keeps its previous value when something other than the scale is
                // selected.
                fixedSide = chart.IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM;
            }

            chartBounds = new Eto.Drawing.RectangleF(
              chart.BKBEJEMDIEIPJOHLBCPIFHDPGEAECHFHHHHI.Left,
              chart.BKBEJEMDIEIPJOHLBCPIFHDPGEAECHFHHHHI.Top,
              chart.BKBEJEMDIEIPJOHLBCPIFHDPGEAECHFHHHHI.Width,
              chart.BKBEJEMDIEIPJOHLBCPIFHDPGEAECHFHHHHI.Height);

            colors = chart.JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN;
            chartSize = chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
            values = chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;

            // Initial bitmap size from the chart's scale rectangle fractions, e.g. 0.3 of a
            // 600-pixel width gives 180; RenderBitmap replaces it.
            bitmapSize = new Eto.Drawing.Size(
              (int)(chartSize.Width * chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Width),
              (int)(chartSize.Height * chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Height)
              );

            gridSystem = chart.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;

            // Rows are counted again only for a new layout, a chart drawn anew for another symbol
            // or style, a fixed vertical side, or when a horizontal resize ends. During a
            // horizontal drag the current rows are kept.
            if (mode == GmsManager.ChartSkalaCreateMoveUpEnum.none || mode == GmsManager.ChartSkalaCreateMoveUpEnum.create ||
                fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.VertFixed ||
                ((fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed || fixedSide == GmsManager.ChartSkalaSeiteFixedEnum.HoriRightFixed) &&
                 mode == GmsManager.ChartSkalaCreateMoveUpEnum.up))
            {
                UpdateRowCount();
            }

            // UpdateRowCount already loads a font; this covers the modes where it was skipped and
            // no font exists yet.
            if (font == null)
            {
                font = GmsManagerPrepare.FontManager.CreateFont(gridSystem.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartScale);
            }

            // Worker_DoWork reads these elements by position, so any reordering or addition must
            // be made on both sides.
            worker.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new object[] { chart, chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI, mode, font });
        }

        #endregion
    }
}
