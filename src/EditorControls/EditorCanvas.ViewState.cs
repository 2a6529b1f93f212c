/*
 * Holds the editing canvas's view state: caret, selection, scroll, drag and hover fields, timers,
 * per-kind range arrays and two folding-position lists. Its methods turn that state into
 * positions. Line mapping and the scroll maximum pass both folding lists and the Count of
 * KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO() to static TextPassBase helpers. ScrollToLine, StartDrag
 * and StopDrag share one timer, PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG, which each of them can
 * enable. The remaining methods pick the word around a column, map pixels to columns and rows, and
 * step a shared font-size index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto;
using Eto.Drawing;
using Eto.Forms;
using System.Runtime.CompilerServices;

namespace EditorViews
{
    internal partial class EditorCanvas : Drawable
    {
        internal CodeCompletion.CompletionPopup BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN;

        private TextEditing.DocumentTab dokument;
        internal bool isReadOnly;
        internal bool isModified;
        internal bool isDragging;


        internal AppShell.CustomScrollBar ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        internal AppShell.CustomScrollBar KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;


        internal UITimer EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI;
        internal UITimer scrollTimer;
        internal UITimer PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG;
        internal UITimer tooltipTimer;
        private UITimer autoScrollTimer;
        private UITimer hoverTimer;
        private UITimer clickTimer;

        internal GmsManager.ErrorType currentErrorType;
        private GmsManager.ErrorType previousErrorType;

        internal Dictionary<string, GmsManager.GMSFontInformationenStruct> fontInformation;

        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] tokenRanges;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] previousTokenRanges;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] commentRanges;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] stringRanges;
        
        internal StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorRanges;
        internal StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] previousErrorRanges;

        internal Point dragStart;
        internal Point mouseDownLocation;
        internal Point lastMouseLocation;
        internal PointF scrollOffset;

        internal List<GmsManager.CodeFoldingPositionStruct> MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
        internal List<GmsManager.CodeFoldingPositionStruct> GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;

        internal bool showLineNumbers;
        internal bool showWhitespace;
        internal bool wordWrap;
        internal bool highlightCurrentLine;
        internal bool autoIndent;
        internal bool dragEnabled;
        internal bool showFolding;
        internal bool showMinimap;

        internal bool hasFocus;
        private bool isMouseDown;

        internal int caretLine;
        internal int caretColumn;
        internal int selectionStartLine;
        internal int selectionStartColumn;
        internal int desiredColumn;

        /// <summary>
        /// Static, so every canvas instance shares this one counter.
        /// </summary>
        private static int instanceCounter;
        private int clickCount;
        private int lastClickLine;
        private int lastClickColumn;

        private int[] lineOffsets;
        private int[] lineWidths;

        internal int[] lineIndents;

        internal Tuple<int, int, int> dragSelection;

        internal int hoveredLine;
        internal string hoveredWord;

        internal List<string> keywords;
        internal List<string> functionNames;

        private int lastLineCount;

        private Point lastHoverLocation;

        internal System.Diagnostics.Stopwatch clickStopwatch;

        private int blinkCount;

        private Image foldOpenImage, foldClosedImage;

        private Color backgroundColor, lineNumberColor;
        internal Color selectionColor;


        internal bool scrollPending;
        internal bool needsRedraw;
        internal bool needsHighlight;
        internal bool needsFolding;

        private bool isInitialized;
        private bool isDisposed;

        internal int firstVisibleColumn;
        internal int visibleLineCount;

        private int gutterWidth;
        private int lineNumberWidth;
        private int foldingWidth;
        private int minimapWidth;
        private int textLeft;

        internal int textTop;
        internal int textHeight;

        private int cachedWidth;
        private int cachedHeight;
        private int cachedFirstLine;
        private int cachedLastLine;
        private int cachedCaretLine;
        private int cachedCaretColumn;
        private int cachedSelectionStart;
        private int cachedSelectionEnd;
        private int cachedScrollX;
        private int cachedScrollY;
        private int cachedZoom;
        private int cachedLineCount;

        internal int matchBracketLine;
        internal int matchBracketColumn;

        internal Tuple<int, int, int> JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP;

        private string lastSearchText;

        private int lastSearchIndex;

        /// <summary>
        /// Reads the scroll bar's current value only to have a variable for the ref parameter; the
        /// overload overwrites it and this method discards it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ScrollToLine(int line)
        {
            int scrollValue = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;
            ScrollToLine(line, ref scrollValue, true);
        }

        /// <summary>
        /// Clamps only the lower end to 0, so a line past the end is passed through unchanged. With
        /// updateScroller false, only scrollValue and the document field change; the scroll bar,
        /// scrollPending and the timer are left as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ScrollToLine(int line, ref int scrollValue, bool updateScroller)
        {
            line = GmsManager.MathBase.Max(line, 0);
            scrollValue = line;
            dokument.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = line;
            if (!updateScroller)
            {
                return;
            }
            scrollPending = true;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = line;
            PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
        }

        /// <summary>
        /// Both folding lists and the Count of KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO() go to the
        /// helper, so the result follows the current fold state.
        /// </summary>
        [MethodImpl(methodImplOptions : MethodImplOptions.NoInlining)]

        internal int DocumentToDisplayLine(int line)
        {
            return WorkspaceCore.TextPassBase.OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count, line);
        }

        [MethodImpl(methodImplOptions : MethodImplOptions.NoInlining)]

        internal int DisplayToDocumentLine(int displayLine, out int foldIndex)
        {
            return WorkspaceCore.TextPassBase.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count, displayLine, out foldIndex);
        }

        /// <summary>
        /// Same as the overload above, but the fold index is thrown away.
        /// </summary>
        [MethodImpl(methodImplOptions : MethodImplOptions.NoInlining)]

        internal int DisplayToDocumentLine(int displayLine)
        {
            return WorkspaceCore.TextPassBase.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count, displayLine, out int foldIndex);
        }

        /// <summary>
        /// Does nothing when dragEnabled is false, so neither dragStart nor the timer changes.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal void StartDrag(Point location)
        {
            if (dragEnabled)
            {
                dragStart = location;
                isDragging = true;
                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
        }

        /// <summary>
        /// The timer is enabled only if a drag selection existed. The selection and drag flag are
        /// cleared in every case.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal void StopDrag()
        {
            if (dragSelection != null)
            {
                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            dragSelection = null;
            isDragging = false;
        }

        /// <summary>
        /// The computed maximum is copied to the document so that it holds the same value as the
        /// scroll bar. The bar's own repaint timer is then started to draw the new range.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal void UpdateScrollMaximum()
        {
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = WorkspaceCore.TextPassBase.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count);
            dokument.EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.RepaintTimer.Enabled = true;
        }

        /// <summary>
        /// The line is read from KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO() before skip is checked, so
        /// lineIndex must be a valid index even when skip is true.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal string APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(bool skip, int lineIndex, ref int start, ref int end, char[] separators)
        {
            string line = KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()[lineIndex];
            if (skip)
            {
                return null;
            }

            // Clamps end into 0..line.Length, giving 0 when the list is empty.
            end = KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count == 0 ? 0 : GmsManager.MathBase.Max(0, GmsManager.MathBase.Min(end, line.Length));
            // When end sits on a space just after a non-space, it steps back one so a caret right
            // after a word still picks that word. For example, in "foo bar" with end 3, end
            // becomes 2.
            if (end < line.Length && end > 0 && line[end] == ' ' && line[end - 1] != ' ')
            {
                end = end - 1;
            }

            // At column 0 the word runs from the line start to the first separator, or to the end
            // of the line if there is none.
            if (end == 0)
            {
                start = 0;
                int first = line.IndexOfAny(separators);
                end = first == -1 ? line.Length : first;
            }
            else
            {
                // Searches for the last separator strictly before end, then the first separator at
                // or after end. Example with a space as separator: "foo bar", end 5 gives before
                // 3, so start is 4, and after -1, so end is 7.
                int before = end < line.Length ? line.Substring(0, end).LastIndexOfAny(separators) : line.LastIndexOfAny(separators);
                start = before == -1 ? 0 : before == end ? before : before + 1;
                int after = line.IndexOfAny(separators, end);
                end = after == -1 ? line.Length : after == end ? after : after;
            }

            // An empty line gives an empty string rather than null.
            if (line.Length == 0)
            {
                return "";
            }

            string word;
            // When end reaches the line length, the rest of the line is taken. "foo bar" with
            // start 4 yields "bar".
            if (end > line.Length - 1)
            {
                word = line.Substring(start);
            }
            else if (start == end)
            {
                word = "";
            }
            else
            {
                word = line.Substring(start, end - start);
            }

            // A single character found in TrennzeichenHash is not treated as a word.
            if (word.Length == 1 && GmsManager.Base.TrennzeichenHash.Contains(word[0]))
            {
                return "";
            }
            // Anything double.TryParse accepts under the current culture, such as "42" or "3.5",
            // is rejected as a word.
            if (double.TryParse(word, out _))
            {
                return "";
            }
            return word;
        }

        /// <summary>
        /// Adds half a character width before dividing, so x snaps to the nearest column boundary.
        /// With char width 8, x 11 gives 15/8, truncated to 1, and x 13 gives 17/8, truncated to 2.
        /// The start column is then added to both.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal int BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(float x)
        {
            return (int)((x + GetCharWidth() / 2f) / GetCharWidth()) + GetStartColumn();
        }

        /// <summary>
        /// Negative y is clamped to 0. The row is the floor of y divided by the font height, so y
        /// 35 with height 16 gives row 2.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal int IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(float y)
        {
            return (int)(GmsManager.MathBase.Max(y, 0d) / GetMainFont().Height);
        }

        /// <summary>
        /// Does nothing when MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() returns null.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]

        internal void CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(bool zoomIn)
        {
            if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
            {
                return;
            }
            _ = GetMainFont().Size;
            // The static index is shared by all canvases. It is stepped first and clamped
            // afterwards, so zooming in at the last size moves it to FontSizes.Length and the
            // clamp brings it back to Length - 1.
            EditorFontStyles.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE += (zoomIn ? 1 : -1);
            try
            {
                EditorFontStyles.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = GmsManager.MathBase.Max(GmsManager.MathBase.Min(EditorFontStyles.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE, EditorFontStyles.FontSizes.Length - 1), 0);
                // Runs after the index is clamped. Any exception from the clamp or from this call
                // is swallowed, and the clamped index stays in place.
                EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF();
            }
            catch (Exception)
            {
            }
        }
    }
}
