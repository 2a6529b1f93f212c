using System.Linq;
using System.Security.Claims;

namespace AppShell
{
    /// <summary>
    /// Builds, for each row, a sorted index permutation and its inverse rank table.
    /// </summary>
    class RowSorter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int[][] Sort(int[][] rows, out int[][] ranks)
        {
            int[][] orders = new int[rows.Length][];
            ranks = new int[rows.Length][];

            for (int row = 0; row < rows.Length; row++)
            {
                // The bucket count is the row's largest value plus one, so values 0..Max fit; an
                // empty row makes Max throw.
                orders[row] = RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(rows[row], rows[row].Max() + 1);

                int[] rank = new int[orders[row].Length];
                for (int index = 0; index < orders[row].Length; index++)
                {
                    // Inverts the permutation: rank[i] is where element i lands in the sorted
                    // order.
                    rank[orders[row][index]] = index;
                }

                ranks[row] = rank;
            }

            return orders;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RowSorter() { }
    }
}
