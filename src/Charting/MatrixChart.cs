/*
 * Paints a matrix chart onto an Eto canvas and refreshes it on request. On each paint,
 * Canvas_Paint checks the symbol and its data, shows a boxed text message through DrawMessage when
 * there is nothing to draw, and otherwise renders the chart image. It then places the cached
 * images at positions given as fractions of the canvas size, recalculates the layout and calls
 * DrawLegend to draw the column labels and scale texts along the two axes. Each stage catches its
 * own exceptions and logs them under a numeric code in ErrorCode. OnRefreshRequested rebuilds the
 * layout and values and then invalidates the canvas, which leads back into Canvas_Paint.
 */
using System;
using System.Runtime.CompilerServices;
using SD = System.Drawing;
using SDI = System.Drawing.Imaging;
using System.Diagnostics;
using EtoDrawing = Eto.Drawing;
using Debug = System.Diagnostics.Debug;

namespace Charting
{
    partial class MatrixChart : IDisposable 
    {
        /// <summary>
        /// Draws column labels along one axis and scale texts along the other; VerticalScale
        /// decides which axis gets which. It reads CellWidth, so Canvas_Paint copies the
        /// recalculated Layout.CellWidth before calling it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawLegend(Eto.Drawing.Graphics graphics)
        {
            LabelTools.LabelIndex labelIndex;
            int[][] columnLabels;
            float cellSpan = 0f;
            int levelCount = 0;
            float matrixX = 0f;
            float scaleOffset = 0f;
            string[][] labelRows, reversedRows;
            float scaleStep;
            EtoDrawing.Size size;

            labelIndex = new LabelTools.LabelIndex();
            // The label index covers all ColumnCount columns in one row. It is loaded before the
            // Values check, so a symbol without values still loads labels but draws nothing.
            labelIndex.Load(Owner.Symbol, 0, 0, Owner.Settings, Owner.Symbol.ColumnCount, 1, true, null);

            if (Owner.Symbol.Values == null)
            {
                return;
            }

            columnLabels = labelIndex.GetLabelIndices(GmsManager.ColumnRowsBoth.Col, 0, Owner.Symbol.ColumnCount, Owner.Symbol.ColumnCount, Owner.Symbol.ColumnDimensions, Owner.Symbol.ColumnPositions, Owner.Settings);

            // Each scale text becomes its own one-entry row, so the scale can be passed to the
            // same draw methods as the multi-level column labels.
            labelRows = new string[ScaleTexts.Length][];

            try
            {
                for (int n = 0; n < ScaleTexts.Length; n++)
                {
                    labelRows[n] = new string[] { ScaleTexts[n] };
                }

                // The code is cleared only if it was set by this stage. A successful stage
                // therefore leaves errors logged by other stages untouched.
                if (ErrorCode == 1054)
                {
                    ErrorCode = 0;
                }
            }
            catch (Exception ex)
            {
                LogError(ex, 1054);
                return;
            }

            if (VerticalScale)
            {
                scaleOffset = Margin;
            }
            else
            {
                scaleOffset = ScaleValues[0];
            }

            try
            {
                switch (Arrangement)
                {
                    // Blocks are stacked, so each block repeats every header level. For example,
                    // BlockCount 3 and HeaderLevels 1 give levelCount 6.
                    case GmsManager.ChartAnordnungEnum.UeberEinander:
                        cellSpan = CellWidth;
                        levelCount = BlockCount * (HeaderLevels + 1);
                        matrixX = LeftOffset;
                        break;
                    case GmsManager.ChartAnordnungEnum.NebenEinander:
                        // Blocks sit side by side, so one label spans a whole group of cells. With
                        // CellWidth 20, BlockCount 3 and BlockGap 1, cellSpan is 80 and matrixX
                        // starts at 40, the middle of the first group.
                        cellSpan = CellWidth * (BlockCount + BlockGap);
                        levelCount = HeaderLevels + 1;
                        matrixX = CellWidth * (BlockCount + BlockGap) / 2f;
                        if (ScalePosition == 0)
                        {
                            matrixX += VerticalScale ? RowHeaderWidth : 0f;
                        }
                        break;
                    default:
                        // One cell plus a gap per label, starting at the centre of the first cell.
                        // With CellWidth 20 and BlockGap 0.5, cellSpan is 30 and matrixX is
                        // LeftOffset + 10.
                        cellSpan = CellWidth * (1f + BlockGap);
                        levelCount = HeaderLevels + 1;
                        matrixX = LeftOffset + CellWidth / 2f;
                        if (ScalePosition == 0)
                        {
                            matrixX += VerticalScale ? CellWidth / 2f : 0f;
                        }
                        break;
                }

                if (ErrorCode == 1055)
                {
                    ErrorCode = 0;
                }
            }
            catch (Exception ex)
            {
                LogError(ex, 1055);
                return;
            }

            try
            {
                if (VerticalScale)
                {
                    // The scale rows are reversed before drawing down the vertical axis, so
                    // ScaleTexts appear in the opposite order from top to bottom.
                    reversedRows = new string[labelRows.Length][];

                    for (int n = 0; n < labelRows.Length; n++)
                    {
                        reversedRows[n] = labelRows[labelRows.Length - 1 - n];
                    }

                    size = Canvas.Size;
                    DrawHorizontal(graphics, columnLabels, null, size.Width * ChartImageRect.X + matrixX, cellSpan, levelCount);

                    size = Canvas.Size;
                    // The usable height is split into one gap fewer than there are values. For
                    // example, height 500, rect height 0.8, Margin 19 and 5 values give (400 - 1 -
                    // 19) / 4 = 95.
                    scaleStep = (size.Height * ChartImageRect.Height - 1f - Margin) / (ScaleValues.Length - 1);
                    DrawVertical(graphics, null, reversedRows, scaleOffset, scaleStep, ScaleValues.Length);
                }
                else
                {
                    if (ScalePosition == 0)
                    {
                        scaleOffset += Margin;
                    }

                    size = Canvas.Size;
                    // Same spacing rule along the width, with the left offset also subtracted, so
                    // the scale ends Margin pixels before the right edge of the chart rectangle.
                    DrawHorizontal(graphics, null, labelRows, scaleOffset, (size.Width * ChartImageRect.Width - 1f - scaleOffset - Margin) / (ScaleValues.Length - 1), ScaleValues.Length);
                    DrawVertical(graphics, columnLabels, null, RowHeaderWidth + matrixX, cellSpan, levelCount);
                }

                if (ErrorCode == 1056)
                {
                    ErrorCode = 0;
                }
            }
            catch (Exception ex)
            {
                LogError(ex, 1056);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawMessage(Eto.Drawing.Graphics graphics, string text)
        {
            // The text is drawn at (15, 15). The frame starts at (10, 10) and is 10 pixels larger
            // than the measured text, leaving a 5-pixel border on each side.
            var font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 10f, Eto.Drawing.FontStyle.Bold, Eto.Drawing.FontDecoration.None);
            graphics.DrawText(text, font, Eto.Drawing.Colors.Black, 15f, 15f);
            var textSize = graphics.MeasureString(text, font);
            Eto.Drawing.Rectangle frame;
            frame = new Eto.Drawing.Rectangle(10, 10, (int)textSize.Width + 10, (int)textSize.Height + 10);
            graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.Control, 1f), frame);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Canvas_Paint(Object sender, Eto.Forms.PaintEventArgs e)
        {
            try
            {
                // The paint event's graphics belong to the framework and are not disposed here.
                Eto.Drawing.Graphics graphics = e.Graphics;
                {
                    // The checks run in order, and each one that fails ends the paint early with a
                    // message or a blank canvas.
                    if (Owner.Symbol == null)
                    {
                        DrawMessage(graphics, "No values...");
                        return;
                    }

                    // A negative count is reported as exceeding the limit. The message names
                    // columns when ColumnCount is negative and rows otherwise.
                    if (Owner.Symbol.ColumnCount < 0 || Owner.Symbol.RowCount < 0)
                    {
                        DrawMessage(graphics, "Error: The number of " + (Owner.Symbol.ColumnCount < 0 ? "columns" : "rows") + " exceeds the maximum of 2 billion.\nPlease choose \"Only show those combinations which exist in the gdx file\" in the bottom tab \"Show & Hide \".");
                        return;
                    }

                    if (ScaleTexts == null)
                    {
                        return;
                    }

                    if (ScaleTexts.Length == 1 && ScaleTexts[0] == "n. def.")
                    {
                        return;
                    }

                    //Bild zeichnen
                    RenderChartImage(graphics);

                    // When rendering leaves ChartImage null, only a waiting message is shown.
                    if (ChartImage == null)
                    {
                        DrawMessage(graphics, "Please wait...");
                        return;
                    }

                    if (ValueRows == null || ValueRows.Length == 0)
                    {
                        DrawMessage(graphics, "No values available for selection");
                        return;
                    }

                    // An empty first row is accepted only when ShowHide is
                    // ShowCombinationOfAllInDomain. Every other mode reports that no values are
                    // available.
                    if ((ValueRows[0] == null || ValueRows[0].Length == 0) && Owner.Symbol.ShowHide != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
                    {
                        DrawMessage(graphics, "No values available for selection");
                        return;
                    }

                    // Each cached image is skipped while its own rectangle is the selected one.
                    // Positions are the rectangle's fractional X and Y scaled by the canvas size.
                    if (ChartImage != null && SelectedRectangle != GmsManager.ChartRectangleSelectedEnum.ChartImageSelected)
                    {
                        graphics.DrawImage(ChartImage, (int)(Canvas.Size.Width * ChartImageRect.X), (int)(Canvas.Size.Height * ChartImageRect.Y));
                    }

                    //Update der globalen Variable
                    Layout.ChartImageRect = ChartImageRect;
                    // Layout is recalculated on every paint from the current ChartImageRect, so
                    // CellWidth follows the chart rectangle before the legend uses it.
                    Layout.Recalculate();
                    CellWidth = Layout.CellWidth;

                    DrawLegend(graphics);

                    if (ScaleImage != null && SelectedRectangle != GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
                    {
                        graphics.DrawImage(ScaleImage, (int)(Canvas.Size.Width * ScaleRect.X), (int)(Canvas.Size.Height * ScaleRect.Y));
                    }

                    // The selection is drawn after the scale and before the headline, so the
                    // headline image lies above it.
                    DrawSelection(graphics);

                    if (HeadlineImage != null && SelectedRectangle != GmsManager.ChartRectangleSelectedEnum.HeadlineSelected)
                    {
                        graphics.DrawImage(HeadlineImage, (int)(Canvas.Size.Width * HeadlineRect.X), (int)(Canvas.Size.Height * HeadlineRect.Y));
                    }

                    if (ErrorCode == 1059)
                    {
                        ErrorCode = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex, 1059);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCursor(Object sender, Eto.Forms.MouseEventArgs e) 
        {
            HostControl.Cursor = Eto.Forms.Cursors.Arrow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnRefreshRequested(Object sender, EventArgs e)
        {
            try
            {
                // RefreshPending is set before the layout and values are rebuilt. Invalidate only
                // queues a repaint, so drawing happens later in Canvas_Paint.
                RefreshPending = true;
                UpdateLayout();
                UpdateValues();
                Canvas.Invalidate();
            }
            catch (Exception ex)
            {
                // Failures are logged under the code SP1081 and not rethrown, so the canvas keeps
                // whatever it last showed.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SP1081", this, GmsManager.Severity.Normal);
            }
        }

    }
}
