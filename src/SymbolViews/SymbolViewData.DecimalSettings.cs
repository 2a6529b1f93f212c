namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // The decimals of absolute and relative values as the settings pages last set them for
        // this data (-1 for "Max"); the value formats are built from the same settings.
        internal int DecimalCount;
        internal int RelativeDecimalCount;
    }
}
