using System.Collections.Generic;

namespace GmsManager
{
    /// <summary>
    /// Compares in the reverse of the default order, so Array.Sort sorts descending.
    /// </summary>
    internal class DescendingArraySorter<T> : IComparer<T>
    {
        public int Compare(T x, T y)
        {
            return Comparer<T>.Default.Compare(y, x);
        }
    }
}
