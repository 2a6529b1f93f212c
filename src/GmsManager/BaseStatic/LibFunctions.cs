/*
 * Editor helpers used across the code: matching brackets forward and backward while recording each
 * bracket's position and nesting level, and mapping character offsets to line and column through a
 * list of cumulative line starts. They also provide quote-aware searching, selection shifting, and
 * deciding how an edit moves or deletes a positioned item. The folding functions convert between
 * real and visible line numbers and count visible lines, preferring a non-empty search folding
 * list over the code folding list and assuming folds are ordered by start line. The cumulative
 * list from BerechneAnzahlZeichenKumuliert has to be built before GetLineIndex or GetColumnAndLine
 * can use it. RunBrateza builds a command line for the BRATEZA executable, and the Compile
 * wrappers fix its option set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using Eto.Forms;
using Button = Eto.Forms.Button;
using System.Diagnostics;
using Eto.Drawing;
using System.Runtime.CompilerServices;

namespace GmsManager.BaseStatic
{
    internal partial class LibFunctions
    {
        #region LibFunctions-Member

        /// <summary>
        /// Maps each opening bracket to its closing partner. The scanner-based FindBracketPair
        /// looks up the closing character here, so a key missing from this table would throw there.
        /// </summary>
        internal static Dictionary<char, char> KlammerPaare = new Dictionary<char, char>
        {
            { '(', ')' },
            { '[', ']' },
            { '{', '}' }
        };

        /// <summary>
        /// Inverse of KlammerPaare, from closing to opening bracket.
        /// </summary>
        internal static Dictionary<char, char> KlammerPaareUmgekehrt = new Dictionary<char, char>
        {
            { ')', '(' },
            { ']', '[' },
            { '}', '{' }
        };

        #endregion LibFunctions-Member


        #region LibFunctionen

        /// <summary>
        /// Ontext and Region folds open with startString, so its length is used. Every other fold
        /// type opens with a single character.
        /// </summary>
        internal static int GetFoldingStartLength(CodeFoldingPositionStruct folding, string startString)
        {
            CodeFoldingType typ = folding.CodeFoldingType;
            if (typ == CodeFoldingType.Ontext)
                return startString.Length;
            if (typ == CodeFoldingType.Region)
                return startString.Length;
            return 1;
        }

        /// <summary>
        /// Ontext folds end with "$Offtext" (8 characters) and Region folds with "*endregion" (10).
        /// Every other type ends with a single character.
        /// </summary>
        internal static int GetFoldingEndLength(CodeFoldingPositionStruct folding)
        {
            CodeFoldingType typ = folding.CodeFoldingType;
            if (typ == CodeFoldingType.Ontext)
                return "$Offtext".Length;
            if (typ == CodeFoldingType.Region)
                return "*endregion".Length;
            return 1;
        }

        /// <summary>
        /// selection is (start, length), and a start of -1 means no selection, which is left alone.
        /// The start always moves by shift. The length also grows by lengthChange when position is
        /// exactly the shifted selection start within the line, i.e. lineStart + start + shift.
        /// </summary>
        internal static void ShiftPosition(int lineStart, int position, int lengthChange, ref Tuple<int, int> selection, int shift)
        {
            if (selection.Item1 > -1)
            {
                if (position == lineStart + selection.Item1 + shift)
                    selection = new Tuple<int, int>(selection.Item1 + shift, lengthChange + selection.Item2);
                else
                    selection = new Tuple<int, int>(selection.Item1 + shift, selection.Item2);
            }
        }

        /// <summary>
        /// Only moves an existing selection. A start of -1 stays as is.
        /// </summary>
        internal static void IncrementSelectionStart(ref Tuple<int, int> selection)
        {
            if (selection.Item1 > -1)
                selection = new Tuple<int, int>(selection.Item1 + 1, selection.Item2);
        }

        internal static void DecrementSelectionStart(ref Tuple<int, int> selection)
        {
            if (selection.Item1 > -1)
                selection = new Tuple<int, int>(selection.Item1 - 1, selection.Item2);
        }

        /// <summary>
        /// Element i is the absolute offset of line i's first character. Each earlier line adds its
        /// length plus 1 for the line break. Example: lines "ab","cde","f" with start 0 give
        /// [0,3,7]. With no lines the list still holds start.
        /// </summary>
        internal static List<int> BerechneAnzahlZeichenKumuliert(TextEditing.ZeilenSpeicher zeilen, int start)
        {
            List<int> kumuliert = new List<int>();
            kumuliert.Add(start);
            for (int i = 1; i < zeilen.Count; i++)
                kumuliert.Add(kumuliert[i - 1] + zeilen[i - 1].Length + 1);
            return kumuliert;
        }

        /// <summary>
        /// Same as the TextEditing.ZeilenSpeicher overload, for a plain string list.
        /// </summary>
        internal static List<int> BerechneAnzahlZeichenKumuliert(List<string> _Zeilen, int start)
        {
            List<int> kumuliert = new List<int>();
            kumuliert.Add(start);
            for (int i = 1; i < _Zeilen.Count; i++)
                kumuliert.Add(kumuliert[i - 1] + _Zeilen[i - 1].Length + 1);
            return kumuliert;
        }

        internal static Point GetColumnAndLine(int position, List<int> AnzahlZeichenKumuliert)
        {
            int zeile = GetLineIndex(position, AnzahlZeichenKumuliert);
            return new Point(position - AnzahlZeichenKumuliert[zeile], zeile);
        }

        /// <summary>
        /// Binary search over the cumulative line starts for the last start not above position. A
        /// null list gives 0. letzteMitte forces progress when rounding repeats the previous
        /// midpoint. Example [0,5,12], position 7: mitte=1, 7 is not below 5 but below 12, so 1 is
        /// returned. Position 12 equals the next start and returns 2.
        /// </summary>
        internal static int GetLineIndex(int position, List<int> AnzahlZeichenKumuliert)
        {
            int obere = 0;
            if (AnzahlZeichenKumuliert != null)
                obere = AnzahlZeichenKumuliert.Count - 1;
            int untere = 0;
            int letzteMitte = 0;
            while (obere != untere)
            {
                int mitte = (int)Math.Round((untere + obere) / 2d);
                if (letzteMitte == mitte)
                    mitte++;
                letzteMitte = mitte;
                if (position < AnzahlZeichenKumuliert[mitte])
                {
                    obere = mitte;
                }
                else if (mitte < obere)
                {
                    if (position > AnzahlZeichenKumuliert[mitte + 1])
                        untere = mitte;
                    else if (position < AnzahlZeichenKumuliert[mitte + 1])
                        return mitte;
                    else
                        return mitte + 1;
                }
                else
                {
                    return obere;
                }
            }
            return obere;
        }

        /// <summary>
        /// Walks forward from start over opening and closing brackets and stops when the nesting
        /// level returns to 0. An opening bracket is recorded at the current level before
        /// incrementing, and a closing one after decrementing, so both partners share a level. It
        /// returns the closing position, start itself when the scanner call reports nothing, or -1
        /// when the end of the line is reached. Recorded positions are indexes within zeile.
        /// </summary>
        internal static int FindClosingBracket(string zeile, List<int> SpecialCharactesInDerZeile, List<Tuple<int, int>> QuotesPaareInDerZeile, int offset, int start, char offen, char geschlossen, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            while (true)
            {
                int position = start;
                HashSet<char> gesuchteZeichen = new HashSet<char>();
                gesuchteZeichen.Add(offen);
                gesuchteZeichen.Add(geschlossen);
                char zeichen;
                if (!SourceAnalysis.SourceScanner.KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, SpecialCharactesInDerZeile, QuotesPaareInDerZeile, ref position, out zeichen, gesuchteZeichen, '\n'))
                    return start;
                if (zeichen == offen)
                {
                    klammern.Add(new KlammerPositionUndEbeneStruct(position, MathBase.Abs(ebene)));
                    maxEbene = MathBase.Max(maxEbene, ebene);
                    ebene = ebene + 1;
                }
                else if (zeichen == geschlossen)
                {
                    ebene = ebene - 1;
                    klammern.Add(new KlammerPositionUndEbeneStruct(position, MathBase.Abs(ebene)));
                    if (ebene == 0)
                    {
                        ebene = 0;
                        return position;
                    }
                }
                start = position + 1;
                if (start >= zeile.Length)
                    return -1;
            }
        }

        /// <summary>
        /// Backward counterpart: levels run negative. A closing bracket is recorded at |level|
        /// before decrementing, an opening one after incrementing. It returns the opening position
        /// once the level is back to 0. Example "(a(b))" from 5: ')'5 at 0, ')'4 at 1, '('2 at 1,
        /// '('0 at 0, so 0 is returned and maxEbene is 1.
        /// </summary>
        internal static int FindOpeningBracket(string zeile, int start, char offen, char geschlossen, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            while (true)
            {
                int position = zeile.LastIndexOfAny(new char[] { offen, geschlossen }, start);
                if (position == -1)
                    return position;
                start = position;
                if (zeile[position] == offen)
                {
                    ebene = ebene + 1;
                    klammern.Add(new KlammerPositionUndEbeneStruct(position, MathBase.Abs(ebene)));
                    if (ebene == 0)
                        return start;
                }
                else if (zeile[position] == geschlossen)
                {
                    klammern.Add(new KlammerPositionUndEbeneStruct(position, MathBase.Abs(ebene)));
                    maxEbene = MathBase.Max(maxEbene, -ebene);
                    ebene = ebene - 1;
                }
                start--;
                if (start < 0)
                    return -1;
            }
        }

        /// <summary>
        /// Same as the scanner-based overload but uses plain IndexOfAny, so brackets inside quotes
        /// are counted too. Recorded positions are shifted by offset, while the returned position
        /// is not. Example "f(a(b))" from 1: records (1,0),(3,1),(5,1),(6,0) and returns 6.
        /// </summary>
        internal static int FindClosingBracket(string zeile, int offset, int start, char offen, char geschlossen, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            while (true)
            {
                int position = zeile.IndexOfAny(new char[] { offen, geschlossen }, start);
                if (position == -1)
                    return start;
                if (position > zeile.Length)
                    return start;
                if (zeile[position] == offen)
                {
                    klammern.Add(new KlammerPositionUndEbeneStruct(offset + position, MathBase.Abs(ebene)));
                    maxEbene = MathBase.Max(maxEbene, ebene);
                    ebene = ebene + 1;
                }
                else if (zeile[position] == geschlossen)
                {
                    ebene = ebene - 1;
                    klammern.Add(new KlammerPositionUndEbeneStruct(offset + position, MathBase.Abs(ebene)));
                    if (ebene == 0)
                    {
                        ebene = 0;
                        return position;
                    }
                }
                start = position + 1;
                if (start >= zeile.Length)
                    return -1;
            }
        }

        /// <summary>
        /// Takes the first opening bracket outside quotes as the type to match. Returns 0 with '('
        /// and ')' and an empty list when none is found.
        /// </summary>
        internal static int FindBracketPair(string zeile, int offset, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char offen, out char geschlossen, out int maxEbene)
        {
            klammern = new List<KlammerPositionUndEbeneStruct>();
            ebene = 0;
            int start = IndexOfAnyOutsideQuotes(zeile, new char[] { '(', '[', '{' });
            offen = '(';
            geschlossen = ')';
            maxEbene = 0;
            if (start < 0)
                return 0;
            offen = zeile[start];
            switch (offen)
            {
                case '(':
                    geschlossen = ')';
                    break;
                case '[':
                    geschlossen = ']';
                    break;
                case '{':
                    geschlossen = '}';
                    break;
            }
            if (start >= zeile.Length)
                return -1;
            return FindClosingBracket(zeile, offset, start, offen, geschlossen, ref ebene, ref klammern, ref maxEbene);
        }

        /// <summary>
        /// Starts at offset and takes the opening character reported by the scanner call, then
        /// matches it with its partner from KlammerPaare. Returns 0 when the scanner call reports
        /// none.
        /// </summary>
        internal static int FindBracketPair(string zeile, List<int> SpecialCharactesInDerZeile, List<Tuple<int, int>> QuotesPaareInDerZeile, int offset, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char offen, out char geschlossen, out int maxEbene)
        {
            klammern = new List<KlammerPositionUndEbeneStruct>();
            ebene = 0;
            int start = offset;
            geschlossen = ')';
            maxEbene = 0;
            HashSet<char> oeffnendeKlammern = new HashSet<char>();
            oeffnendeKlammern.Add('(');
            oeffnendeKlammern.Add('[');
            oeffnendeKlammern.Add('{');
            if (!SourceAnalysis.SourceScanner.KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, SpecialCharactesInDerZeile, QuotesPaareInDerZeile, ref start, out offen, oeffnendeKlammern, '\n'))
                return 0;
            geschlossen = KlammerPaare[offen];
            return FindClosingBracket(zeile, SpecialCharactesInDerZeile, QuotesPaareInDerZeile, offset, start, offen, geschlossen, ref ebene, ref klammern, ref maxEbene);
        }

        /// <summary>
        /// Takes the last closing bracket of any kind and walks back to its opening partner.
        /// Returns 0 with default '(' and ')' when the line has no closing bracket.
        /// </summary>
        internal static int FindBracketPairBackwards(string zeile, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char offen, out char geschlossen, out int maxEbene)
        {
            klammern = new List<KlammerPositionUndEbeneStruct>();
            ebene = 0;
            offen = '(';
            geschlossen = ')';
            maxEbene = 0;
            int start = SourceAnalysis.SourceScanner.LastPositionOfAny(zeile, new char[] { ')', ']', '}' });
            if (start < 0)
                return 0;
            geschlossen = zeile[start];
            switch (geschlossen)
            {
                case ')':
                    offen = '(';
                    break;
                case ']':
                    offen = '[';
                    break;
                case '}':
                    offen = '{';
                    break;
            }
            return FindOpeningBracket(zeile, start, offen, geschlossen, ref ebene, ref klammern, ref maxEbene);
        }

        /// <summary>
        /// True when either text contains '/', ';', '"' or '\''.
        /// </summary>
        internal static bool ContainsSpecialCharacters(string text1, string text2)
        {
            if (text1.Contains('/') || text1.Contains(';') || text1.Contains('"') || text1.Contains('\''))
                return true;
            return text2.Contains('/') || text2.Contains(';') || text2.Contains('"') || text2.Contains('\'');
        }

        /// <summary>
        /// Each hit inside quotes cuts the line just before it and searches again. Quote state is
        /// judged on the prefix, which still contains every quote that opens before the hit.
        /// </summary>
        internal static int LastIndexOfOutsideQuotes(string zeile, char zeichen)
        {
            while (true)
            {
                int position = zeile.LastIndexOf(zeichen);
                if (position == -1)
                    return -1;
                if (!IsInQuotes(zeile, position))
                    return position;
                zeile = zeile.Substring(0, position);
            }
        }

        /// <summary>
        /// Returns the index of the word's last character, not its start, or -1. When the first
        /// character of wort is in Base.Rechenoperanden, any unquoted hit counts. Otherwise the
        /// characters before and after must be in Base.TrennzeichenHash or be the line edges, and
        /// the following character is read from the full line.
        /// </summary>
        internal static int LastIndexOfWord(string zeile, string wort)
        {
            if (wort.Length == 0)
                return -1;
            string ganzeZeile = zeile;
            while (true)
            {
                int position = zeile.LastIndexOf(wort);
                if (position == -1)
                    return -1;
                if (!IsInQuotes(zeile, position))
                {
                    if (Base.Rechenoperanden.Contains(wort[0]))
                        return position + wort.Length - 1;
                    if ((position == 0 || Base.TrennzeichenHash.Contains(zeile[position - 1]))
                        && (ganzeZeile.Length == position + wort.Length || Base.TrennzeichenHash.Contains(ganzeZeile[position + wort.Length])))
                        return position + wort.Length - 1;
                }
                // The next search is limited to text ending before the end of this hit. A hit at
                // the start ends the search.
                if (position <= 0)
                    return -1;
                zeile = zeile.Substring(0, position + wort.Length - 1);
            }
        }

        /// <summary>
        /// Counts every occurrence, ignoring quotes. Example "a;b;;" with ';': hits at 1, then 1
        /// and 0 in the remaining substrings, giving 3. When IndexOf returns -1 the loop ends.
        /// </summary>
        internal static int CountCharacter(string zeile, char zeichen)
        {
            int anzahl = 0;
            int start = 0;
            while (start > -1)
            {
                int position = zeile.Substring(start).IndexOf(zeichen);
                start += 1 + position;
                if (position <= -1)
                    start = -1;
                else
                    anzahl++;
            }
            return anzahl;
        }

        /// <summary>
        /// Case-insensitive search in the text before endePosition. It returns the start of the
        /// last hit that Base.GanzesWortTruePositionEnum rates GanzSingular, or -1. letzterStart
        /// stops the loop when the start position does not move.
        /// </summary>
        private static int FindWholeWordBackwards(string zeile, string wort, int zeilenNr, int endePosition, ref int gefundenePosition)
        {
            string text = endePosition < zeile.Length ? zeile.Substring(0, endePosition) : zeile;
            int start = text.Length;
            int letzterStart = -1;
            while (true)
            {
                if (start < wort.Length)
                    return -1;
                if (letzterStart == start)
                    return -1;
                int position = text.LastIndexOf(wort, start, StringComparison.InvariantCultureIgnoreCase);
                if (position == -1)
                    return -1;
                if (Base.GanzesWortTruePositionEnum(text, position, wort.Length, false) == GanzesWortTrueEnum.GanzSingular)
                    return position;
                letzterStart = start;
                start = position - 1;
                if (start <= 0)
                    return -1;
            }
        }

        internal static int FindWholeWordBackwards(TextEditing.ZeilenSpeicher zeilen, string wort, int zeilenNr, int endePosition, ref int gefundenePosition)
        {
            return FindWholeWordBackwards(zeilen[zeilenNr], wort, zeilenNr, endePosition, ref gefundenePosition);
        }

        internal static int FindWholeWordBackwards(List<string> AlleZeilen, string wort, int zeilenNr, int endePosition, ref int gefundenePosition)
        {
            return FindWholeWordBackwards(AlleZeilen[zeilenNr], wort, zeilenNr, endePosition, ref gefundenePosition);
        }

        /// <summary>
        /// With Gesamt, or with a single line, the whole store is passed to the helper with "\n".
        /// Otherwise the range is clamped to the last line. Example: startZeile 2, endZeile 10 with
        /// 6 lines gives count min(10,5)-2+1 = 4. Exceptions are logged and give "".
        /// </summary>
        internal static string GetSearchText(object editor, TextEditing.ZeilenSpeicher zeilen, ReservedSuchTyp suchTyp, int startZeile, int endZeile)
        {
            try
            {
                if (suchTyp == ReservedSuchTyp.Gesamt)
                    return zeilen.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n");
                if (zeilen.Count > 1)
                    return zeilen.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n", startZeile, MathBase.Min(endZeile, zeilen.Count - 1) - startZeile + 1);
                return zeilen.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n");
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1409", Severity.Normal, false);
                return "";
            }
        }

        /// <summary>
        /// Collects the listed lines in the given order, each followed by "\n", and skips indexes
        /// at or beyond Count. gefundeneZeilen gets the same lines without separators. With Gesamt
        /// the list stays empty.
        /// </summary>
        internal static string GetSearchText(object editor, TextEditing.ZeilenSpeicher zeilen, ReservedSuchTyp suchTyp, int[] zeilenIndizes, out List<string> gefundeneZeilen)
        {
            gefundeneZeilen = new List<string>();
            try
            {
                if (suchTyp == ReservedSuchTyp.Gesamt)
                    return zeilen.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n");
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < zeilenIndizes.Length; i++)
                {
                    if (zeilenIndizes[i] < zeilen.Count)
                    {
                        gefundeneZeilen.Add(zeilen[zeilenIndizes[i]]);
                        text.Append(zeilen[zeilenIndizes[i]] + "\n");
                    }
                }
                return text.ToString();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1409", Severity.Normal, false);
                return "";
            }
        }

        /// <summary>
        /// Any key of Base.SymbolTypJeNameDict except "ALIAS" counts as a declaration, and "LOOP"
        /// as a loop. Matching is exact and case-sensitive.
        /// </summary>
        internal static DeklarationOderLoopTyp GetDeklarationOderLoopTyp(string wort)
        {
            if (Base.SymbolTypJeNameDict.ContainsKey(wort) && wort != "ALIAS")
                return DeklarationOderLoopTyp.Deklaration;
            if (wort == "LOOP")
                return DeklarationOderLoopTyp.Loop;
            return DeklarationOderLoopTyp.none;
        }

        /// <summary>
        /// Splitting on '"' makes every odd-indexed part text inside double quotes. Its start is
        /// found by adding part lengths plus one per quote character. Example: in a "bc" d, part
        /// "bc" spans 3..4, so position 3 is inside and the quote at 2 is not. An unclosed quote
        /// makes the rest of the line count as quoted. The even parts, which lie outside double
        /// quotes, are split on '\'' and checked the same way for single quotes.
        /// </summary>
        internal static bool IsInQuotes(string zeile, int position)
        {
            string[] teile = zeile.Split(new char[] { '"' });
            int start = 0;
            for (int f = 1; f < teile.Length; f += 2)
            {
                if (f <= 1)
                    start = teile[0].Length + 1;
                else
                    start = start + teile[f - 2].Length + teile[f - 1].Length + 2;
                if (position >= start && position < start + teile[f].Length)
                    return true;
            }
            start = 0;
            for (int g = 0; g < teile.Length; g += 2)
            {
                if (g > 0)
                    start = start + teile[g - 2].Length + teile[g - 1].Length + 2;
                string[] einfacheTeile = teile[g].Split(new char[] { '\'' });
                int einfacherStart = 0;
                for (int m = 1; m < einfacheTeile.Length; m += 2)
                {
                    if (m <= 1)
                        einfacherStart = einfacheTeile[0].Length + 1;
                    else
                        einfacherStart = einfacherStart + einfacheTeile[m - 2].Length + einfacheTeile[m - 1].Length + 2;
                    if (position >= start + einfacherStart && position < start + einfacherStart + einfacheTeile[m].Length)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides how an edit affects an item at itemLine and itemColumn, with an optional end
        /// column where -1 means none. The result is delete, delete only if directly adjacent,
        /// shift by the out offsets, or no change. Offsets start at 0 and are only set on the
        /// shifting paths.
        /// </summary>
        internal static ErhoehenLoeschenEnum GetErhoehenLoeschenTyp(int editStartLine, int editEndLine, int editStartIndex, int editStartColumn, int editEndColumn, int editEndIndex, int lineCountDelta, int lineShift, int newLength, int insertedLength, int columnAfter, int columnBefore, bool isDeletion, bool deleteAdjacent, int itemLine, int itemColumn, int itemEndColumn, out int lineOffset, out int columnOffset)
        {
            lineOffset = 0;
            columnOffset = 0;
            // Items on lines strictly between the edit start line and editStartLine +
            // lineCountDelta lie inside the edited block and are deleted.
            if (itemLine > editStartLine && itemLine < editStartLine + lineCountDelta)
                return ErhoehenLoeschenEnum.Loeschen;

            // An item is affected if it sits on editStartLine + lineCountDelta, or between the
            // start line and the end line for a deletion, or the start line plus lineCountDelta
            // for an insertion.
            bool betroffen = itemLine == editStartLine + lineCountDelta
                || (itemLine >= editStartLine && ((itemLine <= editEndLine && isDeletion) || (itemLine <= editStartLine + lineCountDelta && !isDeletion)));
            if (!betroffen)
            {
                // Unaffected items below the start line only move by lineShift. Those at or above
                // it, or any item when lineShift is 0, stay put.
                if (itemLine <= editStartLine || lineShift == 0)
                    return ErhoehenLoeschenEnum.none;
                lineOffset += lineShift;
                return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
            }

            // Insertion spanning lines, item on the end line: items after the end column, or
            // exactly at it on a multi-line edit without deleteAdjacent, shift by
            // columnAfter-columnBefore and lineShift. editStartColumn is added when the end line
            // equals startLine - lineShift. Otherwise the item is removed, conditionally when it
            // sits exactly at the end column.
            if (itemLine == editEndLine && lineCountDelta > 0 && !isDeletion)
            {
                if (itemColumn > editEndColumn || (!deleteAdjacent && editEndLine != editStartLine && itemColumn == editEndColumn))
                {
                    columnOffset += columnAfter - columnBefore;
                    if (editEndLine == editStartLine - lineShift)
                        columnOffset += editStartColumn;
                    lineOffset += lineShift;
                    return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
                }
                if (deleteAdjacent && editEndLine != editStartLine && itemColumn == editEndColumn)
                    return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
                return ErhoehenLoeschenEnum.Loeschen;
            }

            if (itemColumn >= editStartColumn)
            {
                // For a deletion the item is hit when its column lies within insertedLength of the
                // start column. For an insertion it is hit when the edit spans lines and the item
                // is on the start line.
                bool direkt = isDeletion
                    ? itemColumn <= editStartColumn + insertedLength
                    : editEndLine != editStartLine && itemLine == editStartLine;
                if (direkt)
                {
                    if (editStartLine == itemLine && insertedLength > 0 && editStartColumn <= itemColumn)
                        return ErhoehenLoeschenEnum.Loeschen;
                    columnOffset += columnAfter - columnBefore;
                    if (lineCountDelta == 0)
                        columnOffset -= editStartColumn;
                    lineOffset += lineShift;
                    return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
                }
            }

            // Insertion with a line shift, item at or after the start column: it moves by the
            // column difference and lineShift. An item exactly at the start column with
            // deleteAdjacent is only removed when adjacent.
            if (lineShift != 0 && !isDeletion && itemColumn >= editStartColumn)
            {
                columnOffset += columnAfter - columnBefore;
                if (lineCountDelta == 0)
                    columnOffset -= editStartColumn;
                lineOffset += lineShift;
                if (deleteAdjacent && itemColumn == editStartColumn)
                    return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
                return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
            }

            // Item begins before the edit. An end column reaching past the edit start deletes it,
            // and one touching the start deletes it only when adjacent. Otherwise only the line
            // shift applies to lines below the start.
            if (itemColumn < editStartColumn)
            {
                if (itemEndColumn != -1 && itemEndColumn > editStartColumn)
                    return ErhoehenLoeschenEnum.Loeschen;
                if (itemEndColumn != -1 && deleteAdjacent && itemEndColumn == editStartColumn)
                    return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
                if (itemLine <= editStartLine || lineShift == 0)
                    return ErhoehenLoeschenEnum.none;
                lineOffset += lineShift;
                return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
            }

            // Single-line edit covering the item's column: the item falls inside the replaced
            // text.
            if (editEndLine == editStartLine && itemColumn < editStartColumn + insertedLength)
                return ErhoehenLoeschenEnum.Loeschen;

            // Items after the edited text on the same line move by newLength - insertedLength.
            // Example: 3 characters replaced by 5 gives a shift of 2. Lines below the end line
            // also get lineShift.
            columnOffset += newLength - insertedLength;
            if (itemLine > editEndLine && lineShift != 0)
                lineOffset += lineShift;
            if (deleteAdjacent && editEndLine == editStartLine && itemColumn == editStartColumn + insertedLength)
                return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
            return ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
        }

        /// <summary>
        /// Starts the BRATEZA executable at Base.bratezaSystemPfad without a console window, using the
        /// given arguments and working directory.
        /// </summary>
        internal static void StartBratezaProcess(ref Process process, string arguments, string workingDirectory)
        {
            process.StartInfo.FileName = Base.bratezaSystemPfad;
            process.StartInfo.WorkingDirectory = workingDirectory;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.Arguments = arguments;
            if (Environment.OSVersion.Version.Major >= 6)
                process.StartInfo.Verb = "runas";
            process.Start();
        }

        /// <summary>
        /// Builds the BRATEZA command line and starts the process. Outputs are written next to
        /// verzeichnis/dateiName. Returns bratezaError only if starting fails; the run itself is not
        /// awaited.
        /// </summary>
        internal static ErrorType RunBrateza(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei, bool compileOnly, bool multipass, bool dumpOpt, bool gdxAusgabe, bool logDateien, string restartDatei, string saveDatei, string gdxEndung, bool alteDateienLoeschen)
        {
            string arguments = string.Empty;
            string basisPfad = verzeichnis + Path.DirectorySeparatorChar.ToString() + dateiName;
            // Clears old outputs for basisPfad first: .lst, .fil, the gdx ending, .err, .sym,
            // .dmp, .lxi, and saveDatei + ".g00" in verzeichnis.
            if (alteDateienLoeschen)
            {
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".lst");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".fil");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + gdxEndung);
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".err");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".sym");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".dmp");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, basisPfad + ".lxi");
                global::TalroDor.FileOperations.DeleteFile(aufrufer, verzeichnis + Path.DirectorySeparatorChar.ToString() + saveDatei + ".g00");
            }
            // Base arguments: gmsDatei, LO=0, listing to basisPfad.lst, wdir set to verzeichnis,
            // suppress=1, and a reference file at basisPfad.ref. Paths are wrapped in double
            // quotes.
            arguments = gmsDatei + " LO=0 o=\"" + basisPfad + ".lst\" wdir=\"" + verzeichnis + "\" suppress=1";
            arguments += " reference=\"" + basisPfad + ".ref\"";
            if (dumpOpt)
                arguments += " Dumpopt=21";
            if (gdxAusgabe)
                arguments += " gdx=\"" + basisPfad + gdxEndung + "\"";
            // Compile-only runs add the .fil and .err paths, the //GmsManagerCompileMode=ON marker
            // and a=c.
            if (compileOnly)
            {
                arguments += " Ef=\"" + basisPfad + ".fil\"";
                arguments += " Ferr=\"" + basisPfad + ".err\"";
            }
            if (logDateien)
            {
                arguments += "  LogFile = \"" + basisPfad + ".log\"";
                arguments += "  LxiFile = \"" + basisPfad + ".lxi\"";
            }
            if (compileOnly)
                arguments += " //GmsManagerCompileMode=ON";
            // multipass=2 only when Base.MultipassPossible is true and instantCompileMode is 0.
            // Otherwise multipass=1.
            if (multipass)
                arguments += Base.MultipassPossible && BaseUni.SteuerungsDateiInformationen.instantCompileMode == 0 ? " multipass=2" : " multipass=1";
            if (compileOnly)
                arguments += " a=c";
            // Restart and save options are only added for non-empty names. Saving adds Fsave=1 as
            // well.
            if (!string.IsNullOrEmpty(restartDatei))
                arguments += " r=\"" + restartDatei + "\"";
            if (!string.IsNullOrEmpty(saveDatei))
                arguments += " s=\"" + saveDatei + "\" Fsave=1";
            try
            {
                StartBratezaProcess(ref process, arguments, workingDirectory);
            }
            catch (Exception ex)
            {
                // A failing start is logged as critical and reported as bratezaError instead of
                // being thrown.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error executing BRATEZA. Maybe the BRATEZA installation is corrupted.", Severity.critical, true);
                return ErrorType.bratezaError;
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Compile-only run with multipass, gdx output to .gdx, no log files, and old outputs kept.
        /// </summary>
        internal static ErrorType CompileBrateza(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei)
        {
            return RunBrateza(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei, true, true, false, true, false, "", "", ".gdx", false);
        }

        /// <summary>
        /// Compile-only run without multipass that writes .log and .lxi files and deletes old
        /// outputs first.
        /// </summary>
        internal static ErrorType CompileBratezaWithLogs(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei)
        {
            return RunBrateza(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei, true, false, false, true, true, "", "", ".gdx", true);
        }

        /// <summary>
        /// Same as the six-argument CompileBrateza, with the Dumpopt=21 option chosen by dumpOpt.
        /// </summary>
        internal static ErrorType CompileBrateza(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei, bool dumpOpt)
        {
            return RunBrateza(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei, true, true, dumpOpt, true, false, "", "", ".gdx", false);
        }

        /// <summary>
        /// Appends four lines in this order: ";", then $gdxout with gdxName + ".gdx" in single
        /// quotes, then $unload and a bare $gdxout.
        /// </summary>
        internal static void AddGdxUnload(List<string> ZeilenList, string gdxName)
        {
            ZeilenList.Add(";");
            ZeilenList.Add("$gdxout '" + gdxName + ".gdx'");
            ZeilenList.Add("$unload");
            ZeilenList.Add("$gdxout");
        }

        /// <summary>
        /// Walks back from startIndex and returns the index of the nearest ListDisplayBase fold
        /// whose range does not cover zeile, that is, it starts after zeile or ends before it.
        /// Returns 0 when none is found.
        /// </summary>
        internal static int FindListDisplayBaseIndex(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int startIndex, int zeile)
        {
            for (int i = startIndex; i >= 0; i--)
            {
                if (CodeFoldingPositionenListe_[i].ZeilenNrStart > zeile || CodeFoldingPositionenListe_[i].ZeilenNrEnde < zeile)
                {
                    if (CodeFoldingPositionenListe_[i].CodeFoldingType == CodeFoldingType.ListDisplayBase)
                        return MathBase.Min(i, startIndex);
                }
            }
            return 0;
        }

        /// <summary>
        /// sichtbareZeile + eingeklappt always equals zeile, so the loop handles every fold
        /// starting before zeile and stops at the first one starting at or after it. Each collapsed
        /// fold (not indirectly collapsed, not extended) removes End-Start lines. Example: zeile 20
        /// with folds 5..9 collapsed, 12..14 extended and 25..30 gives 16.
        /// </summary>
        private static int ToVisibleLine(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int index, int zeile)
        {
            int sichtbareZeile = zeile;
            if (CodeFoldingPositionenListe_ != null)
            {
                int eingeklappt = 0;
                for (int i = 0; i < CodeFoldingPositionenListe_.Count; i++)
                {
                    if (CodeFoldingPositionenListe_[i].ZeilenNrStart < sichtbareZeile + eingeklappt)
                    {
                        if (!CodeFoldingPositionenListe_[i].IndirektEingeklapptTrue && !CodeFoldingPositionenListe_[i].ExtendedTrue)
                        {
                            sichtbareZeile -= CodeFoldingPositionenListe_[i].ZeilenNrEnde - CodeFoldingPositionenListe_[i].ZeilenNrStart;
                            eingeklappt += CodeFoldingPositionenListe_[i].ZeilenNrEnde - CodeFoldingPositionenListe_[i].ZeilenNrStart;
                        }
                    }
                    else
                    {
                        return sichtbareZeile;
                    }
                }
            }
            return sichtbareZeile;
        }

        /// <summary>
        /// A non-empty search folding list takes precedence over the code folding list.
        /// </summary>
        internal static int GetVisibleLine(List<CodeFoldingPositionStruct> SearchFoldingListe_, List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int index, int zeile)
        {
            int sichtbareZeile = zeile;
            if (SearchFoldingListe_ != null && SearchFoldingListe_.Count > 0)
                sichtbareZeile = ToVisibleLine(SearchFoldingListe_, index, zeile);
            else
                sichtbareZeile = ToVisibleLine(CodeFoldingPositionenListe_, index, zeile);
            return sichtbareZeile;
        }

        /// <summary>
        /// Inverse of ToVisibleLine: zeile + eingeklappt is the growing real line, so folds are
        /// compared against it. Example: visible 16 with fold 5..9 collapsed gives 20. Fold 12..14
        /// (extended) adds nothing but becomes letzterFoldingIndex, and 25 &gt; 20 stops the loop.
        /// letzterFoldingIndex is -1 when no fold starts before the line.
        /// </summary>
        private static int ToRealLine(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int zeile, out int letzterFoldingIndex)
        {
            int realeZeile = zeile;
            int eingeklappt = 0;
            letzterFoldingIndex = -1;
            for (int i = 0; i < CodeFoldingPositionenListe_.Count; i++)
            {
                if (CodeFoldingPositionenListe_[i].ZeilenNrStart < zeile + eingeklappt)
                {
                    if (!CodeFoldingPositionenListe_[i].IndirektEingeklapptTrue && !CodeFoldingPositionenListe_[i].ExtendedTrue)
                    {
                        realeZeile += CodeFoldingPositionenListe_[i].ZeilenNrEnde - CodeFoldingPositionenListe_[i].ZeilenNrStart;
                        eingeklappt += CodeFoldingPositionenListe_[i].ZeilenNrEnde - CodeFoldingPositionenListe_[i].ZeilenNrStart;
                    }
                    letzterFoldingIndex = i;
                }
                else
                {
                    return realeZeile;
                }
            }
            return realeZeile;
        }

        /// <summary>
        /// When both lists are null or the search list is empty and the code list is null, the line
        /// comes back unchanged with letzterFoldingIndex -1.
        /// </summary>
        internal static int GetRealLine(List<CodeFoldingPositionStruct> SearchFoldingList_, List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int index, int zeile, out int letzterFoldingIndex)
        {
            int realeZeile = zeile;
            letzterFoldingIndex = -1;
            if (SearchFoldingList_ != null && SearchFoldingList_.Count > 0)
                realeZeile = ToRealLine(SearchFoldingList_, zeile, out letzterFoldingIndex);
            else if (CodeFoldingPositionenListe_ != null)
                realeZeile = ToRealLine(CodeFoldingPositionenListe_, zeile, out letzterFoldingIndex);
            return realeZeile;
        }

        /// <summary>
        /// Subtracts the hidden lines of each collapsed fold, clipped at the furthest end seen so
        /// far so nested folds are not counted twice. Example: 50 lines with folds 5..15 and 8..12
        /// collapsed: 10 is subtracted, then max(15,12)-max(15,8)=0, giving 40.
        /// </summary>
        private static int ToVisibleLineCount(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int zeilenAnzahl)
        {
            int sichtbareZeilen = zeilenAnzahl;
            int bisherigesEnde = 0;
            if (CodeFoldingPositionenListe_ != null)
            {
                for (int i = 0; i < CodeFoldingPositionenListe_.Count; i++)
                {
                    if (!CodeFoldingPositionenListe_[i].IndirektEingeklapptTrue && !CodeFoldingPositionenListe_[i].ExtendedTrue)
                    {
                        sichtbareZeilen -= MathBase.Max(bisherigesEnde, CodeFoldingPositionenListe_[i].ZeilenNrEnde) - MathBase.Max(bisherigesEnde, CodeFoldingPositionenListe_[i].ZeilenNrStart);
                        bisherigesEnde = MathBase.Max(bisherigesEnde, CodeFoldingPositionenListe_[i].ZeilenNrEnde);
                    }
                }
            }
            return sichtbareZeilen;
        }

        /// <summary>
        /// Uses the search folding list when it has entries, otherwise the code folding list. A
        /// null code list leaves the count unchanged.
        /// </summary>
        internal static int GetVisibleLineCount(List<CodeFoldingPositionStruct> SearchFoldingList_, List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int zeilenAnzahl)
        {
            int sichtbareZeilen = zeilenAnzahl;
            if (SearchFoldingList_ != null && SearchFoldingList_.Count > 0)
                sichtbareZeilen = ToVisibleLineCount(SearchFoldingList_, zeilenAnzahl);
            else
                sichtbareZeilen = ToVisibleLineCount(CodeFoldingPositionenListe_, zeilenAnzahl);
            return sichtbareZeilen;
        }

        #endregion LibFunctionen
    }
}
