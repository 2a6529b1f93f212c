namespace StaticCpForProGui {
    /// <summary>
    /// One range of RangeList: Min and Max are both inclusive, Information is what the range
    /// carries. A class, so RangeList can narrow a range in its list in place.
    /// </summary>
    internal class MinMax<T> {
        internal int Min;
        internal int Max;
        internal T Information;

        internal MinMax(int min, int max, T information) {
            Min = min;
            Max = max;
            Information = information;
        }
    }
}
