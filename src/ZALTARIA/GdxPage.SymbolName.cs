namespace ZALTARIA
{
    internal partial class GdxPage
    {
        // The name of the symbol shown, the key it has among the reader's symbols.
        internal string CurrentSymbol => HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO?.SymbolNameNoUpper;
    }
}
