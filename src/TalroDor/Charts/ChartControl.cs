/*
 * Lays out the chart area and computes its segments on a background worker. The UI-thread entry
 * point, ArrangeChart, reads the chart settings and fits the diagram rectangle around the caption
 * and legend space. It then measures the axis labels and starts segmentWorker. SegmentWorkerDoWork
 * runs the segment calculation off the UI thread, and SegmentWorkerCompleted draws the result and
 * hands it to SegmentRenderer. Rectangles in fields such as diagramRectangle are stored as
 * fractions of the canvas size and turned into pixels by the conversion helpers at the end.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace TalroDor.Charts
    {
    /// <summary>
    /// Standard-Form mit diversen Controlls
    /// </summary>
    internal partial class ChartControl : IDisposable
        {
        #region Function ArrangeChart()
        /// <summary>
        /// Must run on the UI thread, because it reads combo boxes and canvas sizes before handing
        /// work to the worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ArrangeChart(ChartSkalaCreateMoveUpEnum chartSkalaCreateMoveUpEnum, Size charSizeInput)
        {
            // With no data or no selected cell there is nothing to lay out, so only a repaint is
            // requested and no worker starts.
            if (owner.ChartData == null || owner.ChartData.SelectedRow < 0 || owner.ChartData.SelectedColumn < 0)
            {
                chartCanvas.Invalidate();
                return;
            }

            // The combo box value is used as a dictionary key, so a value missing from ChartTypes
            // throws here.
            chartType = owner.GetMainForm().ChartSettings.ChartTypes[owner.GetMainForm().ChartSettings.ChartTypeComboBox.SelectedValue.ToString()];
            switch (chartType)
            {
                case ChartTypenEnum.BarChart:
                case ChartTypenEnum.HorizontalBarChart:
                    threeDimensional = owner.GetMainForm().ChartSettings.ThreeDimensionalCheckBox.Checked;
                    chartArrangement = owner.GetMainForm().ChartSettings.Arrangements[owner.GetMainForm().ChartSettings.ArrangementComboBox.SelectedValue.ToString()];
                    break;
                case ChartTypenEnum.CylinderBarChart:
                case ChartTypenEnum.HorizontalCylinderBarChart:
                    // Cylinder charts are drawn in 3D whatever the checkbox says, but they still
                    // use the chosen arrangement.
                    threeDimensional = true;
                    chartArrangement = owner.GetMainForm().ChartSettings.Arrangements[owner.GetMainForm().ChartSettings.ArrangementComboBox.SelectedValue.ToString()];
                    break;
                default:
                    threeDimensional = false;
                    chartArrangement = ChartAnordnungEnum.Gleichwertig;
                    // SelectedIndex is -1 when nothing is chosen, in which case the previous
                    // palette is kept.
                    if (owner.GetMainForm().ChartSettings.PaletteComboBox.SelectedIndex > -1)
                    {
                        palette = owner.GetMainForm().ChartSettings.Palettes[owner.GetMainForm().ChartSettings.PaletteComboBox.SelectedIndex];
                    }
                    break;
            }

            layoutDirty = false;
            // Fractions of the canvas: the legend starts at 80% of the width and 5% of the height.
            legendRectangle = new RectangleF(.8f, .05f, 1, .9f);
            UpdateLegend();

            float captionHeight;
            // This reads uniformLayout as set by the previous call, because it is recomputed only
            // near the end of this method.
            if (uniformLayout)
                captionHeight = string.IsNullOrEmpty(captionText) ? 0 : captionFont.Height;
            else
                captionHeight = string.IsNullOrEmpty(secondaryCaptionText) ? 0 : secondaryCaptionFont.Height;

            // A throwaway bitmap of the chart size gives a Graphics to measure text with; nothing
            // drawn here is shown.
            using (Graphics graphics = new Graphics(new Bitmap(charSizeInput, PixelFormat.Format24bppRgb)))
            {
                // "Max" maps to 17 decimals; any other value must parse as an integer or int.Parse
                // throws.
                int decimalCount = owner.GetOptions().DecimalCount == "Max" ? 17 : int.Parse(owner.GetOptions().DecimalCount);
                CalculateValueRange(decimalCount, out _, out _);
                // ExpandToText can only widen axisLabelWidth, so the widest of the maximum and
                // minimum labels wins.
                GrafikTemplates.TextMeasurement.ExpandToText(graphics, maximumValue.ToString(), ref axisLabelWidth, axisFont);
                GrafikTemplates.TextMeasurement.ExpandToText(graphics, minimumValue.ToString(), ref axisLabelWidth, axisFont);
            }

            float GroeßtreMauseingabeY = 0;
            Font title = uniformLayout ? axisFont : legendFont;
            // Top reserve in pixels is the taller of the caption and one legend line per series,
            // plus 50.
            if (captionPosition == default(VerticalCaptionPositionsEnum))
            {
                GroeßtreMauseingabeY = MathBase.Max(captionHeight, owner.ChartData.Series.Length * title.Height) + 50;
            }
            // The bottom margin is 50 pixels, plus one font height when the caption sits below
            // ("Unten").
            float bottomMargin = (captionPosition == VerticalCaptionPositionsEnum.Unten ? title.Height : 0) + 50;

            // A zero Y means no top offset was set yet, so the reserve is converted straight into
            // a fraction of the height.
            if (diagramRectangle.Y == 0f)
            {
                diagramRectangle.Y = GroeßtreMauseingabeY / charSizeInput.Height;
            }
            else if (charSizeInput.Height * diagramRectangle.Y < GroeßtreMauseingabeY)
            {
                // Scales Y so that its pixel offset equals the reserve, e.g. height 500, Y 0.1 (50
                // px), reserve 80 gives Y 0.16.
                diagramRectangle.Y *= GroeßtreMauseingabeY / (charSizeInput.Height * diagramRectangle.Y);
            }

            // Shrinks Height so that the bottom margin fits, e.g. height 500, Y 0.16, Height 0.8
            // leaves 20 px, so Height becomes (0.84·500−50)/500 = 0.74.
            if (charSizeInput.Height * (1f - diagramRectangle.Y - diagramRectangle.Height) < bottomMargin)
            {
                diagramRectangle.Height = ((1 - diagramRectangle.Y) * charSizeInput.Height - bottomMargin) / charSizeInput.Height;
            }

            // The layout and the canvas sizes are taken here on the UI thread, before the worker
            // starts.
            uniformLayout = IsUniformLayout();
            activeDataSource = requestedDataSource;
            plotWidth = GetPlotWidth();
            plotHeight = GetPlotHeight();
            // The argument array is unpacked by position in SegmentWorkerDoWork: element 0 is the
            // parameters and element 1 is the move mode.
            segmentWorker.Start(new object[] { owner.ChartData, chartSkalaCreateMoveUpEnum });
        }
        #endregion

        #region Function IsUniformLayout()
        /// <summary>
        /// Uniform when the chart type is the enum default or a cylinder chart, or when the series
        /// are arranged as equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsUniformLayout()
        {
            return chartType == default(ChartTypenEnum) || chartType == ChartTypenEnum.CylinderBarChart || chartArrangement == ChartAnordnungEnum.Gleichwertig;
        }
        #endregion

        #region Function GetPlotHeight()
        /// <summary>
        /// Non-uniform layouts subtract one axis font line plus axisMargin from the pixel height of
        /// the diagram.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetPlotHeight()
        {
            return (int)(chartCanvas.Size.Height * diagramRectangle.Height - (uniformLayout ? 0 : axisFont.Height + axisMargin));
        }
        #endregion

        #region Function GetPlotWidth()
        /// <summary>
        /// E.g. canvas 800 wide, Width 0.7, label width 40, margin 10 gives 560−40−10 = 510 pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetPlotWidth()
        {
            return (int)(chartCanvas.Size.Width * diagramRectangle.Width - (int)axisLabelWidth - axisMargin);
        }
        #endregion

        #region Function SegmentWorkerCompleted()
        /// <summary>
        /// Verlässt den Bereich, erfasst das ganze Ergebnis und speichert es als Image Objekt ab
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Übergabeparamenter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SegmentWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run (null segments) or an unhandled error draws nothing and logs
            // nothing.
            if (e.Cancelled || e.Error != null)
                return;

            // Exceptions caught in SegmentWorkerDoWork arrive as the Result, not as e.Error, so
            // they are logged here.
            if (Functions.ErrorHandler.IsError(e.Result))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e.Result, "Error C10401", this, Severity.Normal);
                return;
            }

            try
            {
                segmentValues = (double[][])((object[])e.Result)[0];
                // The sizes are recomputed here because the canvas may have been resized while the
                // worker ran.
                plotHeight = GetPlotHeight();
                plotWidth = GetPlotWidth();
                // Drawing is skipped for a plot of one pixel or less, but the renderer is still
                // called below.
                if (plotHeight > 1 && plotWidth > 1)
                {
                    using (Graphics graphics = new Graphics(new Bitmap(plotWidth, plotHeight, PixelFormat.Format32bppRgba)))
                        DrawSegments(graphics);
                }
                OnSegmentsCreated((ChartSkalaCreateMoveUpEnum)((object[])e.Result)[1]);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error C10400", this, Severity.Normal);
            }
        }
        #endregion

        #region Function SegmentWorkerDoWork()
        /// <summary>
        /// Tritt ein wenn die Aufrufstelle spricht: Startet die Routine zum erzeugen der Segmente
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Paramenter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SegmentWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            SegmentCalculator.Parameters ZusatzPrametrzurpz;
            double[][] ret;
            try
            {
                ZusatzPrametrzurpz = (SegmentCalculator.Parameters)((object[])e.Argument)[0];
                ret = CalculateSegments(ZusatzPrametrzurpz);
                // A null result from CalculateSegments is reported as a cancellation, which
                // SegmentWorkerCompleted ignores.
                if (ret == null)
                {
                    e.Cancel = true;
                    return;
                }
                e.Result = new object[] { ret, (ChartSkalaCreateMoveUpEnum)((object[])e.Argument)[1] };
            }
            catch (Exception ex)
            {
                // The exception is returned as the result instead of being rethrown, so the
                // completion handler can log it with its own code.
                e.Result = ex;
            }
        }
        #endregion

        #region Function OnSegmentsCreated()
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnSegmentsCreated(ChartSkalaCreateMoveUpEnum chartSkalaCreateMoveUpEnum)
        {
            // The old segment image is dropped first, so that SegmentRenderer builds it anew.
            segmentImage = null;
            SegmentRenderer.Render(this, chartSkalaCreateMoveUpEnum);
        }
        #endregion

        #region Function CreateChart()
        /// <summary>
        /// Erstellt die Grafik als Thread
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateChart(ChartSkalaCreateMoveUpEnum chartSkalaCreateMoveUpEnum)
        {
            // Clearing chartImage first ensures ShowChart later sees the image produced by
            // ChartBuilder.
            chartImage = null;
            ChartBuilder.Build(this, chartSkalaCreateMoveUpEnum);
        }
        #endregion

        #region Function RefreshChart()
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshChart(ChartSkalaCreateMoveUpEnum chartSkalaCreateMoveUpEnum)
        {
            CreateChart(chartSkalaCreateMoveUpEnum);
        }
        #endregion

        #region Function ShowChart()
        /// <summary>
        /// Sobald die Grafik-Ergebnisse vorliegen, wird diese in Form von PictureBox Controllen visualisiert
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowChart()
        {
            // The finished image goes to the scale view only when the scale rectangle is selected;
            // the form and canvas are sized to match the image.
            if (selectedRectangle == ChartRectangleSelectedEnum.SkalaSelected)
            {
                scaleImage = chartImage;
                scaleForm.Size = new Size(chartImage.Size.Width, chartImage.Size.Height);
                scaleCanvas.Size = new Size(chartImage.Size.Width, chartImage.Size.Height);
                scaleCanvas.Invalidate();
            }
            saveButton.Enabled = true;
        }
        #endregion

        #region Function ToCanvasRectangle()
        /// <summary>
        /// Converts a fractional rectangle to pixels by truncation, e.g. canvas 800×600 and (0.1,
        /// 0.2, 0.5, 0.5) give (80, 120, 400, 300).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Rectangle ToCanvasRectangle(RectangleF a)
        {
            return new Rectangle((int)(chartCanvas.Width * a.X), (int)(chartCanvas.Height * a.Y), (int)(chartCanvas.Width * a.Width), (int)(chartCanvas.Height * a.Height));
        }
        #endregion

        #region Function ToTouchRectangle()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF ToTouchRectangle(RectangleF a, int b)
        {
            // If either edge plus twice the padding b is still negative, a zero-size rectangle at
            // the unpadded position is returned.
            if (chartCanvas.Width * a.X + b * 2 < 0 || chartCanvas.Height * a.Y + b * 2 < 0)
            {
                return new RectangleF(chartCanvas.Width * a.X, chartCanvas.Height * a.Y, 0, 0);
            }
            else
            {
                // The origin moves out by b while the width and height grow by b, so the right and
                // bottom edges stay where the unpadded ones were.
                return new RectangleF(chartCanvas.Width * a.X - b, chartCanvas.Height * a.Y - b, chartCanvas.Width * a.Width + b, chartCanvas.Height * a.Height + b);
            }
        }
        #endregion
    }
}
