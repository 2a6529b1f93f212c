using System;
using System.Collections.Generic;

namespace SourceAnalysis
{
    /// <summary>Start of the statement that holds a cursor position.</summary>
    internal static class StatementStartFinder
    {
        /// <summary>
        /// Walks back from (line, column) to the ';' that ends the statement before it; comments
        /// and quoted text do not count. The walk stops at the end of the previous declaration
        /// and at ersteZeile, where the statement then starts at column 0.
        /// </summary>
        internal static void LMCDLBLGIGMGGLNBHMCBFNHOAMIPDMLIOOOE(TextEditing.HighlightedDocumentTab editor, GmsManager.CommentsStruct comments, List<GmsManager.CommentPositionenStruct> commentList, int line, int column, Tuple<int, int> vorherigesDeklarationsEnde, int ersteZeile, out int startLine, out int startColumn)
        {
            ersteZeile = Math.Max(ersteZeile, Math.Max(0, vorherigesDeklarationsEnde.Item1));
            for (int zeile = line; zeile >= ersteZeile; zeile--)
            {
                string text = SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, commentList, editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile], zeile);
                int ende = zeile == line ? Math.Min(column, text.Length) : text.Length;
                int untergrenze = zeile == vorherigesDeklarationsEnde.Item1 ? vorherigesDeklarationsEnde.Item2 + 1 : 0;
                int semikolon = -1;
                char quote = '\0';
                for (int p = 0; p < ende; p++)
                {
                    if (quote != '\0')
                    {
                        if (text[p] == quote)
                            quote = '\0';
                    }
                    else if (text[p] == '"' || text[p] == '\'')
                        quote = text[p];
                    else if (text[p] == ';' && p >= untergrenze)
                        semikolon = p;
                }
                if (semikolon > -1 || zeile == vorherigesDeklarationsEnde.Item1)
                {
                    startLine = zeile;
                    startColumn = Math.Max(semikolon + 1, untergrenze);
                    return;
                }
            }
            startLine = ersteZeile;
            startColumn = 0;
        }
    }
}
