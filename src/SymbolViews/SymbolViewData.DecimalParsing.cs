namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // The decimal count of the grid's format settings; "Max" gives -1.
        internal int decimals => OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalCount == "Max"
            ? -1 : int.Parse(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalCount);
    }
}
