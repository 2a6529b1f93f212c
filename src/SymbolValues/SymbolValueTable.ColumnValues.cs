using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SymbolValues
{
    internal partial class SymbolValueTable
    {
        // The values of the columns read last, one array per column over the rows taken.
        internal double[][] CMABLLAFEDEJPGMNJHPEBCFLKMPDGECLHBLM;

        /// <summary>
        /// The flat source indices (value row times record count plus record) of the entries of
        /// one column: offsets[column] up to the next offset, or fixed groups of groupSize
        /// entries when the offsets are empty. Null without offsets, where a column is a record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] LFNPDEDOPELONDHKDPBCHNIBJEPDLLCEOOAM(int[] offsets, int[] keys, int[] rowDimensions, int column, int offsetCount, int groupSize, int rowLimit, int valueDimension, int kindCount, GmsManager.ShowHideEnum showHide)
        {
            if (offsets == null || keys == null)
                return null;
            int start, end;
            if (offsetCount <= 0 || offsets.Length == 0)
            {
                // Fixed-size groups: column n starts at n * groupSize.
                start = column * groupSize;
                end = start + groupSize;
            }
            else
            {
                if (column < 0 || column >= offsets.Length)
                    return new int[0];
                start = offsets[column];
                end = column + 1 < offsets.Length ? offsets[column + 1] : keys.Length;
            }
            start = GmsManager.MathBase.Min(GmsManager.MathBase.Max(start, 0), keys.Length);
            end = GmsManager.MathBase.Min(end, keys.Length);
            int[] rows = new int[GmsManager.MathBase.Max(end - start, 0)];
            Array.Copy(keys, start, rows, 0, rows.Length);
            return rows;
        }

        // The label of one dimension for the entry at a flat source index; the value dimension
        // gives the value row itself.
        int EntryLabel(int source, int dimension)
        {
            int width = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
            int block = width != 0 ? source / width : 0;
            return dimension == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? block : DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[dimension][source - block * width];
        }

        /// <summary>
        /// Whether grid cell (column, row) holds the entry at the source (index itself when
        /// direct, else position): the part of CheckAllPositions under its other name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IMKGAJHCNPLICMOGAANOFBCONIDACCIAIIND(int column, int row, bool direct, int index, int position)
        {
            return CheckAllPositions(column, row, direct, index, position);
        }

        /// <summary>
        /// Finds among the entries of a column the one whose row labels equal those in key;
        /// source receives its flat source index. lastOk is cleared and 0 returned when none
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PDFBJFEIJGKOCKMMOKNCLHEIHADKFKHOFHOA(int column, int[] key, int row, int count, ref int source, int[] entries, ref bool lastOk)
        {
            for (int e = 0; e < count; e++)
            {
                bool equal = true;
                for (int r = 0; r < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE && equal; r++)
                    equal = key[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[r]] == EntryLabel(entries[e], AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[r]);
                if (equal)
                {
                    source = entries[e];
                    lastOk = true;
                    return e;
                }
            }
            lastOk = false;
            return 0;
        }

        /// <summary>
        /// Looks up grid cell (column, row): the part of FindCombination under its other name.
        /// map receives the entries of the column (null when the records are searched directly,
        /// then direct is set), first the matching entry, count the entries, current its flat
        /// source index and hasValues whether the cell holds a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP(int rowCount, int filterCount, int width, int column, int row, out int first, out int count, out int current, ref int[] map, out bool hasValues, ref bool direct)
        {
            FindCombination(rowCount, filterCount, width, column, row, out first, out count, out current, ref map, out hasValues, ref direct);
        }

        /// <summary>
        /// Reads the values of one grid column for the rows fromRow to toRow (exclusive) and adds
        /// them to values, and with withKeys the column's keys to keys, one a column dimension as
        /// the view labels the column (among the view's columns: the copy sets this object's
        /// column count to its count of column dimensions). In the combination views the column's
        /// combination is looked up first: dataColumn receives the data column, found whether it
        /// exists, and notCombined is set when it does not. Otherwise found tells whether any
        /// cell held a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref int[] positions, int column, int rowCount, int filterCount, int fromRow, int toRow, bool withKeys, double[] buffer, int width,
            ref int dataColumn, ref bool notCombined, ref bool newRange, ref bool found, ref int[] combinationIndices, ref List<int[]> keys, ref List<double[]> values)
        {
            bool combined = GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
            if (combined)
            {
                JDKAPJNPNPMNKJCJPNBEENNAIEGEAFNBEMOA(ref positions, column, false);
                dataColumn = MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(column, positions, ref combinationIndices, ref found);
                notCombined = !found;
            }
            else
            {
                dataColumn = column;
            }
            int n = GmsManager.MathBase.Max(toRow - fromRow, 0);
            double[] rowValues = buffer != null && buffer.Length == n ? buffer : new double[n];
            int[] sources = new int[n];
            int[] map = null;
            bool direct = false;
            bool any = false;
            for (int row = fromRow; row < toRow; row++)
            {
                sources[row - fromRow] = -1;
                // A combination missing from the data has no values at all.
                if (combined && !found)
                    continue;
                int first, count, current;
                bool hasValues;
                DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP(rowCount, filterCount, width, dataColumn, row, out first, out count, out current, ref map, out hasValues, ref direct);
                // A single row keeps current at 0, so the entry is read from the map.
                if (!hasValues || first >= count)
                    continue;
                sources[row - fromRow] = direct ? first : map[first];
                MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA(filterCount, ref rowValues, row - fromRow, sources[row - fromRow], null);
                any = true;
            }
            if (!combined)
                found = any;
            values.Add(rowValues);
            if (withKeys)
                keys.Add(System.Array.ConvertAll(IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, column, 1, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC), key => key[0]));
        }

        /// <summary>
        /// Reads the columns taken (from the first column, as many as the limit and the table
        /// allow) over the rows taken into CMABLLAFEDEJPGMNJHPEBCFLKMPDGECLHBLM, with the label
        /// vector of each column in keys. Columns whose width was set by hand (fixedWidths) keep
        /// it, the others are measured while there is room to show them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IOGABDHAONMOHOGOBOEGDGONDGKEFELBPCFN(bool[] fixedWidths, ref int[][] keys)
        {
            int filterCount, width, rowCount, fromRow;
            int toRow = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE;
            int[] positions;
            NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.DefinierterBereich, out filterCount, out width, out rowCount, out fromRow, ref toRow, out positions);
            List<int[]> indexVectors = new List<int[]>();
            List<int[]> sources = new List<int[]>();
            List<double[]> values = new List<double[]>();
            int dataColumn = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
            bool notCombined = !GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
            bool newRange = false;
            bool found = false;
            int[] combinationIndices = null;
            GmsManager.ShowValueType showValueType = ACNBMABLMHLALCABIICCOIJMOBOJIDLFKEFK ? GmsManager.ShowValueType.AbsoluteDiff : GmsManager.ShowValueType.Value;
            int last = GmsManager.MathBase.Min(EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL + PDOOLELMLIIOCIKCMACEGANBMFMGPLIFLKOL, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO);
            for (int column = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL; column < last; column++)
            {
                CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref positions, column, rowCount, filterCount, fromRow, toRow, false, null, width, ref dataColumn, ref notCombined, ref newRange, ref found, ref combinationIndices, ref sources, ref values);
                double[] columnValues = values[values.Count - 1];
                // Columns past the room left keep their values and keys but are not counted
                // among the shown ones.
                if (OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN > -1 && KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH >= OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN)
                {
                    if (EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP > 0)
                        indexVectors.Add(IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK(column));
                    continue;
                }
                // A width of -1 or a width set by hand is kept; the column is only counted.
                if (OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN <= -1 || (fixedWidths != null && column < fixedWidths.Length && fixedWidths[column]))
                {
                    BKLOCGNALDOBIAOCJFPOGNCDKBKMJPALGGFG(column, ref indexVectors, columnValues);
                    continue;
                }
                bool labelsMeasured = false;
                int measured = OAECPFNBGEIMMPMKGMEOPNIOPKDGBBLFFEHP(column, ref indexVectors, columnValues, showValueType, ref labelsMeasured);
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[column] = measured;
                JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL++;
                KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += measured;
            }
            CMABLLAFEDEJPGMNJHPEBCFLKMPDGECLHBLM = values.ToArray();
            keys = indexVectors.ToArray();
        }
    }
}
