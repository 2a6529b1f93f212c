/*
 * Turns entry positions into per-dimension indices for a symbol value table, and reads integer
 * codes as bratezaLMUpLoEnum values. IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN stores the bounds
 * argument and gets a first/last range from GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC. It then calls
 * IKANNMGCEKKDJNELEFEMBEOBKEOFEINAAIMO once per entry, which calls
 * BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM once per level and threads one remainder through those
 * levels. The per-level method picks its raw index from stride decoding, the values array or the
 * PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG table, then maps it through per-dimension tables. The code
 * readers fall back to Level, or to the enum default, when a code is out of range.
 */
namespace SymbolValues
{
    using GmsManager;

    internal partial class SymbolValueTable : System.IDisposable
    {
        /// <summary>
        /// Returns the index of one entry at one level, where dimensions[level] picks the
        /// dimension. In combination mode, remainder is shared by reference, so levels must be
        /// called in ascending order. With resolve false, the translated index is returned. With
        /// resolve true, it is further mapped through LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG and, for
        /// the HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA dimension, possibly through
        /// MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth mode, int[] values, int[] dimensions, int position, int level, ref int remainder, bool resolve)
        {
            int dimension = dimensions[level];
            int current;
            int labelIndex;

            // In combination mode the index is not stored; it is decoded from remainder as a
            // mixed-radix number.
            if (Base.ShowCombinationsHash.Contains(this.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                if (mode != GmsManager.ColumnRowsBoth.Row)
                {
                    // Non-Row modes use the OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK strides. With
                    // strides {6,2,1} and remainder 11, levels 0, 1 and 2 give 1 (rest 5), 2 (rest
                    // 1) and 1 (rest 0).
                    current = remainder / this.OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[level];
                    remainder = remainder - current * this.OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[level];
                }
                else
                {
                    // Row mode uses the IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL strides. A zero
                    // stride yields 0 and leaves remainder unchanged, so there is no division by
                    // zero.
                    int x = this.IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL[level] == 0 ? 0 : remainder / this.IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL[level];
                    current = x;
                    remainder = remainder - current * this.IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL[level];
                }

                // A dimension flagged in FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ takes precedence
                // over the HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC mapping.
                // HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC never maps the
                // HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA dimension here.
                if (this.FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ != null && this.FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ[dimension])
                {
                    current = this.NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP[dimension][current];
                }
                else if (this.KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH && dimension != this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    current = this.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC[dimension][current];
                }
            }
            else if (values == null)
            {
                // Without values, a non-empty DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI row for the
                // dimension gives the index directly by position. Otherwise the index is looked up
                // from PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG at position.
                if (this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension].Length != 0)
                {
                    current = this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][position];
                }
                else
                {
                    _ = this.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF[0];
                    labelIndex = this.GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length, this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[position], dimension, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                    current = dimension == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? labelIndex : this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][labelIndex];
                }
            }
            else if (this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG == null || mode == GmsManager.ColumnRowsBoth.Row)
            {
                // An empty values array sets HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH and yields 0
                // instead of reading values[position].
                if (values.Length == 0)
                {
                    this.HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH = true;
                    return 0;
                }

                current = values[position];
                // The lookup result is used as is for the HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA
                // dimension; any other dimension maps it through its
                // DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI row.
                labelIndex = this.GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length, current, dimension, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                current = dimension == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? labelIndex : this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][labelIndex];
            }
            else if (mode != GmsManager.ColumnRowsBoth.Column)
            {
                if (this.GCJGLGDFJNKPGDGFHIIFMLIADCMGMJPDMBIA)
                {
                    _ = this.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF[0];
                }

                // Modes other than Row and Column read PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG
                // directly at position.
                labelIndex = this.GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length, this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[position], dimension, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                current = dimension == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? labelIndex : this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][labelIndex];
            }
            else
            {
                if (this.GCJGLGDFJNKPGDGFHIIFMLIADCMGMJPDMBIA)
                {
                    // Here position indexes values, and that value indexes
                    // PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG. The column count falls back to 0 when
                    // DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI has no rows.
                    int columnCount = this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI.Length != 0 ? this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length : 0;
                    labelIndex = this.GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(columnCount, this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[values[position]], dimension, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                }
                else
                {
                    // An empty PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG sets
                    // HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH and yields 0.
                    if (this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG.Length == 0)
                    {
                        this.HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH = true;
                        return 0;
                    }

                    // When IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE is 1 and
                    // HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA comes first in
                    // AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, entries are spaced by the length of
                    // MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON. For example, position 3 with four such
                    // entries reads index 12.
                    int source = this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE == 1 && this.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[0] == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA
                        ? position * this.MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length
                        : position;
                    labelIndex = this.GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length, this.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[source], dimension, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                }

                current = dimension == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? labelIndex : this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][labelIndex];
            }

            // Every branch that did not return early passes through
            // OKJPPKHDKDHCLAAFIIAAJOKNBADLMPMDHGEI before resolution.
            current = this.OKJPPKHDKDHCLAAFIIAAJOKNBADLMPMDHGEI(this.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC, this.KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH, dimension, current);

            // For dimensions other than HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, a missing or empty
            // LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG row forces 0 even when resolve is false. The
            // length test comes first, so LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[dimension] is read
            // only when it exists.
            if (dimension != this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA
                && (this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.Length <= dimension
                    || this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.Length == 0
                    || this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[dimension].Length == 0))
            {
                return 0;
            }

            if (!resolve)
            {
                return current;
            }

            int result = dimension == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? current : this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[dimension][current];
            // MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON is applied only when all of these hold: the
            // dimension is HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, the code is not in combination
            // mode, result does not exceed KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA, and the table
            // exists.
            if (result > this.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA
                || dimension != this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA
                || Base.ShowCombinationsHash.Contains(this.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ)
                || this.MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null)
            {
                return result;
            }

            return this.MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON[result];
        }

        /// <summary>
        /// Fills column index - start of target with one resolved index per level for a single
        /// entry. Levels run from 0 upward because each call consumes part of remainder. When count
        /// is zero or less, target is replaced by a 1x1 array holding 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IKANNMGCEKKDJNELEFEMBEOBKEOFEINAAIMO(int count, GmsManager.ColumnRowsBoth mode, int index, int[] dimensions, int[] values, int start, int end, ref int[][] target)
        {
            if (count <= 0)
            {
                target = new int[][]
                    {
                        new int[1]
                    };
                return;
            }

            // The seed matters only in combination mode. Row mode seeds it from
            // FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA, or from the index when that is null; Column
            // mode seeds it from the index.
            int remainder = 0;
            if (Base.ShowCombinationsHash.Contains(this.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) && mode == GmsManager.ColumnRowsBoth.Row)
            {
                remainder = this.FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA != null ? this.FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA[index] : index;
            }

            if (Base.ShowCombinationsHash.Contains(this.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) && mode == GmsManager.ColumnRowsBoth.Column)
            {
                remainder = index;
            }

            for (int level = 0; level < count; level++)
            {
                target[level][index - start] = this.BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(mode, values, dimensions, index, level, ref remainder, true);
            }
        }

        /// <summary>
        /// Builds a grid with one row per entry of dimensions and one column per entry in the
        /// computed range. Column c holds entry first + c, so with first 10 and last 13 there are
        /// three columns and entry 11 lands in column 1. In Row mode the grid is then passed to
        /// IOBKOILDLLAIEJIGLLNCDIIBBFNGDHODGALC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int[][] IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth mode, int offset, int length, int total, int[] dimensions, int[] values, GmsManager.bratezaLMUpLoStruct upLo)
        {
            this.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC = upLo;
            int first = 0;
            int last = 0;
            this.GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(offset, total, length, ref first, ref last);

            if (this.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC != null && this.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.ColOderRow == mode)
            {
                _ = this.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpPos;
            }

            // With dimensions empty and a non-empty range, the helper's ref parameter replaces
            // result with a 1x1 zero array. With an empty range, the empty array is returned.
            int count = dimensions.Length;
            int[][] result = new int[count][];
            for (int row = 0; row < count; row++)
            {
                result[row] = new int[last - first];
            }

            for (int index = first; index < last; index++)
            {
                this.IKANNMGCEKKDJNELEFEMBEOBKEOFEINAAIMO(count, mode, index, dimensions, values, first, last, ref result);
            }

            if (mode == GmsManager.ColumnRowsBoth.Row)
            {
                this.IOBKOILDLLAIEJIGLLNCDIIBBFNGDHODGALC(result, this.HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE);
            }

            return result;
        }

        /// <summary>
        /// Reads codes[row][column] as an enum value. It returns Level when the array is null, when
        /// the symbol is neither BRATEZAVariable nor BRATEZAEquation, or when the code lies outside
        /// 0 to the dictionary count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.bratezaLMUpLoEnum BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(int[][] codes, int column, int row)
        {
            if (codes == null)
            {
                return GmsManager.bratezaLMUpLoEnum.Level;
            }

            if (this.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp != GmsManager.SymbolTypen.BRATEZAVariable
                && this.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp != GmsManager.SymbolTypen.BRATEZAEquation)
            {
                return GmsManager.bratezaLMUpLoEnum.Level;
            }

            if (codes[row][column] < 0 || codes[row][column] >= GmsManager.Base.bratezaLMUpLoEnumDict.Count)
            {
                return GmsManager.bratezaLMUpLoEnum.Level;
            }

            return GmsManager.Base.bratezaLMUpLoEnumArray[codes[row][column]];
        }

        /// <summary>
        /// Unchecked lookup: a code outside the array bounds throws IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.bratezaLMUpLoEnum BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(int code)
        {
            return GmsManager.Base.bratezaLMUpLoEnumArray[code];
        }

        /// <summary>
        /// Converts one line of codes to enum values. selected is the last position in dimensions
        /// holding HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, or 0 when there is none; for example,
        /// {3,5,7} with value 5 selects 1. Codes out of range leave the enum's zero value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.bratezaLMUpLoEnum[] IOAAHDCAKLENIMALPPOAOPKNGDNFEFENFLAA(int[][] codes, int[] dimensions, bool byRow)
        {
            int selected = 0;
            for (int index = 0; index < dimensions.Length; index++)
            {
                if (dimensions[index] == this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    selected = index;
                }
            }

            if (codes == null)
            {
                return new GmsManager.bratezaLMUpLoEnum[0];
            }

            GmsManager.bratezaLMUpLoEnum[] result;
            // Row-wise, the method reads column selected of every row.
            if (byRow)
            {
                result = new GmsManager.bratezaLMUpLoEnum[codes.Length];
                for (int row = 0; row < codes.Length; row++)
                {
                    if (codes[row][selected] >= 0 && codes[row][selected] < GmsManager.Base.bratezaLMUpLoEnumDict.Count)
                    {
                        result[row] = GmsManager.Base.bratezaLMUpLoEnumArray[codes[row][selected]];
                    }
                }

                return result;
            }

            // Column-wise, the method reads row selected across the width of row 0, so empty codes
            // must be caught first.
            if (codes.Length == 0)
            {
                return new GmsManager.bratezaLMUpLoEnum[0];
            }

            result = new GmsManager.bratezaLMUpLoEnum[codes[0].Length];
            for (int column = 0; column < codes[0].Length; column++)
            {
                if (codes[selected][column] >= 0 && codes[selected][column] < GmsManager.Base.bratezaLMUpLoEnumDict.Count)
                {
                    result[column] = GmsManager.Base.bratezaLMUpLoEnumArray[codes[selected][column]];
                }
            }

            return result;
        }

        /// <summary>
        /// If AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ contains HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA,
        /// columnCodes are read column-wise regardless of byRow. Failing that, if
        /// CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM contains it, rowCodes are read in the requested
        /// direction; otherwise the result is null. AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ wins when
        /// both contain it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.bratezaLMUpLoEnum[] NGMKMMEMMBCLNIMCLJEEBGCIOFDLJMNJCNKN(int[][] rowCodes, int[][] columnCodes, bool byRow)
        {
            if (System.Linq.Enumerable.Contains<int>(this.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
            {
                return this.IOAAHDCAKLENIMALPPOAOPKNGDNFEFENFLAA(columnCodes, this.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, false);
            }

            if (System.Linq.Enumerable.Contains<int>(this.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, this.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
            {
                return this.IOAAHDCAKLENIMALPPOAOPKNGDNFEFENFLAA(rowCodes, this.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, byRow);
            }

            return null;
        }
    }
}
