/*
 * Finds the next or previous occurrence of a set of search characters in source text held as a
 * line store, with comment regions masked out of each line before it is searched. The per-line
 * searches weigh three candidates: the nearest space, the nearest start of a quote pair and the
 * entries of a per-line list of special-character columns. The multi-line searches walk lines
 * forward or backward and reset the column at each line change. The instance keeps a cursor
 * (CurrentLine, CurrentColumn) that NextSearchChar advances one hit at a time. GetTextBetween and
 * ReadSetElements pull the text between two recorded positions and split it into elements, and
 * ADOJCFNNDPMNIMKNIBMIMNIHEKBNCMAGFPME builds the character sets the searches take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SourceAnalysis
{
    internal class SourceScanner : IDisposable
    {
        /// <summary>
        /// Comment settings handed to the masking helpers; a line whose first character equals its
        /// CommentFirstPlaceChar is treated as a whole-line comment.
        /// </summary>
        internal GmsManager.CommentsStruct DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;

        /// <summary>
        /// Line of the cursor that NextSearchChar reads and advances; it indexes the line store and
        /// both per-line lists.
        /// </summary>
        internal int CurrentLine;

        /// <summary>
        /// Column where the next NextSearchChar search starts, which is one past the previous hit.
        /// </summary>
        internal int CurrentColumn;

        internal int LineOffset;

        internal System.Tuple<int, int> StartPosition;

        internal System.Tuple<int, int> EndPosition;

        /// <summary>
        /// Quote pairs for each line, indexed by line number; NextQuoteStart returns the first pair
        /// whose Item1 is at or after a column, so each line's pairs must be in ascending order.
        /// </summary>
        internal System.Collections.Generic.List<System.Collections.Generic.List<System.Tuple<int, int>>> AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;

        /// <summary>
        /// Special-character columns for each line, indexed by line number; the forward search
        /// walks them from first to last and the backward search from last to first, so they must
        /// be ascending.
        /// </summary>
        internal System.Collections.Generic.List<System.Collections.Generic.List<int>> FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;

        /// <summary>
        /// Comment entries used to mask lines; an entry whose ZeilenNrStart lies after the line
        /// being masked does not apply to it.
        /// </summary>
        internal System.Collections.Generic.List<GmsManager.CommentPositionenStruct> NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;

        private System.String text;

        /// <summary>
        /// Line store indexed by line number; every search, masking and text extraction reads from
        /// it.
        /// </summary>
        internal TextEditing.ZeilenSpeicher HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;

        /// <summary>
        /// Trimmed, non-empty elements from the last ReadSetElements call, replaced on each call.
        /// </summary>
        internal System.String[] SetElements;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        /// <summary>
        /// Only the plain space is skipped, so a tab counts as content. An empty or all-space line
        /// gives Length + 1, for example 4 for "   ", so a caller can test for a result greater
        /// than Length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 FirstNonSpaceIndex(System.Object line)
        {
            int notFound = ((System.String)line).Length + 1;
            for (int index = 0; index < ((System.String)line).Length; index++)
            {
                if (((System.String)line)[index] != ' ')
                {
                    return index;
                }
            }
            return notFound;
        }

        /// <summary>
        /// On a missing index (-1) foundChar is left untouched and false is returned. Position
        /// becomes the line length when toEndWhenMissing is set, as the forward search does, or -1
        /// otherwise, as the backward search does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool TakeCharAt(System.Object line, System.Int32 index, ref System.Int32 position, ref System.Char foundChar, System.Boolean toEndWhenMissing)
        {
            if (index <= -1)
            {
                position = toEndWhenMissing ? ((System.String)line).Length : -1;
                return false;
            }
            foundChar = ((System.String)line)[index];
            position = index;
            return true;
        }

        /// <summary>
        /// Example: pairs (3,7) and (12,15) with position 8 give 12; with position 16 there is no
        /// such pair and the result is -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 NextQuoteStart(System.Collections.Generic.List<System.Tuple<int, int>> QuotesPaareInDerZeile, System.Int32 position)
        {
            for (int index = 0; index < QuotesPaareInDerZeile.Count; index++)
            {
                int quoteStart = QuotesPaareInDerZeile[index].Item1;
                if (quoteStart >= position)
                {
                    return quoteStart;
                }
            }
            return -1;
        }

        /// <summary>
        /// Forward search within one line. Spaces and quote starts count as candidates only when '
        /// ', '"' or '\'' is in SuchChars. A special column wins over the candidate only if it lies
        /// before it. Example: line "a (b c)", position 0, SuchChars {'(', ' '} and specials [2,6]
        /// give candidate 1 (the space), which lies before special 2, so ' ' at 1 is returned.
        /// String.IndexOf throws when position exceeds the line length, so position must stay
        /// within 0..Length when spaces are searched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Boolean KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(System.Object line, System.Collections.Generic.List<System.Int32> SpecialCharactesInDerZeile, System.Collections.Generic.List<System.Tuple<int, int>> QuotesPaareInDerZeile, ref System.Int32 position, out System.Char foundChar, System.Collections.Generic.HashSet<System.Char> SuchChars, System.Char defaultChar)
        {
            foundChar = defaultChar;
            int spacePosition = -1;
            int quotePosition = -1;
            if (SuchChars.Contains(' '))
            {
                spacePosition = ((String)line).IndexOf(' ', position);
            }
            if (SuchChars.Contains('"') || SuchChars.Contains('\''))
            {
                quotePosition = NextQuoteStart(QuotesPaareInDerZeile, position);
            }
            // The candidate is -1 when neither kind was found, the one that was found when only
            // one was, and otherwise the smaller of the two.
            int candidate = spacePosition == -1 ? quotePosition : quotePosition == -1 ? spacePosition : GmsManager.MathBase.Min(quotePosition, spacePosition);
            if (SpecialCharactesInDerZeile.Count == 0)
            {
                // Without special columns the candidate alone decides; if it is -1, position moves
                // to the line length and the result is false.
                return TakeCharAt(line, candidate, ref position, ref foundChar, true);
            }
            for (int index = 0; index < SpecialCharactesInDerZeile.Count; index++)
            {
                int specialPosition = SpecialCharactesInDerZeile[index];
                if (candidate > -1 && candidate < specialPosition)
                {
                    return TakeCharAt(line, candidate, ref position, ref foundChar, true);
                }
                // Special columns before the start position or at or past the line end are
                // skipped, as are those whose character is not searched for.
                if (specialPosition >= position && specialPosition < ((string)line).Length && SuchChars.Contains(((string)line)[specialPosition]))
                {
                    foundChar = ((string)line)[specialPosition];
                    position = specialPosition;
                    return true;
                }
            }
            // No special column matched before the candidate, so the candidate, or the miss at
            // line end, is the result.
            return TakeCharAt(line, candidate, ref position, ref foundChar, true);
        }

        /// <summary>
        /// Backward search within one line, mirroring the forward one. quotePosition is never set
        /// here, so the candidate is simply the last space at or before position. With
        /// stopBeforeStart a negative position fails at once, which lets the multi-line caller move
        /// past empty lines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GDIDALAJOFDOAFBCOGBFMGICBCMFADICEDKD(System.Object line, System.Collections.Generic.List<System.Int32> SpecialCharactesInDerZeile, ref System.Int32 position, out System.Char foundChar, System.Collections.Generic.HashSet<System.Char> SuchChars, System.Char defaultChar, System.Boolean stopBeforeStart)
        {
            foundChar = defaultChar;
            int spacePosition = -1;
            int quotePosition = -1;
            if (stopBeforeStart && position < 0)
            {
                return false;
            }
            if (SuchChars.Contains(' '))
            {
                spacePosition = ((string)line).LastIndexOf(' ', position);
            }
            int candidate = spacePosition == -1 ? quotePosition : quotePosition == -1 ? spacePosition : GmsManager.MathBase.Min(quotePosition, spacePosition);
            // Without special columns the last space is the result; if there is none the result is
            // false and position is left unchanged.
            if (SpecialCharactesInDerZeile.Count == 0)
            {
                if (candidate == -1)
                {
                    return false;
                }
                return TakeCharAt(line, candidate, ref position, ref foundChar, false);
            }
            // Example: line "f(a, b)", position 6, SuchChars {',', ' '}, specials [1,3,6] and
            // candidate 4. Column 6 holds ')', which is not searched, and column 3 lies before the
            // space, so ' ' at 4 is returned.
            for (int index = SpecialCharactesInDerZeile.Count - 1; index >= 0; index--)
            {
                int specialPosition = SpecialCharactesInDerZeile[index];
                if (candidate > -1 && candidate > specialPosition)
                {
                    return TakeCharAt(line, candidate, ref position, ref foundChar, false);
                }
                if (position < 0 || (specialPosition <= position && SuchChars.Contains(((string)line)[specialPosition])))
                {
                    foundChar = ((string)line)[specialPosition];
                    position = specialPosition;
                    return true;
                }
            }
            // Falls back to the last space; if there is none, position becomes -1 and the result
            // is false.
            return TakeCharAt(line, candidate, ref position, ref foundChar, false);
        }

        /// <summary>
        /// Static masking of one line. Null settings or a null list leave the line unchanged. When
        /// OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE returns false and the line is empty or starts with
        /// the comment character or '$', the whole line becomes spaces of the same length, so
        /// columns found in the result still index the original line. Otherwise the matching
        /// comment entry is located and IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP produces the masked
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(System.Object comments, System.Collections.Generic.List<GmsManager.CommentPositionenStruct> CommentPositionenListe, object line, int lineNr)
        {
            if (comments == null || CommentPositionenListe == null)
            {
                return (string)line;
            }
            if (!WorkspaceCore.TextPassBase.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(comments, line))
            {
                if (((string)line).Length == 0 || ((string)line)[0] == ((GmsManager.CommentsStruct)comments).CommentFirstPlaceChar || ((string)line)[0] == '$')
                {
                    return "".PadLeft(((string)line).Length);
                }
            }
            if (CommentPositionenListe.Count == 0)
            {
                return (string)line;
            }
            int index = TextEditing.CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(CommentPositionenListe, comments, line, lineNr, 0, 0, CommentPositionenListe.Count - 1, false);
            // An index past the list end, or an entry that starts on a later line, means no
            // comment entry covers this line.
            if (index >= CommentPositionenListe.Count || CommentPositionenListe[index].ZeilenNrStart > lineNr)
            {
                return (string)line;
            }
            return WorkspaceCore.TextPassBase.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(CommentPositionenListe, comments, ref index, line, lineNr);
        }

        /// <summary>
        /// Same masking for a stored line, using the instance's settings and comment list; there is
        /// no null check on these fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.String PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(System.Int32 lineNr)
        {
            System.String line = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineNr];
            if (!WorkspaceCore.TextPassBase.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, line))
            {
                if (line.Length == 0 || line[0] == DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar || line[0] == '$')
                {
                    return "".PadLeft(line.Length);
                }
            }
            if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count == 0)
            {
                return line;
            }
            int index = TextEditing.CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, line, lineNr, 0, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
            if (index >= NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count || NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[index].ZeilenNrStart > lineNr)
            {
                return line;
            }
            return WorkspaceCore.TextPassBase.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, ref index, line, lineNr);
        }

        /// <summary>
        /// Backward search across lines, from lineNr down to firstLine. Each line is masked before
        /// it is searched, and on a hit lineNr and column point at the hit. The search ends with
        /// false once the line index leaves the range of the line store or the special-column list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool KNHLOAEFEPAKJKOGNFMCINPIGFFEFNDKCJLE(TextEditing.ZeilenSpeicher lines, System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> SpecialCharactesJeZeile, System.Int32 firstLine, System.Int32 lastLine, ref System.Int32 lineNr, ref System.Int32 column, out System.Char foundChar, System.Collections.Generic.HashSet<System.Char> SuchChars, System.Char defaultChar)
        {
            foundChar = defaultChar;
            for (int index = lineNr; index >= firstLine; index--)
            {
                if (index < 0 || index >= SpecialCharactesJeZeile.Count || index >= lines.Count)
                {
                    return false;
                }
                if (GDIDALAJOFDOAFBCOGBFMGICBCMFADICEDKD(PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, lines[index], index), SpecialCharactesJeZeile[index], ref column, out foundChar, SuchChars, defaultChar, true))
                {
                    lineNr = index;
                    return true;
                }
                // Earlier lines are searched from their last column, not from the column passed in.
                column = index > 0 ? lines[index - 1].Length - 1 : -1;
            }
            return false;
        }

        /// <summary>
        /// Forward search across lines from lineNr to the last line, masking each line first.
        /// Column is reset to 0 after every miss, discarding the line-end position the per-line
        /// search left there. The per-line lists are indexed without range checks, so they need at
        /// least as many entries as there are lines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool FindNextCharInLines(TextEditing.ZeilenSpeicher lines, System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> SpecialCharactesJeZeile, System.Collections.Generic.List<System.Collections.Generic.List<System.Tuple<int, int>>> QuotesPaareJeZeile, ref System.Int32 lineNr, ref System.Int32 column, out System.Char foundChar, System.Collections.Generic.HashSet<System.Char> SuchChars, System.Char defaultChar)
        {
            foundChar = defaultChar;
            for (int index = lineNr; index < lines.Count; index++)
            {
                if (KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, lines[index], index), SpecialCharactesJeZeile[index], QuotesPaareJeZeile[index], ref column, out foundChar, SuchChars, defaultChar))
                {
                    lineNr = index;
                    return true;
                }
                column = 0;
            }
            return false;
        }

        /// <summary>
        /// Returns the largest position over all the characters, or -1 when chars is empty or no
        /// lookup gives more than -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 LastPositionOfAny(System.Object line, System.Object chars)
        {
            int maxPosition = -1;
            for (int index = 0; index < ((System.Array)chars).Length; index++)
            {
                int position = WorkspaceCore.TextPassBase.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML(((string)line).ToUpper(), ((char[])chars)[index]);
                if (maxPosition < position)
                {
                    maxPosition = position;
                }
            }
            return maxPosition;
        }

        /// <summary>
        /// The start value Length + 1 equals PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM's not-found
        /// value, so Length + 1 means no character was found or chars was empty. Letters should be
        /// given in upper case, since they are compared ordinally against the upper-cased line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 FJBNJEEEBBGOOPOMJHOLMNPDIGPIMMNMJFHB(System.Object line, System.Object chars)
        {
            int minPosition = ((string)line).Length + 1;
            for (int index = 0; index < ((System.Array)chars).Length; index++)
            {
                int position = PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM(((string)line).ToUpper(), ((char[])chars)[index]);
                if (minPosition > position)
                {
                    minPosition = position;
                }
            }
            return minPosition;
        }

        /// <summary>
        /// Returns the first occurrence of searchChar at which ONGMIEGKNBDIJGHEINANFNIKNFALBMAEOADB
        /// returns false, or Length + 1 if there is none. A rejected hit resumes the search one
        /// column later. For example, if index 2 is rejected, searching resumes at 3, and a hit at
        /// offset 1 of that substring gives 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM(System.Object line, System.Char searchChar)
        {
            int start = 0;
            int notFound = ((string)line).Length + 1;
            while (true)
            {
                int offset = ((string)line).Substring(start).IndexOf(searchChar);
                start += offset;
                if (offset == -1)
                {
                    return notFound;
                }
                if (!WorkspaceCore.TextPassBase.ONGMIEGKNBDIJGHEINANFNIKNFALBMAEOADB(line, start))
                {
                    return start;
                }
                start++;
            }
        }

        /// <summary>
        /// Returns a new tuple each call, holding line in Item1 and column in Item2, so later
        /// cursor moves do not change it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Tuple<int, int> GetCurrentPosition()
        {
            return new System.Tuple<int, int>(CurrentLine, CurrentColumn);
        }

        /// <summary>
        /// Beginn and Ende are line-relative to lineOffset. The start column is one past Beginn, so
        /// the character at the start position is left out. Each line's slice is trimmed; every
        /// line but the last is followed by one space, so a multi-line range joins into a single
        /// line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetTextBetween(int lineOffset, System.Tuple<int, int> Beginn, System.Tuple<int, int> Ende)
        {
            int startLine = lineOffset + Beginn.Item1;
            int startColumn = Beginn.Item2 + 1;
            int endLine = lineOffset + Ende.Item1;
            int endColumn = Ende.Item2;
            // Example: Beginn at column 6 of a 7-character line gives start column 7, which is not
            // inside the line, so extraction starts at column 0 of the next non-empty line up to
            // endLine.
            if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length <= startColumn)
            {
                startLine++;
                startColumn = 0;
                while (startLine <= endLine && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length == 0)
                {
                    startLine++;
                }
            }
            StringBuilder builder = new StringBuilder();
            for (int lineNr = startLine; lineNr <= endLine; lineNr++)
            {
                string line = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineNr];
                if (lineNr == endLine)
                {
                    builder.Append(WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, line, lineNr, startColumn, endColumn).Trim());
                }
                else if (startColumn == 0)
                {
                    builder.Append(WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, line, lineNr, 0, line.Length).Trim() + " ");
                }
                else
                {
                    builder.Append(WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, line, lineNr, startColumn, line.Length).Trim() + " ");
                }
                // Only the first extracted line starts mid-line; every later line is read from
                // column 0.
                startColumn = 0;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Splits the text between the two positions at every bracket in KlammernHash and at
        /// commas, then trims the parts. Example: "a,, b ," splits into "a", "", " b " and "",
        /// which gives ["a", "b"].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadSetElements(int lineOffset, System.Tuple<int, int> PositionSetDefinitionsStartIntern, System.Tuple<int, int> PositionSetDefinitionsEndeIntern)
        {
            string definition = GetTextBetween(lineOffset, PositionSetDefinitionsStartIntern, PositionSetDefinitionsEndeIntern);
            List<char> separators = new List<char>(GmsManager.Base.KlammernHash);
            separators.Add(',');
            string[] parts = definition.Split(separators.ToArray());
            List<string> elements = new List<string>();
            for (int index = 0; index < parts.Length; index++)
            {
                // Empty parts are skipped here, and parts of only whitespace are dropped after
                // Trim.
                if (parts[index] != "")
                {
                    string element = parts[index].Trim();
                    if (element != "")
                    {
                        elements.Add(element);
                    }
                }
            }
            SetElements = elements.ToArray();
        }

        /// <summary>
        /// Searches the raw, unmasked line at the cursor. A hit moves CurrentColumn one past it, so
        /// the next call continues after it. A miss moves the cursor to column 0 of the next line
        /// and returns '\n' as the line-end marker, which is also the default character passed in.
        /// CurrentLine is not checked against the line count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Char NextSearchChar(System.Collections.Generic.HashSet<System.Char> SuchZeichen)
        {
            int position = CurrentColumn;
            char foundChar;
            if (KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[CurrentLine], FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref position, out foundChar, SuchZeichen, '\n'))
            {
                CurrentColumn = position + 1;
                return foundChar;
            }
            CurrentLine++;
            CurrentColumn = 0;
            return '\n';
        }

        /// <summary>
        /// Adds searchChar to result when either sequence contains it; adding a character twice
        /// leaves the set unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddIfContained(System.Object first, System.Object second, System.Char searchChar, ref System.Collections.Generic.HashSet<System.Char> result)
        {
            if (((System.Collections.Generic.IEnumerable<System.Char>)first).Contains(searchChar) || ((System.Collections.Generic.IEnumerable<System.Char>)second).Contains(searchChar))
            {
                result.Add(searchChar);
            }
        }

        /// <summary>
        /// Keeps only the listed punctuation characters found in first or second, plus the space
        /// when includeSpace is set. Example: first "(,", second ")" and includeSpace false give
        /// {'(', ',', ')'}; this set serves as SuchChars for the searches above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.HashSet<System.Char> ADOJCFNNDPMNIMKNIBMIMNIHEKBNCMAGFPME(System.Object first, System.Object second, System.Boolean includeSpace)
        {
            var result = new System.Collections.Generic.HashSet<System.Char>();
            AddIfContained(first, second, '/', ref result);
            AddIfContained(first, second, ';', ref result);
            AddIfContained(first, second, '"', ref result);
            AddIfContained(first, second, '\'', ref result);
            AddIfContained(first, second, ',', ref result);
            AddIfContained(first, second, '(', ref result);
            AddIfContained(first, second, ')', ref result);
            AddIfContained(first, second, '[', ref result);
            AddIfContained(first, second, ']', ref result);
            AddIfContained(first, second, '{', ref result);
            AddIfContained(first, second, '}', ref result);
            if (includeSpace)
            {
                AddIfContained(first, second, ' ', ref result);
            }
            return result;
        }
    }
}
