namespace ZALTARIA
{
    internal partial class GdxPage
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
        /// The data of the symbols left with edits, by name: shown again when the symbol is picked
        /// again, and written by the save in place of the records the file holds.
        /// </summary>
        internal System.Collections.Generic.Dictionary<string, SymbolViews.SymbolViewData> EditedSymbols =
            new System.Collections.Generic.Dictionary<string, SymbolViews.SymbolViewData>(System.StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Shows symbol of this file: it becomes the symbol shown with an element list per domain, its data source is made (or
        /// the one kept with its edits taken), and the whole view is prepared for it. The data of the symbol left is kept when
        /// it was edited.
        /// </summary>
        internal void ShowSymbol(GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
                EditedSymbols[ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper] = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO = symbol;
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.HNFBGDHDECFKAOKHMKHHBLMNDIGNILMJGHNF(symbol);
            // Kept data is shown as at a first view: from its first column and row, its lists filled.
            if (EditedSymbols.TryGetValue(symbol.SymbolNameNoUpper, out ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD))
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH = null;
            else
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = new SymbolViews.SymbolViewData(this, symbol);
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, System.EventArgs.Empty);
        }
    }
}
