namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // Kept while a paste or an undo step replaces the records: the column order, whether the
        // compared column is fixed, and a layout with the column and row orders to put back.
        internal bool KeepOrder;
        internal bool ComparisonFixed;
        internal SymbolValues.SymbolValueTable.LayoutState.Snapshot PendingLayout;
        internal int[] ColumnLayout;
        internal int[] PendingColumnOrder;
        internal int[] PendingRowOrder;

        /// <summary>
        /// Per dimension the elements of its domain set, read from the symbol's file; a "*"
        /// domain or a set that cannot be read gives none.
        /// </summary>
        internal int[][] DomainMembers
        {
            get
            {
                string[] domains = IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains;
                int[][] members = new int[domains.Length][];
                string path = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
                GdxFiles.GdxFile file = new GdxFiles.GdxFile(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
                bool read = file.ReadFile(path, path, false) == GmsManager.ErrorType.none;
                for (int d = 0; d < domains.Length; d++)
                {
                    int[][] records;
                    double[][] values;
                    members[d] = read && domains[d] != "*" && file.ReadSymbolValues(domains[d], out records, out values) == GmsManager.ErrorType.none ? records[0] : new int[0];
                }
                return members;
            }
        }
    }
}
