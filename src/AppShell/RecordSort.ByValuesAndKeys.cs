using System.Linq;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal static partial class RecordSort
    {
        /// <summary>
        /// Reorders the records by the values, smallest first; equal values keep their order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IOCMNJNIEBAGJFGIMJMINHHAGOPNOANPCLPB(double[] values, ref int[] order)
        {
            order = order.OrderBy(record => values[record]).ToArray();
        }

        /// <summary>
        /// Reorders the records by the values, largest first; equal values keep their order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NGAOCOMDIKMLGPLDFJBBKHNCKPEJKPMADINL(double[] values, ref int[] order)
        {
            order = order.OrderByDescending(record => values[record]).ToArray();
        }

        /// <summary>
        /// Orders the records by their keys, the first key dimension deciding first. Each key is
        /// below its size; the order holds one record index per position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(TimedWorker worker, int[][] keys, int count, int valueDimension, bool columns, int[] sizes, ref int[] order)
        {
            SortByKeys(worker, keys, null, null, count, sizes, ref order);
        }

        /// <summary>
        /// As above, with each key first mapped to the position of its element in the domain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(TimedWorker worker, int[][] keys, int[][] elementMapping, int[] dimensionList, int count, int valueDimension, bool columns, int[] sizes, ref int[] order)
        {
            SortByKeys(worker, keys, elementMapping, dimensionList, count, sizes, ref order);
        }

        /// <summary>
        /// The key order for variables and equations, whose last key is the level, marginal,
        /// lower, upper or scale index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OMCANBPCCGDDGCNAPAELLHHILGHJADLNDHJF(TimedWorker worker, int[][] keys, int count, int valueDimension, bool columns, int[] sizes, ref int[] order, int upLoPosition)
        {
            SortByKeys(worker, keys, null, null, count, sizes, ref order);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OMCANBPCCGDDGCNAPAELLHHILGHJADLNDHJF(TimedWorker worker, int[][] keys, int[][] elementMapping, int[] dimensionList, int count, int valueDimension, bool columns, int[] sizes, ref int[] order, int upLoPosition)
        {
            SortByKeys(worker, keys, elementMapping, dimensionList, count, sizes, ref order);
        }

        // Least significant key first, each pass a stable counting sort, so the first key decides.
        // The records sorted are those of the order (all, or those a filter kept); a record past
        // the stored ones is a further value of the one at its position.
        private static void SortByKeys(TimedWorker worker, int[][] keys, int[][] elementMapping, int[] dimensionList, int count, int[] sizes, ref int[] order)
        {
            int size = count == 0 ? order.Length : keys[0].Length;
            int[] result = order.ToArray();
            int records = result.Length;
            for (int d = count - 1; d >= 0; d--)
            {
                if (worker != null && worker.CancellationPending)
                    return;
                int[] dimensionKeys = keys[d];
                int[] mapping = elementMapping != null && dimensionList[d] < elementMapping.Length ? elementMapping[dimensionList[d]] : null;
                int[] current = new int[records];
                for (int i = 0; i < records; i++)
                    current[i] = mapping != null && dimensionKeys[result[i] % size] < mapping.Length ? mapping[dimensionKeys[result[i] % size]] : dimensionKeys[result[i] % size];
                int range = System.Math.Max(sizes[d], current.Length == 0 ? 0 : current.Max() + 1);
                result = JKMBAMCCJBJDFOKKIHDAFAOCFKGCAMGJKGKI(current, range, result);
            }
            for (int i = 0; i < records && i < order.Length; i++)
                order[i] = result[i];
        }
    }
}
