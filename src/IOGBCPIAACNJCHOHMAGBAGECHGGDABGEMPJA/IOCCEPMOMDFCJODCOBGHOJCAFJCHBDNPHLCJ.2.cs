using System.Collections.Generic;

namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    internal partial class IOCCEPMOMDFCJODCOBGHOJCAFJCHBDNPHLCJ
    {
        /// <summary>
        /// Index of the first comment that reaches column spalte of line zeile or lies after it
        /// (LibFunctions.FindCommentIndex under the name its callers use).
        /// </summary>
        internal static int HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(List<GmsManager.CommentPositionenStruct> kommentare, object comments, object zeilenText, int zeile, int spalte, int low, int high, bool option)
            => GmsManager.BaseStatic.LibFunctions.FindCommentIndex(kommentare, (GmsManager.CommentsStruct)comments, (string)zeilenText, zeile, spalte, low, high, option);
    }
}
