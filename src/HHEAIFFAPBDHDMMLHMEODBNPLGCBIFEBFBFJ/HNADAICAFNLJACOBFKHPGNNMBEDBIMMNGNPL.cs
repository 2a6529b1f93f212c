using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Forms;
using GmsManager;

namespace HHEAIFFAPBDHDMMLHMEODBNPLGCBIFEBFBFJ
{
    /// <summary>
    /// Pop-up completion list for a model-file editor: it inserts the chosen entry at the caret
    /// and hands every other key back to the editor's canvas.
    /// </summary>
    internal partial class HNADAICAFNLJACOBFKHPGNNMBEDBIMMNGNPL : OFBBBOBCGMBNEDJDJDKCHOEBKLJAAPBHHGNK.DBMLOHFOEBLHGMOECHJFDDEBODPIMIDANICP
    {
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        internal IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
        internal Form BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK;
        internal Form GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE;
        /// <summary>Set while a choice is inserted, so close handlers can tell it from a dismissal.</summary>
        internal bool JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF;
        private bool isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HNADAICAFNLJACOBFKHPGNNMBEDBIMMNGNPL(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE form, string fileName)
            : base(form, false, GmsManager.ListBoxTyp.WortVorschlag)
        {
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = fileName;
            BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK = new Form { WindowStyle = WindowStyle.None, ShowInTaskbar = false };
            GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE = new Form { Content = JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF, WindowStyle = WindowStyle.None, ShowInTaskbar = false };
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick += OnListMouseDoubleClick;
        }

        private BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG.MDGJJADKPFFJMGPOINGAEMLKBMHBJDAGAGGJ Canvas()
        {
            return EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()
        {
            return AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GetSelectedIndex();
        }

        /// <summary>
        /// Inserts the selected entry in place of the word typed before the caret. A quote key
        /// inserts only when it closes a string: with an even count of that quote before the caret
        /// false is returned and the caller types the quote itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(string trigger)
        {
            var editor = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
            if (trigger == "'" || trigger == "\"")
            {
                string currentLine = editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK];
                string beforeCaret = editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD < currentLine.Length ? currentLine.Substring(0, editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD) : currentLine;
                int quotes = 0;
                foreach (char c in beforeCaret)
                    if (c == trigger[0])
                        quotes++;
                if (quotes % 2 == 0)
                    return false;
            }

            // Without items or an explicit user selection nothing is inserted; the pop-up closes
            // and true tells the caller the key was handled.
            if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() == null || !AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML || JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
            {
                BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                return true;
            }

            string lineText = editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK];
            int column = MathBase.Min(editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, lineText.Length);
            string beforeText = lineText.Substring(0, column);
            int start = column;
            int end = column;

            string item = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
            bool quoted = item[0] == '\'' || item[0] == '"';
            if (quoted)
                item = item.Substring(1);

            // The word before the caret runs back to the last separator; a quote just before it
            // counts as the entry following a quote.
            int wordStart = beforeText.LastIndexOfAny(Base.Trennzeichen) + 1;
            string lastToken = beforeText.Substring(wordStart);
            bool afterQuote = wordStart > 0 && (beforeText[wordStart - 1] == '"' || beforeText[wordStart - 1] == '\'');

            // The typed part of the word is replaced only when the entry contains it, ignoring
            // case; "ab" before the caret with entry "Cabin" moves the start back by 2.
            if (item.ToUpper().Contains(lastToken.ToUpper()))
                start -= lastToken.Length;

            // A quoted entry typed after a quote also swallows that opening quote.
            if (quoted & afterQuote)
                start--;

            // A quote just after the caret is also covered, so a quoted entry does not leave a
            // second closing quote.
            if (quoted && lineText.Length > beforeText.Length && (lineText[beforeText.Length] == '\'' || lineText[beforeText.Length] == '"'))
                end++;

            editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = start;
            editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = end;
            editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;

            // The full entry, including its leading quote, is inserted.
            string replacement = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
            int firstLine, lastLine, firstColumn, lastColumn;
            bool replaced;
            editor.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(false, out firstLine, out lastLine, out firstColumn, out lastColumn);
            editor.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(replacement, firstLine, lastLine, firstColumn, lastColumn, false, false, ReplaceType.none, false, out replaced, false);

            editor.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            Canvas().Invalidate();
            BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
            editor.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";

            // Set before the dialogs close; callers reset it once the key is passed on.
            JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = true;
            CloseDialogs();

            // The list is cleared so a later key cannot insert a stale entry.
            BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string>());
            Canvas().Focus();
            return true;
        }

        private void CloseDialogs()
        {
            BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK.Close();
            GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Close();
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK);
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);
        }

        /// <summary>
        /// Closes the pop-up and drops the completion state; the editor part runs even when the
        /// dialog is already hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL()
        {
            BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(null);
            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM != null)
            {
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
                BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string>());
                Canvas().Focus();
            }

            // Closing and unregistering happen only for a visible dialog.
            if (!GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
                return;
            CloseDialogs();
        }

        private void OnListMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                e.Handled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15201", Severity.Normal, false);
            }
        }

        /// <summary>Inserts the entry and passes the typed character on to the canvas.</summary>
        private void InsertAndType(string key, TextInputEventArgs e)
        {
            JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key);
            JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
            Canvas().Focus();
            Canvas().OnTextInput(e);
            Canvas().Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OnTextInput(TextInputEventArgs e)
        {
            try
            {
                // Character 127 (DEL) is ignored here and never reaches the editor.
                if (e.KeyChar == 127)
                    return;
                char key = e.KeyChar;
                var editor = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
                switch (key)
                {
                    case ' ':
                        // Space inserts only an explicitly selected entry, then is still typed.
                        if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                            JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());
                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        Canvas().Focus();
                        Canvas().OnTextInput(e);
                        Canvas().Focus();
                        break;
                    case '"':
                    case '\'':
                        if (editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK >= editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                            return;
                        bool inserted = JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(key.ToString());
                        JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
                        Canvas().Focus();
                        // A quote not used to close an entry is typed as a normal character.
                        if (!inserted)
                            Canvas().OnTextInput(e);
                        Canvas().Focus();
                        break;
                    case '$':
                    case '(':
                    case ')':
                    case '*':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                        InsertAndType(key.ToString(), e);
                        break;
                    case '=':
                        if (editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA >= editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                            return;
                        string line = editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA];
                        int column = editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        var relations = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "=E", "=L", "=G", "=C", "=N", "=X" };
                        string sub = column >= 2 && column <= line.Length ? line.Substring(column - 2, 2) : "";
                        // After a relation such as "=E" the '=' closes it and goes to the editor.
                        if (column >= 3 && relations.Contains(sub))
                        {
                            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
                            e.Cancel = true;
                            Canvas().Focus();
                            Canvas().OnTextInput(e);
                        }
                        else
                            InsertAndType(key.ToString(), e);
                        break;
                    default:
                        // Other characters extend the typed word; focus returns to the list only
                        // while it still has entries.
                        Canvas().Focus();
                        Canvas().OnTextInput(e);
                        e.Cancel = true;
                        if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() != null && JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > 0)
                            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15202", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                switch (e.KeyEventRel)
                {
                    case KeyEventRelEnum.Help:
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OnKeyDown(e);
                        return;
                    case KeyEventRelEnum.SelectAll:
                    case KeyEventRelEnum.Cut:
                    case KeyEventRelEnum.Copy:
                    case KeyEventRelEnum.Paste:
                    case KeyEventRelEnum.Undo:
                    case KeyEventRelEnum.Redo:
                    case KeyEventRelEnum.Delete:
                    case KeyEventRelEnum.Alt:
                        // Editing commands dismiss the pop-up and go to the editor's canvas.
                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        Canvas().Focus();
                        Canvas().OnKeyDown(e);
                        return;
                    case KeyEventRelEnum.Enter:
                        // Enter inserts the entry and then types a line break into the editor.
                        JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                        Canvas().Focus();
                        Canvas().OnTextInput(new TextInputEventArgs("\r"));
                        return;
                }

                // Keys that move nothing are handled by the editor as usual.
                if (e.MoveContent == KeyEventRelEnum.None)
                {
                    Canvas().Focus();
                    Canvas().OnKeyDown(e);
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
                        // A bare arrow or paging key moves within the list; with a modifier it
                        // closes the pop-up and goes to the editor.
                        if (e.KeyEventRel == e.MoveContent)
                        {
                            Canvas().Invalidate();
                            break;
                        }
                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        Canvas().Focus();
                        Canvas().OnKeyDown(e);
                        return;
                    case KeyEventRelEnum.Left:
                    case KeyEventRelEnum.Right:
                        BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        Canvas().Focus();
                        Canvas().OnKeyDown(e);
                        return;
                }

                // Word movement closes the pop-up only when no row is current.
                if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.cursorIndex == -1 && (e.MoveContent == KeyEventRelEnum.WordLeft || e.MoveContent == KeyEventRelEnum.WordRight))
                {
                    BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                    Canvas().Focus();
                    Canvas().OnKeyDown(e);
                    return;
                }

                // Any other navigation marks the selection as chosen by the user, which insertion
                // requires.
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML = true;
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GetSelectedIndex());
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15203", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                if (e.KeyEventRel == KeyEventRelEnum.Escape)
                    BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15204", Severity.Normal, false);
            }
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick -= OnListMouseDoubleClick;
            base.Dispose();
            isDisposed = true;
        }
    }
}
