/*
 * Holds the state behind a table that lists one symbol's records by its domains. A background load
 * fills the records, the per-domain element lists, the text widths and the level tooltips, and
 * sets a default layout in which every domain is a column. The domain lists can be widened with
 * universe or GDX-read elements and later restored. Initialize trims fixed domains, computes
 * place-value multipliers and starts a calculation worker, whose completion sizes the table and
 * then either filters or rebuilds it through a TableBuilder. Scrolling goes through two UI timers
 * that take turns, so only one visible-window rebuild is pending at a time. An index equal to
 * DomainCount in the row or column domain arrays stands for the extra level axis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace TalroDor
{
    internal partial class ListDomainsManager : IDisposable
    {
        /// <summary>
        /// Per-domain element lists taken from DomainElements in BuildFilteredDomains, before any
        /// widening. ResetFilteredDomains copies them back, and IsIncomplete and the max
        /// calculations use them as the original, unwidened sizes.
        /// </summary>
        internal int[][] SymbolsAndDomains;
        /// <summary>
        /// Per-domain element lists after widening with universe or GDX-read elements.
        /// ApplyFilteredDomains copies them into DomainElements, and IsIncomplete uses their
        /// lengths as the full domain sizes.
        /// </summary>
        internal int[][] ElementsInDomain;
        internal bool ShowCombinationsHashvar;
        /// <summary>
        /// Set to true by BuildFilteredDomains when some domain is "*" or a key of UniverseSets. It
        /// also selects the widening branch there, and ApplyFilteredDomains copies it into
        /// ShowUniverse.
        /// </summary>
        private bool NotDispose;
        private GmsManagerShared.ListDomainsForm LMShowParameters;
        internal GmsManager.BratezaSymbolVereinfachtStruct SymbolInHistory;
        internal ListDomainsData.DomainTextLoader DomElText_RemElLevels_lower_Boundary;
        internal ListDomainsData.ListDomainsPage DomElText_RemElLevels_Boundary;
        private bratezaLMUpLoStruct InitLMUpLoStruct;

        /// <summary>
        /// Display mode copied from the settings in Initialize. When it is in ShowCombinationsHash,
        /// multipliers are computed and CalculateSizes counts the full cross product of domain
        /// elements.
        /// </summary>
        internal GmsManager.ShowHideEnum ShowingType;

        internal Font InCellTextDrawFontFont;
        internal Font SortArrowsFont;
        internal Font TableHeader;
        /// <summary>
        /// Level values returned by the table builder for the visible window. They are cleared when
        /// a calculation completes and pushed to the grid by both scroll timers.
        /// </summary>
        internal bratezaLMUpLoEnum[] GLLCElmsLevelsVals;
        internal Dictionary<bratezaLMUpLoEnum, double> LMToolTip;
        /// <summary>
        /// Armed by UpdatePosition. Its handler rebuilds the visible window at the requested
        /// position without clamping.
        /// </summary>
        internal UITimer AnmeldungTimerListdomains;
        /// <summary>
        /// Armed by UpdatePositionClamped. Its handler clamps the requested position to the table
        /// bounds before rebuilding and keeps the current column headers.
        /// </summary>
        internal UITimer SaveClosingTimer;
        /// <summary>
        /// Drives the full rebuild in UpDateTablelDisplayTimer_Elapsed, which RefreshTable also
        /// calls directly.
        /// </summary>
        private UITimer UpDateTablelDisplayTimer;

        /// <summary>
        /// Each of the four workers has DoWork, ProgressChanged and RunWorkerCompleted handlers in
        /// this class. Dispose cancels each worker and detaches those handlers.
        /// </summary>
        internal GmsManagerShared.ListDomainsWorker DomainLoadWorker;
        internal GmsManagerShared.ListDomainsWorker CalculationWorker;
        internal GmsManagerShared.ListDomainsWorker MarkingWorker;
        internal GmsManagerShared.ListDomainsWorker FilterWorker;
        /// <summary>
        /// When true, ApplyFilteredDomains first merges the current DomainElements into
        /// ElementsInDomain. ResetFilteredDomains instead saves DomainElements into
        /// ElementsInDomain. Both methods clear the flag at the end.
        /// </summary>
        internal bool ReloadFilteredDomains;
        internal bool HideOnlyOneElement;
        internal bool HasLMUpLo;
        private bool LoadCancelled;
        internal bool IsDisposed;
        internal bool FilterActive;
        internal bool MarkingActive;
        private bool MarkingDone;
        /// <summary>
        /// Read when the calculation worker ends cancelled. If it is true, the flag is cleared and
        /// the worker is started once more.
        /// </summary>
        private bool RecalculatePending;
        private bool KeepPosition;
        private bool SortKeysAscending;
        internal bool MarkSpecialElements;
        internal bool AddSpecialElementInBackgroundOne;
        internal bool IsFormerShown;
        internal bool ShowUniverse;
        internal bool[] MarkedRows;
        internal bool CalculationRunning;
        internal bool[] RowFlags;
        internal bool[] DomainFiltered;
        internal bool[] FixedDomain;
        internal bool[] ColumnFlags;
        internal bool ColumnsIncomplete;
        internal bool RowsIncomplete;
        internal int LMUpLoTextWidth;
        /// <summary>
        /// Number of domains of the symbol, set when the load completes. Used as a domain index,
        /// this value means the level axis, whose size is LMUpLoValueCount.
        /// </summary>
        internal int DomainCount;
        internal int LastFilterRow;
        internal int LastFilterColumn;
        internal int ElementCount;
        internal int TotalWidth;
        internal int VisibleColumnCount;
        internal int MaxTextLength;
        internal int RowCount;
        internal int ColumnCount;
        internal int CompareRowIndex;
        internal int FirstRow;
        internal int FirstColumn;
        /// <summary>
        /// Position requested by UpdatePosition or UpdatePositionClamped. The timer handlers copy
        /// it into FirstRow and FirstColumn, and the clamped handler bounds it by the table size
        /// first.
        /// </summary>
        internal int RequestedFirstRow;
        internal int RequestedFirstColumn;
        internal int CombinationColumnCount;
        internal int CombinationRowCount;
        internal int LMUpLoValueCount;
        /// <summary>
        /// Largest element number in each domain, or 0 when the domain is empty.
        /// </summary>
        internal int[] MaxElementPerDomain;
        /// <summary>
        /// One width per domain, plus one trailing entry for the level column when HasLMUpLo is
        /// set.
        /// </summary>
        internal int[] HeaderWidths;
        /// <summary>
        /// Ordered domain indices placed on the row and column axes. These arrays are the input to
        /// the multipliers, the sizes and the header building.
        /// </summary>
        internal int[] RowDomains;
        internal int[] ColumnDomains;
        internal int[] SpareIndices;
        internal int[] DomainTextWidths;
        internal int[] RowWidths;
        internal int[] UnusedIndices;
        internal int[] ColumnPositions;
        /// <summary>
        /// Fixed element per domain. A value of -1 or less means the domain is not fixed.
        /// RemoveFixedDomains writes 0 into this array for any domain that has exactly one element.
        /// </summary>
        internal int[] FixedElements;
        internal int[] RowIndices;
        internal int[] ColumnIndices;
        internal int[] ValueIndices;
        /// <summary>
        /// Place value of each axis domain in a row-major numbering of element combinations. These
        /// arrays are only set in combination display mode and are null otherwise.
        /// </summary>
        internal int[] ColumnMultipliers;
        internal int[] RowMultipliers;
        internal int[] SelectedColumns;
        internal int[] MarkedColumns;
        internal int[] FilterIndices;
        internal int[] PreviousSelection;
        internal int[] SelectedRows;
        internal int[] PreviousColumnSelection;
        internal int[] CachedRows;
        internal int[][] Records;
        internal int[][] DomainElements;
        internal int[][] SelectedDomainElements;
        internal int[][] SortPermutation;
        internal int[][] SortedDomainElements;
        internal int[] RowMarkers;

        internal int[] Pjx;

        internal double[] LowerBoundary;
        internal double[][] LowerUpperDomainElementTuleMatrix;
        internal double[][] UpperBoundary;
        internal double[][] UserTuleMatrix;
        private static string LastSymbolName;
        internal int[] FilterRows;

        internal List<string> Domains;
        internal string[] DomainsByUser;
        internal int[][] ElementnumbersInDomains;
        internal int[][] Tuples;

        /// <summary>
        /// Builds SymbolsAndDomains, ElementsInDomain and MaxElementPerDomain from the loaded
        /// DomainElements. Domains of type "*" get every UEL number, domains found in AliasSets get
        /// the extra elements read from the GDX file, and all other domains keep their own
        /// elements.
        /// </summary>
        internal void BuildFilteredDomains()
        {
            UelData.UelLookupTables uelLookup = DomElText_RemElLevels_Boundary.UelLookup;
            for (int b = 0; b < SymbolInHistory.Domains.Length; b++)
            {
                string domainName = SymbolInHistory.Domains[b];
                // Any universe domain switches the whole method to the widening branch. The name
                // is upper-cased because the universe lookup is keyed by upper-case names.
                if (domainName == "*" || uelLookup.UniverseSets.ContainsKey(domainName.ToUpper()))
                {
                    NotDispose = true;
                }
            }

            MaxElementPerDomain = new int[DomainCount];
            // No universe domain: each domain keeps exactly its own elements, copied so later
            // edits to one list do not show up in the other.
            if (!NotDispose)
            {
                // ApplyFilteredDomains and ResetFilteredDomains replace DomainElements entries
                // with new arrays rather than editing them in place. Because of that, this
                // snapshot keeps the originally loaded lists.
                SymbolsAndDomains = DomainElements.ToArray();
                ElementsInDomain = new int[SymbolInHistory.Domains.Length][];
                for (int d = 0; d < SymbolInHistory.Domains.Length; d++)
                {
                    ElementsInDomain[d] = DomainElements[d].ToArray();
                    MaxElementPerDomain[d] = DomainElements[d].Length == 0 ? 0 : DomainElements[d].Max();
                }
                return;
            }

            SymbolsAndDomains = DomainElements.ToArray();
            ElementsInDomain = new int[DomainElements.Length][];
            for (int e = 0; e < SymbolInHistory.Domains.Length; e++)
            {
                string domainName = SymbolInHistory.Domains[e];
                if (domainName == "*")
                {
                    // A "*" domain becomes the union of its own elements and every UEL number from
                    // 1 to UelList.Count minus 1; index 0 is not added. For example, with 5 UELs
                    // and own elements {2, 7}, the result holds 1, 2, 3, 4 and 7. The maximum is
                    // still taken from the own elements only.
                    var allElements = new HashSet<int>(SymbolsAndDomains[e]);
                    for (int h = 1; h < DomElText_RemElLevels_Boundary.UelList.Count; h++)
                    {
                        allElements.Add(h);
                    }
                    ElementsInDomain[e] = allElements.ToArray();
                    MaxElementPerDomain[e] = SymbolsAndDomains[e].Length == 0 ? 0 : SymbolsAndDomains[e].Max();
                    continue;
                }

                // Domains missing from AliasSets keep their loaded elements, even if they were
                // found in UniverseSets.
                if (!uelLookup.AliasSets.ContainsKey(domainName.ToUpper()))
                {
                    ElementsInDomain[e] = DomainElements[e].ToArray();
                    MaxElementPerDomain[e] = SymbolsAndDomains[e].Length == 0 ? 0 : SymbolsAndDomains[e].Max();
                    continue;
                }

                // The domain set's own records are read from the GDX file, falling back to the "*"
                // symbol when the name is not found. A nonzero status from Open, FindSymbol or
                // DataReadRawStart ends the whole method at once, so this domain and any later
                // ones get no ElementsInDomain entry.
                var knownElements = new HashSet<int>(SymbolsAndDomains[e]);
                string errorMessage = "";
                var reader = new GmsManagerShared.GdxReader(LMShowParameters, ref errorMessage);
                int errorNumber = 0;
                if (reader.Open(DomElText_RemElLevels_Boundary.GdxFileName, ref errorNumber) != 0)
                {
                    return;
                }

                int symbolNumber = 0;
                if (reader.FindSymbol(domainName, ref symbolNumber, false) != 0 && reader.FindSymbol("*", ref symbolNumber, false) != 0)
                {
                    return;
                }

                int recordCount = 0;
                if (reader.DataReadRawStart(symbolNumber, ref recordCount) != 0)
                {
                    return;
                }

                int[] readElements = new int[recordCount];
                // Each raw record is read one at a time, and only its first key is kept as an
                // element number.
                for (int r = 0; r < recordCount; r++)
                {
                    int[] keys = new int[1];
                    double[] values = new double[1];
                    int dimension = 0;
                    reader.DataReadRaw(ref keys, ref values, ref dimension);
                    readElements[r] = keys[0];
                }

                reader.DataReadDone();
                reader.Close();

                // The result has one slot per record read. The symbol's own elements come first,
                // in set order, followed by the read elements it lacks. The fill relies on every
                // own element appearing among the read ones in ascending order.
                ElementsInDomain[e] = new int[readElements.Length];
                int x = 0;
                foreach (int element in knownElements)
                {
                    ElementsInDomain[e][x++] = element;
                }

                int[] sortedKnown = knownElements.ToArray();
                Array.Sort(sortedKnown);
                int k = 0;
                // This is a merge walk with a pointer into the sorted own elements. For example,
                // with own {3, 5} and read 1, 3, 4, 5, the pointer skips 3 and 5, so the result is
                // 3, 5, 1, 4, which fills all four slots.
                for (int j = 0; j < readElements.Length; j++)
                {
                    if (k < sortedKnown.Length && sortedKnown[k] == readElements[j])
                    {
                        k++;
                    }
                    else
                    {
                        ElementsInDomain[e][x++] = readElements[j];
                    }
                }

                MaxElementPerDomain[e] = SymbolsAndDomains[e].Length == 0 ? 0 : SymbolsAndDomains[e].Max();
            }
        }

        /// <summary>
        /// Switches the active DomainElements to the widened lists in ElementsInDomain and
        /// recomputes each maximum. It also sets ShowUniverse from the universe flag that
        /// BuildFilteredDomains found.
        /// </summary>
        internal void ApplyFilteredDomains()
        {
            ShowUniverse = NotDispose;
            if (ReloadFilteredDomains)
            {
                // Union of the current elements and the widened ones. This keeps any elements
                // added to DomainElements since the last build.
                for (int a = 0; a < SymbolInHistory.Domains.Length; a++)
                {
                    var elements = new HashSet<int>(DomainElements[a]);
                    int[] filtered = ElementsInDomain[a];
                    for (int e = 0; e < filtered.Length; e++)
                    {
                        elements.Add(filtered[e]);
                    }
                    ElementsInDomain[a] = elements.ToArray();
                }
            }

            // New arrays are assigned, so ElementsInDomain and SymbolsAndDomains are not changed
            // by later edits to DomainElements.
            for (int g = 0; g < SymbolInHistory.Domains.Length; g++)
            {
                DomainElements[g] = ElementsInDomain[g].ToArray();
                MaxElementPerDomain[g] = DomainElements[g].Length == 0 ? 0 : DomainElements[g].Max();
            }

            for (int h = 0; h < SymbolInHistory.Domains.Length; h++)
            {
                DomainElements[h] = ElementsInDomain[h].ToArray();
                MaxElementPerDomain[h] = DomainElements[h].Length == 0 ? 0 : DomainElements[h].Max();
            }

            ReloadFilteredDomains = false;
        }

        /// <summary>
        /// The inverse of ApplyFilteredDomains. It restores DomainElements and the maxima from the
        /// snapshot taken at load time and turns ShowUniverse off.
        /// </summary>
        internal void ResetFilteredDomains()
        {
            if (ReloadFilteredDomains)
            {
                // Before restoring, the current lists are saved as the widened lists, so a later
                // ApplyFilteredDomains brings them back.
                for (int a = 0; a < SymbolInHistory.Domains.Length; a++)
                {
                    ElementsInDomain[a] = DomainElements[a].ToArray();
                }
            }

            ShowUniverse = false;
            for (int b = 0; b < SymbolInHistory.Domains.Length; b++)
            {
                DomainElements[b] = SymbolsAndDomains[b].ToArray();
                MaxElementPerDomain[b] = SymbolsAndDomains[b].Length == 0 ? 0 : SymbolsAndDomains[b].Max();
            }

            ReloadFilteredDomains = false;
        }

        /// <summary>
        /// Width left for the table: the client width minus the set/parameter splitter and the file
        /// list splitter when those panels are shown, minus a scrollbar. For example, a 1000-wide
        /// client with only a 300-wide set panel leaves 700 minus the scrollbar width.
        /// </summary>
        internal int AvailableWidth
        {
            get
            {
                int setParVarWidth = BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue
                    ? BaseUni.SteuerungsDateiInformationen.splitSetParVarVsTabControl
                    : 0;
                int fileListWidth = BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue
                    ? BaseUni.SteuerungsDateiInformationen.SplitLinksVsFiles
                    : 0;
                Size clientSize = LMShowParameters.ClientSize;
                return clientSize.Width - setParVarWidth - fileListWidth - GmsManagerShared.LayoutConstants.ScrollBarWidth;
            }
        }

        /// <summary>
        /// Finalizer path. Dispose(false) only sets IsDisposed, and workers and timers are left
        /// alone.
        /// </summary>
        ~ListDomainsManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its cleanup only once, because IsDisposed is checked and set first. Only an
        /// explicit Dispose cancels the workers, detaches their handlers, disposes the timers and
        /// drops the large arrays.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            if (!disposing)
            {
                return;
            }

            if (CalculationWorker != null)
            {
                CalculationWorker.CancelWork();
                CalculationWorker.DoWork -= CalculationWorker_DoWork;
                CalculationWorker.ProgressChanged -= CalculationWorker_ProgressChanged;
                CalculationWorker.RunWorkerCompleted -= CalculationWorker_RunWorkerCompleted;
                CalculationWorker.DisposeWorker();
            }

            if (DomainLoadWorker != null)
            {
                DomainLoadWorker.CancelWork();
                DomainLoadWorker.DoWork -= DomainLoadWorker_DoWork;
                DomainLoadWorker.ProgressChanged -= DomainLoadWorker_ProgressChanged;
                DomainLoadWorker.RunWorkerCompleted -= DomainLoadWorker_RunWorkerCompleted;
                DomainLoadWorker.DisposeWorker();
            }

            if (FilterWorker != null)
            {
                FilterWorker.CancelWork();
                FilterWorker.DoWork -= FilterWorker_DoWork;
                FilterWorker.ProgressChanged -= FilterWorker_ProgressChanged;
                FilterWorker.RunWorkerCompleted -= FilterWorker_RunWorkerCompleted;
                FilterWorker.DisposeWorker();
            }

            if (MarkingWorker != null)
            {
                MarkingWorker.CancelWork();
                MarkingWorker.DoWork -= MarkingWorker_DoWork;
                MarkingWorker.ProgressChanged -= MarkingWorker_ProgressChanged;
                MarkingWorker.RunWorkerCompleted -= MarkingWorker_RunWorkerCompleted;
                MarkingWorker.DisposeWorker();
            }

            // The two scroll timers are handled together, so SaveClosingTimer is expected to exist
            // whenever AnmeldungTimerListdomains does.
            if (AnmeldungTimerListdomains != null)
            {
                AnmeldungTimerListdomains.Elapsed -= AnmeldungTimerListdomains_Elapsed;
                AnmeldungTimerListdomains.Dispose();
                SaveClosingTimer.Elapsed -= SaveClosingTimer_Elapsed;
                SaveClosingTimer.Dispose();
            }

            if (UpDateTablelDisplayTimer != null)
            {
                UpDateTablelDisplayTimer.Elapsed -= UpDateTablelDisplayTimer_Elapsed;
                UpDateTablelDisplayTimer.Dispose();
            }

            // Dropping these arrays lets the large index and element buffers be collected even
            // while something still refers to this manager.
            Records = null;
            DomainElements = null;
            ValueIndices = null;
            SortedDomainElements = null;
            SortPermutation = null;
            ColumnIndices = null;
            PreviousColumnSelection = null;
            CachedRows = null;
            SelectedRows = null;
            PreviousSelection = null;
            SelectedColumns = null;
            MarkedColumns = null;
            Pjx = null;
            RowMarkers = null;
            RowIndices = null;
        }

        /// <summary>
        /// Starts the filter calculation on FilterWorker with this manager as its argument. The
        /// completion handler then applies the resulting column indices.
        /// </summary>
        internal void CalculateFilter()
        {
            FilterWorker.RunWorker(this);
        }

        /// <summary>
        /// A cancelled or failed run changes nothing. DoWork catches exceptions and stores them in
        /// e.Result, so the result is checked through the error log before the cast, and that path
        /// logs it with code 10001.
        /// </summary>
        private void FilterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                return;
            }

            if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((Exception)e.Result, "Error 10001", DomElText_RemElLevels_Boundary, Severity.Normal);
                return;
            }

            try
            {
                var calculation = (ListDomainsCalculations.TableCalculation)e.Result;
                ColumnIndices = calculation.ColumnIndices;
                // The filtered column set differs from the old one, so the view and the requested
                // position are reset to the top-left before the rebuild.
                FirstRow = 0;
                FirstColumn = 0;
                RequestedFirstColumn = 0;
                RequestedFirstRow = 0;
                FilterActive = true;
                RefreshTable();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10002", DomElText_RemElLevels_Boundary, Severity.Normal);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It computes only the filtered column indices and never
        /// touches the UI.
        /// </summary>
        private void FilterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Stopwatch.StartNew();
                var calculation = new ListDomainsCalculations.TableCalculation();
                calculation.CalculateFilter((ListDomainsManager)e.Argument);
                e.Result = calculation;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Starts the marking calculation on MarkingWorker. Its completion stores the selected rows
        /// and columns and refreshes the marker control.
        /// </summary>
        internal void CalculateMarking()
        {
            MarkingWorker.RunWorker(this);
        }

        private void MarkingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                return;
            }

            if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((Exception)e.Result, "Error 10010", DomElText_RemElLevels_Boundary, Severity.Normal);
                return;
            }

            try
            {
                var calculation = (ListDomainsCalculations.TableCalculation)e.Result;
                SelectedColumns = calculation.SelectedColumns;
                MarkedColumns = calculation.ColumnIndices;
                SelectedRows = calculation.SelectedRows;
                // MarkingDone tells the next calculation completion to switch MarkingActive on,
                // and that completion clears the flag again.
                MarkingDone = true;
                DomElText_RemElLevels_Boundary.GetMarker().Refresh();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10011", DomElText_RemElLevels_Boundary, Severity.Normal);
            }
        }

        private void MarkingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void MarkingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var calculation = new ListDomainsCalculations.TableCalculation();
                calculation.CalculateMarking((ListDomainsManager)e.Argument, MarkingWorker);
                e.Result = calculation;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Removes fixed domains from an axis array passed by reference. The level axis,
        /// DomainCount, is always kept. A domain with one element is forced to fixed element 0. Any
        /// domain whose FixedElements entry is 0 or more is dropped and flagged in FixedDomain. For
        /// example, with DomainCount 3, [0, 1, 3] and FixedElements[1] = 2, the result is [0, 3].
        /// </summary>
        private void RemoveFixedDomains(ref int[] domains)
        {
            // Created on the first call and reused on the second, so the row and column passes
            // flag fixed domains in one shared array.
            FixedDomain = FixedDomain ?? new bool[DomainCount];
            var keptDomains = new List<int>();
            for (int c = 0; c < domains.Length; c++)
            {
                if (domains[c] == DomainCount)
                {
                    keptDomains.Add(domains[c]);
                    continue;
                }

                if (DomainElements[domains[c]].Length == 1)
                {
                    FixedElements[domains[c]] = 0;
                }

                if (FixedElements[domains[c]] <= -1)
                {
                    keptDomains.Add(domains[c]);
                }
                else
                {
                    FixedDomain[domains[c]] = true;
                }
            }

            domains = keptDomains.ToArray();
        }

        /// <summary>
        /// Recomputes FixedDomain from scratch. Fixed domains are only trimmed when the setting to
        /// hide one-element domains is on and fixed elements were supplied.
        /// </summary>
        private void RemoveHiddenDomains()
        {
            FixedDomain = null;
            if (!HideOnlyOneElement)
            {
                return;
            }

            if (FixedElements != null)
            {
                RemoveFixedDomains(ref RowDomains);
                RemoveFixedDomains(ref ColumnDomains);
            }
        }

        /// <summary>
        /// Mixed-radix place values for an axis. The last domain gets 1, and each earlier one gets
        /// the next multiplier times the next domain's size. That size is LMUpLoValueCount for the
        /// level axis, the selected count for a filtered domain, or the element count otherwise.
        /// For example, sizes 4, 3, 2 give [6, 2, 1].
        /// </summary>
        private int[] CalculateMultipliers(int[] domains)
        {
            int[] multipliers = new int[domains.Length];
            if (domains.Length == 0)
            {
                return multipliers;
            }

            multipliers[domains.Length - 1] = 1;
            for (int c = domains.Length - 2; c >= 0; c--)
            {
                int next = domains[c + 1];
                long product = (long)multipliers[c + 1] * (next == DomainCount
                    ? LMUpLoValueCount
                    : DomainFiltered[next] ? SelectedDomainElements[next].Length : DomainElements[next].Length);
                // A product above int.MaxValue is stored as -1. Earlier entries then multiply that
                // -1 and turn negative, which CalculateSizes passes on as a negative count.
                multipliers[c] = product <= int.MaxValue ? (int)product : -1;
            }

            return multipliers;
        }

        /// <summary>
        /// Both arrays are reset to null first, so outside combination display mode they stay null
        /// and CalculateSizes does not read them.
        /// </summary>
        private void CalculateAllMultipliers()
        {
            RowMultipliers = null;
            ColumnMultipliers = null;
            if (!GmsManager.Base.ShowCombinationsHash.Contains(ShowingType))
            {
                return;
            }

            RowMultipliers = CalculateMultipliers(RowDomains);
            ColumnMultipliers = CalculateMultipliers(ColumnDomains);
        }

        /// <summary>
        /// Stores the layout chosen by the caller and reads the display settings. It then builds
        /// the header widths, trims fixed domains, computes the multipliers and starts the
        /// calculation worker. DomainTextWidths is only set by the load completion, so this call
        /// has to come after the domains are loaded.
        /// </summary>
        internal void Initialize(List<GmsManager.SetInformationenImPanelSelektiertStruct> SetInformationenImPanelSelektiert, bratezaLMUpLoStruct lmUpLo, int[] rowDomains, int[] columnDomains, int[] fixedElements, string[] domainsByUser, bool keepPosition, int firstRow, int firstColumn, bool markSpecialElements, bool addSpecialElementInBackground)
        {
            FixedElements = fixedElements;
            InitLMUpLoStruct = lmUpLo;
            KeepPosition = keepPosition;
            PreviousColumnSelection = null;
            RowDomains = rowDomains;
            ColumnDomains = columnDomains;
            DomainsByUser = domainsByUser;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            RequestedFirstColumn = firstColumn;
            RequestedFirstRow = firstRow;
            MarkSpecialElements = markSpecialElements;
            AddSpecialElementInBackgroundOne = addSpecialElementInBackground;
            PreviousSelection = null;
            SteuerungsDateiInformationenStruct settings = BaseUni.SteuerungsDateiInformationen;
            ShowingType = settings.ShowHide;
            HideOnlyOneElement = settings.HideOnlyOneElement;
            MarkingActive = DomElText_RemElLevels_Boundary.MarkingEnabled;
            HasLMUpLo = lmUpLo != null;
            DomElText_RemElLevels_lower_Boundary = new ListDomainsData.DomainTextLoader(this);
            DomElText_RemElLevels_lower_Boundary.Initialize(SymbolInHistory, LMShowParameters.SourceName);
            int extraColumn = 0;
            if (HasLMUpLo)
            {
                extraColumn = 1;
            }

            // For example, 3 domains with levels present give four widths, and the last one is
            // LMUpLoTextWidth.
            HeaderWidths = new int[DomainCount + extraColumn];
            for (int s = 0; s < DomainCount; s++)
            {
                HeaderWidths[s] = DomainTextWidths[s];
            }

            LMUpLoValueCount = 0;
            if (HasLMUpLo)
            {
                HeaderWidths[DomainCount] = LMUpLoTextWidth;
                LMUpLoValueCount = lmUpLo.bratezaLMUpLoValsArray.Length;
            }

            // Fixed domains are trimmed before the multipliers are computed, because the
            // multipliers must match the axis arrays that the calculation actually uses.
            RemoveHiddenDomains();
            CalculateAllMultipliers();
            CalculationWorker.RunWorker(this);
        }

        /// <summary>
        /// Reports whether an axis count differs from the full cross product of its domain sizes.
        /// Any "*" domain always counts as incomplete. An empty axis, or an axis holding only the
        /// level axis, never does. For example, domains of size 3 and 4 with count 10 give 12,
        /// which differs from 10, so the result is true.
        /// </summary>
        private bool IsIncomplete(int[] domains, int count)
        {
            if (domains.Length == 0)
            {
                return false;
            }

            if (domains.Length == 1 && domains[0] == DomainCount)
            {
                return false;
            }

            int product = 1;
            for (int f = 0; f < domains.Length; f++)
            {
                int domain = domains[f];
                if (domain != DomainCount && SymbolInHistory.Domains[domain] == "*")
                {
                    return true;
                }

                if (domain == DomainCount)
                {
                    product *= InitLMUpLoStruct.bratezaLMUpLoValsArray.Length;
                }
                else if (SelectedDomainElements != null && SelectedDomainElements[domain] != null)
                {
                    // For a domain with a selection, the size is the widened count with the
                    // original elements replaced by the selected ones. For example, 10 widened, 6
                    // original and 2 selected give 6.
                    product *= ElementsInDomain[domain].Length - SymbolsAndDomains[domain].Length + SelectedDomainElements[domain].Length;
                }
                else
                {
                    product *= ElementsInDomain[domain].Length;
                }
            }

            return product != count;
        }

        /// <summary>
        /// Derives RowCount and ColumnCount from the calculation result, applies fallbacks for
        /// empty results, and in combination mode replaces both counts with the full cross product.
        /// It ends by setting the incomplete flags.
        /// </summary>
        private void CalculateSizes()
        {
            if (RowDomains.Length == 0)
            {
                RowCount = 1;
            }
            else if (ColumnDomains.Length == 1 && ColumnDomains[0] == DomainCount)
            {
                // When the level axis is the only column domain, each row holds one value per
                // level. For example, 30 value indices with 3 levels give 10 rows.
                RowCount = ValueIndices.Length / LMUpLoValueCount;
            }
            else if (RowIndices != null)
            {
                RowCount = RowIndices.Length;
            }
            else
            {
                RowCount = ValueIndices.Length / 1;
            }

            ColumnCount = ColumnIndices != null ? ColumnIndices.Length : Records[0].Length;

            // Empty results still show one row when there are real column domains, the selected
            // element count when the first row domain is filtered, and otherwise at least one row.
            if (RowCount == 0)
            {
                if (ColumnCount != 0 && ColumnDomains.Length != 0 && !(ColumnDomains.Length == 1 && ColumnDomains[0] == DomainCount))
                {
                    RowCount = 1;
                }
                else if (RowDomains.Length != 0 && DomainFiltered[RowDomains[0]])
                {
                    RowCount = SelectedDomainElements[RowDomains[0]].Length;
                }
                else
                {
                    RowCount = Records.Length == 0 || ValueIndices.Length == 0 ? 1 : ValueIndices.Length;
                }
            }

            if (ColumnCount == 0)
            {
                ColumnCount = 1;
            }

            // Combination mode counts every combination, not only those with records. The count is
            // the first multiplier times the first domain's size: RowMultipliers [6, 2, 1] with a
            // first domain of size 4 give 24 rows. An overflow gives -1.
            if (GmsManager.Base.ShowCombinationsHash.Contains(ShowingType))
            {
                CombinationColumnCount = ColumnCount;
                CombinationRowCount = RowCount;
                if (RowDomains.Length == 0)
                {
                    RowCount = 1;
                }
                else
                {
                    int firstRowDomain = RowDomains[0];
                    long rows = (long)RowMultipliers[0] * (firstRowDomain == DomainCount
                        ? LMUpLoValueCount
                        : DomainFiltered[firstRowDomain] ? SelectedDomainElements[firstRowDomain].Length : DomainElements[firstRowDomain].Length);
                    RowCount = rows <= int.MaxValue ? (int)rows : -1;
                    CombinationRowCount = RowCount;
                }

                if (ColumnDomains.Length == 0)
                {
                    ColumnCount = 1;
                }
                else
                {
                    int firstColumnDomain = ColumnDomains[0];
                    long columns = (long)ColumnMultipliers[0] * (firstColumnDomain == DomainCount
                        ? LMUpLoValueCount
                        : DomainFiltered[firstColumnDomain] ? SelectedDomainElements[firstColumnDomain].Length : DomainElements[firstColumnDomain].Length);
                    ColumnCount = columns <= int.MaxValue ? (int)columns : -1;
                    CombinationColumnCount = ColumnCount;
                }
            }

            ColumnsIncomplete = IsIncomplete(ColumnDomains, ColumnCount);
            RowsIncomplete = IsIncomplete(RowDomains, RowCount);
        }

        /// <summary>
        /// Sets CalculationFinished on every completion, then stores the row, column and value
        /// indices and sizes the table. When the counts are valid, it hands over to the filter
        /// worker or to a direct rebuild.
        /// </summary>
        private void CalculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Stopwatch.StartNew();
            DomElText_RemElLevels_Boundary.CalculationFinished = true;
            if (e.Cancelled || e.Error != null)
            {
                // Failures and plain cancellations stop here. A cancellation while a recalculation
                // is pending starts the worker once more.
                if (!e.Cancelled || !RecalculatePending)
                {
                    return;
                }

                try
                {
                    RecalculatePending = false;
                    CalculationWorker.RunWorker(this);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10006", DomElText_RemElLevels_Boundary, Severity.Normal);
                }
                return;
            }

            if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((Exception)e.Result, "Error 10003", DomElText_RemElLevels_Boundary, Severity.Normal);
                return;
            }

            try
            {
                CalculationRunning = false;
                var calculation = (ListDomainsCalculations.TableCalculation)e.Result;
                RowIndices = calculation.RowIndices;
                ColumnIndices = calculation.ColumnIndices;
                GLLCElmsLevelsVals = null;
                ValueIndices = calculation.ValueIndices;
                CalculateSizes();
                // A negative count means the combination count overflowed. ShowResults is still
                // called, but no table is built.
                if (RowCount < 0 || ColumnCount < 0)
                {
                    DomElText_RemElLevels_Boundary.ShowResults(KeepPosition, AddSpecialElementInBackgroundOne);
                    return;
                }

                if (MarkingActive)
                {
                    MarkedColumns = calculation.ColumnIndices;
                    SelectedRows = calculation.SelectedRows;
                    SelectedColumns = calculation.SelectedColumns;
                }

                RowMarkers = calculation.RowMarkers;
                Pjx = calculation.Pjx;
                if (MarkingDone)
                {
                    MarkingActive = true;
                }

                MarkingDone = false;
                ColumnPositions = new int[GmsManager.MathBase.Max(ColumnDomains.Length, 1)];
                RowWidths = new int[RowCount];
                for (int i = 0; i < RowWidths.Length; i++)
                {
                    // Every row starts at a default width of 70 until the table builder reports
                    // the real widths.
                    RowWidths[i] = 70;
                }

                MarkedRows = new bool[RowCount];
                // With an active filter, the rebuild happens in the filter completion, after the
                // filtered column indices have replaced the unfiltered ones.
                FilterActive = FilterIndices != null;
                if (FilterActive)
                {
                    CalculateFilter();
                }
                else
                {
                    RefreshTable();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10005", DomElText_RemElLevels_Boundary, Severity.Normal);
            }
        }

        private void CalculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The progress bar for this page is picked by its tab index. Any failure here is
                // logged and cancels the calculation instead of letting it run unreported.
                DomElText_RemElLevels_Boundary.MainForm.StatusBar.ProgressBars[DomElText_RemElLevels_Boundary.TabIndex].Value = e.ProgressPercentage;
                DomElText_RemElLevels_Boundary.MainForm.StatusBar.ProgressTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10004", DomElText_RemElLevels_Boundary, Severity.Normal);
                CalculationWorker.CancelWork();
            }
        }

        private void CalculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Stopwatch.StartNew();
                var calculation = new ListDomainsCalculations.TableCalculation();
                // A nonzero status from Calculate ends the run as cancelled. The completion
                // handler then restarts the calculation only if RecalculatePending is set.
                if (calculation.Calculate(LMShowParameters, (ListDomainsManager)e.Argument) != 0)
                {
                    e.Cancel = true;
                    CalculationWorker.CancelWork();
                    return;
                }

                e.Result = calculation;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Builds the headers and cells for the whole column range starting at FirstRow and
        /// FirstColumn. Unlike the timer rebuild, it leaves the level values and the compare row
        /// alone.
        /// </summary>
        internal void BuildTable()
        {
            double[][] cellValues = null;
            var builder = new TableBuilding.TableBuilder();
            builder.Initialize(this, FirstRow, FirstColumn, InitLMUpLoStruct, RowCount, ColumnCount, false, DomainsByUser);
            Tuples = builder.BuildHeaders(ColumnRowsBoth.Row, FirstColumn, ColumnCount, ColumnCount, ColumnDomains, ColumnIndices, InitLMUpLoStruct);
            builder.BuildCells(ref cellValues, ref ElementnumbersInDomains, ref RowWidths, ref TotalWidth);
            LowerBoundary = builder.LowerBoundary;
            FilterRows = builder.FilterRows;
            UpperBoundary = cellValues;
            builder.Dispose();
        }

        /// <summary>
        /// Full rebuild of the visible window, run either by the timer or directly through
        /// RefreshTable. The timer is disabled first, so each arming causes one rebuild.
        /// </summary>
        internal void UpDateTablelDisplayTimer_Elapsed(object sender, EventArgs args)
        {
            try
            {
                if (UpDateTablelDisplayTimer != null)
                {
                    UpDateTablelDisplayTimer.Enabled = false;
                }

                Stopwatch.StartNew();
                double[][] cellValues = null;
                var builder = new TableBuilding.TableBuilder();
                CompareColumnsEnum compareColumns = DomElText_RemElLevels_Boundary.GetSettings().CompareColumns;
                switch (compareColumns)
                {
                    // The compare row is the stored index, set to 0 if it is unset; -1 for no
                    // comparison; or the row above the first visible row, which is -1 at the top.
                    case CompareColumnsEnum.CompareWithSpecified:
                        if (DomElText_RemElLevels_Boundary.GetCompareSettings().CompareRowIndex == -1)
                        {
                            DomElText_RemElLevels_Boundary.GetCompareSettings().CompareRowIndex = 0;
                        }
                        CompareRowIndex = DomElText_RemElLevels_Boundary.GetCompareSettings().CompareRowIndex;
                        break;
                    case CompareColumnsEnum.CompareNo:
                        CompareRowIndex = -1;
                        break;
                    case CompareColumnsEnum.CompareWithPrevious:
                        CompareRowIndex = FirstRow - 1;
                        break;
                }

                builder.Initialize(this, FirstRow, FirstColumn, InitLMUpLoStruct, RowCount, VisibleColumnCount, false, DomainsByUser);
                // ColumnDomains and MarkedRows are only set once domains have loaded and a
                // calculation has completed. Before that, the rebuild stops here without showing
                // anything.
                if (ColumnDomains == null || MarkedRows == null)
                {
                    return;
                }

                Tuples = builder.BuildHeaders(ColumnRowsBoth.Row, FirstColumn, VisibleColumnCount, ColumnCount, ColumnDomains, ColumnIndices, InitLMUpLoStruct);
                builder.BuildCells(ref cellValues, ref ElementnumbersInDomains, ref RowWidths, ref TotalWidth);
                GLLCElmsLevelsVals = builder.GetLevels(ElementnumbersInDomains, Tuples, false);
                LowerBoundary = builder.LowerBoundary;
                FilterRows = builder.FilterRows;
                UpperBoundary = cellValues;
                builder.Dispose();
                // The manager can be disposed while the table is being built. In that case the
                // results are not shown.
                if (IsDisposed)
                {
                    return;
                }

                DomElText_RemElLevels_Boundary.ShowResults(KeepPosition, AddSpecialElementInBackgroundOne);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100019e", DomElText_RemElLevels_Boundary, Severity.Normal, false);
            }
        }

        /// <summary>
        /// Runs the rebuild at once on the calling thread instead of waiting for the timer.
        /// </summary>
        internal void RefreshTable()
        {
            UpDateTablelDisplayTimer_Elapsed(this, null);
        }

        /// <summary>
        /// Scroll rebuild armed by UpdatePosition. It moves to the requested position as given,
        /// rebuilds the window's cells, headers and levels, then updates and redraws the grid and
        /// reports the new first row to the scroll handler.
        /// </summary>
        internal void AnmeldungTimerListdomains_Elapsed(object sender, EventArgs args)
        {
            if (RowCount < 0 || ColumnCount < 0 || VisibleColumnCount < 0)
            {
                return;
            }

            try
            {
                AnmeldungTimerListdomains.Enabled = false;
                if (DomainElements == null || ColumnDomains == null)
                {
                    return;
                }

                // The previous window's buffers are cleared so the builder fills them fresh
                // through its ref arguments.
                ElementnumbersInDomains = null;
                Tuples = null;
                UpperBoundary = null;
                var builder = new TableBuilding.TableBuilder();
                FirstColumn = RequestedFirstColumn;
                FirstRow = RequestedFirstRow;
                int firstRow = FirstRow;
                // Initialize and UpdatePosition have separate try blocks, so the boundaries are
                // still taken and the grid is still redrawn if either one fails.
                try
                {
                    builder.Initialize(this, firstRow, FirstColumn, InitLMUpLoStruct, RowCount, VisibleColumnCount, false, DomainsByUser);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100020a", DomElText_RemElLevels_Boundary, Severity.Normal);
                }

                try
                {
                    builder.UpdatePosition(ref UpperBoundary, ref ElementnumbersInDomains, ref Tuples, ref RowWidths, ref GLLCElmsLevelsVals);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100020b", DomElText_RemElLevels_Boundary, Severity.Normal);
                }

                LowerBoundary = builder.LowerBoundary;
                FilterRows = builder.FilterRows;
                builder.Dispose();
                DomElText_RemElLevels_Boundary.Grid.GLLCElmsLevelsVals = GLLCElmsLevelsVals;
                DomElText_RemElLevels_Boundary.Grid.UpdateColumns();
                DomElText_RemElLevels_Boundary.Grid.UpdateRows();
                DomElText_RemElLevels_Boundary.Grid.Invalidate(true);
                DomElText_RemElLevels_Boundary.ScrollHandler.OnScroll(sender, new ScrollEventArgs(new Point(firstRow, 0)));
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100020", DomElText_RemElLevels_Boundary, Severity.Normal);
            }
        }

        /// <summary>
        /// Scroll rebuild armed by UpdatePositionClamped. It clamps the requested position to the
        /// last row and column. For example, a requested row of 120 with 100 rows becomes 99. It
        /// then rebuilds cells and levels but reuses the current column headers.
        /// </summary>
        internal void SaveClosingTimer_Elapsed(object sender, EventArgs args)
        {
            if (ColumnCount < 0 || RowCount < 0 || VisibleColumnCount < 0)
            {
                return;
            }

            try
            {
                SaveClosingTimer.Enabled = false;
                if (DomainElements == null || ColumnDomains == null || MarkedRows == null)
                {
                    return;
                }

                FirstColumn = GmsManager.MathBase.Min(RequestedFirstColumn, ColumnCount - 1);
                FirstRow = GmsManager.MathBase.Min(RequestedFirstRow, RowCount - 1);
                int firstRow = FirstRow;
                Stopwatch.StartNew();
                ElementnumbersInDomains = null;
                UpperBoundary = null;
                // Only the "compare with previous" mode depends on the first row, so only that
                // mode's compare index is updated here.
                if (DomElText_RemElLevels_Boundary.GetSettings().CompareColumns == CompareColumnsEnum.CompareWithPrevious)
                {
                    CompareRowIndex = FirstRow - 1;
                }

                var builder = new TableBuilding.TableBuilder();
                builder.Initialize(this, firstRow, FirstColumn, InitLMUpLoStruct, RowCount, VisibleColumnCount, false, DomainsByUser);
                // Tuples is passed by value, so the existing column headers are kept. The level
                // values come back through the out parameter.
                builder.UpdatePositionClamped(ref UpperBoundary, ref ElementnumbersInDomains, ref RowWidths, Tuples, out GLLCElmsLevelsVals);
                LowerBoundary = builder.LowerBoundary;
                FilterRows = builder.FilterRows;
                builder.Dispose();
                DomElText_RemElLevels_Boundary.Grid.GLLCElmsLevelsVals = GLLCElmsLevelsVals;
                DomElText_RemElLevels_Boundary.Grid.UpdateColumns();
                DomElText_RemElLevels_Boundary.Grid.UpdateRows();
                DomElText_RemElLevels_Boundary.Grid.Invalidate(true);
                DomElText_RemElLevels_Boundary.ScrollHandler.OnScroll(sender, new ScrollEventArgs(new Point(firstRow, 0)));
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100021", DomElText_RemElLevels_Boundary, Severity.Normal);
            }
        }

        /// <summary>
        /// Records the requested row. A column beyond the last column is refused: for example, 12
        /// with 10 columns clamps to 9, which differs from 12, so nothing else changes and no
        /// rebuild is armed. Otherwise it arms the unclamped rebuild and disarms the clamped one.
        /// </summary>
        internal void UpdatePosition(int firstRow, int firstColumn, bratezaLMUpLoStruct lmUpLo)
        {
            RequestedFirstRow = firstRow;
            int clampedColumn = GmsManager.MathBase.Min(firstColumn, ColumnCount - 1);
            if (firstColumn != clampedColumn)
            {
                return;
            }

            RequestedFirstColumn = clampedColumn;
            InitLMUpLoStruct = lmUpLo;
            SaveClosingTimer.Enabled = false;
            AnmeldungTimerListdomains.Enabled = true;
        }

        /// <summary>
        /// Accepts any position, since the clamped rebuild bounds it later. It disarms the
        /// unclamped rebuild so only this one runs.
        /// </summary>
        internal void UpdatePositionClamped(int firstRow, int firstColumn, bratezaLMUpLoStruct lmUpLo)
        {
            RequestedFirstRow = firstRow;
            RequestedFirstColumn = firstColumn;
            InitLMUpLoStruct = lmUpLo;
            AnmeldungTimerListdomains.Enabled = false;
            SaveClosingTimer.Enabled = true;
        }

        /// <summary>
        /// Applies the loaded data on the UI thread and sets the default layout. It widens the
        /// domains if the settings ask for it, chooses the level rows, sorts the domain elements
        /// and tells the page that domains are loaded.
        /// </summary>
        private void DomainLoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((Exception)e.Result, "Error 100015", DomElText_RemElLevels_Boundary, Severity.Normal);
                }
                else
                {
                    try
                    {
                        var result = (ListDomainsData.DomainLoadResult)e.Result;
                        Records = result.Records;
                        DomainElements = result.DomainElements;
                        ElementCount = result.ElementCount;
                        LowerUpperDomainElementTuleMatrix = result.LowerUpperDomainElementTuleMatrix;
                        DomainTextWidths = result.DomainTextWidths;
                        LMUpLoTextWidth = result.LMUpLoTextWidth;
                        MaxTextLength = result.MaxTextLength;
                        LMToolTip = result.LMToolTip;
                        DomainCount = SymbolInHistory.Domains.Length;
                        bool hasLevels = SymbolInHistory.SymbolTyp == SymbolTypen.BRATEZAVariable || SymbolInHistory.SymbolTyp == SymbolTypen.BRATEZAEquation;
                        ColumnDomains = new int[DomainCount];
                        // Default layout: every domain is a column, and variables and equations
                        // add the level axis as the only row domain. For example, a 3-domain
                        // variable gives columns [0, 1, 2] and rows [3].
                        RowDomains = new int[0];
                        for (int f = 0; f < DomainCount; f++)
                        {
                            ColumnDomains[f] = f;
                        }

                        if (hasLevels)
                        {
                            RowDomains = new int[] { DomainCount };
                        }

                        BuildFilteredDomains();
                        if (BaseUni.SteuerungsDateiInformationen.ShowHide == ShowHideEnum.ShowCombinationOfAllInDomain)
                        {
                            ApplyFilteredDomains();
                        }

                        ColumnPositions = new int[GmsManager.MathBase.Max(ColumnDomains.Length, 1)];
                        if (hasLevels)
                        {
                            InitLMUpLoStruct = DomElText_RemElLevels_Boundary.LMUpLoSelector.GetSelection();
                            // Without a level selection, the method returns before sorting and
                            // before OnDomainsLoaded. Otherwise there is one row per selected
                            // level.
                            if (InitLMUpLoStruct == null)
                            {
                                return;
                            }

                            RowCount = InitLMUpLoStruct.bratezaLMUpLoValsArray.Length;
                        }
                        else
                        {
                            RowCount = 1;
                        }

                        RowWidths = new int[RowCount];
                        // Sorting only runs when there is at least one domain and the first domain
                        // has elements. SortPermutation is written through the sorter's out
                        // parameter.
                        if (result.DomainElements.Length != 0 && result.DomainElements[0].Length != 0)
                        {
                            if (DomElText_RemElLevels_Boundary.SortElements == SortElementsEnum.SortNo)
                            {
                                var sorter = new GmsManagerShared.DefaultElementSorter();
                                result.SortedDomainElements = sorter.Sort(result.DomainElements, out SortPermutation);
                            }
                            else
                            {
                                var sorter = new GmsManagerShared.ElementSorter();
                                SortKeysAscending = DomElText_RemElLevels_Boundary.SortElements == SortElementsEnum.SortKeysAscending;
                                result.SortedDomainElements = sorter.Sort(DomElText_RemElLevels_Boundary.UelList, Domains, result.DomainElements, result.Records, SortKeysAscending, out SortPermutation);
                            }
                        }

                        SortedDomainElements = result.SortedDomainElements;
                        DomElText_RemElLevels_Boundary.OnDomainsLoaded();
                    }
                    catch (Exception ex)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100017", DomElText_RemElLevels_Boundary, Severity.Normal);
                    }
                }
            }

            // Every path that reaches this point, including cancelled and failed loads, detaches
            // the three handlers.
            DomainLoadWorker.DoWork -= DomainLoadWorker_DoWork;
            DomainLoadWorker.ProgressChanged -= DomainLoadWorker_ProgressChanged;
            DomainLoadWorker.RunWorkerCompleted -= DomainLoadWorker_RunWorkerCompleted;
        }

        private void DomainLoadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                DomElText_RemElLevels_Boundary.MainForm.StatusBar.ProgressBars[DomElText_RemElLevels_Boundary.TabIndex].Value = e.ProgressPercentage;
                // The progress value is always written, but the progress timer is only started
                // when the progress option is on.
                if (DomElText_RemElLevels_Boundary.MainForm.Options.ShowProgress)
                {
                    DomElText_RemElLevels_Boundary.MainForm.StatusBar.ProgressTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 100016", DomElText_RemElLevels_Boundary, Severity.Normal);
                DomainLoadWorker.CancelWork();
            }
        }

        private void DomainLoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. LoadCancelled is passed by reference, so the loader
                // can report cancellation through this field.
                var result = new ListDomainsData.DomainLoadResult((ListDomainsData.ListDomainsPage)e.Argument, DomainLoadWorker, SymbolInHistory, ref LoadCancelled);
                e.Result = result;
                DomElText_RemElLevels_lower_Boundary = new ListDomainsData.DomainTextLoader(this);
                DomElText_RemElLevels_lower_Boundary.Initialize(SymbolInHistory, LMShowParameters.SourceName);
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }
    }
}
