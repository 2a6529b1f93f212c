using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SymbolValues
{
    internal partial class SymbolValueTable
    {
        // Taken over from the symbol data when loading.
        internal int[] BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK;
        internal int[] CEMCILGFIIMDMFJNIJAJLEDFHNNDAFEMMMKO;
        internal int[][] NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH;
        internal bool MEFGADEAJIMOJFDJEICMFOPPKNLAEOMEPFIB;

        /// <summary>
        /// Binary search of a key among the stored label positions (one row per dimension,
        /// ordered by the dimensions in turn), leaving out the value dimension; found is cleared
        /// and the insertion point returned when no entry matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(int[][] table, int[] key, int low, int high, ref bool found, int valueDimension)
        {
            found = true;
            if (high < low)
            {
                found = false;
                return low;
            }
            int middle = low + high >> 1;
            for (int d = 0; d < table.Length; d++)
            {
                if (d == valueDimension) continue;
                if (key[d] > table[d][middle])
                    return KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, key, middle + 1, high, ref found, valueDimension);
                if (key[d] < table[d][middle])
                    return KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, key, low, middle - 1, ref found, valueDimension);
            }
            return middle;
        }
    }
}
