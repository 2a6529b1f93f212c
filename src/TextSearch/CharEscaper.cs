/*
 * Escapes every occurrence of one character in a string by putting a backslash before it. A
 * searcher built from the form context gathers match positions up to a bound, and the escaper
 * inserts the backslashes from the last position backward.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace SearchAndReplace
{
	internal class CharEscaper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EscapeCharacter(object searchContext, ref string text, ref List<char> chars, char target)
		{
			// The end bound is chars.Count, so chars must hold the same characters as text for the
			// positions to line up.
			List<int> positions = CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(searchContext, text, target.ToString(), 0, chars.Count, true);
			if (positions.Count > 0)
			{
				// Inserting from the back keeps earlier positions valid: for "a.b.c" with '.',
				// positions 3 then 1 give "a\.b\.c".
				for (int index = positions.Count - 1; index >= 0; index--)
				{
					chars.Insert(positions[index], '\\');
				}
			}
			text = new string(chars.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<int> CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(object searchContext, object text, object pattern, int start, int end, bool option)
		{
			AppShell.TextSearcher matcher = new AppShell.TextSearcher((AppShell.MainForm)searchContext, (string)pattern, option);
			int num = start;
			List<int> list = new List<int>();
			bool flag = false;
			while (num >= 0 && !flag)
			{
				// A negative result ends the loop, and a result at or past end stops it through
				// flag.
				num = matcher.OJDKADDEJDDCMLMLLONKEEOGBPPDMMIJJOHH((string)text, num, end);
				if (num < 0)
				{
					continue;
				}
				if (num < end)
				{
					list.Add(num);
					// Stepping past the whole pattern means matches never overlap.
					num += ((string)pattern).Length;
				}
				else
				{
					flag = true;
				}
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CharEscaper()
		{
			IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
