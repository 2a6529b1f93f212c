/*
 * Computes the geometry for drawing a column chart onto a bitmap. It derives the column width from
 * the visible area and the arrangement, shrinks that width to make room for a slanted depth
 * effect, and maps data values to signed pixel lengths along the value axis. It also builds one
 * color per series. A flag swaps the roles of the bitmap's width and height throughout.
 * CalculateColumnLayout must run before anything reads columnWidth, axisCrossOffset, endYValue or
 * depthOffsetX, and ValueToPixel needs the scale fields and axisScaleValues to be filled first.
 */
using GmsManager;
using AppShell;
using ChartViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;

namespace GmsManager.BackgroundThreads
{
    internal partial class BackgroundGraficPrepare2 : IDisposable
    {
        #region Class Members

        private MainForm backgroundControl; // Background Control
        private ChartView graphicParentControl; // Grafik Parent Control
        private Bitmap backgroundImage; // Hintergundbild
        private Graphics controlGraphics; // ControlGrafik
        private DoWorkEventArgs doWorkEventArgs;
        private TimedWorker workArguments;
        private Pen linePen; // Linienart
        private Color[] outputColors; // Farbausgang
        internal RectangleF visibleArea; // Sichtbarer Bereich
        private RectangleF[][] columnRectangles;
        private PointF coordinateOrigin; // Ursprung des Koordinatensystems
        private PointF columnZeroPoint; // 0/0 - Stelle der Säule drücken
        private PointF[][] columnDrawingAreas; // Zeichenbereiche der Säulen
        private ChartTypenEnum chartType; // Art des Charts
        private ChartAnordnungEnum chartArrangement; // Art der Anordnung
        private bool containsNativeFonts; // Enthält native Schrifen
        private bool auxiliaryFlag;
        private bool yAxisRotated; // Ob die Y-Achse rotiert ist
        private bool xAxisRotated; // Ob die X-Achse rotiert ist
        private int chartZeroIndex; // Nullstelle des Charts
        private int selectionIndex;
        private int hoverIndex;
        private int highlightIndex;
        private int columnStepCount;
        private int labelSkip;
        private int labelCount;
        private int labelOffset;
        private int seriesCount;
        private int paddingLeft;
        private int paddingTop;
        private int paddingRight;
        private int paddingBottom;
        private int[][] columnOrder;
        private float yRotationWaypoint; // Wegpunkt für Rotation Y-Achse
        private float yRotationMaxWaypoint; // Max Wegpunkt für Rotation Y-Achse
        /// <summary>
        /// Set by CalculateColumnLayout and never left below minColumnWidth.
        /// </summary>
        internal float columnWidth; // Breite der Säulen
        private float minColumnWidth; // Säulenbreite
        private float columnGap; // Abstand zwischen der Säulen
        private float drawingStart; // Beginn des Zeichenbereichs
        /// <summary>
        /// Holds tan(depthAngleY) times columnWidth, a length in pixels, recomputed whenever the
        /// column width changes.
        /// </summary>
        private float endYValue; // End-Y-Wert
        /// <summary>
        /// Holds tan(depthAngleX) times columnWidth, a pixel length rather than an angle;
        /// GetDepthOffsetX scales it.
        /// </summary>
        private float axisCrossOffset; // Winkel des Achsenkreuzes
        private float columnSpacing; // Abstand zwischen den Säulen
        private float depthOffsetX;
        private float depthOffsetY;
        private float labelAreaOffset;
        private float axisLabelMargin; // Abstand der numerischen Achsenbeschriftung
        private float extraOffsetX;
        private float extraOffsetY;
        private float depthAngleX;
        private float depthAngleY;
        private float scaleFactor;
        internal float[] axisScaleValues;
        private double scaleMax;
        private double scaleMin;
        internal double[] columnValues; // Werte fuer die Säulen
        internal double[] columnSums; // Maximale Werte der Säulen (addiert)
        /// <summary>
        /// The outer index is the column and the inner index is the series; the series count is
        /// read from the first row only.
        /// </summary>
        internal double[][] dataValues;
        private double[] valueBuffer;
        #endregion Class Members
        #region HelperFunktionen

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetAxisLabelOffset()
        {
            // The numeric label margin counts only when the Y axis is not rotated; otherwise no
            // offset is reserved.
            if (!yAxisRotated)
            { return axisLabelMargin; }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetDepthOffsetX() // NullreferenzAbstand
        {
            // Depth only applies when the X axis is rotated. Back-to-back series stack their
            // depth: with 3 series, spacing 0.5 and axisCrossOffset 4 this gives 3*1.5*4 = 18, and
            // any other arrangement gives 1.5*4 = 6.
            if (!xAxisRotated)
            { return 0; }
            return ((chartArrangement == ChartAnordnungEnum.Hintereinander)
                   ? seriesCount : 1) *
                       (1 + columnSpacing) * axisCrossOffset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetDepthOffsetY() // NullreferenzAbstand
        {
            // Same formula as GetDepthOffsetX, but it uses the vertical slant endYValue instead of
            // axisCrossOffset.
            if (!xAxisRotated)
            { return 0; }
            return ((chartArrangement == ChartAnordnungEnum.Hintereinander) ? seriesCount : 1)
                   * (1 + columnSpacing) * endYValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetChartLength() // LängeChart
        {
            float chartLength;
            // Height loses one pixel so the last row stays inside the bitmap.
            if (yAxisRotated)
            { chartLength = backgroundImage.Height - 1; }
            else
            { chartLength = backgroundImage.Width; }
            if (!xAxisRotated)
            { return chartLength; }

            // With a rotated X axis, the label margin is taken off the usable value-axis length.
            return chartLength - axisLabelMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetDepthSpacing() // Abstandstiefe
        {
            float depthLength;
            // Measures the extent across the other dimension from GetChartLength, with the same
            // one-pixel reduction on height.
            if (yAxisRotated)
            { depthLength = backgroundImage.Width; }
            else
            { depthLength = backgroundImage.Height - 1; }
            if (!xAxisRotated)
            { return depthLength; }
            ChartAnordnungEnum arrangement = chartArrangement;
            if (arrangement == ChartAnordnungEnum.NebenEinander)
            {
                if (yAxisRotated)
                {
                    // Side-by-side columns use the distance from drawing start to the first gap,
                    // plus one column width when the Y axis is rotated.
                    return drawingStart - columnGap + columnWidth;
                }
                return drawingStart - columnGap;
            }
            if (arrangement == ChartAnordnungEnum.Hintereinander)
            {
                // Back-to-back depth spans every column: column count times (1 + spacing) times
                // columnWidth.
                return (dataValues.Length *
                    (1 + columnSpacing)) * columnWidth;
            }
            return drawingStart - columnGap;
        }

        #endregion HelperFunktionen

        #region Standardfunktionen

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSeriesCount()
        {
            // A null array, an empty array and a null first row all count as zero series.
            if (dataValues == null)
            { return 0; }
            if (dataValues.Length == 0)
            { return 0; }
            if (dataValues[0] == null)
            { return 0; }

            return dataValues[0].Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetColumnCount()
        {
            if (dataValues != null)
            { return dataValues.Length; }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildColorPalette()
        {
            int requiredColors = GetSeriesCount();
            // Collects the values of Color's public static properties; the set drops duplicate
            // colors.
            HashSet<Color> colorSet = new HashSet<Color>(
                typeof(Color)
                .GetProperties(
                    System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Static
                )
                .Select(prop => (Color)prop.GetValue(null))
            );
            outputColors = colorSet.ToArray();
            int i = requiredColors - outputColors.Length;
            // Random opaque colors are added only when the named colors are fewer than the series.
            // The loop runs until the set reaches the required size, so duplicates among the
            // random colors are retried.
            if (i > 0)
            {
                Random random = new Random();
                colorSet = new HashSet<Color>(outputColors);
                i = requiredColors - colorSet.Count;
                while (i > 0)
                {
                    colorSet.Add(Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255), 255));
                    i = requiredColors - colorSet.Count;
                }
                outputColors = colorSet.ToArray();
            }
        }

        #endregion HelperFunktionen

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalculateColumnLayout()
        {
            int columnCount;
            columnCount = GetColumnCount();
            seriesCount = GetSeriesCount();
            float drawingLength;
            if (yAxisRotated)
            {
                // Column space runs across the width when the Y axis is rotated and down the
                // height otherwise, scaled by the visible fraction.
                drawingLength =
                    graphicParentControl.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width * visibleArea.Width;
            }
            else
            {
                drawingLength =
                    graphicParentControl.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height * visibleArea.Height;
            }
            ChartAnordnungEnum arrangement = chartArrangement;
            // For a drawing length of 600, 10 columns, 2 series and spacing 0.5: the default
            // arrangement gives 600/10 = 60, side by side gives 600/(20+5) = 24, and back to back
            // gives 600/(10*1.5) = 40.
            if (arrangement == default(ChartAnordnungEnum))
            {
                columnWidth = drawingLength / columnCount;
            }
            else if (arrangement == ChartAnordnungEnum.NebenEinander)
            {
                columnWidth = drawingLength /
                    (seriesCount * columnCount + columnCount * columnSpacing);
            }
            else
            {
                columnWidth = drawingLength / (columnCount * (1 + columnSpacing));
            }
            if (columnWidth < minColumnWidth)
            { columnWidth = minColumnWidth; }

            // The depth slants are first computed from the unshrunk width so the total depth
            // offset can be estimated.
            endYValue =
                (float)System.Math.Tan(
                    MathBase.BogenMaßAusWinkelBerechnen(depthAngleY)
                    ) * columnWidth;
            axisCrossOffset =
                (float)System.Math.Tan(
                    MathBase.BogenMaßAusWinkelBerechnen(depthAngleX)
                    ) * columnWidth;
            depthOffsetX = GetDepthOffsetX();

            // Shrinks the width so the columns plus their depth fit the drawing length. For
            // example, a depth offset of 60 on 600 pixels scales the width by 600/660.
            columnWidth *= drawingLength / (drawingLength + depthOffsetX);
            if (columnWidth < minColumnWidth)
            { columnWidth = minColumnWidth; }

            // The slants and depth offset are recomputed because they are proportional to the
            // width that was just reduced; leaving the first values would overstate the depth.
            endYValue =
                (float)System.Math.Tan(
                    MathBase.BogenMaßAusWinkelBerechnen(depthAngleY)
                    ) * columnWidth;
            axisCrossOffset =
                (float)System.Math.Tan(
                    MathBase.BogenMaßAusWinkelBerechnen(depthAngleX)
                    ) * columnWidth;
            depthOffsetX = GetDepthOffsetX();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF CreateOrientedRectangle(float position, float offset, float length, float thickness)
        {
            // Position runs along x and length along width when the Y axis is rotated; otherwise
            // the rectangle is transposed so position runs along y.
            if (yAxisRotated)
            {
                return new RectangleF(position, offset, length, thickness);
            }
            return new RectangleF(offset, position, thickness, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ValueToPixel(double value)
        {
            // Percent-stacked charts scale by the whole range scaleMax - scaleMin; other charts
            // scale positive values by scaleMax and negative values by scaleMin.
            bool percentChart = chartArrangement == ChartAnordnungEnum.ZuHundertProzentSummiertChart;
            if (value == 0)
            { return 0; }
            if (value > 0)
            {
                // Infinite values are clamped to the remaining distance from the zero point or
                // origin to the bitmap edge.
                if (double.IsInfinity(value))
                {
                    if (yAxisRotated)
                    { return columnZeroPoint.Y; }
                    return backgroundImage.Width - coordinateOrigin.X;
                }
                if (yAxisRotated)
                {
                    return (float)(value / (percentChart ? scaleMax - scaleMin : scaleMax)
                        * (axisScaleValues[chartZeroIndex] - axisScaleValues[axisScaleValues.Length - 1]));
                }
                // Example without rotation: a value of 50 with scaleMax 100, a last axis value of
                // 400 and 100 at the zero index gives 50/100 * 300 = 150 pixels.
                return (float)(value / (percentChart ? scaleMax - scaleMin : scaleMax)
                    * (axisScaleValues[axisScaleValues.Length - 1] - axisScaleValues[chartZeroIndex]));
            }
            // Negative values return negative lengths: -20 with scaleMin -40 gives 20/-40 = -0.5,
            // and times an axis span of 100 that is -50.
            if (double.IsInfinity(value))
            {
                if (yAxisRotated)
                { return -(backgroundImage.Height - columnZeroPoint.Y - 1f); }
                return -(backgroundImage.Width - columnZeroPoint.X);
            }
            if (yAxisRotated)
            {
                // The rotated case measures negative lengths against yRotationWaypoint instead of
                // the axis value at the zero index.
                return (float)(-value / (percentChart ? -scaleMax + scaleMin : scaleMin)
                    * (axisScaleValues[0] - yRotationWaypoint));
            }
            return (float)(-value / (percentChart ? -scaleMax + scaleMin : scaleMin)
                * (axisScaleValues[chartZeroIndex] - axisScaleValues[0]));
        }
    }
}
