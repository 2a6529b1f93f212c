using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace TextEditing {
    internal class LoopParameterPreparer: WorkspaceCore.TextPassBase {
        private HighlightedDocumentTab _mainManager;
        private List<GmsManager.LoopInformationenStruct> _loopInformationen;
        private bool _inProgress;

        private bool _reserved;

        private bool _isInheritanceCase;
        private int
            _currentLoopRow, 
            _definingRow, 
            _endRowBegriff, 
            _endColumnBegriff, 
            _endColumn, 
            _offset, 
            _width, 
            _endColumnLoopAdded, 
            _numberColumnsAdded, 
            _numberRowsToAdd, 
            _numberColumnsLoopBegriff, 
            _numberRowsLoopBegriff, 
            _numberRowsAdded, 
            _endRowLoopAdded, 
            _spare;

        internal int
            DefiningColumn,
            DefiningRow;

        private string _tHead, _tFoot;



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdvanceLoopEnd(ref Tuple<int, int> position)
        {
            // Positions on or above the defining row are not moved by the insertion.
            if (position.Item1 <= _definingRow)
                return;

            int
                SprungLaengeStart,
                SprungLaengeEnde;

            GmsManager.ErhoehenLoeschenEnum ReturnHowToGo = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(
                    _definingRow,
                    _endRowBegriff,
                    _endColumnBegriff,
                    _endColumnLoopAdded,
                    _numberColumnsAdded,
                    _numberRowsToAdd,
                    _offset,
                    _width,
                    _numberRowsAdded,
                    _numberColumnsLoopBegriff,
                    _endRowLoopAdded,
                    _numberRowsLoopBegriff,
                    _isInheritanceCase,
                    false,
                    position.Item1,
                    position.Item2,
                    position.Item2,
                    out SprungLaengeStart,
                    out SprungLaengeEnde);

            // When the outcome is Loeschen, the first coordinate moves by the section width. The
            // second moves by the length difference of head and foot, so a head of 5 characters
            // and a foot of 2 add 3.
            if (ReturnHowToGo == GmsManager.ErhoehenLoeschenEnum.Loeschen)
                position = new Tuple<int, int>(position.Item1 + _width, position.Item2 + _tHead.Length - _tFoot.Length);
            else
                position = new Tuple<int, int>(position.Item1 + SprungLaengeStart, position.Item2 + SprungLaengeEnde);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<char> GetBracketChars(GmsManager.LoopInformationenStruct loop)
        {
            HashSet<char> chars = new HashSet<char>();
            // A known opening bracket yields just itself and its matching partner. An unknown one
            // falls back to every bracket character.
            if (WorkspaceCore.TextPassBase.AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK.ContainsKey(loop.MainKlammerAufChar)) {
                chars.Add(loop.MainKlammerAufChar);
                chars.Add(WorkspaceCore.TextPassBase.AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK[loop.MainKlammerAufChar]);
            }
            else
                foreach (char ichar in GmsManager.Base.KlammernHash)
                    chars.Add(ichar);
            return chars;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RebuildLoopInformation (ref GmsManager.LoopInformationenStruct loop)
        {
            SourceAnalysis.LoopHeaderScanner builder = new SourceAnalysis.LoopHeaderScanner();

            // The rebuild starts from the current start marker position, so that position must
            // already be shifted before this is called.
            builder.CCPIECIMCDJLJDCBEFIIDOLHMJFOAPCCJEJJ(
                _mainManager, 
                loop.PositionLoopBegriff.Item1, 
                loop.PositionLoopBegriff.Item2);
            loop = builder.DJKKHFIMBADAHPCMPMBDICHNMBKFIFIJONJL();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ContainsSeparator(HashSet<char> CharsFuersErneutUeberpruefen)
        {
            foreach (char gichar in CharsFuersErneutUeberpruefen)
                if (PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF.Contains(gichar))
                    return true;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPastEnd(int row, Tuple<int, int> LoopPosition)
        {
            // A position counts as past the end when its row, counted from row, lies below
            // _endRowBegriff. On that same row it also counts when its column is at or beyond
            // _numberColumnsAdded.
            if (row + LoopPosition.Item1 < _endRowBegriff || (row + LoopPosition.Item1 == _endRowBegriff && LoopPosition.Item2 < _numberColumnsAdded))
                return false;
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ResultTrueFalseError ProcessLoop(ref GmsManager.LoopInformationenStruct loop)
        {
            int SprungLaengeStart, SprungLaengeEnde;
            GmsManager.ErhoehenLoeschenEnum doinggo;
            int row;
            HashSet<char> CharsFuersErneutUeberpruefen;

            // The marker is treated as spanning from its start to four characters past it, and
            // that range is passed as both start and end coordinate.
            doinggo = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(_definingRow, _endRowBegriff, _endColumnBegriff, _endColumnLoopAdded, _numberColumnsAdded, _numberRowsToAdd, _offset, _width, _numberRowsAdded, _numberColumnsLoopBegriff, _endRowLoopAdded, _numberRowsLoopBegriff, _isInheritanceCase, false, loop.PositionLoopBegriff.Item1, loop.PositionLoopBegriff.Item2, loop.PositionLoopBegriff.Item2 + 4, out SprungLaengeStart, out SprungLaengeEnde);

            if (doinggo == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
            {
                loop.PositionLoopBegriff = new Tuple<int, int>(loop.PositionLoopBegriff.Item1 + SprungLaengeStart, loop.PositionLoopBegriff.Item2 + SprungLaengeEnde);
                // The row before the jump is recovered by subtracting SprungLaengeStart. A section
                // that only moved in rows, and did not start on the defining row, needs no further
                // work.
                if (SprungLaengeStart != 0 && SprungLaengeEnde == 0 && loop.PositionLoopBegriff.Item1 - SprungLaengeStart != _definingRow)
                    return GmsManager.ResultTrueFalseError.ResultTrue;
            }
            else if (doinggo == GmsManager.ErhoehenLoeschenEnum.Loeschen)
                return GmsManager.ResultTrueFalseError.ResultFalse;

            row = loop.PositionLoopBegriff.Item1;
            try
            {
                // The comma after the loop sets is checked before the loop end. If it already lies
                // past the inserted area, the whole entry is rebuilt from its start marker.
                if (IsPastEnd(row, loop.PositionKommaHinterLoopSets))
                {
                    RebuildLoopInformation(ref loop);
                    return GmsManager.ResultTrueFalseError.ResultTrue;
                }

                // If only the end lies past the inserted area, it is already correct and is left
                // alone.
                if (IsPastEnd(row, loop.PositionEndeDesLoops))
                    return GmsManager.ResultTrueFalseError.ResultTrue;

                CharsFuersErneutUeberpruefen = GetBracketChars(loop);
                // If any bracket character of this section is also a separator, the stored
                // positions cannot simply be shifted, so the entry is rebuilt. Otherwise only the
                // end marker is moved.
                if (ContainsSeparator(CharsFuersErneutUeberpruefen))
                    RebuildLoopInformation(ref loop);
                else
                    AdvanceLoopEnd(ref loop.PositionEndeDesLoops);
            }
            catch (Exception thr)
            {
                // The exception is reported to the shared log and not rethrown. The caller sees it
                // only as ResultError.
                AppShell.ErrorLog.bdv(thr, "Error U4010", _mainManager, GmsManager.Severity.Normal, false);
                return GmsManager.ResultTrueFalseError.ResultError;
            }

            return GmsManager.ResultTrueFalseError.ResultTrue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessLoops()
        {
            int
                lastIndex,
                foundRow,
                datapopintDataPoint;
            GmsManager.ResultTrueFalseError returnvalue;
            GmsManager.LoopInformationenStruct loop;

            SearchAndReplace.BinarySearchCompare.CFOBBHPBJEHGBPGNLPBDCNBOEDOJBNMAMOLA(_loopInformationen, _definingRow, out lastIndex, out foundRow, true);
            // A lastIndex of -1 means no entry was found for _definingRow, so the list is left as
            // it is.
            if (lastIndex == -1)
                return;

            // Walk from the last entry down to lastIndex so that RemoveAt only shifts entries that
            // have already been handled. Indices still to be visited stay valid.
            for (datapopintDataPoint = _loopInformationen.Count - 1; datapopintDataPoint >= lastIndex; datapopintDataPoint--)
            {
                loop = _loopInformationen[datapopintDataPoint];

                _currentLoopRow = loop.PositionLoopBegriff.Item1;
                returnvalue = ProcessLoop(ref loop);
                // On an error the pass stops at once. Entries already handled keep their new
                // positions, and the rest keep their old ones.
                if (returnvalue == GmsManager.ResultTrueFalseError.ResultError)
                    return;
                if (returnvalue == GmsManager.ResultTrueFalseError.ResultFalse)
                {
                    _loopInformationen.RemoveAt(datapopintDataPoint);
                    continue;
                }

                // The entry was changed through the local variable, so it is stored back at the
                // same index.
                _loopInformationen[datapopintDataPoint] = loop;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void MJLMJHLFBFIDCKDJDEGDPNOAHOCBENGJMABI(
            HighlightedDocumentTab manager,
            bool isInheritanceCase, 
            int definingRow,
            int endRowBegriff,
            int endColumnBegriff, 
            int endColumn,
            int offset,
            int endColumnLoopAdded,
            int numberColumnsAdded,
            int numberRowsToAdd,
            string tHead,
            string tFoot, 
            string[] start,
            string[] ende,
            HashSet<char> ListeVonTrennungsZeichen)
        {
            _mainManager = manager;
            _definingRow = definingRow;
            _endRowBegriff = endRowBegriff;
            _endColumnBegriff = endColumnBegriff;
            DefiningColumn = definingRow;
            _isInheritanceCase = isInheritanceCase;
            _endColumn = endColumn;
            _offset = offset;
            // For example, endColumn 20 and offset 5 give a width of 15.
            _width = endColumn - offset;
            _endColumnLoopAdded = endColumnLoopAdded;
            _numberColumnsAdded = numberColumnsAdded;
            _numberRowsToAdd = numberRowsToAdd;
            // These four counts are derived from the start and end texts. They must be set before
            // ProcessLoops, which reads all of them.
            DocumentTab.DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(
                start,
                ende,
                out _numberColumnsLoopBegriff,
                out _numberRowsLoopBegriff,
                out _numberRowsAdded,
                out _endRowLoopAdded);
            _tHead = tHead;
            _tFoot = tFoot;
            PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF = ListeVonTrennungsZeichen;
            _inProgress = false;
            // The manager's list is edited in place and then assigned back to the manager after
            // the pass.
            _loopInformationen = manager.FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM;
            ProcessLoops();
            manager = _mainManager;
            manager.FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = _loopInformationen;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LoopParameterPreparer()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
        internal static bool AlwaysTrue() { return true; }
        internal static bool AlwaysFalse() { return false; }
    }
}
