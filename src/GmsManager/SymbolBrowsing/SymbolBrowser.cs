using System;
using System.Collections.Generic;
using Eto.Forms;
using GmsManager.Controls;
using GmsManager.Core;
using GmsManager.Editing;
using GmsManager.History;
using GmsManager.Projects;
using GmsManager.Utilities;

namespace GmsManager.SymbolBrowsing
{
    /// <summary>
    /// Pop-up completion list for a model-file editor: it tracks the typed prefix, inserts the
    /// chosen entry at the caret and hands every other key back to the editor's text area.
    /// </summary>
    class SymbolBrowser : ListPopupBase
    {
        private MainWindow mainWindow;
        internal Form dlg;
        internal Form PopDlg;
        internal Drawable FilterContent;
        internal EditorTab Editor;
        private bool IsDisposed;
        internal bool Inserting;
        internal int SearchLimit;
        internal int DefaultSearchLimit;
        internal string Filter;

        ~SymbolBrowser()
        {
            Dispose(true);
        }

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
            {
                if (SymbolGrid != null)
                {
                    SymbolGrid.MouseDoubleClick -= SymbolGrid_MouseDoubleClick;
                    SymbolGrid.MouseUp -= SymbolGrid_MouseUp;
                }

                if (FilterContent != null)
                {
                    FilterContent.Paint -= FilterContent_Paint;
                    FilterContent.Dispose();
                }

                base.Dispose();
            }

            IsDisposed = true;
        }

        void SymbolGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Buttons == MouseButtons.Primary)
                {
                    PopDlg.Size = GetDynamicSymbolBrowserSize();
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdt((object)ex, (object)"Error 15200", (object)Editor, Severity.Normal);
            }
        }

        internal void TestGrid()
        {
            // Matching ignores case on both sides; an empty filter only clears the highlight and
            // leaves the selection as it is.
            string FilterText = Filter.ToUpper();
            SymbolGrid.HighlightedRow = -1;

            if (FilterText == "")
                return;

            int lastIndex;
            if (SearchLimit > 0)
                lastIndex = SearchLimit - 1;
            else if (DefaultSearchLimit > 0)
                lastIndex = DefaultSearchLimit - 1;
            else
                lastIndex = GetItems().Count - 1;

            // The search limit can exceed the list, so it is clamped to the last index; with an
            // empty list lastIndex becomes -1 and the loop does not run.
            lastIndex = MathBase.Min(lastIndex, GetItems().Count - 1);

            for (int i = 0; i <= lastIndex; i++)
            {
                if (GetItems()[i].ToUpper() == FilterText || GetItems()[i].ToUpper().StartsWith(FilterText))
                {
                    if (SymbolGrid.UserSelected)
                        SymbolGrid.SelectRow(i);
                    else
                        SymbolGrid.SelectedIndex = i;

                    // Centres the match in the visible rows, for example row 40 with 10 visible
                    // rows scrolls to 35, clamped so it never scrolls past the end of the list or
                    // above row 0.
                    SymbolGrid.ScrollToRow(MathBase.Max(MathBase.Min(i - SymbolGrid.VisibleRowCount() / 2, GetItems().Count - SymbolGrid.VisibleRowCount() + 1), 0));
                    SymbolGrid.RefreshTimer.Enabled = true;
                    return;
                }
            }

            // With no prefix match the first row is selected, so the grid is never left without a
            // selection.
            SymbolGrid.SelectedIndex = 0;
        }

        internal bool InsertSelection(string trigger)
        {
            // A quote key inserts only when it closes a string: an even count of that quote before
            // the caret means it would open a new one, so false is returned and the caller types
            // the quote itself.
            if (trigger == "'" || trigger == "\"")
            {
                string currentLine = Editor.Lines[Editor.CaretLine];
                string beforeCaret = Editor.SelectionColumn < currentLine.Length ? currentLine.Substring(0, Editor.SelectionColumn) : currentLine;
                if (StringHelper.CountChar(beforeCaret, trigger[0]) % 2 == 0)
                    return false;
            }

            // Without items or an explicit user selection nothing is inserted; the pop-up closes
            // and true tells the caller the key was handled.
            if (GetItems() == null || !SymbolGrid.UserSelected)
            {
                Remove();
                return true;
            }

            if (GetItems().Count <= 0)
            {
                Remove();
                return true;
            }

            int caretColumn = Editor.CaretColumn;
            int lineIndex = Editor.CaretLine;
            ProjectFile file = mainWindow.Session.Model.Files[Editor.FileIndex];
            string lineText = Editor.Lines[lineIndex];
            // Lines starting with '$' are not recorded in the change log before editing; all other
            // non-empty lines are.
            if (lineText.Length > 0 && lineText[0] != '$')
            {
                ChangeLog.RecordLine((object)file.FileName, Editor.ChangeId, (object)Editor.Lines[lineIndex], lineIndex);
            }

            int column = caretColumn;
            string beforeText = lineText.Substring(0, column);
            int start = column;
            int end = column;

            string item = GetItems()[GetSelectedIndex()];
            bool quoted = item[0] == '\'' || item[0] == '"';
            if (quoted)
                item = item.Substring(1);

            Editor.CompletionContext.Text = beforeText;
            List<string> tokens = Editor.CompletionContext.GetTokens();
            string lastToken = tokens.Count > 0 ? tokens[tokens.Count - 1] : "";

            // The entry counts as following a quote when the last token starts with one or the
            // token before it is a bare quote.
            bool afterQuote = lastToken.Length > 0 && (lastToken[0] == '"' || lastToken[0] == '\'') || tokens.Count > 1 && (tokens[tokens.Count - 2] == "\"" || tokens[tokens.Count - 2] == "'");

            if (lastToken.Length > 0 && (lastToken[0] == '"' || lastToken[0] == '\''))
                lastToken = lastToken.Substring(1);

            // The typed part of the word is replaced only when the entry contains it, ignoring
            // case; "ab" before the caret with entry "Cabin" moves the start back by 2.
            if (item.ToUpper().Contains(lastToken.ToUpper()))
                start -= lastToken.Length;

            // A quoted entry typed after a quote also swallows that opening quote, so the quote is
            // not doubled.
            if (quoted & afterQuote)
                start--;

            // A quote just after the caret is also covered by the replacement, so a quoted entry
            // does not leave a second closing quote.
            if (quoted && lineText.Length > beforeText.Length && (lineText[beforeText.Length] == '\'' || lineText[beforeText.Length] == '"'))
                end++;

            Editor.CaretColumn = start;
            Editor.SelectionColumn = end;

            // The full entry, including its leading quote, is inserted, not the trimmed item used
            // for matching.
            string replacement = GetItems()[GetSelectedIndex()];
            int startLine, startColumn, endLine, endColumn;
            bool replaced;
            Editor.GetSelection(false, out startLine, out startColumn, out endLine, out endColumn);
            Editor.Replace(replacement, startLine, startColumn, endLine, endColumn, false, false, ReplaceType.none, false, out replaced, false);

            Editor.AnchorColumn = Editor.CaretColumn;
            Editor.SelectionColumn = Editor.CaretColumn;
            Editor.TextArea.UpdateTimer.Enabled = true;
            Editor.GetSymbolBrowser().Remove();
            Editor.TypedText = "";

            // Set before the dialogs close so close handlers can tell an insertion from a plain
            // dismissal; callers reset it once the key is passed on.
            Inserting = true;
            dlg.Close();
            PopDlg.Close();

            if (mainWindow.OpenForms.Contains(dlg))
                mainWindow.OpenForms.Remove(dlg);

            if (mainWindow.OpenForms.Contains(PopDlg))
                mainWindow.OpenForms.Remove(PopDlg);

            // The list is cleared so a later key cannot insert a stale entry.
            SetItems(new List<string>());
            Editor.TextArea.Focus();
            return true;
        }

        void SymbolGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                InsertSelection("");
                e.Handled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdt((object)ex, (object)"Error 15201", (object)Editor, Severity.Normal);
            }
        }

        internal override void OnTextInput(TextInputEventArgs e)
        {
            try
            {
                // Character 127 (DEL) is ignored here and never reaches the editor.
                if (e.KeyChar == 127)
                    return;

                char key = e.KeyChar;

                switch (key)
                {
                    case ' ':
                        // Space inserts only an explicitly selected entry, then the space itself
                        // is still typed into the editor.
                        if (SymbolGrid.UserSelected)
                            InsertSelection(key.ToString());

                        Inserting = false;
                        Editor.TextArea.Focus();
                        Editor.TextArea.OnTextInput(e);
                        Editor.TextArea.Focus();
                        break;

                    case '"':
                    case '\'':
                        // A caret past the last line has no text to examine, so the quote is
                        // dropped.
                        if (Editor.CaretLine >= Editor.Lines.Count)
                            return;

                        bool inserted = InsertSelection(key.ToString());
                        Inserting = false;
                        Editor.TextArea.Focus();
                        // When the quote was not used to close an entry it is typed as a normal
                        // character.
                        if (!inserted)
                            Editor.TextArea.OnTextInput(e);

                        Editor.TextArea.Focus();
                        break;

                    // These separators insert the selected entry and are then typed after it.
                    case '$':
                    case '(':
                    case ')':
                    case '*':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                        InsertSelection(key.ToString());
                        Inserting = false;
                        Editor.TextArea.Focus();
                        Editor.TextArea.OnTextInput(e);
                        Editor.TextArea.Focus();
                        break;

                    case '=':
                        if (Editor.SelectionLine >= Editor.Lines.Count)
                            return;

                        string line = Editor.Lines[Editor.SelectionLine];
                        int column = Editor.SelectionColumn;
                        HashSet<string> relations = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
                        {
                            "=E",
                            "=L",
                            "=G",
                            "=C",
                            "=N",
                            "=X"
                        };
                        // The two characters before the caret; with fewer than 2 columns there is
                        // no pair to check.
                        string sub = column >= 2 ? line.Substring(column - 2, 2) : "";

                        // After a relation such as "=E" or "=l" the '=' closes it, so the
                        // selection is cleared and the '=' goes to the editor instead of inserting
                        // an entry.
                        if (column >= 3 && relations.Contains(sub))
                        {
                            SymbolGrid.SelectRow(-1);
                            e.Cancel = true;
                            Editor.TextArea.Focus();
                            Editor.TextArea.OnTextInput(e);
                        }
                        else
                        {
                            InsertSelection(key.ToString());
                            Inserting = false;
                            Editor.TextArea.Focus();
                            Editor.TextArea.OnTextInput(e);
                            Editor.TextArea.Focus();
                        }
                        break;

                    default:
                        Editor.TextArea.Focus();
                        Editor.TextArea.OnTextInput(e);
                        // Other characters go to the editor to extend the typed word; focus
                        // returns to the grid only while it still has entries.
                        e.Cancel = true;
                        if (GetItems() != null && GetItems().Count > 0)
                            SymbolGrid.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdt((object)ex, (object)"Error 15202", (object)Editor, Severity.Normal);
            }
        }

        /// <summary>
        /// Closes the pop-up and drops the completion state; the editor part runs even when the
        /// dialog is already hidden.
        /// </summary>
        internal void Remove()
        {
            SetItems(null);

            if (Editor != null)
            {
                if (Editor.CompletionContext != null)
                    Editor.CompletionContext.Dispose();

                Editor.CompletionContext = null;
                Editor.CompletionList = null;
                SymbolGrid.SelectRow(-1);
                // The editor's own browser is cleared too, so both lists stay empty together.
                Editor.GetSymbolBrowser().SetItems(new List<string>());
                Editor.TextArea.Focus();
            }

            // Closing and unregistering happen only for a visible dialog.
            if (!dlg.Visible)
                return;

            dlg.Close();
            PopDlg.Close();

            if (mainWindow.OpenForms.Contains(dlg))
                mainWindow.OpenForms.Remove(dlg);

            if (mainWindow.OpenForms.Contains(PopDlg))
                mainWindow.OpenForms.Remove(PopDlg);
        }

        internal override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                switch (e.KeyEventRel)
                {
                    case KeyEventRelEnum.Help:
                        mainWindow.OnKeyDown(e);
                        return;

                    case KeyEventRelEnum.SelectAll:
                    case KeyEventRelEnum.Cut:
                    case KeyEventRelEnum.Copy:
                    case KeyEventRelEnum.Paste:
                    case KeyEventRelEnum.Undo:
                    case KeyEventRelEnum.Redo:
                    case KeyEventRelEnum.Delete:
                    case KeyEventRelEnum.Alt:
                        // Editing commands dismiss the pop-up and are passed to the text area of
                        // the editor tab for this file.
                        Remove();
                        mainWindow.Session.Model.EditorTabs[Editor.FileIndex].TextArea.Focus();
                        Editor.TextArea.OnKeyDown(e);
                        return;

                    case KeyEventRelEnum.Enter:
                        InsertSelection("");
                        Editor.TextArea.Focus();
                        // Enter inserts the entry and then types a line break into the editor.
                        Editor.TextArea.OnTextInput(new TextInputEventArgs("\r"));
                        return;
                }

                // Keys that move nothing are handled by the editor as usual.
                if (e.MoveContent == KeyEventRelEnum.None)
                {
                    Editor.TextArea.Focus();
                    Editor.TextArea.OnKeyDown(e);
                    return;
                }

                switch (e.MoveContent)
                {
                    case KeyEventRelEnum.Up:
                    case KeyEventRelEnum.Down:
                    case KeyEventRelEnum.PageUp:
                    case KeyEventRelEnum.PageDown:
                    case KeyEventRelEnum.Home:
                    case KeyEventRelEnum.End:
                        // A bare arrow or paging key moves within the list; the same move with a
                        // modifier closes the pop-up and goes to the editor.
                        if (e.KeyEventRel == e.MoveContent)
                        {
                            Editor.TextArea.UpdateTimer.Enabled = true;
                            break;
                        }

                        Remove();
                        Editor.TextArea.Focus();
                        Editor.TextArea.OnKeyDown(e);
                        return;

                    case KeyEventRelEnum.Left:
                    case KeyEventRelEnum.Right:
                        Remove();
                        Editor.TextArea.Focus();
                        Editor.TextArea.OnKeyDown(e);
                        return;
                }

                // Word movement closes the pop-up only when no row is current.
                if (SymbolGrid.CurrentRow() == -1 && (e.MoveContent == KeyEventRelEnum.WordLeft || e.MoveContent == KeyEventRelEnum.WordRight))
                {
                    Remove();
                    Editor.TextArea.Focus();
                    Editor.TextArea.OnKeyDown(e);
                    return;
                }

                // Any other navigation marks the selection as chosen by the user, which
                // InsertSelection requires before inserting.
                SymbolGrid.UserSelected = true;
                SymbolGrid.SelectRow(SymbolGrid.SelectedIndex);
                PopDlg.Size = GetDynamicSymbolBrowserSize();
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdt((object)ex, (object)"Error 15203", (object)Editor, Severity.Normal);
            }
        }

        internal override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                if (e.KeyEventRel == KeyEventRelEnum.Escape)
                    Remove();

                if (e.MoveContent == KeyEventRelEnum.None)
                {
                    // Stop then start restarts the parse timer, so parsing waits until typing
                    // pauses.
                    Editor.GetParser().ParseTimer.Stop();
                    Editor.GetParser().ParseTimer.Enabled = true;
                    Editor.GetParser().ParseTimer.Start();
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdt((object)ex, (object)"Error 15204", (object)Editor, Severity.Normal);
            }
        }

        /// <summary>
        /// Returns the bold span of a description: the name before '(' when no parameter is active,
        /// otherwise the text of the active parameter between commas; when there is no '(' the
        /// values are left unchanged.
        /// </summary>
        internal void GetParameterRange(string text, ref int start, ref int end)
        {
            if (Editor.TextArea.ParameterIndex == -1)
            {
                start = 0;
                end = text.IndexOf('(');
                return;
            }

            int bracket = text.IndexOf('(');
            if (bracket <= -1)
                return;

            start = bracket + 1;
            for (int n = 0; n < Editor.TextArea.ParameterIndex; n++)
            {
                // A comma search that found nothing gave 0, meaning fewer parameters than the
                // index, so the range stays partial.
                if (start == 0)
                    return;

                start = text.IndexOf(',', start) + 1;
            }

            end = text.IndexOf(',', start);
            // The last parameter ends one character before the end of the text, which leaves out
            // the closing bracket.
            if (end == -1)
                end = text.Length - 1;
        }

        private void GetDynamicSizeText(out string SizeText, out int SelectedPart, out int Index)
        {
            if (GetItems().Count == 0)
            {
                SizeText = "";
                SelectedPart = 0;
                Index = 0;
                return;
            }

            // A selected index past the end is clamped to the last row.
            if (GetSelectedIndex() > GetItems().Count - 1)
                SymbolGrid.SelectedIndex = GetItems().Count - 1;

            string name;
            // The typed word is described unless it is empty or equals the first entry, in which
            // case the selected entry is described.
            if (Editor.CurrentWord == null || Editor.CurrentWord == GetItems()[0].ToString())
                name = GetItems()[GetSelectedIndex()];
            else
                name = Editor.CurrentWord;

            SizeText = name;
            SelectedPart = -1;
            Index = -1;

            if (Editor.GetParser() != null && Editor.GetParser().SyntaxTree.Symbols != null && Editor.GetParser().SyntaxTree.Symbols.ContainsKey(name))
            {
                Dictionary<string, BratezaSymbolVereinfachtStruct> symbols = Editor.GetParser().SyntaxTree.Symbols;
                SizeText = SymbolFormatter.Describe(symbols, symbols[name]);
                GetParameterRange(SizeText, ref SelectedPart, ref Index);

                if (!string.IsNullOrEmpty(symbols[name].SymbolDescription))
                    SizeText = string.Concat(SizeText, " ", symbols[name].SymbolDescription);

                return;
            }

            if (BratezaKeywords.Descriptions.ContainsKey(name))
            {
                SizeText = string.Concat(BratezaKeywords.Descriptions[name], " - (F1: Help)");
                SelectedPart = 0;
                // For keywords the bold part runs from the start to the first separator.
                Index = SizeText.IndexOfAny(Base.Trennzeichen);
                return;
            }

            if (BratezaKeywords.FunctionDescriptions.ContainsKey(name))
            {
                SizeText = string.Concat(BratezaKeywords.FunctionDescriptions[name], " - (F1: Help)");
                // Function descriptions put the bold part from column 7 to the next separator.
                SelectedPart = 7;
                Index = SizeText.IndexOfAny(Base.Trennzeichen, 7);
            }
        }

        internal Eto.Drawing.Size GetDynamicSymbolBrowserSize()
        {
            string newText;
            int selectedPart, newIndex;
            GetDynamicSizeText(out newText, out selectedPart, out newIndex);

            // Width assumes fixed-width characters: 40 characters at 7 px gives 286 px, plus 6 px
            // of padding.
            return new Eto.Drawing.Size((int)(newText.Length * Editor.TextArea.GetCharWidth() + 6f), Editor.TextArea.GetFont().Height + 2);
        }

        private void FilterContent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Eto.Drawing.Graphics Gr = e.Graphics;

                if (!dlg.Visible)
                    return;

                if (GetSelectedIndex() <= -1)
                    return;

                string Text;
                int matchingSegmentStartIndex;
                int MatchingSegmentEndIndex;
                GetDynamicSizeText(out Text, out matchingSegmentStartIndex, out MatchingSegmentEndIndex);

                Gr.FillRectangle(new Eto.Drawing.SolidBrush(Editor.Model.BackColor == Eto.Drawing.Colors.White ? Eto.Drawing.SystemColors.ControlLight : Eto.Drawing.SystemColors.ControlDarkDark), e.ClipRectangle);

                Eto.Drawing.RectangleF ContentArea = new Eto.Drawing.RectangleF(0f, 0f, PopDlg.Width - 1, PopDlg.Height - 1);
                Gr.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlDarkDark, 1f), ContentArea);
                ContentArea.X += 2f;
                ContentArea.Y += 1.5f;

                // With no usable range the text is drawn in one plain run.
                if (matchingSegmentStartIndex >= 0 && MatchingSegmentEndIndex != -1)
                {
                    string InText = Text.Substring(0, matchingSegmentStartIndex);
                    Gr.DrawText(InText, Editor.TextArea.GetFont(), new Eto.Drawing.SolidBrush(Editor.Model.ForeColor), ContentArea);
                    // Each run moves by its length times the fixed character width, so the bold
                    // middle run lines up with the plain runs.
                    ContentArea.X += InText.Length * Editor.TextArea.GetCharWidth();

                    string parameterText = Text.Substring(matchingSegmentStartIndex, MatchingSegmentEndIndex - matchingSegmentStartIndex);
                    Gr.DrawText(parameterText, Editor.TextArea.GetBoldFont(), new Eto.Drawing.SolidBrush(Editor.Model.ForeColor), ContentArea);
                    ContentArea.X += parameterText.Length * Editor.TextArea.GetCharWidth();

                    string Text2 = Text.Substring(MatchingSegmentEndIndex);
                    Gr.DrawText(Text2, Editor.TextArea.GetFont(), new Eto.Drawing.SolidBrush(Editor.Model.ForeColor), ContentArea);
                }
                else
                {
                    Gr.DrawText(Text, Editor.TextArea.GetFont(), new Eto.Drawing.SolidBrush(Editor.Model.ForeColor), ContentArea);
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG((object)ex, (object)"Error WV1081", Severity.Normal);
            }
        }
    }
}
