namespace ZALTARIA
{
    internal partial class PanelSelectionFilter
    {
        /// <summary>
        /// The selection is applied to the data source of the shown symbol: the chosen keys of its
        /// declared domains are looked up to their positions, those of the level/marginal slot
        /// after them are taken as they are.
        /// </summary>
        internal PanelSelectionFilter(SymbolViews.SymbolViewData symbolState)
        {
            this.symbolState = symbolState;
            sortedDomainLimit = symbolState.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length;
        }
    }
}
