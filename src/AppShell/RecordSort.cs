using System.Runtime.CompilerServices;

namespace AppShell
{
    internal static partial class RecordSort
    {
        /// <summary>
        /// Counting sort of non-negative keys below range, ascending; each distinct key once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] LNNGLOAGMDNGLBMFCHMHMIJONMIDBIGNLGDK(int[] keys, int range)
        {
            int[] counts = new int[range];
            foreach (int key in keys)
                counts[key]++;
            int[] sorted = new int[keys.Length];
            int next = 0;
            for (int key = 0; key < range; key++)
                for (int n = 0; n < counts[key]; n++)
                    sorted[next++] = key;
            return sorted;
        }
    }
}
