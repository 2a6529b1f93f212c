using System.Collections.Generic;

namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    internal partial class IOCCEPMOMDFCJODCOBGHOJCAFJCHBDNPHLCJ
    {
        /// <summary>
        /// Index of the first comment, between list indexes low and high, that ends at or after
        /// column spalte of line zeile; high + 1 when every one ends before. A comment that covers
        /// the position is the one found, when it starts at or before it. The list is sorted by
        /// end position; comments, the line text and the last flag do not enter the search.
        /// </summary>
        internal static int HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(List<GmsManager.CommentPositionenStruct> kommentare, object comments, object zeilenText, int zeile, int spalte, int low, int high, bool option)
        {
            while (low <= high)
            {
                int mitte = (low + high) / 2;
                GmsManager.CommentPositionenStruct kommentar = kommentare[mitte];
                if (kommentar.ZeilenNrEnde < zeile || (kommentar.ZeilenNrEnde == zeile && kommentar.PositionInZeileEnde < spalte))
                {
                    low = mitte + 1;
                }
                else
                {
                    high = mitte - 1;
                }
            }
            return low;
        }
    }
}
