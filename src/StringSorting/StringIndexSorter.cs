/*
 * Sorts an array of int positions so that the strings they point to come out in ordinal character
 * order, using a three-way radix quicksort. Sort copies the strings into a fresh string array and
 * hands it, with the caller's index array, to MultiKeyQuickSort. That method picks a pivot
 * character at the current depth through MedianOfThree and splits the range into less, equal and
 * greater groups. It then moves the equal groups to the middle with SwapRange and recurses, going
 * one character deeper only for the equal group. Ranges under ten entries go to InsertionSort, and
 * only the index array is ever rearranged.
 */
namespace GmsManager
{
    using System;
    using System.Runtime.CompilerServices;

    static class StringIndexSorter
    {
        /// <summary>
        /// Returns '\0' once position reaches the end, so a string ending at the current depth
        /// takes part in pivot choice as the lowest character value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char CharAt(object text, int position)
        {
            if (position >= ((string)text).Length)
            {
                return '\0';
            }
            return ((string)text)[position];
        }

        /// <summary>
        /// Returns whichever of the three positions holds the median character at depth, comparing
        /// only that character; for chars 'b', 'd', 'c' it returns third, and on ties it returns a
        /// tied position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int MedianOfThree(object strings, object indices, int first, int second, int third, int depth)
        {
            object[] items = (object[])strings;
            int[] order = (int[])indices;
            char firstChar = CharAt(items[order[first]], depth);
            char secondChar = CharAt(items[order[second]], depth);
            if (firstChar == secondChar)
            {
                return first;
            }

            char thirdChar = CharAt(items[order[third]], depth);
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
                if (firstChar < thirdChar)
                {
                    return third;
                }
                return first;
            }

            if (secondChar > thirdChar)
            {
                return second;
            }
            if (firstChar < thirdChar)
            {
                return first;
            }
            return third;
        }

        /// <summary>
        /// Compares neighbours from character depth onward, assuming earlier characters already
        /// match; it runs count - 1 passes, so a count of 0 or 1 does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertionSort(object strings, object indices, int start, int count, int depth)
        {
            object[] items = (object[])strings;
            int[] order = (int[])indices;
            for (int current = start + 1; --count > 0; current++)
            {
                for (int position = current; position > start; position--)
                {
                    string previous = (string)items[order[position - 1]];
                    string next = (string)items[order[position]];
                    int index = depth;
                    int previousLength = previous.Length;
                    int nextLength = next.Length;
                    while (index < previousLength && index < nextLength && previous[index] == next[index])
                    {
                        index++;
                    }

                    // Previous ran out first or both are equal, so the shorter prefix stays in
                    // front and the walk stops.
                    if (index == previousLength)
                    {
                        break;
                    }
                    // When next has run out but previous has not, next is a prefix of previous and
                    // falls through to the swap.
                    if (index < nextLength && previous[index] <= next[index])
                    {
                        break;
                    }

                    int swap = order[position];
                    order[position] = order[position - 1];
                    order[position - 1] = swap;
                }
            }
        }

        /// <summary>
        /// Exchanges count consecutive entries starting at left with those starting at right, pair
        /// by pair, to move whole blocks of equal entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SwapRange(object indices, int left, int right, long count)
        {
            int[] order = (int[])indices;
            while (count-- > 0L)
            {
                int swap = order[left];
                order[left++] = order[right];
                order[right++] = swap;
            }
        }

        /// <summary>
        /// indices must hold positions into strings and be at least as long; its first
        /// strings.Length entries are sorted in place and the same array is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] Sort(object strings, object indices)
        {
            string[] copy = new string[((Array)strings).Length];
            ((Array)strings).CopyTo(copy, 0);
            MultiKeyQuickSort(copy, indices, 0, copy.Length, 0);
            return (int[])indices;
        }

        /// <summary>
        /// Every string in the count positions from start already agrees on its first depth
        /// characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MultiKeyQuickSort(object strings, object indices, int start, int count, int depth)
        {
            object[] items = (object[])strings;
            int[] order = (int[])indices;
            if (count < 10)
            {
                InsertionSort(strings, indices, start, count, depth);
                return;
            }

            int low = start;
            int middle = start + count / 2;
            int high = start + (count - 1);
            // Above 30 entries the pivot is a median of three medians; for count 40, step is 5, so
            // samples sit 5 apart near start, middle and end.
            if (count > 30)
            {
                int step = count / 8;
                low = MedianOfThree(strings, indices, low, low + step, low + 2 * step, depth);
                middle = MedianOfThree(strings, indices, middle - step, middle, middle + step, depth);
                high = MedianOfThree(strings, indices, high - 2 * step, high - step, high, depth);
            }

            middle = MedianOfThree(strings, indices, low, middle, high, depth);
            // The pivot is parked at start as the first member of the left equal block, which is
            // why lessEnd begins at start + 1.
            int swap = order[start];
            order[start] = order[middle];
            order[middle] = swap;

            int lessEnd = start + 1;
            int scanLow = lessEnd;
            int greaterStart = start + count - 1;
            int scanHigh = greaterStart;
            char pivot = CharAt(items[order[start]], depth);
            // When the pivot ends at depth, every string here is at least that long, so
            // text.Length - depth is zero for an equally ended string and positive for a longer
            // one.
            bool pivotEnded = ((string)items[order[start]]).Length == depth;

            for (;;)
            {
                while (scanLow <= scanHigh)
                {
                    string text = (string)items[order[scanLow]];
                    // Otherwise a string ending at depth sorts below the pivot; for depth 2 and
                    // pivot "cat", "ca" gives -1, "car" a negative and "caw" a positive value.
                    int comparison = pivotEnded ? text.Length - depth : (depth == text.Length ? -1 : text[depth] - pivot);
                    if (comparison > 0)
                    {
                        break;
                    }
                    // Pivot-equal entries collect at the left end, between start and lessEnd.
                    if (comparison == 0)
                    {
                        swap = order[lessEnd];
                        order[lessEnd] = order[scanLow];
                        order[scanLow] = swap;
                        lessEnd++;
                    }
                    scanLow++;
                }

                while (scanLow <= scanHigh)
                {
                    string text = (string)items[order[scanHigh]];
                    int comparison = pivotEnded ? text.Length - depth : (depth == text.Length ? -1 : text[depth] - pivot);
                    if (comparison < 0)
                    {
                        break;
                    }
                    // Pivot-equal entries found from the right collect after greaterStart.
                    if (comparison == 0)
                    {
                        swap = order[scanHigh];
                        order[scanHigh] = order[greaterStart];
                        order[greaterStart] = swap;
                        greaterStart--;
                    }
                    scanHigh--;
                }

                if (scanLow > scanHigh)
                {
                    break;
                }

                // scanLow holds a greater entry and scanHigh a lesser one, so they are exchanged.
                swap = order[scanLow];
                order[scanLow] = order[scanHigh];
                order[scanHigh] = swap;
                scanLow++;
                scanHigh--;
            }

            // The range reads equal, less, greater, equal; each swap moves only the shorter block
            // of a pair, leaving less, equal, greater.
            int end = start + count;
            int size = Math.Min(lessEnd - start, scanLow - lessEnd);
            SwapRange(indices, start, scanLow - size, size);
            size = Math.Min(greaterStart - scanHigh, end - greaterStart - 1);
            SwapRange(indices, scanLow, end - size, size);

            size = scanLow - lessEnd;
            int equalCount = lessEnd - start + end - greaterStart - 1;
            // All equal entries share the pivot character, so if one has ended at depth the group
            // is identical strings and needs no deeper pass.
            if (equalCount > 1 && ((string)items[order[start + size]]).Length > depth)
            {
                MultiKeyQuickSort(strings, indices, start + size, equalCount, depth + 1);
            }

            // The less and greater groups differ from the pivot at this character, so they are
            // sorted again at the same depth.
            if (size > 1)
            {
                MultiKeyQuickSort(strings, indices, start, size, depth);
            }

            size = greaterStart - scanHigh;
            if (size > 1)
            {
                MultiKeyQuickSort(strings, indices, end - size, size, depth);
            }
        }
    }
}
