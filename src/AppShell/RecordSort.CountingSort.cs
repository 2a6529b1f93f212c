using System.Runtime.CompilerServices;

namespace AppShell
{
    internal static partial class RecordSort
    {
        /// <summary>
        /// Stable counting sort of non-negative keys below range: the indices of keys in ascending
        /// key order, equal keys in their original order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(int[] keys, int range)
        {
            int[] indices = new int[keys.Length];
            for (int index = 0; index < indices.Length; index++)
                indices[index] = index;
            return JKMBAMCCJBJDFOKKIHDAFAOCFKGCAMGJKGKI(keys, range, indices);
        }

        /// <summary>
        /// The items reordered by their keys (non-negative, below range) with a stable counting
        /// sort; items[i] belongs to keys[i].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] JKMBAMCCJBJDFOKKIHDAFAOCFKGCAMGJKGKI(int[] keys, int range, int[] items)
        {
            int[] starts = new int[range + 1];
            foreach (int key in keys)
                starts[key + 1]++;
            for (int key = 1; key <= range; key++)
                starts[key] += starts[key - 1];
            int[] sorted = new int[keys.Length];
            for (int index = 0; index < keys.Length; index++)
                sorted[starts[keys[index]]++] = items[index];
            return sorted;
        }
    }
}
