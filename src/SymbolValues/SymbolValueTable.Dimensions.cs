/*
 * Reads key and value data out of the symbol value table for display. It compares key arrays at
 * chosen positions and builds a position array. It works out filter, column and row counts for a
 * visible or a defined area, and copies values for an index range into a new double array. The
 * value copy gets its first index, count, current mapped index, map and flags from
 * DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP, then reads each value through
 * MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA. That method splits a flat source index into a row block
 * and a column inside it.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Runtime.CompilerServices;



namespace SymbolValues
{
	internal partial class SymbolValueTable : IDisposable
	{
		/// <summary>
		/// Checks the positions from last to first and stops at the first pair that differs; an
		/// empty positions array gives true. Example: first {1,2,3}, second {1,5,3}, positions
		/// {0,2} compares slot 2 (3 and 3), then slot 0 (1 and 1), and returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ECKDKIHDIELCMCBLHAPHHHACHNJOLCNIHDKG(int[] first, int[] second, int[] positions)
		{
			bool equal = true;
			int index = positions.Length - 1;
			while (index >= 0 & equal)
			{
				equal = first[positions[index]] == second[positions[index]];
				index--;
			}
			return equal;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int[] ECNNKHDKAOECBCLKFMMDICLDKKPGHPCIONGL(bool includeExtra, ref int start, bool unused, ref int offset)
		{
			// With includeExtra the array has one more slot than the field count; any slot not
			// named by the position field stays 0.
			int[] result = includeExtra ? new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + 1] : new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
			for (int index = 0; index < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP; index++)
			{
				// Each result is stored at the slot named by the position field, not at the loop
				// index, and offset is passed by ref so the callee can move it on between
				// iterations.
				result[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[index]] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Col, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, start, index, ref offset, false);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum area, out int filterCount, out int columnCount, out int rowCount, out int firstIndex, ref int lastIndex, out int[] positions)
		{
			// Variables and equations get the longer position array.
			bool isVariableOrEquation = IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation;
			int start = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
			int offset = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
			positions = ECNNKHDKAOECBCLKFMMDICLDKKPGHPCIONGL(isVariableOrEquation, ref start, false, ref offset);
			firstIndex = 0;
			switch (area)
			{
				case GmsManager.DefinierterBereichEnum.SichtbarerBereich:
					// The visible area resets lastIndex before the call, while the defined area
					// passes the caller's lastIndex minus a field; any other area leaves
					// firstIndex 0 and lastIndex as passed in.
					lastIndex = 0;
					GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP, ref firstIndex, ref lastIndex);
					break;
				case GmsManager.DefinierterBereichEnum.DefinierterBereich:
					GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, lastIndex - NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, ref firstIndex, ref lastIndex);
					break;
			}
			filterCount = 0;
			if (PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN != null)
			{
				filterCount = PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN.Length;
				if (filterCount > 0)
				{
					// Setting the first filter element to zero changes the field itself, not a
					// copy.
					PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN[0] = 0;
				}
			}
			columnCount = (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null) ? 0 : PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].Length;
			// Row count falls back to the column count unless the separate row array is present.
			rowCount = columnCount;
			if (BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA != null)
			{
				rowCount = BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.Length;
			}
			if (NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
			{
				// In this show mode the column count comes from the first row of another array, or
				// 0 when that array is empty.
				columnCount = (LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.Length == 0) ? 0 : LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[0].Length;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref double[][] values, ref int[][] keys, ref int[] order, ref int count)
		{
			// Values are handed back as the field array itself, while order is a new array made by
			// ToArray.
			IOGABDHAONMOHOGOBOEGDGONDGKEFELBPCFN(DNANDIMGKEHEOAFMBJEBNPGGLGHIBNLHIPHP, ref keys);
			values = CMABLLAFEDEJPGMNJHPEBCFLKMPDGECLHBLM;
			order = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray();
			count = JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
		}

		/// <summary>
		/// Only a row lookup with useMap translates the index through the map; columns always pass
		/// the index through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int BLGICCDCBLOJLJJPDOCANKNECIPPHGJNOBNC(object map, bool useMap, int index, GmsManager.ColumnRowsBoth direction)
		{
			if (direction == GmsManager.ColumnRowsBoth.Row)
			{
				if (!useMap)
				{
					return index;
				}
				
				return ((int[])map)[index];
			}
			
			return index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int OKJPPKHDKDHCLAAFIIAAJOKNBADLMPMDHGEI(int[][] keys, bool flag, int index, int fallback)
		{
			return fallback;
		}

		/// <summary>
		/// A null map means the index is returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CIAOCKLBHFFJGENFHMHJGOHLDLEEMIBPDMOO(object map, int index)
		{
			if (map == null)
			{
				return index;
			}
			return ((int[])map)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA(int level, ref double[] target, int targetIndex, int sourceIndex, double[] values)
		{
			int width = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
			// Example: width 4 and sourceIndex 9 give block 2 and column 9 - 8 = 1; a width of 0
			// puts everything in block 0.
			int block = (width != 0) ? (sourceIndex / width) : 0;
			int row = (MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null) ? block : MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON[block];
			// The block offset is left out only when level is 0 and the row map exists with at
			// most one entry, so then the column equals sourceIndex.
			int column = sourceIndex - ((level > 0 || MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null || MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length > 1) ? (block * width) : 0);
			target[targetIndex] = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[row][column];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD(int mode, int level, int column, int position, int fromIndex, int toIndex, double[] values, ref List<int> selection)
		{
			int first;
			int count;
			int current;
			int[] map = null;
			bool hasValues;
			bool direct = false;
			DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP(mode, level, column, position, fromIndex, out first, out count, out current, ref map, out hasValues, ref direct);
			// Slots that no step writes stay 0.
			double[] result = new double[toIndex - fromIndex];
			int index = first;

			// Shortcut for a one-item range when the field checked here is 1: the source index
			// comes from position, mapped through the first array unless the combination mode and
			// flag are both set.
			if (toIndex == 1 && fromIndex == 0 && JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA == 1)
			{
				int source;
				if (HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF != null && HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF.Length != 0)
				{
					if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) && KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH)
					{
						source = PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[position];
					}
					else
					{
						source = PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF[position]];
					}
				}
				else
				{
					if (PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG == null || PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG.Length == 0)
					{
						// With no source array the zero-filled result is returned.
						return result;
					}
					source = PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG[position];
				}

				if (DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI.Length != 0)
				{
					MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA(level, ref result, 0, source, values);
				}
				else
				{
					result[0] = 0d;
				}
				return result;
			}

			bool showCombinations = GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) || KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH;
			// Outside combination mode, each step reads either directly at the step or through
			// map[step].
			if (!showCombinations && (KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO == 1 || (EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP == 1 && CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[0] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)))
			{
				for (int step = fromIndex; step < toIndex; step++)
				{
					int source = direct ? step : map[step];
					MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA(level, ref result, step - fromIndex, source, values);
				}
				return result;
			}

			for (int step = fromIndex; step < toIndex; step++)
			{
				if (hasValues)
				{
					int source;
					if (toIndex == 1 && fromIndex == 0 && JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA == 1)
					{
						source = map[0];
					}
					else
					{
						source = direct ? index : current;
					}
					MOBKHKIAAGKCFJLACDPPGKKLDGHHACHHOEKA(level, ref result, step - fromIndex, source, values);
					index++;
					if (!direct && index < count)
					{
						current = map[index];
					}
				}
				// The range state is fetched again for the next step, which overwrites index,
				// count, current and map; the last step skips this call.
				if (step < toIndex - 1)
				{
					DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP(mode, level, column, position, step + 1, out index, out count, out current, ref map, out hasValues, ref direct);
				}
			}
			return result;
		}
	}
}
