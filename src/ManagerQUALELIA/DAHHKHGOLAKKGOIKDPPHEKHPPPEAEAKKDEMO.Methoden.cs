namespace ManagerQUALELIA
{
    using Formatting;
    using SymbolData;
    using GmsManager;
    using ErrorHandling;
    using Eto.Drawing;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using static System.Math;

#pragma warning disable 1591 //

    internal partial class ValuePreprocessor : IDisposable
    {
        internal ErrorReport errorReport;
        internal List<string> messages;
        internal SymbolView source;
        private BratezaSymbolVereinfachtStruct symbol;
        internal bratezaLMUpLoStruct levelBounds;
        private Font valueFont;
        private Font headerFont;
        private Font boldFont;
        private Stopwatch stopwatch;
        internal ShowHideEnum showHide;
        internal bratezaLMUpLoEnum[] boundKinds;
        internal Dictionary<bratezaLMUpLoEnum, double> boundDefaults;
        private bool isLoaded;
        private bool isSorted;
        private bool isFiltered;
        private bool isGrouped;
        internal bool showTotals;
        private bool[] rowVisible;
        private bool[] columnVisible;
        private bool[] columnSelected;
        internal bool isReadOnly;
        private bool isPainting;
        private bool isResizing;
        private bool isScrolling;
        private bool isDisposed;
        private int decimals;
        internal int firstColumn;
        internal int firstRow;
        internal int lastRow;
        internal int rowCount;
        internal int columnCount;
        internal int selectedRow;
        internal int selectedColumn;
        internal int headerRows;
        internal int maxColumns;
        internal int headerColumns;
        internal int scrollRow;
        private int scrollColumn;
        private int visibleRows;
        private int usedWidth;
        private int availableWidth;
        private int rowHeight;
        internal int columnCounter;
        internal int sortColumn;
        private int dragColumn;
        private int dragRow;
        private int dragOffset;
        internal int[] rowOrder;
        internal int[] columnOrder;
        internal int[] rowFilter;
        internal int[] keyColumns;
        internal int[] columnWidths;
        internal int[] valueWidths;
        internal int[] keyWidths;
        internal int[] rowHeights;
        internal int[] groupStarts;
        internal int[] groupEnds;
        private int[] orderBuffer;
        private int[] visibleColumns;
        private int[] visibleRowIndices;
        private int[] exponents;
        private int[] columnAlignment;
        private int[] columnOffsets;
        private int[] rowOffsets;
        private int[] selection;
        internal int[][] rowKeys;
        internal int[][] columnKeys;
        internal int[][] cellIndex;
        private int[][] rowGroups;
        private int[][] columnGroups;
        private int[][] sortKeys;
        internal double[][] levels;
        private double[][] values;
        internal double[][] marginals;
        internal double[] scales;
        internal int[] columnDecimals;
        private string[] captions;
        private string formatSmall;
        private string formatMedium;
        private string formatLarge;
        private string altFormatSmall;
        private string altFormatMedium;
        private string altFormatLarge;
        internal List<string> columnNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MeasureColumn(Graphics graphics, double[][] data, int column, ref int width)
        {
            int padding; float textWidth; double[] columnValues; int rows; string text; int newWidth;
            this.maxColumns = MathBase.Max(this.maxColumns, 1);
            padding = NumberFormat.CellPadding * 2;
            // The padding is removed before measuring and added back afterwards. With width 80 and
            // padding 6, a text of 90.2 gives 91 + 6 = 97.
            textWidth = width - padding;
            columnValues = new double[data.Length];
            rows = MathBase.Min(columnValues.Length, data.Length);
            // When column lies beyond the first row, nothing is copied and every value stays 0, so
            // the width is based on zeros.
            if (data.Length == 0 || column < data[0].Length)
            {
                for (int p = 0; p <= rows - 1; p++) { columnValues[p] = data[p][column]; }
            }
            text = FormatWidestValue(columnValues, false);
            MeasureText(graphics, text, ref textWidth, valueFont);
            newWidth = MathBase.Ceiling(textWidth) + padding; width = newWidth;
            // Counts measured columns, starting from the key column count set in
            // CalculateColumnWidths.
            this.columnCounter++;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalculateColumnWidths(SymbolView view, List<int> neueSpalten, ref int[] widths)
        {
            {
                this.source = view;

                this.availableWidth = this.source.GetAvailableWidth();
                this.values = this.source.values;
                            // A copy is filled in, so valueWidths in the view is not written by
                            // this method.
                            widths = this.source.valueWidths.ToArray();
                this.columnWidths = this.source.columnWidths;
                // At least 1, even when the view has no key columns.
                this.columnCounter = MathBase.Max(this.source.keyColumns.Length, 1);
                this.decimals = this.source.decimals;
                this.valueFont = this.source.valueFont;
                this.headerFont = this.source.headerFont;
                this.boldFont = this.source.boldFont;

                NumberFormat.GetFormats(source.FormatSettings.GetFormatKey(), false, out this.formatSmall, out this.formatMedium, out this.formatLarge);

                // Bounding by widths.Length keeps the loop from indexing past the copied widths. A
                // maxColumns of 0 measures nothing.
                int tmp4 = MathBase.Min(this.maxColumns, widths.Length);

                // A width of -1 skips measuring, and widths keeps the view's values.
                if (this.availableWidth > -1)
                {

                    // This bitmap only provides a Graphics for measuring text and is never shown.
                    using (var gr = new Graphics(new Bitmap(this.availableWidth + 100, 22, PixelFormat.Format24bppRgb)))
                    {

                        // Key columns always take their room before any value column is counted.
                        this.usedWidth = this.source.keyWidths.Sum();

                        for (int column = this.firstColumn; column <= tmp4 - 1; column++)
                        {
                            // Columns past the point where the width is used up keep their earlier
                            // widths. If the key columns alone fill the width, none is measured.
                            if (this.usedWidth >= this.availableWidth)
                            {
                                break;
                            }

                            MeasureColumn(gr, this.values, column, ref widths[column]);
                            // The larger of the stored and measured width is counted, so the total
                            // never understates a column.
                            this.usedWidth += MathBase.Max(this.columnWidths[column], widths[column]);

                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MeasureText(object graphics, object text, ref float width, object font)
        {
            // The text is measured with " ." appended, and the result only ever raises width, so a
            // column never becomes narrower through this call.
            width = MathBase.Max(width, ((Graphics)graphics).MeasureString((string)text + " .", (Font)font).Width);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IntegerDigits(double value)
        {
            {
                // The cast truncates toward zero and keeps the sign, so 0.5 gives "0" (1 digit)
                // and -12.7 gives "-12" (3 digits).
                return ((int)value).ToString().Length;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string FormatWidestValue(double[] numbers, bool alternative)
        {
            int count = numbers.Length;
            string text;

            // Set symbols carry no numbers, so a one-letter text is measured instead.
            if (this.symbol.SymbolTyp == SymbolTypen.Set)
            {
                return "N";
            }

            // With negative decimals each value is actually formatted and the longest text wins;
            // on a tie the first one found is kept.
            if (this.decimals < 0)
            {
                int longest = 0;
                string widest = "";
                for (int v = 1; v <= count - 1; v++)
                {
                    double w = numbers[v];
                    if (alternative)
                    {
                        // Every negative value is below 1000, so it always takes the small format.
                        if (w < 1000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.altFormatSmall, w);
                        }
                        else if (w < 100000000000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.altFormatMedium, w);
                        }
                        else
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.altFormatLarge, w);
                        }
                    }
                    else
                    {
                        if (w < 1000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.formatSmall, w);
                        }
                        else if (w < 100000000000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.formatMedium, w);
                        }
                        else
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.formatLarge, w);
                        }
                    }
                    if (text.Length > longest)
                    {
                        longest = text.Length;
                        widest = text;
                    }
                }
                // The appended comma widens the measured text by one character.
                return widest + ",";
            }

            double max, min;
            // An empty array counts as a single 0, which gives 1 digit.
            if (numbers.Length == 0)
            {
                max = 0;
            }
            else
            {
                max = numbers[0];
            }
            min = max;

            for (int o = 1; o <= count - 1; o++)
            {
                if (max < numbers[o])
                {
                    max = numbers[o];
                }
                else if (min > numbers[o])
                {
                    min = numbers[o];
                }
            }

            // Both ends are counted because a minus sign adds a character. With max 5 and min
            // -120, the counts are 1 and 4, so 4 is used.
            int digits = IntegerDigits(max);
            int minDigits = IntegerDigits(min);
            if (minDigits > digits)
            {
                digits = minDigits;
            }

            // Builds the digit 8 repeated digits times: 3 digits gives 888, which takes the small
            // format, and 4 digits gives 8888, which takes the medium one.
            double sample = 8d;
            for (int p = 1; p < digits; p++)
            {
                sample = sample * 10d + 8d;
            }

            if (alternative)
            {
                if (sample < 1000d)
                {
                    return string.Format(CultureInfo.InvariantCulture, this.altFormatSmall, sample);
                }
                if (sample < 100000000000d)
                {
                    return string.Format(CultureInfo.InvariantCulture, this.altFormatMedium, sample);
                }
                return string.Format(CultureInfo.InvariantCulture, this.altFormatLarge, sample);
            }

            if (sample < 1000d)
            {
                return string.Format(CultureInfo.InvariantCulture, this.formatSmall, sample);
            }
            if (sample < 100000000000d)
            {
                return string.Format(CultureInfo.InvariantCulture, this.formatMedium, sample);
            }
            return string.Format(CultureInfo.InvariantCulture, this.formatLarge, sample);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int[] GetColumnStarts(int fromColumn)
        {
            int[][] ranges = default;
            int[] starts = default;
            int index = default;

            ranges = this.GetIndexRange(

                                GmsManager.ColumnRowsBoth.Col,
                                fromColumn,
                                this.columnCounter,
                                this.maxColumns,
                                this.rowFilter,
                                this.rowOrder,
                                this.levelBounds);

            starts = new int[ranges.Length];

            for (index = 0; index <= starts.Length - 1; index++)
            {
                try
                {
                    // Only the first index of each range is kept as that column's start.
                    starts[index] = ranges[index][0];
                }
                catch (Exception ex)
                {
                    // Entries before the failing range keep their starts. The rest stay 0 and the
                    // partly filled array is returned.
                    ErrorLog.bdr(ex, "Error P0007", source, GmsManager.Severity.Normal);
                    return starts;
                }
            }
            return starts;


        }
    }
}
