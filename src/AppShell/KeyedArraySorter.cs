using System;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal static class KeyedArraySorter
    {
        /// <summary>
        /// Sorts keys by their text and reorders items alongside them, both in place; returns items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG(string[] keys, int[] items)
        {
            Array.Sort(keys, items);
            return items;
        }
    }
}
