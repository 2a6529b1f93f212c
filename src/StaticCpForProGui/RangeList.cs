/*
 * Keeps a sorted list of non-overlapping integer spans, each carrying a value of type T, where a
 * newly added span overwrites whatever parts of older spans it covers. Add finds both ends of the
 * new span with a recursive binary search. It then either splits or trims the one span it touches,
 * or deletes the spans it fully hides and trims the neighbours on each side. ShiftForRemoval and
 * ShiftForInsertion move span bounds after positions are taken out or put in.
 */
namespace StaticCpForProGui {
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    internal class RangeList<T> {
        /// <summary>
        /// Add keeps these ordered by position with no overlaps, which the binary search in
        /// FindIndex and every branch of Add depend on.
        /// </summary>
        private System.Collections.Generic.List<MinMax<T>> ranges = new System.Collections.Generic.List<MinMax<T>>();
        /// <summary>
        /// Returns the index of the span holding position; if no span holds it, returns the final
        /// high bound, which is the last span ending before position, or -1 if position comes
        /// before all spans. Addition binds tighter than the shift, so middle is (low + high) / 2.
        /// Example: spans [0,9],[20,29] and position 15 end with low 1 and high 0, so 0 is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int FindIndex(System.Collections.Generic.List<MinMax<T>> Positionen_, int position, int low, int high) {
            if (high < low) {
                return high;
            }
            int middle = low + high >> 1;
            MinMax<T> range = Positionen_[middle];
            if (position > range.Max) {
                return RangeList<T>.FindIndex(Positionen_, position, middle + 1, high);
            }
            if (position < range.Min) {
                return RangeList<T>.FindIndex(Positionen_, position, low, middle - 1);
            }
            return middle;
        }
        internal MinMax<T> this[int index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ranges[index];
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int IndexOf(int position) {
            return RangeList<T>.FindIndex(ranges, position, 0, ranges.Count - 1);
        }
        internal int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ranges.Count;
            }
        }
        /// <summary>
        /// Called after each step that inserts an entry; the body is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChanged() {
        }
        /// <summary>
        /// Handles a new span whose two ends resolved to the same index, so only the span at that
        /// index can overlap it. Because MinMax is a reference type, editing existing changes the
        /// stored entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InsertAt(MinMax<T> NewMinMax, int index) {
            if (index == -1) {
                ranges.Insert(0, NewMinMax);
                OnChanged();
                return;
            }
            MinMax<T> existing = ranges[index];
            // Both ends fall in the gap after existing, so the new span goes directly after it.
            if (NewMinMax.Min > existing.Max) {
                if (index == ranges.Count - 1) {
                    ranges.Add(NewMinMax);
                } else {
                    ranges.Insert(index + 1, NewMinMax);
                }
                OnChanged();
                return;
            }
            // When the starts match, existing keeps only the part past the new end and is removed
            // if that part is empty. When both bounds match, the entry is simply replaced.
            if (existing.Min == NewMinMax.Min) {
                if (existing.Max == NewMinMax.Max) {
                    ranges[index] = NewMinMax;
                    return;
                }
                ranges.Insert(index, NewMinMax);
                existing.Min = NewMinMax.Max + 1;
                if (existing.Min > existing.Max) {
                    ranges.RemoveAt(index + 1);
                }
                OnChanged();
                return;
            }
            // The new span starts inside existing and reaches its end, so existing is cut off just
            // before the new start.
            if (existing.Max <= NewMinMax.Max) {
                existing.Max = NewMinMax.Min - 1;
                if (index == ranges.Count - 1) {
                    ranges.Add(NewMinMax);
                } else {
                    ranges.Insert(index + 1, NewMinMax);
                }
                OnChanged();
                return;
            }
            // The new span lies strictly inside existing, which splits into three: existing
            // [10,30] and new [15,20] give [10,14], [15,20] and a tail [21,30] keeping existing's
            // Information.
            MinMax<T> tail = new MinMax<T>(NewMinMax.Max + 1, existing.Max, existing.Information);
            existing.Max = NewMinMax.Min - 1;
            if (index == ranges.Count - 1) {
                ranges.Add(NewMinMax);
                ranges.Add(tail);
                OnChanged();
                return;
            }
            ranges.InsertRange(index + 1, new MinMax<T>[]{NewMinMax, tail});
            OnChanged();
        }
        /// <summary>
        /// Deletes the spans that lie between the two end indices and that the new span fully
        /// covers. If the starts match, ranges[first] is covered too, so first steps back. On
        /// return, last equals first when ranges[last] was fully covered; otherwise it is first +
        /// 1, the span still partly covered on the right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RemoveCovered(MinMax<T> NewMinMax, ref int first, ref int last) {
            bool coversLast = false;
            if (first >= 0 && NewMinMax.Min == ranges[first].Min) {
                first = first - 1;
            }
            if (first < last) {
                if (first < 0) {
                    if (NewMinMax.Max >= ranges[last].Max) {
                        coversLast = true;
                    }
                    if (NewMinMax.Max >= ranges[last].Max) {
                        last = last + 1;
                    }
                    // Example: adding [0,25] to [0,9],[10,19],[20,29] gives first -1 and last 2,
                    // so the first two spans are removed and last becomes 0.
                    ranges.RemoveRange(0, last);
                } else if (last > first) {
                    if (NewMinMax.Max >= ranges[last].Max) {
                        coversLast = true;
                        last = last + 1;
                    }
                    // Example: adding [15,32] to [0,9],[10,19],[20,29],[30,39] gives first 1 and
                    // last 3, so only [20,29] is removed.
                    ranges.RemoveRange(first + 1, last - first - 1);
                }
            }
            last = coversLast ? first : first + 1;
        }
        /// <summary>
        /// Places a new span that starts at or after ranges[index] and ends inside ranges[index +
        /// 1], trimming both neighbours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InsertBetween(MinMax<T> NewMinMax, int index) {
            if (index == -1) {
                ranges[0].Min = NewMinMax.Max + 1;
                ranges.Insert(0, NewMinMax);
                OnChanged();
                return;
            }
            if (index + 1 >= ranges.Count) {
                ranges[index].Max = NewMinMax.Min - 1;
                ranges.Add(NewMinMax);
                OnChanged();
                return;
            }
            MinMax<T> left;
            // A right neighbour ending exactly at the new end is reused in place: it takes the new
            // start and Information.
            if (ranges[index + 1].Max == NewMinMax.Max) {
                left = ranges[index];
                MinMax<T> right = ranges[index + 1];
                left.Max = System.Math.Min(left.Max, NewMinMax.Min - 1);
                right.Min = NewMinMax.Min;
                right.Information = NewMinMax.Information;
                return;
            }
            MinMax<T> previous = ranges[index];
            MinMax<T> next = ranges[index + 1];
            // Math.Min leaves previous unchanged when it already ends before the new start. In the
            // example above, [10,19] becomes [10,14], [30,39] becomes [33,39], and [15,32] is
            // placed between them.
            previous.Max = System.Math.Min(previous.Max, NewMinMax.Min - 1);
            next.Min = NewMinMax.Max + 1;
            ranges.Insert(index + 1, NewMinMax);
            OnChanged();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Add(int min, int max, T colorInformation) {
            Add(new MinMax<T>(min, max, colorInformation));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShiftForRemoval(int start, int end) {
            if (ranges.Count == 0) {
                return;
            }
            for (int index = 0; index < ranges.Count; index++) {
                if (ranges[index].Min >= start) {
                    if (ranges[index].Max <= end) {
                        // A span lying wholly within start to end is dropped, and index steps back
                        // so the entry that slides into this slot is still visited.
                        ranges.RemoveAt(index);
                        index--;
                        continue;
                    }
                    // For start 10, end 15 and span [12,30], the shifted bounds before the
                    // GmsManager.MathBase.Max calls are 7 and 25.
                    ranges[index].Min = GmsManager.MathBase.Max(ranges[index].Min - end + start, start);
                }
                // Ranges ending before start stay as they are.
                if (ranges[index].Max < start) {
                    continue;
                }
                ranges[index].Max = GmsManager.MathBase.Max(ranges[index].Max - end + start, 0);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShiftForInsertion(int start, int end) {
            if (ranges.Count == 0) {
                return;
            }
            for (int index = 0; index < ranges.Count; index++) {
                if (ranges[index].Min >= start) {
                    ranges[index].Min += end - start;
                }
                // A span ending at start - 1 still grows, so an insertion from 10 to 13 turns
                // [5,9] into [5,12].
                if (ranges[index].Max < start - 1) {
                    continue;
                }
                ranges[index].Max += end - start;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Add(MinMax<T> NewMinMax) {
            // A span ending below zero is ignored.
            if (NewMinMax.Max < 0) {
                return;
            }
            if (ranges.Count == 0) {
                ranges.Add(NewMinMax);
                OnChanged();
                return;
            }
            int first = RangeList<T>.FindIndex(ranges, NewMinMax.Min, 0, ranges.Count - 1);
            int last = RangeList<T>.FindIndex(ranges, NewMinMax.Max, 0, ranges.Count - 1);
            if (first == last) {
                InsertAt(NewMinMax, first);
                return;
            }
            RemoveCovered(NewMinMax, ref first, ref last);
            // The new span reached past ranges[last], so only the span at first is left to trim.
            if (first == last) {
                InsertAt(NewMinMax, first);
                return;
            }
            InsertBetween(NewMinMax, first);
        }
        internal static bool AlwaysTrue() {
            return true;
        }
        internal static bool AlwaysFalse() {
            return false;
        }
    }
}
