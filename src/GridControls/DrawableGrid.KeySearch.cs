using System.Runtime.CompilerServices;

namespace GridControls
{
    internal partial class DrawableGrid
    {
        // Index into keys of the entry holding key, searched between low and high of order, which
        // lists the indices of keys in ascending key order; -1 when no entry holds it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ICJPBDGGIEBDMELMHAOCMIIPDBPOHLEAABEA(int[] keys, int[] order, int key, int low, int high)
        {
            while (low <= high)
            {
                int middle = (low + high) / 2;
                int current = keys[order[middle]];
                if (current == key)
                {
                    return order[middle];
                }
                if (current < key)
                {
                    low = middle + 1;
                }
                else
                {
                    high = middle - 1;
                }
            }
            return -1;
        }

        // The same search in the form the panel selection calls it without its sorted flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(int[] keys, int[] order, int key, int low, int high)
        {
            return ICJPBDGGIEBDMELMHAOCMIIPDBPOHLEAABEA(keys, order, key, low, high);
        }
    }
}
