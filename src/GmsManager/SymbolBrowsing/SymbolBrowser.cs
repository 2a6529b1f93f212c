/*
 * Shows a completion list for an editor tab, lets keys and mouse clicks choose an entry, and
 * writes the chosen entry into the current line in place of the partly typed word and any
 * surrounding quotes. TestGrid moves the selection to the first entry that starts with Filter.
 * OnTextInput, OnKeyDown and OnKeyUp decide, key by key, whether to insert, close the popup or
 * pass the key on to the editor control. Inserting needs the AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML
 * flag, which only keyboard navigation sets. Closing always goes through
 * BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL. The form BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK holds a
 * one-line hint; its size and its drawing both come from GetDynamicSizeText, so the two always
 * match.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using GmsManager;

namespace CodeCompletion
{
    internal partial class CompletionPopup : DrawnListBoxes.ListBoxTemplate
    {
        /// <summary>
        /// Owns the BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB collection. Both popup forms are taken out
        /// of it whenever they are closed.
        /// </summary>
        private AppShell.MainForm mainWindow;
        /// <summary>
        /// Whether this form is Visible decides whether BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL closes
        /// the forms and whether FilterContent_Paint draws anything.
        /// </summary>
        internal Form GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE;
        /// <summary>
        /// The hint form. It is resized by GetDynamicSymbolBrowserSize, and its Width and Height
        /// set the border that FilterContent_Paint draws.
        /// </summary>
        internal Form BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK;
        /// <summary>
        /// Its Paint handler is removed and the control is disposed only on the explicit Dispose
        /// path.
        /// </summary>
        internal Drawable FilterContent;
        /// <summary>
        /// The editor tab that is read and changed: its lines, its positions, its child controls.
        /// Every error report except the one in FilterContent_Paint passes this tab.
        /// </summary>
        internal TextEditing.HighlightedDocumentTab EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
        private bool IsDisposed;
        /// <summary>
        /// Set to true once an entry has been inserted, and back to false by each key branch that
        /// passes the key on to the editor.
        /// </summary>
        internal bool JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF;
        /// <summary>
        /// When positive, TestGrid searches only the first SearchLimit entries; otherwise it uses
        /// DefaultSearchLimit, and if that is not positive either, it searches the whole list.
        /// </summary>
        internal int SearchLimit;
        internal int DefaultSearchLimit;
        /// <summary>
        /// Must not be null when TestGrid runs, because it is upper-cased without a check.
        /// </summary>
        internal string Filter;

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~CompletionPopup()
        {
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                Dispose(false);
        }

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Event handlers, FilterContent and the base list are released only when disposing is
        /// true. The finalizer path only marks the object as disposed. The IsDisposed check turns
        /// any second call into a no-op.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
            {
                // The list control's handlers are removed before base.Dispose, so a late click no
                // longer reaches this popup.
                if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM != null)
                {
                    AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick -= SymbolGrid_MouseDoubleClick;
                    AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseUp -= SymbolGrid_MouseUp;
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

        /// <summary>
        /// A primary-button click may change the selected entry, so the hint form is resized to fit
        /// that entry's text.
        /// </summary>
        void SymbolGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Buttons == MouseButtons.Primary)
                {
                    BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Size = GetDynamicSymbolBrowserSize();
                }
            }
            catch (Exception ex)
            {
                // A failure is passed to AppShell.ErrorLog.bdt together with its error code and
                // the tab, instead of escaping the event handler.
                AppShell.ErrorLog.bdt(ex, "Error 15200", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
            }
        }

        /// <summary>
        /// Selects the first entry whose upper-cased text starts with the upper-cased Filter,
        /// searching up to the limit. Example: SearchLimit 0, DefaultSearchLimit 20 and 5 entries
        /// give lastIndex = min(19, 4) = 4.
        /// </summary>
        internal void TestGrid()
        {
            string FilterText = Filter.ToUpper();
            // Reset on every call, including the empty-filter case. OnKeyDown reads -1 to close
            // the popup on word-wise caret moves.
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.cursorIndex = -1;

            // An empty filter leaves the current selection as it is.
            if (FilterText == "")
                return;

            int lastIndex;
            if (SearchLimit > 0)
                lastIndex = SearchLimit - 1;
            else if (DefaultSearchLimit > 0)
                lastIndex = DefaultSearchLimit - 1;
            else
                lastIndex = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1;

            // The limit is capped to the list. With an empty list this gives -1, the loop never
            // runs, and the index falls through to 0.
            lastIndex = GmsManager.MathBase.Min(lastIndex, JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);

            for (int i = 0; i <= lastIndex; i++)
            {
                // Matching ignores letter case because both sides are upper-cased, and the first
                // matching entry wins.
                if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[i].ToUpper() == FilterText || JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[i].ToUpper().StartsWith(FilterText))
                {
                    // If the user has already navigated, the entry is selected at once. Otherwise
                    // the index is only stored in ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB, which
                    // OnKeyDown later passes to SetSelectedIndex.
                    if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                        AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(i);
                    else
                        AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB = i;

                    // Scrolls so the match sits in the middle of the view, limited to the list's
                    // range. With 100 entries and 10 visible rows: i = 50 gives 45, i = 98 gives
                    // min(93, 91) = 91, and i = 3 gives -2, which is raised to 0.
                    AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetFirstVisibleIndex(GmsManager.MathBase.Max(GmsManager.MathBase.Min(i - AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.VisibleRowCount() / 2, JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.VisibleRowCount() + 1), 0));
                    AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.timer.Enabled = true;
                    return;
                }
            }

            // When nothing within the limit matches, the stored index goes back to the first
            // entry.
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB = 0;
        }

        /// <summary>
        /// Returns false only from the quote check below, and returns true on every other path.
        /// Only the quote branch of OnTextInput uses the result; the other callers ignore it.
        /// </summary>
        internal bool JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(string trigger)
        {
            // A quote key inserts only when it closes a string: an even count of that quote before
            // the caret means it would open a new one, and with no entry chosen there is nothing to
            // close it with, so false is returned and the caller types the quote itself.
            if (trigger == "'" || trigger == "\"")
            {
                string currentLine = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK];
                string beforeCaret = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD < currentLine.Length ? currentLine.Substring(0, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD) : currentLine;
                if (GmsManager.BaseStatic.LibFunctions.CountCharacter(beforeCaret, trigger[0]) % 2 == 0 || !AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                    return false;
            }

            // With no list, or no entry chosen through navigation, the popup is closed and nothing
            // is inserted.
            if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() == null || !AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
            {
                BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                return true;
            }

            if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
            {
                BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                return true;
            }

            int caretColumn = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            int lineIndex = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            string file = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            string lineText = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex];
            // A non-empty line that does not start with '$' is passed, with its index, to
            // HBIMADDPNPCKPPMLAHEJHOJMHIDFBEPCBNAD before the word bounds are measured.
            if (lineText.Length > 0 && lineText[0] != '$')
            {
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HBIMADDPNPCKPPMLAHEJHOJMHIDFBEPCBNAD(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex], lineIndex);
            }

            int column = caretColumn;
            // caretColumn must not be larger than the line length, or Substring throws.
            string beforeText = lineText.Substring(0, column);
            int start = column;
            int end = column;

            // The entry must not be empty, since item[0] is read. A leading quote is removed here
            // only for matching; the replacement on the line further down reads the full entry
            // again.
            string item = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
            bool quoted = item[0] == '\'' || item[0] == '"';
            if (quoted)
                item = item.Substring(1);

            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH = beforeText;
            // The text before the caret is handed to the tab's tokenizer. Its last token is
            // treated as the word being typed.
            List<string> tokens = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.HALKOIFFOMMMBPJMEPFHCLMEGKGDBCKBDCIK();
            string lastToken = tokens.Count > 0 ? tokens[tokens.Count - 1] : "";

            // True when the last token opens with a quote, or when the token before it is a lone
            // quote character.
            bool afterQuote = lastToken.Length > 0 && (lastToken[0] == '"' || lastToken[0] == '\'') || tokens.Count > 1 && (tokens[tokens.Count - 2] == "\"" || tokens[tokens.Count - 2] == "'");

            if (lastToken.Length > 0 && (lastToken[0] == '"' || lastToken[0] == '\''))
                lastToken = lastToken.Substring(1);

            // Example: before the caret is "x = pri", the last token is "pri" and the entry is
            // "PRINT". The entry contains "PRI", so start moves back 3 and the typed "pri" gets
            // replaced. An empty token moves start by 0.
            if (item.ToUpper().Contains(lastToken.ToUpper()))
                start -= lastToken.Length;

            // For a quoted entry such as 'AB typed after an opening quote, start moves back one
            // more place so the old quote is replaced too, because the replacement brings its own
            // quote.
            if (quoted & afterQuote)
                start--;

            // A quote right after the caret is included in the replaced range, so completing
            // inside a closed string does not leave a doubled closing quote.
            if (quoted && lineText.Length > beforeText.Length && (lineText[beforeText.Length] == '\'' || lineText[beforeText.Length] == '"'))
                end++;

            // start and end are stored on the tab first; the range passed to
            // MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB then comes from
            // OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF, which takes no positions as arguments.
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = start;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = end;

            // Read again from the list, so the leading quote that was removed from item is part of
            // what gets written.
            string replacement = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
            int startLine, startColumn, endLine, endColumn;
            bool replaced;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(false, out startLine, out startColumn, out endLine, out endColumn);
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(replacement, startLine, startColumn, endLine, endColumn, false, false, ReplaceType.none, false, out replaced, false);

            // After the replacement, both positions are set equal to
            // MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM.
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";

            // Marks the insert as done, closes both forms and takes them out of the main window's
            // collection, the same steps BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL takes.
            JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = true;
            GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Close();
            BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Close();

            if (mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE))
                mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);

            if (mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK))
                mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK);

            // Called here with an empty list, whereas BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL calls
            // it with null.
            BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string>());
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
            return true;
        }

        /// <summary>
        /// A double-click inserts the selected entry with an empty trigger, so the quote rule is
        /// skipped. It still needs AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML to be true, or the popup
        /// just closes.
        /// </summary>
        void SymbolGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 15201", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
            }
        }

        /// <summary>
        /// Each branch ends by focusing the editor control and passing the event to it, so the
        /// typed character still lands in the document after any completion.
        /// </summary>
        internal override void OnTextInput(TextInputEventArgs e)
        {
            try
            {
                // Character code 127 is dropped without reaching the editor.
                if (e.KeyChar == 127)
                    return;

                char key = e.KeyChar;

                switch (key)
                {
                    // A space inserts only an entry the user has chosen. The space is then typed
                    // after the inserted text.
                    case ' ':
                        if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                            JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());

                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        break;

                    case '"':
                    case '\'':
                        // JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB indexes the lines with
                        // POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, so a value past the last line
                        // returns here before that can throw.
                        if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK >= EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                            return;

                        bool inserted = JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());
                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        // When an entry was inserted, the quote key is used up and not typed,
                        // because the entry brought its own quote.
                        if (!inserted)
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);

                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        break;

                    // These characters always trigger the insert attempt. That attempt inserts a
                    // chosen entry or else closes the popup, and the character is typed either
                    // way.
                    case '$':
                    case '(':
                    case ')':
                    case '*':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                        JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());
                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        break;

                    // The same line-index check as the quote branch, this time on
                    // GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA.
                    case '=':
                        if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA >= EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                            return;

                        string line = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA];
                        int column = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        HashSet<string> relations = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
                        {
                            "=E",
                            "=L",
                            "=G",
                            "=C",
                            "=N",
                            "=X"
                        };
                        // The two characters just before the column. The Substring call needs the
                        // column to be no larger than the line length.
                        string sub = column >= 2 ? line.Substring(column - 2, 2) : "";

                        // Example: line "A=E" with column 3 gives "=E", which is in the set
                        // (letter case ignored). The selection is cleared and '=' goes to the
                        // editor without any insert. A column of 2 never matches, even though sub
                        // is filled for it.
                        if (column >= 3 && relations.Contains(sub))
                        {
                            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
                            e.Cancel = true;
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);
                        }
                        else
                        {
                            JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());
                            JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        }
                        break;

                    // Any other character is sent to the editor and the event is cancelled. Focus
                    // returns to the list only while it has entries.
                    default:
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(e);
                        e.Cancel = true;
                        if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() != null && JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > 0)
                            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 15202", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
            }
        }

        /// <summary>
        /// Clears the tab's completion state and closes the popup. The tab cleanup runs even when
        /// the forms are already hidden; closing and removing the forms happens only while
        /// GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE is Visible.
        /// </summary>
        internal void BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL()
        {
            BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(null);

            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM != null)
            {
                if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN != null)
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.Dispose();

                // Disposed first and then set to null, so a second call skips the Dispose.
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN = null;
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.CompletionList = null;
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string>());
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
            }

            // BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK is closed only together with
            // GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE, under this visibility check.
            if (!GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
                return;

            GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Close();
            BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Close();

            if (mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE))
                mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);

            if (mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK))
                mainWindow.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK);
        }

        /// <summary>
        /// Chooses, per key, between acting on the list, closing the popup and passing the key to
        /// the editor. Checks on KeyEventRel come first, then checks on MoveContent.
        /// </summary>
        internal override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                switch (e.KeyEventRel)
                {
                    // Help goes to the main window, and the popup stays open.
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
                        // Editing commands close the popup, focus the editor control looked up
                        // through LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL by
                        // LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, and then pass the key on.
                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnKeyDown(e);
                        return;

                    // Enter tries to insert and then always types a line break, even when the
                    // insert attempt only closed the popup.
                    case KeyEventRelEnum.Enter:
                        JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnTextInput(new TextInputEventArgs("\r"));
                        return;
                }

                // Keys that move nothing go to the editor while the popup stays open.
                if (e.MoveContent == KeyEventRelEnum.None)
                {
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnKeyDown(e);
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
                        // When the key's relation equals its movement,
                        // EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI is enabled and break leads on to
                        // the selection code below. When they differ, the popup closes and the
                        // editor receives the key.
                        if (e.KeyEventRel == e.MoveContent)
                        {
                            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                            break;
                        }

                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnKeyDown(e);
                        return;

                    case KeyEventRelEnum.Left:
                    case KeyEventRelEnum.Right:
                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnKeyDown(e);
                        return;
                }

                // Word-wise moves close the popup only while cursorIndex is -1, the value TestGrid
                // sets.
                if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.cursorIndex == -1 && (e.MoveContent == KeyEventRelEnum.WordLeft || e.MoveContent == KeyEventRelEnum.WordRight))
                {
                    BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OnKeyDown(e);
                    return;
                }

                // Any other navigation marks the selection as chosen by the user, which
                // JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB requires before inserting.
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML = true;
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB);
                // Refits the hint to the newly selected entry.
                BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Size = GetDynamicSymbolBrowserSize();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 15203", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
            }
        }

        /// <summary>
        /// Escape closes the popup but does not return, so the timer code below still runs for a
        /// key that moves nothing.
        /// </summary>
        internal override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                if (e.KeyEventRel == KeyEventRelEnum.Escape)
                    BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();

                if (e.MoveContent == KeyEventRelEnum.None)
                {
                    // Stop followed by Start restarts the timer's interval from zero.
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IAHEPKIEBOPHEAEDDACKPKIBIDKNBOAJEFCN.Stop();
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IAHEPKIEBOPHEAEDDACKPKIBIDKNBOAJEFCN.Enabled = true;
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IAHEPKIEBOPHEAEDDACKPKIBIDKNBOAJEFCN.Start();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 15204", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
            }
        }

        /// <summary>
        /// Writes into start and end the bounds of parameter number ParameterIndex, counting commas
        /// after the first '('. Example: "f(a, b, c)" with index 1 gives start 4 and end 6, the
        /// text " b". Index 2 gives start 7 and end 9, the text " c", which leaves out the final
        /// character.
        /// </summary>
        internal void GetParameterRange(string text, ref int start, ref int end)
        {
            // Index -1 marks the part before '(', from position 0. end is -1 when the text has no
            // '('.
            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ParameterIndex == -1)
            {
                start = 0;
                end = text.IndexOf('(');
                return;
            }

            int bracket = text.IndexOf('(');
            // With no '(' the passed-in values are kept; GetDynamicSizeText passes -1 and -1.
            if (bracket <= -1)
                return;

            start = bracket + 1;
            for (int n = 0; n < EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ParameterIndex; n++)
            {
                // start is 0 only after an earlier IndexOf returned -1, meaning no further comma
                // was found.
                if (start == 0)
                    return;

                start = text.IndexOf(',', start) + 1;
            }

            end = text.IndexOf(',', start);
            if (end == -1)
                end = text.Length - 1;
        }

        /// <summary>
        /// Builds the hint text and the bounds of the part to emphasize. Both
        /// GetDynamicSymbolBrowserSize and FilterContent_Paint call it, so the measured size and
        /// the drawn text always agree. An empty list yields "" with 0, 0.
        /// </summary>
        private void GetDynamicSizeText(out string SizeText, out int SelectedPart, out int Index)
        {
            if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count == 0)
            {
                SizeText = "";
                SelectedPart = 0;
                Index = 0;
                return;
            }

            // A stored index past the end is pulled back to the last entry before it is used to
            // read the list.
            if (LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO() > JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1)
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1;

            string name;
            // Uses the selected entry unless OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA holds a name
            // other than the first entry.
            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == null || EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[0].ToString())
                name = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
            else
                name = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA;

            SizeText = name;
            SelectedPart = -1;
            Index = -1;

            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN != null && EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(name))
            {
                Dictionary<string, BratezaSymbolVereinfachtStruct> symbols = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
                SizeText = SymbolFormatter.Describe(symbols, symbols[name]);
                // The parameter range is found before the description is appended at the end, so
                // its indices stay valid.
                GetParameterRange(SizeText, ref SelectedPart, ref Index);

                if (!string.IsNullOrEmpty(symbols[name].SymbolDescription))
                    SizeText = string.Concat(SizeText, " ", symbols[name].SymbolDescription);

                return;
            }

            if (BratezaKeywords.Descriptions.ContainsKey(name))
            {
                // For a keyword, the emphasized part runs from position 0 to the first character
                // found from Base.Trennzeichen. When none is found, the -1 leads
                // FilterContent_Paint to draw plain text.
                SizeText = string.Concat(BratezaKeywords.Descriptions[name], " - (F1: Help)");
                SelectedPart = 0;
                Index = SizeText.IndexOfAny(Base.Trennzeichen);
                return;
            }

            if (BratezaKeywords.FunctionDescriptions.ContainsKey(name))
            {
                // For a function description, the search for the end of the emphasized part starts
                // at 7, the same place the part itself starts.
                SizeText = string.Concat(BratezaKeywords.FunctionDescriptions[name], " - (F1: Help)");
                SelectedPart = 7;
                Index = SizeText.IndexOfAny(Base.Trennzeichen, 7);
            }
        }

        /// <summary>
        /// Width is the character count times one character width, plus 6. Height is the font
        /// height plus 2. Example: 20 characters at 7.5 give (int)156.
        /// </summary>
        internal Eto.Drawing.Size GetDynamicSymbolBrowserSize()
        {
            string newText;
            int selectedPart, newIndex;
            GetDynamicSizeText(out newText, out selectedPart, out newIndex);

            return new Eto.Drawing.Size((int)(newText.Length * EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetCharWidth() + 6f), EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetMainFont().Height + 2);
        }

        /// <summary>
        /// Draws the hint into the BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK area. It returns early
        /// while the list form is hidden or no entry index is set.
        /// </summary>
        private void FilterContent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Eto.Drawing.Graphics Gr = e.Graphics;

                if (!GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
                    return;

                if (LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO() <= -1)
                    return;

                string Text;
                int matchingSegmentStartIndex;
                int MatchingSegmentEndIndex;
                GetDynamicSizeText(out Text, out matchingSegmentStartIndex, out MatchingSegmentEndIndex);

                // The background is ControlLight when the tab's colour
                // CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH is white, and ControlDarkDark otherwise.
                Gr.FillRectangle(new Eto.Drawing.SolidBrush(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH == Eto.Drawing.Colors.White ? Eto.Drawing.SystemColors.ControlLight : Eto.Drawing.SystemColors.ControlDarkDark), e.ClipRectangle);

                // One pixel less than the form in each direction, so the right and bottom border
                // lines stay inside it.
                Eto.Drawing.RectangleF ContentArea = new Eto.Drawing.RectangleF(0f, 0f, BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Width - 1, BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Height - 1);
                Gr.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlDarkDark, 1f), ContentArea);
                ContentArea.X += 2f;
                ContentArea.Y += 1.5f;

                // Draws the text in three parts. Each part moves X by its length times the
                // character width, the same rule GetDynamicSymbolBrowserSize uses. The middle part
                // is drawn with GetFontVariant5.
                if (matchingSegmentStartIndex >= 0 && MatchingSegmentEndIndex != -1)
                {
                    string InText = Text.Substring(0, matchingSegmentStartIndex);
                    Gr.DrawText(InText, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetMainFont(), new Eto.Drawing.SolidBrush(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN), ContentArea);
                    ContentArea.X += InText.Length * EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetCharWidth();

                    string parameterText = Text.Substring(matchingSegmentStartIndex, MatchingSegmentEndIndex - matchingSegmentStartIndex);
                    Gr.DrawText(parameterText, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetFontVariant5(), new Eto.Drawing.SolidBrush(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN), ContentArea);
                    ContentArea.X += parameterText.Length * EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetCharWidth();

                    string Text2 = Text.Substring(MatchingSegmentEndIndex);
                    Gr.DrawText(Text2, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetMainFont(), new Eto.Drawing.SolidBrush(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN), ContentArea);
                }
                else
                {
                    Gr.DrawText(Text, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetMainFont(), new Eto.Drawing.SolidBrush(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN), ContentArea);
                }
            }
            catch (Exception ex)
            {
                // This handler reports through a different ErrorLog method, which is not passed
                // the tab.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error WV1081", Severity.Normal);
            }
        }
    }
}
