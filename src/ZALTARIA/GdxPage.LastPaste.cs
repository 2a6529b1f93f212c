namespace ZALTARIA
{
    internal partial class GdxPage
    {
        // Per dimension the first element of the last paste.
        internal int[] FirstRecordKeys;
    }
}
