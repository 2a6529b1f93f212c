using System.Collections.Generic;
using GmsManager;

namespace GmsManager.BaseStatic
{
    internal partial class LibFunctions
    {
        /// <summary>
        /// First position of any of the characters outside quotes, or -1 when none is found.
        /// </summary>
        internal static int IndexOfAnyOutsideQuotes(string zeile, char[] zeichen)
        {
            int position = zeile.IndexOfAny(zeichen);
            while (position != -1 && IsInQuotes(zeile, position))
                position = position + 1 < zeile.Length ? zeile.IndexOfAny(zeichen, position + 1) : -1;
            return position;
        }

        /// <summary>
        /// Index of the first comment that reaches the column start of line zeilenNr or lies
        /// after it: the line's own search, then comments on that line which close before start
        /// are passed over. With returnHigh the search answers -1 when every comment starts below
        /// the line; that answer is returned as it is.
        /// </summary>
        internal static int FindCommentIndex(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string zeile, int zeilenNr, int start, int low, int high, bool returnHigh)
        {
            int index = SearchAndReplace.BinarySearchCompare.FindCommentIndex(CommentPositionenListe, zeilenNr, low, high, returnHigh);
            while (index >= 0 && index < CommentPositionenListe.Count && CommentPositionenListe[index].ZeilenNrEnde == zeilenNr
                && CommentPositionenListe[index].PositionInZeileEnde + GetCommentStartLength(CommentPositionenListe[index], comments, zeile, zeilenNr) - 1 <= start)
                index++;
            return index;
        }
    }
}
