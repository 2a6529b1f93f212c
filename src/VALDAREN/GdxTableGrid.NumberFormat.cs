/*
 * Turns the grid's numbers and key labels into text in a StringBuilder, as tab-separated or
 * right-aligned columns. One formatter turns a double into cell text: it blanks values filtered
 * out in the values view, writes Eps and ±Inf as words, rounds, and picks one of three formats by
 * magnitude. A cell method builds on it to show the plain value or its absolute or relative
 * difference to a base value. The line writers call the cell method for each cell, or write header
 * lines of labels taken from the symbol's key arrays, each ending with CRLF or LF depending on the
 * file system setting.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using SymbolValues;
using GridControls;
using GmsManager;

namespace VALDAREN
{
    internal partial class GdxTableGrid : DrawableGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppendLineFeed(ref StringBuilder sb)
        {
            sb.Append("\n");
        }

        /// <summary>
        /// Formats one number for a cell. Filters apply only in the values view (Werte), and each
        /// returns an empty string: the kind's default value, unless a flag in the settings object
        /// keeps it; and, when enabled, values below a lower bound, above an upper bound, or
        /// strictly inside an interval. Filtering runs before the Eps/Inf checks, so a hidden value
        /// never shows as a word. percent only chooses another set of format arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(double value, bratezaLMUpLoEnum kind, int decimals, bool percent)
        {
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.Werte)
            {
                // Exact equality with the default looked up for this kind, so a value that differs
                // from it in the last bit still shows.
                if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC && value == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[kind])
                {
                    return "";
                }

                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI && value < OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ)
                {
                    return "";
                }

                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG && value > OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC)
                {
                    return "";
                }

                // Both bounds are exclusive: a value equal to either bound stays visible.
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF
                    && value > OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML
                    && value < OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF)
                {
                    return "";
                }
            }

            // Only the smallest positive double is written as Eps, and the match is exact, so any
            // other tiny value is formatted as a number.
            if (value == double.Epsilon)
            {
                return "Eps";
            }

            if (double.IsPositiveInfinity(value))
            {
                return "+Inf";
            }

            if (double.IsNegativeInfinity(value))
            {
                return "-Inf";
            }

            // decimals of -1 means no rounding; otherwise Math.Round needs 0 to 15 digits. The
            // magnitude tests below use the unrounded value, so 999.996 with 2 decimals takes the
            // under-1000 format although it rounds to 1000.00.
            double rounded = decimals == -1 ? value : Math.Round(value, decimals);
            if (percent)
            {
                if (MathBase.Abs(value) < 1000d)
                {
                    // Every branch passes the same composite format string two arguments: a field
                    // chosen by magnitude band (below 1000, below 1e11, or larger) and the rounded
                    // value.
                    return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK, rounded);
                }

                if (MathBase.Abs(value) < 1e+11)
                {
                    return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM, rounded);
                }

                return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK, rounded);
            }

            if (MathBase.Abs(value) < 1000d)
            {
                return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, rounded);
            }

            if (MathBase.Abs(value) < 1e+11)
            {
                return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, rounded);
            }

            return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC, rounded);
        }

        /// <summary>
        /// Builds the text of one cell. With plainValues the raw value is formatted with the kind's
        /// decimals and no show test. Otherwise the value is set against a base value, a static
        /// test may mark it hidden, and the selected view decides the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(ShowValueType showValueType, SymbolValueTable cellInfo, ColumnRowsBoth columnRowsBoth, bratezaLMUpLoEnum[] kinds, System.Collections.Generic.Dictionary<bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo, double[][] values, int offset, int row, int column, int decimals, int percentDecimals, bool plainValues)
        {
            double value = values[row][column];
            // The kind is resolved from the cell position and the layout, and selects the default
            // value and the filters used later.
            bratezaLMUpLoEnum kind = cellInfo.BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(columnRowsBoth, kinds, row, column);
            if (plainValues)
            {
                if (value == double.Epsilon)
                {
                    return "Eps";
                }
                return AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(value, kind, decimals, false);
            }
            // With no base array, each row is compared with the row before it; row 0 is compared
            // with itself, so its difference is 0 and its relative difference is hidden or
            // skipped.
            // The base array holds the compared column from the copied block's first row on.
            double baseValue = BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK == null ? row == 0 ? values[0][column] : values[row - 1][column] : BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK[column];
            bool show = true;
            // show starts true; this call may clear it, judging the value by its kind and the
            // per-kind defaults.
            SymbolValueTable.HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, value, kind, DefaultValuesPerBratezaLMUpLo, ref show);
            // In the difference views a hidden value is still processed, and only a zero
            // difference is blanked for it; in the value view a hidden value gives an empty
            // string.
            if (show || showValueType != ShowValueType.Value)
            {
                double result = 0d;
                switch (showValueType)
                {
                    case ShowValueType.Value:
                        if (value == double.Epsilon)
                        {
                            return "Eps";
                        }
                        result = value;
                        break;
                    case ShowValueType.AbsoluteDiff:
                        // Example: value 7 and base 5 give 2; with no base array, row 0 always
                        // gives 0.
                        double diff = value - baseValue;
                        if (diff == double.Epsilon)
                        {
                            return "Eps";
                        }
                        result = diff;
                        if (!show && result == 0d)
                        {
                            return "";
                        }
                        break;
                    case ShowValueType.RelativeDiff:
                        // A zero base makes the relative change undefined: the case breaks out
                        // with result still 0, so the cell shows 0 with the value decimals and no
                        // percent sign.
                        if (baseValue != 0d)
                        {
                            result = baseValue == 0d ? double.NaN : (value - baseValue) / MathBase.Abs(baseValue);
                            if (!show && result == 0d)
                            {
                                return "";
                            }

                            // Example: value 110 and base 100 give (110 - 100) / 100 = 0.1,
                            // formatted as 10 with percentDecimals. Dividing by the absolute base
                            // keeps the sign of the change for a negative base: base -100 and
                            // value -90 give +10.
                            string text = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(result * 100d, kind, percentDecimals, true);
                            // The percent sign is added only to non-empty text, so a filtered
                            // value stays blank.
                            if (text != "")
                            {
                                text += "%";
                            }

                            return text;
                        }
                        break;
                }

                return AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(result, kind, decimals, false);
            }

            return "";
        }

        /// <summary>
        /// Writes the cells of one output line, walking the outer array index with the column index
        /// fixed, and adds no line ending. For TabOhnePunkt a tab goes only between cells. Any
        /// other separator right-aligns each cell in widths[row] + spacing characters, and PadLeft
        /// throws when the text is longer than that, so widths must cover the widest text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(ref StringBuilder sb, ShowValueType showValueType, SymbolValueTable cellInfo, ColumnRowsBoth columnRowsBoth, bratezaLMUpLoEnum[] kinds, System.Collections.Generic.Dictionary<bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo, double[][] values, int offset, int column, int decimals, int percentDecimals, bool plainValues, TabSpaceMitOhnePunktEnum separator, int[] widths, int spacing)
        {
            for (int row = 0; row < values.Length; row++)
            {
                string text = PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(showValueType, cellInfo, columnRowsBoth, kinds, DefaultValuesPerBratezaLMUpLo, values, offset, row, column, decimals, percentDecimals, plainValues);
                if (separator == TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                {
                    if (row > 0)
                    {
                        sb.Append('\t');
                    }
                }
                else
                {
                    sb.Append("".PadLeft(widths[row] + spacing - text.Length));
                }

                sb.Append(text);
            }
        }

        /// <summary>
        /// Same layout as the cell writer, but for raw numbers with no difference views. In tab
        /// mode a tab also comes before the first cell, leaving an empty first column for the row
        /// header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CCMMKEJBOJOIHINNBENOLFGBOKCAEAMBJHDB(ref StringBuilder sb, double[][] values, int column, int decimals, TabSpaceMitOhnePunktEnum separator, int[] widths, int spacing)
        {
            for (int row = 0; row < values.Length; row++)
            {
                // Every value is formatted as a Level, so in the values view the level default and
                // the bound filters apply to it.
                string text = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(values[row][column], bratezaLMUpLoEnum.Level, decimals, false);
                if (separator == TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                {
                    sb.Append('\t');
                }
                else
                {
                    sb.Append("".PadLeft(widths[row] + spacing - text.Length));
                }

                sb.Append(text);
            }
        }

        /// <summary>
        /// Writes one header line per column dimension: a blank row-header indent, then the label
        /// of every column key. The loop stops at the smaller of columnCount and the number of
        /// column dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CGMOCNEDNLHDDKADGHEOIOECFHJIDCPJHACJ(ref StringBuilder sb, int columnCount, SymbolValueTable symbol, int first, int last, int[][] keys, double[][] values, bool showAll, TabSpaceMitOhnePunktEnum separator, int[] rowHeaderWidths, int[] columnWidths, int spacing, bool quote)
        {
            int[] rowDimensions = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
            int[] columnDimensions = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
            // One header line per column dimension: the grid keeps one header row even for a symbol
            // with all its domains on the rows, which has no column keys to write.
            for (int column = 0; column < columnCount && column < columnDimensions.Length; column++)
            {
                // The check does not depend on column, so either every header line is skipped or
                // none is.
                if (OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM == null || OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM.Length == 0)
                {
                    continue;
                }

                // The indent is padded only for the two Space separators, while the labels below
                // are padded for every separator other than TabOhnePunkt.
                bool padded = separator == TabSpaceMitOhnePunktEnum.SpaceOhnePunkt || separator == TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
                if (rowDimensions.Length != 0)
                {
                    for (int dimension = 0; dimension < rowDimensions.Length; dimension++)
                    {
                        // Unless showAll is set, a row dimension whose element array has at most
                        // one entry gets no indent; a null array still gets one.
                        if (!showAll
                            && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP[rowDimensions[dimension]] != null
                            && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP[rowDimensions[dimension]].Length <= 1)
                        {
                            continue;
                        }

                        if (padded)
                        {
                            sb.Append("".PadLeft(rowHeaderWidths[dimension] + spacing));
                        }
                        else
                        {
                            sb.Append('\t');
                        }
                    }
                }
                else if (padded)
                {
                    // With no row dimensions a single indent of the first row-header width is
                    // written, so rowHeaderWidths must have at least one entry.
                    sb.Append("".PadLeft(rowHeaderWidths[0] + spacing));
                }
                else
                {
                    sb.Append('\t');
                }

                for (int keyIndex = 0; keyIndex < keys.Length; keyIndex++)
                {
                    // Keys hold indices. The column dimension equal to that symbol member takes
                    // its label from the shared kind-name array; every other dimension takes it
                    // from the symbol's label array.
                    string label = columnDimensions[column] != symbol.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA
                        ? symbol.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[keys[keyIndex][column]]
                        : Base.bratezaLMUpLoArray[keys[keyIndex][column]];
                    if (quote)
                    {
                        // Quotes are added before padding, so they count toward the width.
                        label = "\"" + label + "\"";
                    }

                    if (separator != TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                    {
                        sb.Append("".PadLeft(columnWidths[keyIndex] + spacing - label.Length));
                    }

                    sb.Append(label);
                    // Tabs follow labels only up to index last - first, so with last - first + 1
                    // keys no tab trails the line. For example, first 3 and last 5 give tabs after
                    // keys 0 and 1 only.
                    if (keyIndex < last - first && separator == TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                    {
                        sb.Append('\t');
                    }
                }

                // The line ending depends on the file system setting: CRLF on Windows (0), otherwise
                // a line feed, as the data lines below end and the paste splits them.
                sb.Append(Base.FileSystem == 0 ? "\r\n" : "\n");
            }
        }

        /// <summary>
        /// Writes header lines for a layout with one row-header column: one line per entry of the
        /// same field, each indented once and followed by labels for every index of keys[0]. Line i
        /// reads keys[i], so keys needs at least as many rows as that field has entries. Labels
        /// always come from the symbol's label array, with the same quoting, padding and tab rules
        /// as the other header writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EIOPBCKDBMBNGHKIOAJADAGLKMFNAOOILFGG(ref StringBuilder sb, int columnCount, SymbolValueTable symbol, int first, int last, int[][] keys, double[][] values, bool showAll, TabSpaceMitOhnePunktEnum separator, int rowHeaderWidth, int[] columnWidths, int spacing, bool quote)
        {
            if (OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM == null || OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM.Length == 0)
            {
                return;
            }

            for (int line = 0; line < OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM.Length; line++)
            {
                // The indent follows the tab-or-other split of the cell writers, unlike the other
                // header writer, which pads only for the Space separators.
                if (separator == TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                {
                    sb.Append('\t');
                }
                else
                {
                    sb.Append("".PadLeft(rowHeaderWidth + spacing));
                }

                for (int index = 0; index < keys[0].Length; index++)
                {
                    string label = symbol.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[keys[line][index]];
                    if (quote)
                    {
                        label = "\"" + label + "\"";
                    }

                    if (separator != TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                    {
                        sb.Append("".PadLeft(columnWidths[index] + spacing - label.Length));
                    }

                    sb.Append(label);
                    if (index < last - first && separator == TabSpaceMitOhnePunktEnum.TabOhnePunkt)
                    {
                        sb.Append('\t');
                    }
                }

                sb.Append(Base.FileSystem == 0 ? "\r\n" : "\n");
            }
        }
    }
}
