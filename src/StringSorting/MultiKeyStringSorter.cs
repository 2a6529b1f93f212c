/*
 * Sorts a range of an object array of strings in ordinal char order with multi-key quicksort,
 * comparing from char position depth onward, so strings in the range must already agree on their
 * first depth chars. Sort partitions around one pivot char into less, equal and greater blocks. It
 * recurses into the equal block one char deeper and into the other two at the same depth, and
 * hands ranges under ten items to InsertionSort. A string ending at depth orders before any string
 * with a char there.
 */
using System;
using System.Runtime.CompilerServices;

namespace StringSorting
{
    internal static class MultiKeyStringSorter
    {
        /// <summary>
        /// Each pass moves the item at next leftwards by adjacent swaps until its left neighbour is
        /// a prefix of it or has a smaller first differing char. For count 0 or 1 the pre-decrement
        /// runs no pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertionSort(object items, int start, int count, int depth)
        {
            object[] array = (object[])items;
            for (int next = start + 1; --count > 0; next++)
            {
                for (int current = next; current > start; current--)
                {
                    string previous = (string)array[current - 1];
                    string value = (string)array[current];
                    int position = depth;
                    int previousLength = previous.Length;
                    int valueLength = value.Length;
                    // Chars before depth are skipped, so they must already match.
                    while (position < previousLength && position < valueLength && previous[position] == value[position])
                    {
                        position++;
                    }
                    if (position == previousLength || (position < valueLength && previous[position] <= value[position]))
                    {
                        break;
                    }
                    object temp = array[current];
                    array[current] = array[current - 1];
                    array[current - 1] = temp;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char CharAt(object text, int index)
        {
            // Past the end yields '\0', so MedianOfThree ranks ended strings lowest.
            if (index >= ((string)text).Length)
            {
                return '\0';
            }
            return ((string)text)[index];
        }

        /// <summary>
        /// Returns the index holding the middle char at depth, or a tied index. E.g. chars b, a, c:
        /// first is not below second, and second is not above third. Since b &lt; c, first is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int MedianOfThree(object items, int first, int second, int third, int depth)
        {
            object[] array = (object[])items;
            char firstChar = CharAt(array[first], depth);
            char secondChar = CharAt(array[second], depth);
            if (firstChar == secondChar)
            {
                return first;
            }
            char thirdChar = CharAt(array[third], depth);
            if (thirdChar == firstChar || thirdChar == secondChar)
            {
                return third;
            }
            if (firstChar < secondChar)
            {
                if (secondChar < thirdChar)
                {
                    return second;
                }
                return firstChar < thirdChar ? third : first;
            }
            if (secondChar > thirdChar)
            {
                return second;
            }
            return firstChar < thirdChar ? first : third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SwapRange(object items, int first, int second, long count)
        {
            object[] array = (object[])items;
            // Runs are exchanged pairwise. Sort passes the shorter block's length, so the two runs
            // never overlap.
            while (count-- > 0L)
            {
                string temp = (string)array[first];
                array[first++] = array[second];
                array[second++] = temp;
            }
        }

        private static int CompareToPivot(object[] array, int index, int depth, char pivot, bool pivotEnded)
        {
            string value = (string)array[index];
            if (pivotEnded)
            {
                // E.g. depth 2 with pivot "ca" ended: "ca" gives 0 and "cab" gives 1. With pivot
                // "cat", "ca" gives -1.
                return value.Length - depth;
            }
            if (value.Length == depth)
            {
                return -1;
            }
            return value[depth] - pivot;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Sort(object items, int start, int count, int depth)
        {
            object[] array = (object[])items;
            if (count < 10)
            {
                InsertionSort(items, start, count, depth);
                return;
            }

            int low = start;
            int middle = start + count / 2;
            int high = start + (count - 1);
            // Above 30 items the pivot is a median of three medians over samples count/8 apart.
            // E.g. count 40 gives step 5, so the low median samples start, start+5 and start+10.
            if (count > 30)
            {
                int step = count / 8;
                low = MedianOfThree(items, low, low + step, low + 2 * step, depth);
                middle = MedianOfThree(items, middle - step, middle, middle + step, depth);
                high = MedianOfThree(items, high - 2 * step, high - step, high, depth);
            }
            middle = MedianOfThree(items, low, middle, high, depth);

            // The pivot parked at start becomes the first member of the left equal block, which is
            // why lessEnd and left begin at start+1.
            string temp = (string)array[start];
            array[start] = array[middle];
            array[middle] = temp;

            int lessEnd = start + 1;
            int left = start + 1;
            int right = start + count - 1;
            int greaterStart = right;
            char pivot = CharAt(array[start], depth);
            // This flag tells a pivot that ends at depth apart from a real '\0' char, which CharAt
            // alone cannot.
            bool pivotEnded = ((string)array[start]).Length == depth;

            // Equal items gather at [start, lessEnd) and (greaterStart, end). Smaller items go to
            // [lessEnd, left) and larger ones to (right, greaterStart]. The loop stops when left
            // passes right.
            while (true)
            {
                int comparison;
                while (left <= right && (comparison = CompareToPivot(array, left, depth, pivot, pivotEnded)) <= 0)
                {
                    if (comparison == 0)
                    {
                        temp = (string)array[lessEnd];
                        array[lessEnd] = array[left];
                        array[left] = temp;
                        lessEnd++;
                    }
                    left++;
                }
                while (left <= right && (comparison = CompareToPivot(array, right, depth, pivot, pivotEnded)) >= 0)
                {
                    if (comparison == 0)
                    {
                        temp = (string)array[right];
                        array[right] = array[greaterStart];
                        array[greaterStart] = temp;
                        greaterStart--;
                    }
                    right--;
                }
                if (left > right)
                {
                    break;
                }
                temp = (string)array[left];
                array[left] = array[right];
                array[right] = temp;
                left++;
                right--;
            }

            int end = start + count;
            // Swapping only the shorter side of each pair moves both equal blocks into the middle,
            // giving less, equal, greater order.
            int size = Math.Min(lessEnd - start, left - lessEnd);
            SwapRange(items, start, left - size, size);
            size = Math.Min(greaterStart - right, end - greaterStart - 1);
            SwapRange(items, left, end - size, size);

            size = left - lessEnd;
            int equalCount = lessEnd - start + end - greaterStart - 1;
            // A deeper pass is skipped when the equal strings end at depth, because they are then
            // identical.
            if (equalCount > 1 && ((string)array[start + size]).Length > depth)
            {
                Sort(items, start + size, equalCount, depth + 1);
            }
            if (size > 1)
            {
                Sort(items, start, size, depth);
            }
            size = greaterStart - right;
            if (size > 1)
            {
                Sort(items, start + count - size, size, depth);
            }
        }
    }
}
