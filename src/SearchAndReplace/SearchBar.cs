/*
 * Holds the search bar's option, history, timer, control and result-list state, plus four helpers
 * that read a document tab's line list HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC and its comment
 * position list NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO. FindStatementStartLine and
 * AFFNHDGLKKMPHCIAGCONEKOCAFPNOFFAAHEL scan lines backwards to pick a starting line for a hit or a
 * position. Before testing a line, each passes it through
 * SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF with the comments struct.
 * LJCOFAKBEPIMDNCAEAIDADIDKMDANIGBILLP tests whether given positions lie strictly inside comment
 * spans, and DIDJOJOMCLBDBFLBKABJADMLKLIIFGOGLCIH finds the declaration entry enclosing a
 * position. The helpers read no fields and work only on their arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;

namespace SearchAndReplace
{

    internal partial class SearchBar : Base
    {
        private SymbolViews.SymbolViewData context;
        private ZALTARIA.GdxPage searchState;
        private System.Globalization.CultureInfo culture;
        private GmsManager.BratezaSymbolVereinfachtStruct currentSymbol;
        internal GmsManager.SearchType searchType;
        private bool isLoading;
        private bool isSearching;
        /// <summary>
        /// Static, so a single count is shared by every SearchBar instance.
        /// </summary>
        private static int instanceCount;
        private int currentIndex;
        internal int selectedLine;
        private string searchText;
        private string replaceText;
        private string fileName;
        private int resultCount;
        private bool hasChanges;

        internal AppShell.TimedWorker searchBox;
        internal AppShell.TimedWorker replaceBox;
        private Eto.Forms.UITimer searchTimer;
        private Eto.Forms.UITimer refreshTimer;
        private string lastSearchText;
        private int lastSearchPosition;
        private AppShell.MainForm resultView;
        internal WorkspaceCore.Workspace editor;
        internal ZALTARIA.GdxWorkspace searchResults;
        internal Eto.Forms.Panel contentPanel;
        internal Eto.Forms.ComboBox searchComboBox;
        internal Eto.Forms.ComboBox replaceComboBox;
        internal AppShell.CaptionLabel optionBox1;
        internal AppShell.CaptionLabel optionBox2;
        internal AppShell.CaptionLabel optionBox3;
        internal AppShell.CaptionLabel optionBox4;
        internal Eto.Forms.DropDown scopeDropDown;
        internal AppShell.SymbolBarButton button1;
        internal AppShell.SymbolBarButton button2;
        internal AppShell.SymbolBarButton button3;
        internal AppShell.SymbolBarButton button4;
        internal AppShell.SymbolBarButton button5;
        internal AppShell.SymbolBarButton button6;
        internal AppShell.SymbolBarButton button7;
        internal AppShell.SymbolBarButton button8;
        internal AppShell.SymbolBarButton button9;
        internal AppShell.SymbolBarButton button10;
        internal AppShell.SymbolBarButton button11;
        internal Eto.Forms.TableLayout mainLayout;
        internal Eto.Forms.TableLayout optionsLayout;

        private GmsManager.SearchType lastSearchType;
        private GmsManager.ReplaceType replaceType;
        internal List<GmsManager.DeclDefEnum> declDefFilter;

        /// <summary>
        /// Current hit lists per search kind; each of the three GDX kinds also keeps a Previous
        /// list of the same type beside the current one.
        /// </summary>
        internal List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> lstFileResults;
        internal List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse> gdxColRowResults;
        internal List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse> gdxColRowPreviousResults;
        internal List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse> gdxValueResults;
        internal List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse> gdxValuePreviousResults;
        internal List<GmsManager.GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> gdxSymbolResults;
        internal List<GmsManager.GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> gdxSymbolPreviousResults;
        /// <summary>
        /// Keyed by string, each value being a separate list of the same hit type as
        /// lstFileResults.
        /// </summary>
        internal Dictionary<string, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>> lstFileResultsByFile;
        private Eto.Forms.UITimer statusTimer;
        internal bool isOpen;
        private bool isUpdating;
        private bool isReplacing;
        private bool isCancelled;
        internal bool searchLstFiles;
        internal bool searchGdxFiles;
        internal bool searchModelFiles;
        private bool matchCase;
        private bool wholeWord;
        private bool useRegex;
        private int startLine;
        private int startColumn;
        private int endLine;
        private int endColumn;
        private List<int> resultLines;
        private string currentFolder;
        private string currentFile;

        internal string searchPattern;
        internal string replacePattern;
        internal List<string> searchHistory;
        internal List<string> replaceHistory;
        private string[] fileExtensions;

        /// <summary>
        /// Returns the line on which the statement holding the hit begins, with ';' taken as the
        /// end of a statement; the hit must have at least one start position, since index 0 is
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FindStatementStartLine(TextEditing.DocumentTab source, GmsManager.CommentsStruct comments, GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse hit)
        {
            var line = hit.SuchWortZeile;
            var wordStart = hit.SuchWortPositionenStart[0];
            var text = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
            text = SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, text, line);
            // A ';' earlier on the hit's own line than the first match means the statement began
            // on this line, so no backward scan is needed; a ';' after the match does not count
            // here.
            var semicolon = text.IndexOf(';');
            if (semicolon > -1 && semicolon < wordStart)
            {
                return line;
            }

            var result = line;
            for (var previous = line - 1; previous >= 0; previous--)
            {
                text = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[previous];
                text = SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, text, previous);
                semicolon = text.LastIndexOf(';');
                if (semicolon > -1)
                {
                    // If text follows the last ';' on the earlier line, the statement started on
                    // that same line after the semicolon; a trailing ';' means it started on the
                    // next non-blank line.
                    if (semicolon != text.TrimEnd().Length - 1)
                    {
                        return previous;
                    }
                    return result;
                }

                if (text.TrimEnd().Length > 0)
                {
                    result = previous;
                }
            }

            // No ';' was found before the hit anywhere above it, so the statement is taken to
            // start at the first line.
            return 0;
        }

        /// <summary>
        /// Returns the starting line for a line and column: the same line if a delimiter or other
        /// text precedes the column, otherwise the nearest earlier non-blank line, or 0 when there
        /// is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int AFFNHDGLKKMPHCIAGCONEKOCAFPNOFFAAHEL(TextEditing.DocumentTab source, GmsManager.CommentsStruct comments, int line, int column)
        {
            // A line past the end is clamped to the end of the last line; an empty line list
            // returns 0 before any indexing.
            if (line >= source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                if (source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0)
                {
                    return 0;
                }
                line = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                column = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Length;
            }

            var text = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
            text = SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, text, line);
            // Only the first ';', ')' or '/' on the line is checked; if it lies at or before the
            // column, the position belongs to this line.
            var delimiter = text.IndexOfAny(new char[] { ';', ')', '/' });
            if (delimiter > -1 && delimiter <= column)
            {
                return line;
            }

            // Tests the text before index column - 1, not before column. Example: column 3 on '
            // x' tests '  ', which is blank, so the scan moves to earlier lines; column 1 tests an
            // empty prefix and never returns here.
            if (column > 0 && text.Length > column - 1 && text.Substring(0, column - 1).TrimEnd().Length > 0)
            {
                return line;
            }

            for (var previous = line - 1; previous >= 0; previous--)
            {
                text = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[previous];
                text = SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, text, previous);
                if (text.TrimEnd().Length > 0)
                {
                    // previous is always below line here, so this returns the first non-blank
                    // earlier line.
                    return MathBase.Min(previous, line);
                }
            }

            return 0;
        }

        /// <summary>
        /// True only if every position on the line lies strictly inside its comment span, which
        /// must start before the position and end after it. An empty positions array returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool LJCOFAKBEPIMDNCAEAIDADIDKMDANIGBILLP(TextEditing.DocumentTab source, GmsManager.CommentsStruct comments, int line, int[] positions)
        {
            var text = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
            for (var index = 0; index < positions.Length; index++)
            {
                var position = positions[index];
                // Searches the whole comment list from index 0 to Count - 1; an index outside that
                // range means no usable span, and the whole check fails.
                var commentIndex = TextEditing.CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, comments, text, line, position, 0, source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
                if (commentIndex <= -1 || commentIndex >= source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count)
                {
                    return false;
                }

                GmsManager.CommentPositionenStruct comment = source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex];
                // A span starting on a later line, or on this line at or after the position, does
                // not cover it.
                if (comment.ZeilenNrStart >= line)
                {
                    if (comment.ZeilenNrStart != line || comment.PositionInZeileStart >= position)
                    {
                        return false;
                    }
                }

                // A span running on past this line covers the position, since its start was
                // already checked.
                if (comment.ZeilenNrEnde > line)
                {
                    continue;
                }

                // A comment that ends on an earlier line, or on this line at or before the
                // position, fails.
                if (comment.ZeilenNrEnde != line || comment.PositionInZeileEnde <= position)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the declaration containing the position at line and columns[0]. Returns false
        /// only when the suggestion lookup does not yield KleinerGroesserGleich.Gleich; otherwise
        /// true, with declaration left null when no entry encloses the position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool DIDJOJOMCLBDBFLBKABJADMLKLIIFGOGLCIH(TextEditing.DocumentTab source, int line, int[] columns, out GmsManager.DeklarationsSystemNameUndDeklarationenStruct declarations, out GmsManager.DeklarationsInformationenStruct declaration)
        {
            declaration = null;
            System.Tuple<int, int> position;
            if (CodeCompletion.SuggestionProvider.IDFEOHGHIDENPPAGMMFJFKIJHMPJCLCNNMDD(source.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, line, columns[0], out position, out declarations) != KleinerGroesserGleich.Gleich)
            {
                return false;
            }

            int first;
            int last;
            // first and last bound the candidate entries for this line; a first of -1 or less
            // means none, which still returns true with a null declaration.
            BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(declarations, line, out first, out last, true);
            if (first <= -1)
            {
                return true;
            }

            List<GmsManager.DeklarationsInformationenStruct> infos = declarations.DeklarationsInformationenListe;
            if (first == last)
            {
                declaration = infos[first];
                return true;
            }

            for (var index = first; index <= last; index++)
            {
                var baseLine = infos[0].DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs;
                var symbolLine = baseLine + infos[index].ZeileDeklarationsSymbolRel;
                var endLine = symbolLine + infos[index].PositionEndeDeklaration.Item1;
                // Entries whose symbol begins after the queried position are skipped.
                if (symbolLine >= line)
                {
                    if (symbolLine != line || infos[index].PositionDeklarationsSymbol.Item2 > columns[0])
                    {
                        continue;
                    }
                }

                // The first remaining entry whose end lies after the position is returned; when
                // the end line equals the query line, the end column decides.
                if (endLine > line || (endLine == line && infos[index].PositionEndeDeklaration.Item2 > columns[0]))
                {
                    declaration = infos[index];
                    return true;
                }
            }

            // Several candidates, but none encloses the position: the result is still true, with
            // declaration null.
            return true;
        }
    }
}
