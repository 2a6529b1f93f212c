using System.Collections.Generic;

namespace TextEditing
{
    internal partial class CommentFoldingAnalyzer
    {
        /// <summary>
        /// Index of the first comment that reaches column spalte of line zeile or lies after it
        /// (LibFunctions.FindCommentIndex under the name its callers use).
        /// </summary>
        internal static int HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(List<GmsManager.CommentPositionenStruct> kommentare, object comments, object zeilenText, int zeile, int spalte, int low, int high, bool option)
            => GmsManager.BaseStatic.LibFunctions.FindCommentIndex(kommentare, (GmsManager.CommentsStruct)comments, (string)zeilenText, zeile, spalte, low, high, option);

        /// <summary>Outcome of a comment/quote scan step: go on, end marker found, or failed.</summary>
        private enum ScanStepResult { OK, EndeGefunden, Error }

        /// <summary>PositionIgnorieren under the name the document tab calls.</summary>
        internal static bool GJEFNHIGKIPHEFOOMDFNLMPMKCHGDCONPNKA(int zeile, object zeilenText, object kommentarZeichen, List<System.Tuple<int, int>> quotesPaare,
            List<GmsManager.CommentPositionenStruct> kommentare, ref int kommentarIndex, int spalte, bool pruefenTrue)
            => PositionIgnorieren(zeile, zeilenText, kommentarZeichen, quotesPaare, kommentare, ref kommentarIndex, spalte, pruefenTrue);
    }
}
