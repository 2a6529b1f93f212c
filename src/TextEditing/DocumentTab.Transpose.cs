using Eto.Forms;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// The transpose and delete keys of the key bindings (Emacs set): each rewrites one range
        /// of the text through the insert path, so it is one edit on the undo list, and leaves
        /// the caret without a selection.
        /// TransposeChars swaps the characters left and right of the caret and steps over them
        /// (at the line end the last two); SwapLetters swaps the two characters left of the caret;
        /// TransposeWords swaps the word left of the caret with the next one; TransposeLines swaps
        /// the caret line with the line above and goes to the next line; DeleteUntilBeginningOfLine
        /// and DeleteWordRightOfCursor delete from the caret to the line start or the word end.
        /// </summary>
        internal void TransposeOrDelete(KeyEventRelEnum key, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo)
        {
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
            {
                return;
            }
            var lines = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            int line = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            if (line < 0 || line >= lines.Count)
            {
                return;
            }
            string text = lines[line];
            int column = GmsManager.MathBase.Min(EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, text.Length);
            int start, end, caretLine = line, caretColumn;
            string replacement;
            switch (key)
            {
                case KeyEventRelEnum.TransposeChars:
                case KeyEventRelEnum.SwapLetters:
                    // The pair ends at the caret for SwapLetters and at the line end; otherwise
                    // it ends one right of the caret and the caret steps past it.
                    end = key == KeyEventRelEnum.TransposeChars && column < text.Length ? column + 1 : column;
                    start = end - 2;
                    if (start < 0)
                    {
                        return;
                    }
                    replacement = string.Concat(text[start + 1], text[start]);
                    caretColumn = key == KeyEventRelEnum.SwapLetters ? column : end;
                    break;
                case KeyEventRelEnum.TransposeWords:
                    {
                        int middle = column;
                        while (middle < text.Length && !IsSeparator(text[middle])) middle++;
                        int firstEnd = middle;
                        while (firstEnd > 0 && IsSeparator(text[firstEnd - 1])) firstEnd--;
                        start = firstEnd;
                        while (start > 0 && !IsSeparator(text[start - 1])) start--;
                        int secondStart = middle;
                        while (secondStart < text.Length && IsSeparator(text[secondStart])) secondStart++;
                        end = secondStart;
                        while (end < text.Length && !IsSeparator(text[end])) end++;
                        if (start == firstEnd || secondStart == end)
                        {
                            return;
                        }
                        replacement = text.Substring(secondStart, end - secondStart) + text.Substring(firstEnd, secondStart - firstEnd) + text.Substring(start, firstEnd - start);
                        caretColumn = end;
                        break;
                    }
                case KeyEventRelEnum.TransposeLines:
                    if (line == 0)
                    {
                        return;
                    }
                    KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                    MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(text + "\r" + lines[line - 1], line - 1, line, 0, text.Length, false, false, GmsManager.ReplaceType.none, false, out _, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                    caretLine = GmsManager.MathBase.Min(line + 1, lines.Count - 1);
                    SetCaret(caretLine, 0);
                    return;
                case KeyEventRelEnum.DeleteUntilBeginningOfLine:
                    start = 0;
                    end = column;
                    replacement = "";
                    caretColumn = 0;
                    break;
                default:
                    // DeleteWordRightOfCursor: separators up to the next word, then the word.
                    start = column;
                    end = column;
                    while (end < text.Length && IsSeparator(text[end])) end++;
                    while (end < text.Length && !IsSeparator(text[end])) end++;
                    replacement = "";
                    caretColumn = column;
                    break;
            }
            if (start == end)
            {
                return;
            }
            KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
            MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(replacement, line, line, start, end, false, false, GmsManager.ReplaceType.none, false, out _, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
            SetCaret(caretLine, caretColumn);
        }

        private static bool IsSeparator(char c)
        {
            return GmsManager.Base.TrennzeichenHash.Contains(c);
        }

        /// <summary>Puts the caret and the anchor on one place, so nothing is selected.</summary>
        private void SetCaret(int line, int column)
        {
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = line;
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = column;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = column;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = column;
        }
    }
}
