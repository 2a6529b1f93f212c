/*
 * Turns a symbol view's flat record numbering into an ordered record index with row and column
 * groups for a later calculation. Record numbers combine a value index and a record position, and
 * SplitIndex divides them by the record-array length to get both back. Prepare loads the view's
 * settings into fields and builds the list of record numbers. It drops records whose elements are
 * not selected, then hands the index to RecordSort routines with the row keys and then the column
 * keys, recording where each group of equal keys begins. With an element mapping it also sorts
 * inside each column group and may build a column order with its inverse. ApplyColumns,
 * ApplyRowSorting and PrepareRowIndex reload the settings and redo single steps for an existing
 * view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BELLEMEX
{
    /// <summary>
    /// Prepares the record index, the row and column groups and the column order before the calculation.
    /// </summary>
    internal class GmsManagerPrepare
    {
        /// <summary>
        /// Assigned by Prepare from its manager argument.
        /// </summary>
        internal AppShell.MainForm Manager;

        /// <summary>
        /// Background worker polled for CancellationPending between steps. ApplyColumns and
        /// ApplyRowSorting load null here, so those paths never stop early.
        /// </summary>
        private AppShell.TimedWorker worker;
        /// <summary>
        /// Set by RemoveSelectedDimensions when it drops at least one dimension from a list.
        /// ReduceDimensions clears it first.
        /// </summary>
        private bool removedSelectedDimension;
        /// <summary>
        /// Reset by LoadSettings and set by BuildRecordIndex once any dimension filter is applied.
        /// While it is true, PrepareAxis skips its identity shortcut.
        /// </summary>
        private bool isFiltered;
        /// <summary>
        /// True when the symbol type is a variable or an equation. It selects the value-expanding
        /// sort in PrepareAxis and the split-key comparison in IsSameAsPrevious.
        /// </summary>
        private bool isVariableOrEquation;
        /// <summary>
        /// True when the view has an element mapping. Then FilterByDimension maps the selections,
        /// the direction data joins the sort, and Prepare runs SortGroups and possibly
        /// BuildColumnOrder.
        /// </summary>
        private bool hasElementMapping;
        private bool sourceFlag;
        private bool dataReadFromFile;
        private bool[] filteredDimensions;
        private bool[] selectedDimensions;
        private int dimensionCount;
        /// <summary>
        /// Dimension number that stands for the values rather than a domain. SplitIndex uses it to
        /// tell whether a record number yields a value index or a record position.
        /// </summary>
        private int valueDimension;
        private int recordCount;
        private int columnCount;
        private int rowCount;
        private int valueCount;
        private int[] dimensions;
        private int[] columnDimensions;
        private int[] rowDimensions;
        private int[] originalColumnDimensions;
        private int[] originalRowDimensions;
        private int[] selectedCounts;
        /// <summary>
        /// Positions in RecordIndex where each column group starts. It is null when GetGroupStarts
        /// takes its single-column shortcut, and empty when there are no column dimensions.
        /// </summary>
        internal int[] ColumnGroupStarts;
        /// <summary>
        /// One entry per row group, taken from the ordered index, as GetGroupStarts yields them for
        /// rows.
        /// </summary>
        internal int[] RowGroupStarts;
        internal int[] AuxiliaryIndex;
        /// <summary>
        /// Ordered record numbers, which the row and column preparation rewrite through ref
        /// parameters.
        /// </summary>
        internal int[] RecordIndex;
        /// <summary>
        /// Snapshot of RecordIndex after the row pass when the view asks for it. PrepareRowIndex
        /// stores its row-ordered index here instead.
        /// </summary>
        internal int[] RecordIndexCopy;
        internal int[] DomainSizes;
        /// <summary>
        /// ColumnOrder and ColumnPositions are inverse permutations:
        /// ColumnPositions[ColumnOrder[h]] == h.
        /// </summary>
        internal int[] ColumnOrder;
        internal int[] ColumnPositions;
        private int[][] data;
        private int[][] domainElements;
        private int[][] selectedElements;
        private int[][] elementMapping;
        private int[][] directionData;
        private GmsManager.bratezaLMUpLoStruct upLo;
        private bool reservedFlag;
        private GmsManager.ShowHideEnum showHide;

        /// <summary>
        /// Keeps only the records whose element in the given dimension is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByDimension(ref List<int> records, int dimension, int selectedCount)
        {
            // Walks the records backward and keeps those whose element in this dimension is in the
            // selection, so the kept list comes out in reverse order. Example: records {0,1,2,3}
            // with elements {5,7,5,9} and selection {5} give {2,0}.
            int count = records.Count;
            // The record-array length lets SplitIndex strip the value index from record numbers
            // that span several values.
            int size = data[0].Length;
            int[] selected = selectedElements[dimension];

            if (hasElementMapping)
            {
                // Replaces each selected element in place in selectedElements[dimension] by its
                // mapped entry, so later readers of that array see mapped values.
                for (int m = 0; m < selected.Length; m++)
                    selected[m] = elementMapping[dimension][selected[m]];
            }

            // A hash set makes each membership test constant time, and duplicate selections
            // collapse into one.
            HashSet<int> allowed = new HashSet<int>(selected);
            List<int> result = new List<int>();

            for (int o = count - 1; o >= 0; o--)
            {
                if (allowed.Contains(data[dimension][SplitIndex(size, records[o], dimension, valueDimension)]))
                    result.Add(records[o]);
            }

            // The caller's list is replaced through ref rather than modified.
            records = result;
        }

        /// <summary>
        /// Takes over the settings and data of the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings(SymbolViews.SymbolViewData source, AppShell.TimedWorker backgroundWorker)
        {
            // Copies the view's values into fields so the other methods need no view argument.
            // columnCount and rowCount follow from the lengths of the two dimension lists,
            // hasElementMapping from whether a mapping exists, and isVariableOrEquation from the
            // symbol type. The ShowHide mode comes from GmsManager.BaseUni, not from the view.
            worker = backgroundWorker;
            valueCount = source.JKOJHDEHNLLDAELNENCEJAEAJHEBDJGGOCLC;
            data = source.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
            domainElements = source.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
            columnDimensions = source.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
            rowDimensions = source.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
            recordCount = source.FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK;
            columnCount = columnDimensions.Length;
            rowCount = rowDimensions.Length;
            dimensions = source.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL;
            valueDimension = source.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
            filteredDimensions = source.FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ;
            dataReadFromFile = source.MKCOGGDFJBHMNNIMBJAGJJBPJDNKJMDLDFLF;
            selectedElements = source.NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP;
            DomainSizes = source.AJNBMBBEDKFOBKHMPKCFNPJDJOECIPPNPGAG;
            // Starts at zero for each load; BuildRecordIndex fills the entries of the filtered
            // dimensions.
            selectedCounts = new int[dimensions.Length];
            hasElementMapping = source.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null;
            elementMapping = source.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
            sourceFlag = source.ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL;
            directionData = source.JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF;
            selectedDimensions = source.GCPGDKOBFDGHCLBOCPNHIMPDBFELGPKEPAHG;
            showHide = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowHide;
            upLo = source.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
            dimensionCount = dimensions.Length;
            // Cleared here so filtering from an earlier load does not disable the identity
            // shortcut in PrepareAxis.
            isFiltered = false;
            isVariableOrEquation = source.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || source.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation;
        }

        /// <summary>
        /// Builds the index of all records and applies the filtered dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[] BuildRecordIndex()
        {
            // No records yields an empty index and leaves isFiltered false.
            if (recordCount == 0)
                return new int[0];

            // Each record gets one entry per value, or a single entry when valueCount is 0.
            // Example: 3 records and 2 values give the numbers 0..5.
            int total = recordCount * ((valueCount == 0) ? 1 : valueCount);
            List<int> records = new List<int>(total);

            for (int c = 0; c < total; c++)
                records.Add(c);

            // The bound on filteredDimensions.Length tolerates a shorter flag array. Each filter
            // narrows the list left by the previous one, so the result is the intersection of all
            // filters.
            for (int e = 0; e < dimensionCount && e < filteredDimensions.Length; e++)
            {
                if (!filteredDimensions[e])
                    continue;

                selectedCounts[e] = selectedElements[e].Length;
                FilterByDimension(ref records, e, selectedCounts[e]);
                isFiltered = true;
            }

            return records.ToArray();
        }

        /// <summary>
        /// Removes the selected dimensions, the value dimension is always kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSelectedDimensions(ref int[] dimensionList)
        {
            // The value-dimension test comes first, so selectedDimensions is never indexed with
            // the value dimension, and that dimension always stays. Example: list {0,2,3} with
            // value dimension 3 and selectedDimensions[2] true gives {0,3} and sets
            // removedSelectedDimension.
            List<int> kept = new List<int>();

            for (int c = 0; c < dimensionList.Length; c++)
            {
                if (dimensionList[c] != valueDimension && selectedDimensions[dimensionList[c]])
                {
                    removedSelectedDimension = true;
                    continue;
                }

                kept.Add(dimensionList[c]);
            }

            dimensionList = kept.ToArray();
        }

        /// <summary>
        /// Removes the selected dimensions from the columns and rows and keeps copies of the originals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReduceDimensions()
        {
            // The flag is cleared up front so that it reports only this call.
            removedSelectedDimension = false;

            // Without a selection array the lists, counts and original copies stay as they are.
            if (selectedDimensions == null)
                return;

            // The copies are taken before the ref calls replace the lists, so the original layout
            // stays available.
            originalColumnDimensions = columnDimensions.ToArray();
            originalRowDimensions = rowDimensions.ToArray();
            RemoveSelectedDimensions(ref columnDimensions);
            RemoveSelectedDimensions(ref rowDimensions);
            // The counts must follow the shortened lists, because PrepareRows and PrepareColumns
            // branch on them.
            columnCount = columnDimensions.Length;
            rowCount = rowDimensions.Length;
        }

        /// <summary>
        /// Preparing of the rows-dataset for the calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType PrepareRows(ref int[] records, ref int[] groupStarts, ref int[] aux, out bool isIdentity)
        {
            // Starts true so the path without row dimensions reports identity; PrepareAxis
            // overwrites it otherwise.
            isIdentity = true;

            if (rowCount > 0)
                return PrepareAxis(data, domainElements, GmsManager.ColumnRowsBoth.Row, upLo, rowDimensions, rowCount, DomainSizes, out isIdentity, ref groupStarts, ref records, ref aux);

            // Without row domains (a scalar, or all domains on the columns) the records make one row.
            groupStarts = new int[recordCount > 0 ? 1 : 0];
            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Preparing of the columns-dataset for the calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType PrepareColumns(ref int[] records, ref int[] groupStarts, ref int[] aux)
        {
            // For columns the identity flag from PrepareAxis is discarded.
            if (columnCount > 0)
            {
                bool isIdentity;
                return PrepareAxis(data, domainElements, GmsManager.ColumnRowsBoth.Col, upLo, columnDimensions, columnCount, DomainSizes, out isIdentity, ref groupStarts, ref records, ref aux);
            }

            // An empty start array means no column groups, and SortGroups then sorts the whole
            // index as one range.
            groupStarts = new int[0];
            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Sorts a part of the record index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortRange(int first, int last)
        {
            // Sorts the inclusive range first..last by copying it out, sorting the copy and
            // copying it back. Entries outside the range keep their places.
            int[] part = new int[last - first + 1];
            Array.Copy(RecordIndex, first, part, 0, part.Length);

            // Slices above one million entries go to RecordSort together with the largest entry
            // plus one. Smaller slices use Array.Sort, which sorts ascending.
            if (part.Length > 1000000)
                part = AppShell.RecordSort.LNNGLOAGMDNGLBMFCHMHMIJONMIDBIGNLGDK(part, part.Max() + 1);
            else
                Array.Sort(part);

            Array.Copy(part, 0, RecordIndex, first, part.Length);
        }

        /// <summary>
        /// Sorts the record index within each column group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortGroups()
        {
            // Without column groups the whole index counts as one range.
            if (ColumnGroupStarts == null || ColumnGroupStarts.Length == 0)
            {
                SortRange(0, RecordIndex.Length - 1);
                return;
            }

            for (int c = 0; c < ColumnGroupStarts.Length; c++)
            {
                int first = ColumnGroupStarts[c];
                // Each group ends just before the next start, and the last group runs to the end.
                // Example: starts {0,3,7} over 10 entries give the ranges 0..2, 3..6 and 7..9.
                int last = (c == ColumnGroupStarts.Length - 1) ? RecordIndex.Length - 1 : ColumnGroupStarts[c + 1] - 1;
                SortRange(first, last);
            }
        }

        /// <summary>
        /// Yields the number of elements of each given dimension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int[] GetDimensionSizes(int[] dimensionList, int count)
        {
            // An empty list, or a dimension number at or past dimensionCount, counts as the value
            // dimension and gets valueCount. Other dimensions get their full domain size in
            // ShowCombinationOfAllInDomain mode, and otherwise the number of listed domain
            // elements.
            int[] sizes = new int[count];

            for (int e = 0; e < count; e++)
            {
                if (dimensionList.Length == 0 || dimensionList[e] >= dimensionCount)
                    sizes[e] = valueCount;
                else
                    sizes[e] = (showHide == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain) ? DomainSizes[dimensionList[e]] : domainElements[dimensionList[e]].Count();
            }

            return sizes;
        }

        /// <summary>
        /// Builds the order of the columns and their positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildColumnOrder()
        {
            // These sizes go with the keys into the RecordSort call below.
            int[] sizes = GetDimensionSizes(columnDimensions, columnCount);
            // One entry per column group, or one per record when no group starts exist and there
            // are column dimensions.
            ColumnOrder = new int[ColumnGroupStarts == null && columnCount > 0 ? RecordIndex.Length : ColumnGroupStarts.Length];

            // keys[g][f] holds the key of column dimension g for entry f.
            int[][] keys = new int[columnCount][];
            for (int e = 0; e < columnCount; e++)
                keys[e] = new int[ColumnOrder.Length];

            int size = data[0].Length;

            for (int f = 0; f < ColumnOrder.Length; f++)
            {
                // On cancel the method returns with ColumnOrder partly filled and ColumnPositions
                // unchanged.
                if (worker != null && worker.CancellationPending)
                    return;

                ColumnOrder[f] = f;
                // Each group is represented by its first record in RecordIndex.
                int record = ColumnGroupStarts == null ? RecordIndex[f] : RecordIndex[ColumnGroupStarts[f]];

                for (int g = 0; g < columnCount; g++)
                {
                    int position = SplitIndex(size, record, columnDimensions[g], valueDimension);
                    // For the value dimension the key is the value index itself; for other
                    // dimensions it is the element stored at the record's position. Example: with
                    // size 4, record 9 gives value index 2 or position 1, and so the element
                    // data[d][1].
                    keys[g][f] = columnDimensions[g] == valueDimension ? position : data[columnDimensions[g]][position];
                }
            }

            // Variables and equations use the RecordSort routine that takes an extra -1 argument.
            // Both routines rewrite ColumnOrder through ref.
            if (!isVariableOrEquation)
                AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(worker, keys, columnCount, valueDimension, true, sizes, ref ColumnOrder);
            else
                AppShell.RecordSort.OMCANBPCCGDDGCNAPAELLHHILGHJADLNDHJF(worker, keys, columnCount, valueDimension, true, sizes, ref ColumnOrder, -1);

            if (worker != null && worker.CancellationPending)
                return;

            // Inverts the order, so ColumnPositions tells where each entry landed. Example:
            // ColumnOrder {2,0,1} gives ColumnPositions {1,2,0}.
            ColumnPositions = new int[ColumnOrder.Length];
            for (int h = 0; h < ColumnOrder.Length; h++)
                ColumnPositions[ColumnOrder[h]] = h;
        }

        /// <summary>
        /// This is the entry point. It prepares records, rows and columns for the calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType Prepare(AppShell.MainForm manager, SymbolViews.SymbolViewData source)
        {
            // Runs the stages in a fixed order: record index, rows, optional snapshot, columns,
            // group sorting, column order. Each stage sits in its own try, so any exception maps
            // to CalculationError. A cancel request seen between stages returns CancelError, and
            // the fields keep whatever the earlier stages wrote.
            bool isIdentity;
            Manager = manager;
            // The worker comes from the view itself, so cancellation can take effect on this path.
            LoadSettings(source, source.JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP);

            try
            {
                RecordIndex = BuildRecordIndex();

                if (worker != null && worker.CancellationPending)
                    return GmsManager.ErrorType.CancelError;

                // With the flag set, AuxiliaryIndex starts as an empty array, and otherwise as
                // null. The same flag decides the snapshot below.
                AuxiliaryIndex = source.EPHDIKIMJMKGAOGCECCIMJAPIGBLNNPMPMAB ? new int[0] : null;
            }
            catch (Exception)
            {
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                // Rows go first and rewrite RecordIndex through ref; the column pass then works on
                // the row-ordered result.
                if (PrepareRows(ref RecordIndex, ref RowGroupStarts, ref AuxiliaryIndex, out isIdentity) != GmsManager.ErrorType.none)
                    return GmsManager.ErrorType.CalculationError;

                if (worker != null && worker.CancellationPending)
                    return GmsManager.ErrorType.CancelError;

                // The copy is taken before PrepareColumns can rewrite RecordIndex, so it keeps the
                // row-ordered index.
                if (source.EPHDIKIMJMKGAOGCECCIMJAPIGBLNNPMPMAB)
                    RecordIndexCopy = RecordIndex.ToArray();
            }
            catch (Exception)
            {
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                PrepareColumns(ref RecordIndex, ref ColumnGroupStarts, ref AuxiliaryIndex);

                if (worker != null && worker.CancellationPending)
                    return GmsManager.ErrorType.CancelError;
            }
            catch (Exception)
            {
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                // Sorting inside the column groups happens only when there is an element mapping.
                if (RecordIndex != null && hasElementMapping)
                    SortGroups();

                if (worker != null && worker.CancellationPending)
                    return GmsManager.ErrorType.CancelError;
            }
            catch (Exception)
            {
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                // The column order is built only when the ShowHide mode is in ShowCombinationsHash
                // and a mapping exists. Otherwise ColumnOrder and ColumnPositions keep their
                // earlier values.
                if (GmsManager.Base.ShowCombinationsHash.Contains(showHide) && hasElementMapping)
                    BuildColumnOrder();
            }
            catch (Exception)
            {
                return GmsManager.ErrorType.CalculationError;
            }

            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Moves to the next value index and starts again at zero after the last one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NextValueIndex(ref int index)
        {
            // Cycles through 0..valueCount-1, so with valueCount 3 the sequence is 0, 1, 2, 0.
            // With valueCount 0 or 1 it always yields 0.
            if (index >= valueCount - 1)
                index = 0;
            else
                index = index + 1;
        }

        /// <summary>
        /// Copies one column of the given rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyColumn(object rows, int column, ref int[] target, int count)
        {
            // rows must be an object array whose first count entries are int arrays. Entry column
            // of each one goes into target, which must hold count items.
            for (int f = 0; f < count; f++)
                target[f] = ((int[])((object[])rows)[f])[column];
        }

        /// <summary>
        /// Compares a row with the given values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool RowEquals(object rows, int row, ref int[] values, int count)
        {
            // Compares the first count entries of the row with values and stops at the first
            // difference. A count of 0 yields true.
            bool equal = true;

            for (int g = 0; g < count && equal; g++)
            {
                if (((int[])((object[])rows)[row])[g] != values[g])
                    equal = false;
            }

            return equal;
        }

        /// <summary>
        /// Repeats the data of each dimension for every value, the value dimension gets the value indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[][] ExpandByValues(int[][] values, int[] dimensionList, int count)
        {
            // Lays the keys out in the record numbering, value index times size plus position.
            // Example: with size 3 and valueCount 2, keys {a,b,c} become {a,b,c,a,b,c}, and the
            // value dimension becomes {0,0,0,1,1,1}. With valueCount 0 every expanded array is
            // empty.
            int size = values[0].Count();
            int[][] result = new int[count][];

            for (int g = 0; g < count; g++)
            {
                List<int> list = new List<int>(size * valueCount);

                if (dimensionList[g] != dimensionCount)
                {
                    for (int o = 0; o < valueCount; o++)
                        list.AddRange(values[g]);
                }
                else
                {
                    for (int i = 0; i < valueCount; i++)
                        for (int m = 0; m < size; m++)
                            list.Add(i);
                }

                result[g] = list.ToArray();
            }

            return result;
        }

        /// <summary>
        /// Selects the data of the given dimensions, the value dimension gets an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[][] SelectDimensionData(int[][] values, int[] dimensionList, int count)
        {
            // Domain dimensions reuse the data arrays themselves rather than copies. The value
            // dimension gets a zero-filled placeholder with one slot per record, so every key
            // array has the same length.
            int[][] result = new int[count][];

            for (int f = 0; f < count; f++)
            {
                if (dimensionList.Length == 0 || dimensionList[f] >= dimensionCount)
                    result[f] = new int[values.Length != 0 ? values[0].Count() : 0];
                else
                    result[f] = values[dimensionList[f]];
            }

            return result;
        }

        /// <summary>
        /// Selects the given columns of each row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[][] SelectColumns(int[][] values, int[] columns, int columnTotal, int rowTotal)
        {
            // Builds a rowTotal by columnTotal matrix in which result[i][h] is
            // values[i][columns[h]], so columns may reorder or repeat entries. Example: columns
            // {2,0} turn the row {a,b,c} into {c,a}.
            int[][] result = new int[rowTotal][];

            for (int g = 0; g < rowTotal; g++)
                result[g] = new int[columnTotal];

            for (int h = 0; h < columnTotal; h++)
                for (int i = 0; i < rowTotal; i++)
                    result[i][h] = values[i][columns[h]];

            return result;
        }

        /// <summary>
        /// Yields the value index for the value dimension, otherwise the position of the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SplitIndex(int size, int index, int dimension, int valueDimensionIndex)
        {
            // Undoes the record numbering. For the value dimension, the quotient by size is the
            // value index; for other dimensions, the remainder is the record position. Example:
            // size 4 and index 9 give value index 2 or position 1. A size of 0 gives value index
            // 0.
            if (dimension == valueDimensionIndex)
                return size > 0 ? index / size : 0;

            // For non-negative indices, index - index / size * size equals index % size.
            return index - index / size * size;
        }

        /// <summary>
        /// Checks whether the entry at the given position has the same keys as the previous one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSameAsPrevious(int[][] keys, int position, int[] dimensionList, int count, int[] order)
        {
            // position must be at least 1, because the entry before it is read.
            int size = keys[0].Length;

            // Other symbol types index the keys directly by record number, checking the dimensions
            // from last to first and stopping at the first difference.
            if (!isVariableOrEquation)
            {
                for (int o = count - 1; o >= 0; o--)
                {
                    if (keys[o][order[position]] != keys[o][order[position - 1]])
                        return false;
                }

                return true;
            }

            // For variables and equations the record numbers span the values, so each one is split
            // first. The value dimension compares value indices, and the others compare keys at
            // the record positions. Example: with size 4, records 5 and 9 have value indices 1 and
            // 2, so they fall into different groups.
            for (int h = count - 1; h >= 0; h--)
            {
                int current = SplitIndex(size, order[position], dimensionList[h], valueDimension);
                int previous = SplitIndex(size, order[position - 1], dimensionList[h], valueDimension);

                if (dimensionList[h] == valueDimension)
                {
                    if (current != previous)
                        return false;
                }
                else if (keys[h][current] != keys[h][previous])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Yields the starts of the groups of equal keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[] GetGroupStarts(GmsManager.ColumnRowsBoth kind, int[][] keys, int[] dimensionList, int count, int[] order)
        {
            // An empty order yields an empty array.
            if (order.Length == 0)
                return order.ToArray();

            int total = order.Count();
            List<int> starts = new List<int>(total);
            // Row starts are record numbers taken from the order, while column starts are
            // positions within it. The first entry always starts a group.
            starts.Add(kind == GmsManager.ColumnRowsBoth.Row ? order[0] : 0);

            // Shortcut for the case where this axis holds every domain dimension, not the value
            // dimension, and the data was not read from a file. The groups are then cut every
            // valueCount entries without comparing keys.
            if (count == dimensionCount && !dimensionList.Contains(dimensionCount) && !dataReadFromFile)
            {
                if (kind == GmsManager.ColumnRowsBoth.Row)
                {
                    if (valueCount > 1)
                    {
                        // Example: an order of length 6 with valueCount 2 gives the row starts
                        // {order[0], order[2], order[4]}.
                        int[] firsts = new int[order.Length / valueCount];
                        for (int m = 0; m < firsts.Length; m++)
                            firsts[m] = order[m * valueCount];
                        return firsts;
                    }

                    // With valueCount 0 or 1 every record starts a row, so the whole order is
                    // copied.
                    return order.ToArray();
                }

                // A single column dimension with at most one value yields null. SortGroups and
                // BuildColumnOrder each have a separate branch for null.
                if (valueCount <= 1 && count == 1)
                    return null;

                // MathBase.Max keeps the step at least 1, so valueCount 0 does not divide by zero.
                // With step 2 and 6 entries the starts are {0,2,4}.
                int step = GmsManager.MathBase.Max(valueCount, 1);
                int[] positions = new int[order.Length / step];
                for (int r = 0; r < positions.Length; r++)
                    positions[r] = r * step;
                return positions;
            }

            // In the general case a new group starts wherever the keys differ from the previous
            // entry. Example: column keys A, A, B, C, C along the order give the starts {0,2,3}.
            for (int s = 1; s < total; s++)
            {
                if (!IsSameAsPrevious(keys, s, dimensionList, count, order))
                    starts.Add(kind == GmsManager.ColumnRowsBoth.Row ? order[s] : s);
            }

            return starts.ToArray();
        }

        /// <summary>
        /// Orders the records of rows or columns and yields the group starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType PrepareAxis(int[][] values, int[][] elements, GmsManager.ColumnRowsBoth kind, GmsManager.bratezaLMUpLoStruct upLoInfo, int[] dimensionList, int count, int[] sizes, out bool isIdentity, ref int[] groupStarts, ref int[] records, ref int[] aux)
        {
            // False unless the shortcut below proves identity.
            isIdentity = false;

            try
            {
                // The shortcut needs data that is not read from a file, unfiltered and unmapped,
                // with this axis listing every dimension in natural order 0, 1, 2. The first
                // recordCount records are then written as 0..recordCount-1. No sort runs and
                // groupStarts keeps its prior value.
                if (!dataReadFromFile && dimensionList.Length == dimensionCount && !isFiltered && !hasElementMapping)
                {
                    isIdentity = true;
                    for (int r = 0; r < dimensionList.Length; r++)
                    {
                        if (dimensionList[r] != r)
                            isIdentity = false;
                    }

                    if (isIdentity)
                    {
                        for (int s = 0; s < recordCount; s++)
                            records[s] = s;
                        return GmsManager.ErrorType.none;
                    }
                }
            }
            catch (Exception ex)
            {
                // Each stage logs its failure under its own error number before returning
                // CalculationError.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 24100", GmsManager.Severity.Normal, false);
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                // The keys are the data arrays of the axis dimensions, in axis order.
                int[][] keys = SelectDimensionData(values, dimensionList, count);

                if (worker != null && worker.CancellationPending)
                    return GmsManager.ErrorType.CancelError;

                // Key sizes are the domain size plus one in ShowCombinationOfAllInDomain mode, and
                // otherwise the listed element count. The value dimension, or an empty list, gets
                // valueCount.
                int[] keySizes = new int[count];
                for (int y = 0; y < count; y++)
                {
                    if (dimensionList.Length != 0 && dimensionList[y] < dimensionCount)
                        keySizes[y] = showHide == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain ? sizes[dimensionList[y]] + 1 : elements[dimensionList[y]].Count();
                    else
                        keySizes[y] = valueCount;
                }

                try
                {
                    // Variables and equations sort expanded keys, whose layout matches record
                    // numbers that span the values. The last argument is -bratezaLMUpPos - 1 when
                    // upLoInfo refers to this axis, and -1 otherwise; position 2 gives -3.
                    if (isVariableOrEquation)
                    {
                        // Inside this branch isVariableOrEquation is true, so valueDimension + 1
                        // is passed along with the direction data and the dimension list.
                        if (hasElementMapping)
                            AppShell.RecordSort.OMCANBPCCGDDGCNAPAELLHHILGHJADLNDHJF(worker, ExpandByValues(keys, dimensionList, count), directionData, dimensionList, count, valueDimension + (isVariableOrEquation ? 1 : 0), kind == GmsManager.ColumnRowsBoth.Col, keySizes, ref records, upLoInfo != null && upLoInfo.ColOderRow == kind ? -upLoInfo.bratezaLMUpPos - 1 : -1);
                        else
                            AppShell.RecordSort.OMCANBPCCGDDGCNAPAELLHHILGHJADLNDHJF(worker, ExpandByValues(keys, dimensionList, count), count, valueDimension, kind == GmsManager.ColumnRowsBoth.Col, keySizes, ref records, upLoInfo != null && upLoInfo.ColOderRow == kind ? -upLoInfo.bratezaLMUpPos - 1 : -1);
                    }
                    else if (hasElementMapping)
                    {
                        // Other symbol types sort the unexpanded keys, passing direction data only
                        // when a mapping exists.
                        AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(worker, keys, directionData, dimensionList, count, valueDimension, kind == GmsManager.ColumnRowsBoth.Col, keySizes, ref records);
                    }
                    else
                    {
                        AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(worker, keys, count, valueDimension, kind == GmsManager.ColumnRowsBoth.Col, keySizes, ref records);
                    }
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 24103", GmsManager.Severity.Normal, false);
                    return GmsManager.ErrorType.CalculationError;
                }

                try
                {
                    if (worker != null && worker.CancellationPending)
                        return GmsManager.ErrorType.CancelError;

                    // Group starts come from the unexpanded keys; for variables and equations,
                    // IsSameAsPrevious splits the record numbers to match.
                    groupStarts = GetGroupStarts(kind, keys, dimensionList, count, records);
                    keys = null;
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 24104", GmsManager.Severity.Normal, false);
                    return GmsManager.ErrorType.CalculationError;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 24101", GmsManager.Severity.Normal, false);
                return GmsManager.ErrorType.CalculationError;
            }

            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Prepares the columns again with the records of the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyColumns(SymbolViews.SymbolViewData source)
        {
            // Reloads the settings without a worker, so this pass cannot be cancelled. It then
            // reruns only the column preparation, keeping the view's row starts.
            LoadSettings(source, null);

            // ToArray gives a fresh array, so the column pass does not rewrite the view's own
            // record array.
            int[] records = source.AGFJJDJNMNBOOJOPOOCLLCJFHLJOPLNIDKHA == null ? null : source.AGFJJDJNMNBOOJOPOOCLLCJFHLJOPLNIDKHA.ToArray();
            int[] rowStarts = source.KFGCOPIAIKDGNIKCMJILBANPJOGJNACAOELA;
            // A throwaway empty array for the aux parameter.
            int[] aux = new int[0];

            // Clears the two view fields that ApplyRowSorting hands to SortRows as its columns and
            // ascending arguments.
            source.BJCDPFFBDFLFAJNCIMNNKLNOPHJIAAHOPEPO = null;
            source.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE = null;

            PrepareColumns(ref records, ref ColumnGroupStarts, ref aux);

            RecordIndex = records;
            RowGroupStarts = rowStarts;
            // Clears the view flag that LoadSettings copied into sourceFlag.
            source.ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL = false;
        }

        /// <summary>
        /// Sorts the rows of the source by its sort columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyRowSorting(SymbolViews.SymbolViewData source)
        {
            // Reloads the settings without a worker and sorts the rows of the view's page, which
            // is passed by ref so SortRows can write its starts back. RowGroupStarts is then taken
            // from the view's own field, replacing what SortRows assigned.
            LoadSettings(source, null);
            SortRows(ref source.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, source.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE, source.BJCDPFFBDFLFAJNCIMNNKLNOPHJIAAHOPEPO);
            RowGroupStarts = source.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA;
        }

        /// <summary>
        /// Prepares the record index and the rows of the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareRowIndex(SymbolViews.SymbolViewData source, AppShell.TimedWorker backgroundWorker)
        {
            // Without this view field, nothing is loaded or changed.
            if (source.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG == null)
                return;

            // Here the worker comes from a different view field than in Prepare.
            LoadSettings(source, source.LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP);

            // Builds and filters the record index, then runs only the row pass. The results go to
            // RecordIndexCopy, RowGroupStarts and AuxiliaryIndex, while RecordIndex keeps its
            // value.
            int[] records = BuildRecordIndex();
            int[] rowStarts = null;
            int[] aux = new int[0];
            hasElementMapping = source.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null;

            bool isIdentity;
            PrepareRows(ref records, ref rowStarts, ref aux, out isIdentity);

            RecordIndexCopy = records;
            RowGroupStarts = rowStarts;
            AuxiliaryIndex = aux;
        }

        /// <summary>
        /// Yields the indices 0 .. count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[] CreateIdentity(int count)
        {
            // Starting order for the sort in SortColumns; a count of 0 gives an empty array.
            int[] result = new int[count];

            for (int c = 0; c < count; c++)
                result[c] = c;

            return result;
        }

        /// <summary>
        /// Puts each value at its given position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] Permute(int[] positions, double[] values)
        {
            // Scatters the values so that result[positions[e]] = values[e]; positions must be a
            // permutation of 0..n-1. Example: positions {2,0,1} and values {a,b,c} give {b,c,a}.
            double[] result = new double[values.Length];

            for (int e = 0; e < values.Length; e++)
                result[positions[e]] = values[e];

            return result;
        }

        /// <summary>
        /// Sorts the order by the given columns, the last column first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortByColumns(int[] columns, bool[] ascending, ZALTARIA.GdxPage symbol, ref int[] order)
        {
            // Applies the columns from last to first, so the first listed column is sorted last.
            // Each pass reads that column's values afresh through a new SymbolValueTable and
            // reorders order through ref. isAscending picks one of two RecordSort routines, and
            // ascending needs at least as many entries as columns.
            for (int g = columns.Length - 1; g >= 0; g--)
            {
                int column = columns[g];
                bool isAscending = ascending[g];

                SymbolValues.SymbolValueTable reader = new SymbolValues.SymbolValueTable();
                reader.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, column, 0, symbol.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, new string[0]);
                double[] values = reader.NCIMEMOIGDLDGAFLEIEJIJGFGPMJFEDDIIGA();

                // A column that yields no values is skipped and leaves the order as it is.
                if (values.Length == 0)
                    continue;

                if (isAscending)
                    AppShell.RecordSort.IOCMNJNIEBAGJFGIMJMINHHAGOPNOANPCLPB(values, ref order);
                else
                    AppShell.RecordSort.NGAOCOMDIKMLGPLDFJBBKHNCKPEJKPMADINL(values, ref order);
            }
        }

        /// <summary>
        /// Sorts the row groups of the symbol by the given columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SortRows(ref ZALTARIA.GdxPage symbol, int[] columns, bool[] ascending)
        {
            // Stays null when the page's PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO field is null, and
            // the page's starts are then set to null as well.
            int[] rowStarts = null;

            if (symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO != null)
            {
                // The row count is the number of existing starts when there are any, and otherwise
                // the length of the first inner array.
                int count = symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA == null
                    ? symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].Length
                    : symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.Length;

                int[] starts;
                // The existing starts are copied, so the reordering does not write into the array
                // being read.
                if (symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA != null)
                {
                    starts = symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.ToArray();
                }
                else
                {
                    // Without starts, every row forms its own group: 0..count-1.
                    starts = new int[count];
                    for (int i = 0; i < count; i++)
                        starts[i] = i;
                }

                // With no rows it returns false and leaves both the page and RowGroupStarts
                // untouched.
                if (starts.Length == 0)
                    return false;

                int[] order = new int[count];
                for (int m = 0; m < order.Length; m++)
                    order[m] = m;

                SortByColumns(columns, ascending, symbol, ref order);

                rowStarts = new int[count];
                // Reorders the starts by the sorted order. Example: starts {0,4,9} with order
                // {2,0,1} give {9,0,4}.
                for (int o = 0; o < order.Length; o++)
                    rowStarts[o] = starts[order[o]];
            }

            // Columns are sorted as well when the page's mode is in ShowCombinationsHash.
            if (GmsManager.Base.ShowCombinationsHash.Contains(symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
                SortColumns(ref symbol, columns, ascending);

            // The field and the page receive the same array.
            RowGroupStarts = rowStarts;
            symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA = rowStarts;
            return true;
        }

        /// <summary>
        /// Sorts the columns of the symbol and stores the order and the positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortColumns(ref ZALTARIA.GdxPage symbol, int[] columns, bool[] ascending)
        {
            // Sorts an identity order over the page's column count, then stores it together with
            // its inverse on the page. Example: order {1,2,0} gives positions {2,0,1}.
            int count = symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            int[] order = CreateIdentity(count);

            SortByColumns(columns, ascending, symbol, ref order);

            int[] positions = new int[order.Length];
            for (int h = 0; h < order.Length; h++)
                positions[order[h]] = h;

            symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA = order;
            symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMOBDBEHGHNPGNKFHKINDFIIAHLEBDFLCMMN = positions;
        }

        /// <summary>
        /// Resets the sorting of the symbol.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyRowSorting(ref ZALTARIA.GdxPage symbol, int[] sortColumns, List<bool> SortAscendingTrueJeSpaltenNummern)
        {
            // Only sets this one page field to null; the column list and the ascending list are
            // not used.
            symbol.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LOFJJFNHCGDJCGHJOBIHLKCIDDPCPCAENKKI = null;
        }

        /// <summary>
        /// Constructor of the Class GmsManagerPrepare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GmsManagerPrepare()
        {
            // Every field stays at its default. The constructor makes one static call, and the
            // rest is set later by LoadSettings and the entry methods.
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
    }
}
