namespace ZALTARIA
{
    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD
    {
        /// <summary>Selected tab of the symbol pane while this file is shown.</summary>
        internal int NNDIPDHFMFNINNNAMLELNPLHCICGBPDDJECI;

        /// <summary>Scroll position of the symbol list while this file is shown.</summary>
        internal int LBDCLBLBCMFCJGINFFGDOOFCOFHPHGMAIAMN;

        /// <summary>
        /// The row header of the view, which the GDX side puts into the row header layout of the
        /// tool panel beside the grids.
        /// </summary>
        internal Eto.Forms.Panel RowHeader = new Eto.Forms.Panel();

        /// <summary>
        /// Shows symbol of this file: it becomes the symbol shown with an element list per domain, its data source is made, and
        /// the whole view is prepared for it.
        /// </summary>
        internal void ShowSymbol(GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO = symbol;
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.HNFBGDHDECFKAOKHMKHHBLMNDIGNILMJGHNF(symbol);
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = new CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP(this, symbol);
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, System.EventArgs.Empty);
        }
    }
}
