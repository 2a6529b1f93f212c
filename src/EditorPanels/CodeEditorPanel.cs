/*
 * Handles mouse interaction in the code editor: it sets the cursor shape, works out whether the
 * word under the mouse is an existing file path or a known project symbol, and opens that target.
 * GetWordUnderMouse turns the mouse position into a column and an unfolded text line.
 * GetWordTypeAt then tries a file-path match first and a symbol match second. On a match it stores
 * the word's span in editorView.HighlightedWordPosition, and otherwise it clears it. OpenWord acts
 * on that classification. ResetParseResults and InitLineLists replace per-line parse state with
 * fresh lists.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EditorPanels
{
    internal partial class CodeEditorPanel : EditorBase.EditorPanelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditorMouseMove(MouseEventArgs e)
        {
            // The cursor is only adjusted when the held modifiers differ from the
            // platform-dependent key (Application on the OS file system, Control otherwise) and no
            // mouse button is pressed.
            if (e.Modifiers != (GmsManager.Base.FileSystem == FileSystemEnum.OS ? Keys.Application : Keys.Control))
            {
                if (e.Buttons == MouseButtons.None)
                {
                    // The margin gets an arrow cursor and the text area gets an I-beam.
                    if (IsInMargin(e.Location, false))
                    {
                        this.editorView.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        this.editorView.Cursor = Cursors.IBeam;
                        return;
                    }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetParseResults()
        {
            // Fresh lists are assigned instead of clearing the old ones, so anything still holding
            // a previous list keeps its contents; the folding margin and the editor view each get
            // their own empty folding list.
            this.linePairPositions = new List<List<Tuple<int, int>>>();
            this.foldingMargin.CodeFoldings = new List<CodeFoldingPositionStruct>();
            this.commentPositions = new List<CommentPositionenStruct>();
            this.lineCommentTypes = new List<List<Tuple<int, CommentTyp>>>();
            this.loopInformations = new List<LoopInformationenStruct>();
            this.lineMarkers = new List<List<int>>();
            this.editorView.CodeFoldings = new List<CodeFoldingPositionStruct>();
            this.declarations = new List<DeklarationsSystemNameUndDeklarationenStruct>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenWordUnderMouse()
        {
            string stringAtCursor;
            CursorOverWordType cot = this.GetWordUnderMouse(out stringAtCursor);
            this.OpenWord(cot, stringAtCursor);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitLineLists(int first, int last)
        {
            // Adds one empty list per line in the inclusive range, so first=3 and last=5 give
            // three lists at indexes 0..2 (index is line minus first); last below first gives
            // none.
            this.lineIndexLists = new List<List<int>>();
            for (int k = first; k <= last; k++)
            {
                this.lineIndexLists.Add(new List<int>());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitLineLists(int[] lines)
        {
            int i;
            // Only the array's length matters; one empty list is created per element.
            this.lineIndexLists = new List<List<int>>();
            for (i = 0; i < lines.Length; ++i)
            {
                this.lineIndexLists.Add(new List<int>());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseHoverPopup()
        {
            // The hover timer is always stopped, but editor updates are only resumed when a popup
            // reference existed; the popup is just dereferenced here.
            this.hoverTimer.Enabled = false;
            if (this.hoverPopup != null)
            {
                this.hoverPopup = null;
                this.editorView.UpdateTimer.Enabled = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CursorOverWordType GetWordUnderMouse(out string basisString)
        {
            basisString = null;
            try
            {
                // Busy and scrolling states return early without touching the highlight, unlike
                // the exception path below.
                if (this.IsBusy())
                {
                    return CursorOverWordType.Default;
                }
                this.EnsureLayout();
                if (this.isScrolling)
                {
                    return CursorOverWordType.Default;
                }
                int column = this.editorView.ColumnFromX(this.editorView.MouseLocation.X);
                // The Y position is first mapped to a visual line and then to its unfolded text
                // line, so lines inside collapsed regions resolve correctly.
                int line = UnfoldedLine(this.editorView, LineFromY(this.editorView.MouseLocation.Y));
                return this.GetWordTypeAt(column, line, out basisString);
            }
            catch (Exception objectToLog)
            {
                // After a logged error, control falls through so the highlight is cleared.
                AppShell.ErrorLog.bdt(objectToLog, "Error 14800ba", this, Severity.Normal);
            }
            this.editorView.HighlightedWordPosition = null;
            return CursorOverWordType.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsNoInvalidPathChars(object text)
        {
            // Returns false at the first invalid path character found in the text; empty text
            // returns true.
            char[] invalidPathChars = Path.GetInvalidPathChars();
            for (int i = 0; i < invalidPathChars.Length; i++)
            {
                char c = invalidPathChars[i];
                if (Enumerable.Contains((IEnumerable<char>)text, c))
                {
                    return false;
                }
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CursorOverWordType GetWordTypeAt(int x, int y, out string basis)
        {
            basis = null;
            string directory = null;
            try
            {
                int start = 0;
                int end = 0;
                this.EnsureLayout();
                // Positions past the end of a line or outside the text classify as Default, so
                // hovering beyond a line's last character highlights nothing.
                if (x < 0 || y < 0 || y >= this.textLines.Count || x >= this.textLines[y].Length)
                {
                    return CursorOverWordType.Default;
                }
                start = x;
                end = start;
                // The first pass splits only on quotes, spaces and semicolons, so a path such as
                // data/in.txt is taken whole with its slashes and dots; start and end are widened
                // by ref to the word's bounds.
                basis = this.editorView.GetWordAt(this.IsBusy() || this.isScrolling, y, ref start, ref end, new char[] { '\'', '"', ' ', ';' });
                if (!string.IsNullOrEmpty(basis))
                {
                    // Relative paths resolve against the project directory when there is a
                    // project, and otherwise against the edited file's folder.
                    if (GetProject() != null)
                    {
                        directory = GetProject().GetDirectory();
                    }
                    else
                    {
                        directory = Path.GetDirectoryName(this.filePath);
                    }
                    basis = Utilities.PathResolver.ExpandPath(ownerWindow, directory, basis);
                    if (ContainsNoInvalidPathChars(basis))
                    {
                        char c = Path.DirectorySeparatorChar;
                        // Where the separator is not '/', a leading one is dropped, so
                        // "\sub\a.inc" becomes relative and is combined with the directory; with
                        // '/' separators the leading slash stays and the path remains rooted.
                        if (c != '/' && basis.StartsWith(c.ToString()))
                        {
                            basis = basis.Substring(1);
                        }
                        if (!Path.IsPathRooted(basis))
                        {
                            basis = Path.Combine(directory, basis);
                        }
                        // Only an existing file counts; otherwise the symbol pass below runs.
                        if (File.Exists(basis))
                        {
                            this.editorView.HighlightedWordPosition = new Tuple<int, int, int>(y, start, end);
                            return CursorOverWordType.FileName;
                        }
                    }
                }
                // Start and end are reset because the first pass moved them; this pass splits on
                // Trennzeichen instead.
                start = x;
                end = start;
                basis = this.editorView.GetWordAt(this.IsBusy() || this.isScrolling, y, ref start, ref end, GmsManager.Base.Trennzeichen);
                // Symbols are looked up by the upper-cased word, so the match ignores case.
                if (basis != null
                    && GetProject() != null
                    && GetProject().ModelInfo.Symbols != null
                    && GetProject().ModelInfo.Symbols.ContainsKey(basis.ToUpper()))
                {
                    this.editorView.HighlightedWordPosition = new Tuple<int, int, int>(y, start, end);
                    return CursorOverWordType.Symbol;
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.bdt(exception, "Error 14800b", this, Severity.Normal);
            }
            this.editorView.HighlightedWordPosition = null;
            return CursorOverWordType.Default;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenWord(CursorOverWordType acot, string stringAtCursor)
        {
            // The Default classification opens nothing.
            if (acot == CursorOverWordType.FileName)
            {
                MainView.Manager.OpenFiles(new string[1] { stringAtCursor }, false);
                return;
            }
            if (acot == CursorOverWordType.Symbol)
            {
                Dialogs.SymbolInfoDialog symbolDialog = new Dialogs.SymbolInfoDialog(ownerWindow);
                symbolDialog.ShowSymbol(GetProject().SymbolData, stringAtCursor);
                this.ScrollToSymbol(stringAtCursor);
                // Editor updates resume only when the selected tab's key has an entry in
                // SymbolPanels.
                if (ownerWindow.Manager.MainView.SymbolPanels.ContainsKey(ownerWindow.Manager.MainView.Tabs.GetSelectedTab().Key))
                {
                    this.editorView.UpdateTimer.Enabled = true;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollToSymbol(string symbolNameUppercase)
        {
            // The name is upper-cased here again and compared with upper-cased entry names, so
            // callers may pass any case.
            symbolNameUppercase = symbolNameUppercase.ToUpper();
            GdxSetParVarEntryStruct[] entries = MainView.SymbolBrowser.SymbolGrid.Entries;
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i].SymbolNameOhneKlammern.ToUpper() == symbolNameUppercase)
                {
                    // Centres the first matching row: for i=50 with 20 visible rows the scroll
                    // value is 40, while for i=3 it clamps to 0; later matches are ignored.
                    MainView.SymbolBrowser.SymbolGrid.ScrollBar.Value = MathBase.Max(0, i - MainView.SymbolBrowser.SymbolGrid.GetVisibleRowCount() / 2);
                    MainView.SymbolBrowser.SymbolGrid.ScrollToRow(MainView.SymbolBrowser.SymbolGrid.ScrollBar.Value);
                    MainView.SymbolBrowser.SymbolGrid.SelectRow(i);
                    MainView.SymbolBrowser.SymbolGrid.RedrawTimer.Enabled = true;
                    return;
                }
            }
        }
    }
}
