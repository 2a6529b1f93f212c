/*
 * Finds a word in text with the Knuth-Morris-Pratt method. The constructor stores the word,
 * upper-cased unless matching is case-sensitive, and builds its fallback table. The search method
 * upper-cases the text the same way and returns the first match start in a range, or -1.
 */
using System;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal class TextSearcher
    {
        private char[] pattern;

        /// <summary>
        /// For each pattern index, how many leading characters are still matched after a mismatch
        /// there; entry 0 is -1.
        /// </summary>
        private int[] skipTable;

        private bool caseSensitive;

        private MainForm editor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TextSearcher(MainForm form, string word, bool matchCase)
        {
            editor = form;
            caseSensitive = matchCase;
            // Both sides are upper-cased for case-insensitive matching, so comparisons stay plain
            // char equality.
            pattern = (matchCase ? word : word.ToUpper()).ToCharArray();
            skipTable = BuildSkipTable(pattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[] BuildSkipTable(char[] word)
        {
            // For an empty word this array has no slot, so the assignment to table[0] throws.
            int[] table = new int[word.Length];
            // For "ABAB" this loop yields [-1,0,0,1]. At index 3 the matched prefix "ABA" ends
            // with "A", which is also its first character.
            int position = 2;
            int candidate = 0;
            table[0] = -1;
            if (word.Length > 1)
            {
                table[1] = 0;
            }
            while (position < word.Length)
            {
                if (word[position - 1] == word[candidate])
                {
                    candidate++;
                    table[position] = candidate;
                    position++;
                }
                else if (candidate > 0)
                {
                    // Falls back to a shorter prefix and retries the same position without
                    // advancing.
                    candidate = table[candidate];
                }
                else
                {
                    table[position] = 0;
                    position++;
                }
            }
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int OJDKADDEJDDCMLMLLONKEEOGBPPDMMIJJOHH(string text, int start, int end)
        {
            if (!caseSensitive)
            {
                text = text.ToUpper();
            }
            int position = start;
            int matched = 0;
            // end is exclusive, and a match must finish before it.
            while (position + matched < end)
            {
                try
                {
                    if (pattern[matched] == text[position + matched])
                    {
                        if (matched == pattern.Length - 1)
                        {
                            return position;
                        }
                        matched++;
                    }
                    else
                    {
                        // With "ABAB" and a mismatch at matched=3, position advances by 2 and
                        // matching resumes at 1. With a mismatch at matched=0, the -1 entry
                        // advances position by 1.
                        position = position + matched - skipTable[matched];
                        if (skipTable[matched] > -1)
                        {
                            matched = skipTable[matched];
                        }
                        else
                        {
                            matched = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as end beyond the text length, is logged and reported as
                    // no match.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "S2002", GmsManager.Severity.Normal, false);
                    return -1;
                }
            }
            return -1;
        }
    }
}
