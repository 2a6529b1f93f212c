using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace AppShell
{
    partial class KeySorter
    {
        private int keyCounter;
        private int keyCount;
        private List<bool> hasGroup;
        private List<List<int>> groupLevels;
        private List<List<int>> groupPositions;
        private List<int> keyPositions;
        private Dictionary<string, int> groupIndex;
        private List<int> groupMaxLevel;
        private string[] keyNames;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddGroupedKey(string key, int level)
        {
            // On first sight of a grouped key, a new group is created; if the key was already
            // collected ungrouped, its earlier position joins the group at level 0.
            if (!groupIndex.ContainsKey(key))
            {
                groupIndex.Add(key, groupIndex.Count);
                groupLevels.Add(new List<int>());
                groupPositions.Add(new List<int>());

                if (DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.Contains(key))
                {
                    string[] keys = DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.ToArray();

                    for (int index = 0; index < keys.Length; index++)
                    {
                        if (keys[index] == key)
                        {
                            hasGroup[index] = true;
                            int existingGroup = groupIndex[keys[index]];
                            groupLevels[existingGroup].Add(0);
                            groupPositions[existingGroup].Add(keyPositions[index]);
                        }
                    }
                }
                else
                {
                    DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.Add(key);
                    hasGroup.Add(true);
                    keyPositions.Add(keyCounter);
                }

                groupMaxLevel.Add(0);
            }

            int group = groupIndex[key];

            if (groupMaxLevel[group] < level + 1)
            {
                // groupMaxLevel keeps the highest stored level so the group sort gets enough
                // buckets; levels are stored shifted by one so level 0 stays free for the
                // ungrouped entry.
                groupMaxLevel[group] = level + 1;
            }

            groupLevels[group].Add(level + 1);
            groupPositions[group].Add(keyCounter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddKey(string key)
        {
            if (DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.Contains(key))
            {
                return;
            }

            DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.Add(key);
            hasGroup.Add(false);
            keyPositions.Add(keyCounter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterKey(string key)
        {
            // Keys are upper-cased before storing, and the set and dictionary also compare
            // case-insensitively, so "ab" and "AB" count as one key.
            string upperKey = key.ToUpper();

            AddKey(upperKey);

            // Incremented for every key, duplicates included, so keyCounter is the key's position
            // in the combined input list.
            keyCounter++;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Initialize(List<string> AlleStarKeysString, List<string> HinzugefuegteKeyNamen)
        {
            keyCount = 0;

            keyNames = new string[keyCount];

            hasGroup = new List<bool>();
            groupLevels = new List<List<int>>();
            groupPositions = new List<List<int>>();
            keyPositions = new List<int>();
            groupMaxLevel = new List<int>();

            DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            groupIndex = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);

            keyCounter = 0;

            // Starts at 1, so the first entry of AlleStarKeysString is never registered.
            for (int index = 1; index < AlleStarKeysString.Count; index++)
            {
                RegisterKey(AlleStarKeysString[index]);
            }

            if (HinzugefuegteKeyNamen != null)
            {
                // Only the added names are counted here; Sort recomputes keyCount over both lists
                // afterwards.
                keyCount += HinzugefuegteKeyNamen.Count;
                for (int index = 0; index < HinzugefuegteKeyNamen.Count; index++)
                {
                    RegisterKey(HinzugefuegteKeyNamen[index]);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int[][] Sort(List<string> AlleStarKeysString, List<string> HinzugefuegteKeyNamen, int[][] rows, int[][] positions, bool ascending, out int[][] ranks)
        {
            Initialize(AlleStarKeysString, HinzugefuegteKeyNamen);

            string[] keys = DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP.ToArray();
            int[] UelPointerPraefixes = new int[keys.Length];

            System.Threading.Tasks.Parallel.For(0, keys.Length, ZeilenNr =>
            {
                UelPointerPraefixes[ZeilenNr] = ZeilenNr;
            });

            // Sorts the key indices by key text, giving the fixed order in which keys and groups
            // are laid out.
            UelPointerPraefixes = KeyedArraySorter.DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG(keys.ToArray(), UelPointerPraefixes);

            // Counts every input entry, including the skipped first entry and duplicates, so order
            // has room for one slot per input position.
            keyCount = AlleStarKeysString.Count + (HinzugefuegteKeyNamen != null ? HinzugefuegteKeyNamen.Count : 0);

            int[] order = new int[keyCount];
            int position = 0;

            for (int keyIndex = 0; keyIndex < keys.Length; keyIndex++)
            {
                // A grouped key contributes all its positions sorted by level; an ungrouped key
                // contributes only its first position.
                if (hasGroup[UelPointerPraefixes[keyIndex]])
                {
                    int group = groupIndex[keys[UelPointerPraefixes[keyIndex]]];

                    int[] groupOrder = RecordSort.JKMBAMCCJBJDFOKKIHDAFAOCFKGCAMGJKGKI(groupLevels[group].ToArray(), groupMaxLevel[group] + 1, groupPositions[group].ToArray());

                    Array.Copy(groupOrder, 0, order, position, groupOrder.Length);


                    position += groupOrder.Length;
                }
                else
                {
                    order[position] = keyPositions[UelPointerPraefixes[keyIndex]];
                    position++;
                }
            }

            // Positions of repeated keys are placed after the distinct ones, so every slot
            // holds its own position.
            bool[] placed = new bool[keyCount];
            for (int index = 0; index < position; index++)
            {
                placed[order[index]] = true;
            }
            for (int index = 0; index < keyCount - 1 && position < keyCount - 1; index++)
            {
                if (!placed[index])
                {
                    order[position++] = index;
                }
            }

            // The last slot is pinned to its own index, which fills the slot that the skipped
            // first entry would otherwise leave.
            order[order.Length - 1] = order.Length - 1;

            int[] keyRanks = new int[keyCount];

            if (ascending)
            {
                for (int index = 0; index < keyCount; index++)
                {
                    keyRanks[order[index]] = index;
                }
            }
            else
            {
                for (int index = 0; index < keyCount; index++)
                {
                    // Descending reads order from the end, so the last key gets rank 0.
                    keyRanks[order[keyCount - index - 1]] = index;
                }
            }

            // A repeated key shares the rank of its first position.
            Dictionary<string, int> firstPositions = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            List<string> inputKeys = AlleStarKeysString.Skip(1).Concat(HinzugefuegteKeyNamen ?? new List<string>()).ToList();
            for (int index = 0; index < inputKeys.Count && index < keyCount - 1; index++)
            {
                string upperKey = inputKeys[index].ToUpper();
                if (firstPositions.ContainsKey(upperKey))
                {
                    keyRanks[index] = keyRanks[firstPositions[upperKey]];
                }
                else
                {
                    firstPositions.Add(upperKey, index);
                }
            }

            int[][] orders = new int[rows.Length][];
            ranks = new int[rows.Length][];

            for (int row = 0; row < rows.Length; row++)
            {
                int[] values = new int[rows[row].Length];
                int[] rowPositions = positions[row];

                for (int column = 0; column < values.Length; column++)
                {
                    // Row values are 1-based key references, hence the minus one; a value of 0 or
                    // above keyCount goes out of range.
                    values[column] = keyRanks[rows[row][column] - 1];
                }

                // keyCount + 1 buckets cover every rank 0..keyCount-1 with room to spare.
                orders[row] = RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(values, (keyCount + 1));

                ranks[row] = new int[orders[row].Length];
                int[] rank = new int[orders[row].Length];

                for (int index = 0; index < orders[row].Length; index++)
                {
                    rank[orders[row][index]] = index;
                }
                // Copies the inverse into the freshly allocated ranks[row], so the returned table
                // is its own array.
                Array.Copy(rank, ranks[row], rank.Length);

                values = new int[positions[row].Length];

                for (int column = 0; column < values.Length; column++)
                {
                    values[column] = rank[rowPositions[column]];
                }
                values = new int[orders[row].Length];

                for (int index = 0; index < orders[row].Length; index++)
                {
                    values[index] = orders[row][index];
                }

                Array.Copy(values, orders[row], values.Length);
            }

            return orders;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Release(ref int[][] mappings, int[][] ranks)
        {
            int[][] copy = new int[ranks.Length][];
            ranks = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeySorter() { }
    }
}
