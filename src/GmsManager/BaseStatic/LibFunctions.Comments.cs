/*
 * Strips comment text out of source lines using an ordered list of comment spans (start and end
 * line, in-line positions, comment type) and the comment syntax held in CommentsStruct.
 * RemoveComments walks that list with a caller-held index passed by ref, which it moves forward as
 * lines are handled, so callers keep one index across calls and feed line numbers in ascending
 * order. Comment text is either overwritten with spaces so columns stay aligned, or cut out with a
 * single space left in its place. IsCommentLine and the IsCodeLine overloads decide whether a line
 * counts as code and report whether a comment touches it. Lines that are not comment lines but
 * start with CommentFirstPlaceChar or '$' are treated as non-code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
using Eto.Forms;
using Button = Eto.Forms.Button;
using Eto.Drawing;
using GmsManager.BaseStatic;
using System.Runtime.CompilerServices;

namespace GmsManager.BaseStatic
{
    internal partial class LibFunctions
    {
        #region RemarkFormFunktionen

        /// <summary>
        /// Returns the index of the last entry at or after startIndex that starts on or before
        /// zeilenNr, relying on entries sorted by ZeilenNrStart. Example: starts [3,5,5,8],
        /// startIndex 1, zeilenNr 5: i=3 is the first start above 5, so 2 is returned. If the entry
        /// at startIndex already starts later, startIndex-1 comes back, which RemoveComments reads
        /// as no further comment on this line. If no later entry is found, Count-1 is returned.
        /// </summary>
        internal static int FindLastCommentIndexInLine(List<CommentPositionenStruct> CommentPositionenListe, int startIndex, string zeile, int zeilenNr)
        {
            for (int i = startIndex; i < CommentPositionenListe.Count; i++)
            {
                if (CommentPositionenListe[i].ZeilenNrStart > zeilenNr)
                    return i - 1;
            }
            return CommentPositionenListe.Count - 1;
        }

        /// <summary>
        /// Gives the length of the opening marker for the entry's start type. EOL and inline use
        /// the strings from CommentsStruct, Ontext and RegionStart use regionString, and any other
        /// type counts as 1. RemoveComments adds this length minus one to PositionInZeileEnde to
        /// find where the text after a comment resumes.
        /// </summary>
        internal static int GetCommentStartLength(CommentPositionenStruct commentPosition, CommentsStruct comments, string regionString, int zeilenNr)
        {
            switch (commentPosition.commentTypStart)
            {
                case CommentTyp.EOL:
                    return comments.CommentEOLString.Length;
                case CommentTyp.Ontext:
                    return regionString.Length;
                case CommentTyp.InlineStart:
                    return comments.CommentILStartString.Length;
                case CommentTyp.RegionStart:
                    return regionString.Length;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Returns the full line length when the comment runs to the end of this line: types none,
        /// EOL and RegionStart, a comment that continues past this line, has no end marker, or ends
        /// on another line. Otherwise it returns the column just after the inline end marker.
        /// Example: end at 10 with an end marker of length 2 gives 12.
        /// </summary>
        private static int GetCommentEndPosition(CommentPositionenStruct commentPosition, CommentsStruct comments, string zeile, int zeilenNr)
        {
            CommentTyp typ = commentPosition.commentTypStart;
            if (typ == CommentTyp.none || typ == CommentTyp.EOL || typ == CommentTyp.RegionStart)
                return zeile.Length;
            if (commentPosition.ZeilenNrEnde > zeilenNr)
                return zeile.Length;
            if (!commentPosition.EndeExistiertTrue)
                return zeile.Length;
            if (commentPosition.ZeilenNrEnde != zeilenNr)
                return zeile.Length;
            return commentPosition.PositionInZeileEnde + comments.CommentILEndeString.Length;
        }

        /// <summary>
        /// Only the first characters of the line are checked, and an empty line is never a comment
        /// line. The inline start and end markers are only recognised when inline comments are
        /// enabled.
        /// </summary>
        internal static bool IsCommentLine(CommentsStruct comments, string zeile)
        {
            if (zeile.Length <= 0)
                return false;
            if (comments.CommentEOLTrue && zeile.StartsWith(comments.CommentEOLString))
                return true;
            if (!comments.CommentILTrue)
                return false;
            return zeile.StartsWith(comments.CommentILStartString) || zeile.StartsWith(comments.CommentILEndeString);
        }

        /// <summary>
        /// Produces the line without its comments. With positionenErhalten the removed text becomes
        /// spaces. Without it, each comment that ends inside the line is replaced by one space.
        /// commentIndex is read and moved forward so the next line's call starts at the right
        /// entry. Any exception yields "".
        /// </summary>
        private static string RemoveComments(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, ref int commentIndex, string zeile, int zeilenNr, bool positionenErhalten)
        {
            try
            {
                if (!IsCommentLine(comments, zeile))
                {
                    // A non-comment line that is empty or starts with CommentFirstPlaceChar or '$'
                    // gives no code: it becomes spaces of the same length, or "" when positions
                    // are not kept.
                    if (zeile.Length == 0 || zeile[0] == comments.CommentFirstPlaceChar || zeile[0] == '$')
                        return positionenErhalten ? "".PadLeft(zeile.Length) : "";
                }
                StringBuilder ergebnis = new StringBuilder();
                // Text is only removed when the current entry starts on or before this line.
                // Otherwise the line is returned unchanged at the end.
                if (commentIndex < CommentPositionenListe.Count && CommentPositionenListe[commentIndex].ZeilenNrStart <= zeilenNr)
                {
                    int position = 0;
                    int startLaenge = GetCommentStartLength(CommentPositionenListe[commentIndex], comments, zeile, zeilenNr);
                    // The entry began on an earlier line, so the start of this line still belongs
                    // to that comment. When keeping positions, the covered part is padded if the
                    // comment ends here, and the whole line becomes spaces if it goes on further.
                    if (CommentPositionenListe[commentIndex].ZeilenNrStart < zeilenNr)
                    {
                        if (positionenErhalten)
                        {
                            if (CommentPositionenListe[commentIndex].ZeilenNrEnde == zeilenNr)
                                ergebnis.Append("".PadLeft(CommentPositionenListe[commentIndex].PositionInZeileEnde + startLaenge - 1));
                            else
                                return ergebnis.Append("".PadLeft(zeile.Length)).ToString();
                        }
                        // The read position skips past the carried-over comment and the index
                        // moves to the next entry.
                        position = CommentPositionenListe[commentIndex].PositionInZeileEnde + startLaenge - 1;
                        commentIndex = commentIndex + 1;
                        // With no entries left, the result is padding when the comment continues
                        // or ends beyond the line, otherwise the text after it.
                        if (commentIndex >= CommentPositionenListe.Count)
                        {
                            return CommentPositionenListe[commentIndex - 1].ZeilenNrEnde > zeilenNr || position >= zeile.Length
                                ? ergebnis.ToString() + "".PadLeft(MathBase.Max(zeile.Length - ergebnis.Length, 0))
                                : ergebnis.Append(zeile.Substring(position)).ToString();
                        }
                    }
                    // No further comment starts on this line, so everything from the current
                    // position is kept.
                    int letzterIndex = FindLastCommentIndexInLine(CommentPositionenListe, commentIndex, zeile, zeilenNr);
                    if (letzterIndex < commentIndex)
                        return ergebnis.Append(zeile.Substring(MathBase.Min(position, zeile.Length))).ToString();
                    for (int i = commentIndex; i <= letzterIndex; i++)
                    {
                        try
                        {
                            int commentStart = MathBase.Min(zeile.Length, CommentPositionenListe[i].PositionInZeileStart);
                            // The last comment on the line runs into later lines: text before it
                            // is kept and the rest is padded with spaces. commentIndex is left
                            // unchanged on this path.
                            if (i == letzterIndex && CommentPositionenListe[i].ZeilenNrEnde > zeilenNr)
                            {
                                return ergebnis.Append(zeile.Substring(position, commentStart - position)
                                    + "".PadLeft(MathBase.Max(zeile.Length - commentStart, 0))).ToString();
                            }
                            // The last comment ends on this line: text before it, spaces across
                            // its span, then the text after it. This path uses spaces even when
                            // positionenErhalten is false.
                            if (i == letzterIndex)
                            {
                                return ergebnis.Append(zeile.Substring(position, commentStart - position)
                                    + "".PadLeft(MathBase.Max(MathBase.Min(CommentPositionenListe[i].PositionInZeileEnde, zeile.Length) - commentStart + startLaenge - 1, 0))
                                    + zeile.Substring(MathBase.Min(CommentPositionenListe[i].PositionInZeileEnde + startLaenge - 1, zeile.Length))).ToString();
                            }
                            if (CommentPositionenListe[i].ZeilenNrStart > zeilenNr)
                                return ergebnis.Append(zeile.Substring(position)).ToString();
                            // For a comment that is not the last on the line, the text up to it is
                            // copied, then the position jumps past its end. Example: code "a" at
                            // 0, comment at 2..5 with start length 2: "a " is copied and position
                            // becomes 6.
                            ergebnis.Append(zeile.Substring(position, MathBase.Max(MathBase.Min(commentStart, zeile.Length) - position, 0)));
                            position = MathBase.Min(CommentPositionenListe[i].PositionInZeileEnde + startLaenge - 1, zeile.Length);
                            if (positionenErhalten)
                                ergebnis.Append("".PadLeft(MathBase.Max(position - commentStart, 0)));
                            else
                                ergebnis.Append(" ");
                            // Once the comment reaches the end of the line, nothing is left to
                            // copy, so the index is parked on the last entry of the line.
                            if (position >= zeile.Length || commentStart >= zeile.Length)
                            {
                                commentIndex = letzterIndex;
                                return ergebnis.ToString();
                            }
                        }
                        catch (Exception)
                        {
                            return "";
                        }
                    }
                    // After the loop the index points at the last comment of this line. A shorter
                    // result is padded with spaces to the original length.
                    commentIndex = letzterIndex;
                    return ergebnis.ToString() + "".PadLeft(MathBase.Max(zeile.Length - ergebnis.Length, 0));
                }
                return zeile;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Variant that keeps column positions, so the returned text can be matched column by
        /// column against the original line.
        /// </summary>
        internal static string RemoveCommentsKeepPositions(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, ref int commentIndex, string zeile, int zeilenNr)
        {
            return RemoveComments(CommentPositionenListe, comments, ref commentIndex, zeile, zeilenNr, true);
        }

        /// <summary>
        /// Returns "" for an empty range and for lines that are not comment lines but are empty or
        /// start with CommentFirstPlaceChar or '$'. Otherwise it finds the first relevant entry for
        /// column start and removes comments from the cut-out range without keeping positions.
        /// </summary>
        internal static string GetSubstringWithoutComments(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string zeile, int zeilenNr, int start, int ende)
        {
            if (ende <= start)
                return "";
            if (IsCommentLine(comments, zeile) || zeile.Length > 0 && zeile[0] != comments.CommentFirstPlaceChar && zeile[0] != '$')
            {
                int commentIndex = FindCommentIndex(CommentPositionenListe, comments, zeile, zeilenNr, start, 0, CommentPositionenListe.Count - 1, false);
                return RemoveComments(CommentPositionenListe, comments, ref commentIndex, zeile.Substring(start, ende - start), zeilenNr, false);
            }
            return "";
        }

        /// <summary>
        /// Returns true with commentInZeile false when there are no entries. A
        /// CommentFirstPlaceChar line still counts as code when erstesWort is that character plus
        /// the upper-cased region start or end string. An empty or invalid range (startIndex &gt;
        /// endIndex or -1) skips the lookup and returns true. The result is false only when the
        /// found entry starts before this line and ends after it, so the whole line lies inside a
        /// multi-line comment, unless that entry is a RegionStart.
        /// </summary>
        internal static bool IsCodeLine(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string zeile, int zeilenNr, out bool commentInZeile, int startIndex, int endIndex, string erstesWort)
        {
            commentInZeile = false;
            if (CommentPositionenListe == null || CommentPositionenListe.Count == 0)
                return true;
            if (!IsCommentLine(comments, zeile))
            {
                if (zeile.Length == 0 || zeile[0] == '$'
                    || (zeile[0] == comments.CommentFirstPlaceChar
                        && erstesWort != comments.CommentFirstPlaceChar.ToString() + comments.RegionStartString.ToUpper()
                        && erstesWort != comments.CommentFirstPlaceChar.ToString() + comments.RegionEndString.ToUpper()))
                    return false;
            }
            if (startIndex > endIndex || startIndex == -1)
                return true;
            int index = SearchAndReplace.BinarySearchCompare.FindCommentIndex(CommentPositionenListe, zeilenNr, startIndex, endIndex, false);
            commentInZeile = index < CommentPositionenListe.Count && CommentPositionenListe[index].ZeilenNrStart <= zeilenNr;
            if (index >= CommentPositionenListe.Count)
                return true;
            if (CommentPositionenListe[index].commentTypStart == CommentTyp.RegionStart)
                return true;
            return CommentPositionenListe[index].ZeilenNrStart >= zeilenNr || CommentPositionenListe[index].ZeilenNrEnde <= zeilenNr;
        }

        /// <summary>
        /// Same test over the whole list starting at column 0, with no region exception.
        /// Non-comment lines starting with CommentFirstPlaceChar are never code here.
        /// </summary>
        internal static bool IsCodeLine(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string zeile, int zeilenNr, out bool commentInZeile)
        {
            commentInZeile = false;
            if (!IsCommentLine(comments, zeile))
            {
                if (zeile.Length == 0 || zeile[0] == comments.CommentFirstPlaceChar || zeile[0] == '$')
                    return false;
            }
            int index = FindCommentIndex(CommentPositionenListe, comments, zeile, zeilenNr, 0, 0, CommentPositionenListe.Count - 1, false);
            commentInZeile = index < CommentPositionenListe.Count && CommentPositionenListe[index].ZeilenNrStart <= zeilenNr;
            return index >= CommentPositionenListe.Count || CommentPositionenListe[index].ZeilenNrStart >= zeilenNr || CommentPositionenListe[index].ZeilenNrEnde <= zeilenNr;
        }

        #endregion RemarkFormFunktionen
    }
} //ende namespace
