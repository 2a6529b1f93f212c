/*
 * Sizes the columns of a symbol value grid. OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC takes a view's
 * values, fonts and widths, and builds three number formats through VALDAREN.GdxTableGrid. It then
 * walks the columns, calling MeasureColumn until a running width total reaches the view's limit.
 * MeasureColumn turns a column into one sample string with GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC
 * and widens the column to fit it via MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL, so the view-derived
 * fields and formats must be set before measuring. IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK separately
 * collects the first element of each column range returned by
 * IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN.
 */
namespace SymbolValues
{
    using GmsManager;
    using Eto.Drawing;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using static System.Math;

#pragma warning disable 1591 //

    internal partial class SymbolValueTable : IDisposable
    {
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal List<string> messages;
        internal SymbolViews.SymbolViewData ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        private BratezaSymbolVereinfachtStruct IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
        internal bratezaLMUpLoStruct IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
        private Font ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP;
        private Font INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD;
        private Font OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD;
        private Stopwatch stopwatch;
        internal ShowHideEnum NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ;
        internal bratezaLMUpLoEnum[] boundKinds;
        internal Dictionary<bratezaLMUpLoEnum, double> LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP;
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
        /// <summary>
        /// Decimal setting copied from the view; a negative value makes
        /// GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC format every actual value instead of a sample built
        /// from the digit count.
        /// </summary>
        private int IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE;
        internal int EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
        internal int firstRow;
        internal int lastRow;
        internal int rowCount;
        internal int columnCount;
        internal int selectedRow;
        internal int selectedColumn;
        internal int headerRows;
        internal int KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
        internal int headerColumns;
        internal int scrollRow;
        private int scrollColumn;
        private int visibleRows;
        /// <summary>
        /// Running pixel total of laid-out widths, seeded from the sum of the view's
        /// KOMNFJKAJMFACFCLHMCHAJBCLCDDOMOLEKBF values and compared against
        /// OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN to stop measuring.
        /// </summary>
        private int KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH;
        /// <summary>
        /// Width limit taken from the view; a value of -1 or lower skips the whole measuring pass.
        /// </summary>
        private int OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN;
        private int rowHeight;
        internal int JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
        internal int sortColumn;
        private int dragColumn;
        private int dragRow;
        private int dragOffset;
        internal int[] HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF;
        internal int[] columnOrder;
        internal int[] CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
        internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
        internal int[] IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP;
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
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
        /// <summary>
        /// Formats for values below 1000, below 1e11 and all larger ones, filled as out parameters
        /// by GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE.
        /// </summary>
        private string JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB;
        private string EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE;
        private string DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC;
        /// <summary>
        /// Counterparts chosen when GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC is called with alternative
        /// set, split by the same 1000 and 1e11 thresholds.
        /// </summary>
        private string PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK;
        private string FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM;
        private string MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK;
        internal List<string> columnNames;

        /// <summary>
        /// Widths only grow here: textWidth starts at width minus padding and the measurement keeps
        /// the larger value. Example: width 60, padding 8, measured 70.3 gives 71 + 8 = 79;
        /// measured 40 keeps 52 + 8 = 60.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MeasureColumn(Graphics graphics, double[][] data, int column, ref int width)
        {
            int padding; float textWidth; double[] columnValues; int rows; string text; int newWidth;
            // Forces KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO to at least 1;
            // OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC reads its loop bound before the first call
            // here, so this does not widen that loop.
            this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = MathBase.Max(this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1);
            padding = VALDAREN.GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN * 2;
            textWidth = width - padding;
            columnValues = new double[data.Length];
            rows = MathBase.Min(columnValues.Length, data.Length);
            // With no rows the copy loop runs zero times; when column is out of range for the
            // first row, the values stay 0 and the column is sized as if it held zeros.
            if (data.Length == 0 || column < data[0].Length)
            {
                for (int p = 0; p <= rows - 1; p++) { columnValues[p] = data[p][column]; }
            }
            // Passing false selects the JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB,
            // EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE and DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC
            // formats built in OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC.
            text = GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(columnValues, false);
            MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, text, ref textWidth, ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP);
            newWidth = MathBase.Ceiling(textWidth) + padding; width = newWidth;
            // Counts measured columns, starting from the key column count set in
            // OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC.
            this.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL++;
        }


        /// <summary>
        /// Returns the widths through the widths copy; only columns from
        /// EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL up to the bound below are remeasured, and the rest
        /// keep the view's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC(SymbolViews.SymbolViewData view, List<int> neueSpalten, ref int[] widths)
        {
            {
                this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = view;

                this.OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OEMIJGNKHBBAPMJKFGKEJBLBBJFLBBMPEMEI();
                this.values = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
                            // A copy is filled in, so CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC in the view is not written by
                            // this method.
                            widths = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray();
                this.IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP;
                // The counter restarts at the view's AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ length
                // (at least 1), and MeasureColumn adds one per measured column.
                this.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL = MathBase.Max(this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length, 1);
                this.IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.decimals;
                this.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP;
                this.INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD;
                this.OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD;

                VALDAREN.GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN(), false, out this.JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, out this.EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, out this.DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC);

                // Bounding by widths.Length keeps the loop from indexing past the copied widths. A
                // KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO of 0 measures nothing.
                int tmp4 = MathBase.Min(this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, widths.Length);

                if (this.OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN > -1)
                {

                    // The bitmap only supplies a Graphics for measuring text; its size is the
                    // limit plus 100 by 22 pixels.
                    using (var gr = new Graphics(new Bitmap(this.OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN + 100, 22, PixelFormat.Format24bppRgb)))
                    {

                        this.KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH = this.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF.Sum();

                        // The limit test comes before measuring, so the last column measured may
                        // push the total past the limit. Example: limit 500, seed 200, spans 120
                        // and 150 give 320 and then 470; the next column is still measured, say to
                        // 560, and the following check stops the loop.
                        for (int column = this.EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL; column <= tmp4 - 1; column++)
                        {
                            if (this.KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH >= this.OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN)
                            {
                                break;
                            }

                            MeasureColumn(gr, this.values, column, ref widths[column]);
                            // Adds the larger of the IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP entry
                            // and the measured width, so a narrow measurement still counts at that
                            // entry's value.
                            this.KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += MathBase.Max(this.IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP[column], widths[column]);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parameters are objects cast on use, so anything other than a Graphics, string and Font
        /// throws InvalidCastException. The appended " ." enlarges the measured text by a space and
        /// a dot, and the width never shrinks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(object graphics, object text, ref float width, object font)
        {
            width = MathBase.Max(width, ((Graphics)graphics).MeasureString((string)text + " .", (Font)font).Width);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IntegerDigits(double value)
        {
            {
                // Counts the characters of the truncated integer part, minus sign included: 9.99
                // gives 1 and -42.5 gives 3 for "-42".
                return ((int)value).ToString().Length;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(double[] numbers, bool alternative)
        {
            int count = numbers.Length;
            string text;

            // Set symbols always size to the single letter N, whatever the numbers are.
            if (this.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == SymbolTypen.Set)
            {
                return "N";
            }

            // With negative IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE each value is actually formatted and the longest text wins;
            // on a tie the first one found is kept.
            if (this.IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE < 0)
            {
                int longest = 0;
                string widest = "";
                for (int v = 0; v <= count - 1; v++)
                {
                    double w = numbers[v];
                    if (alternative)
                    {
                        if (w < 1000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK, w);
                        }
                        else if (w < 100000000000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM, w);
                        }
                        else
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK, w);
                        }
                    }
                    else
                    {
                        if (w < 1000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, w);
                        }
                        else if (w < 100000000000d)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, w);
                        }
                        else
                        {
                            text = string.Format(CultureInfo.InvariantCulture, this.DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC, w);
                        }
                    }
                    if (text.Length > longest)
                    {
                        longest = text.Length;
                        widest = text;
                    }
                }
                // The appended comma adds one more character of width to the text that gets
                // measured.
                return widest + ",";
            }

            // Empty input leaves both max and min at 0, which yields a one-digit sample.
            double max, min;
            if (numbers.Length == 0)
            {
                max = 0;
            }
            else
            {
                max = numbers[0];
            }
            min = max;

            // The else-if is enough because min never exceeds max, so a value above max cannot
            // also be below min.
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

            // Both ends are counted because a negative minimum can be longer: max 1234.5 gives 4
            // and min -7 gives 2, so digits is 4; max 5 with min -300 gives 4 from the minimum.
            int digits = IntegerDigits(max);
            int minDigits = IntegerDigits(min);
            if (minDigits > digits)
            {
                digits = minDigits;
            }

            // Builds a number made only of 8s with the chosen digit count; 4 digits yield 8888,
            // which then picks its format by the same thresholds as the per-value branch. Digits
            // is at least 1, so the sample is at least 8.
            double sample = 8d;
            for (int p = 1; p < digits; p++)
            {
                sample = sample * 10d + 8d;
            }

            if (alternative)
            {
                if (sample < 1000d)
                {
                    return string.Format(CultureInfo.InvariantCulture, this.PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK, sample);
                }
                if (sample < 100000000000d)
                {
                    return string.Format(CultureInfo.InvariantCulture, this.FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM, sample);
                }
                return string.Format(CultureInfo.InvariantCulture, this.MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK, sample);
            }

            if (sample < 1000d)
            {
                return string.Format(CultureInfo.InvariantCulture, this.JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, sample);
            }
            if (sample < 100000000000d)
            {
                return string.Format(CultureInfo.InvariantCulture, this.EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, sample);
            }
            return string.Format(CultureInfo.InvariantCulture, this.DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC, sample);
        }

        /// <summary>
        /// Returns one entry per range holding that range's first element. If reading a range
        /// throws, the error is logged as P0007 against the view and the array is returned at once,
        /// with that entry and all later ones left at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int[] IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK(int fromColumn)
        {
            int[][] ranges = default;
            int[] starts = default;
            int index = default;

            ranges = this.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(

                                GmsManager.ColumnRowsBoth.Col,
                                fromColumn,
                                1,
                                this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO,
                                this.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM,
                                this.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF,
                                this.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

            starts = new int[ranges.Length];

            for (index = 0; index <= starts.Length - 1; index++)
            {
                try
                {
                    starts[index] = ranges[index][0];
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.LogForTarget(ex, "Error P0007", ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, GmsManager.Severity.Normal);
                    return starts;
                }
            }
            return starts;


        }
    }
}
