namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // Set once the data is released; the error log then leaves the symbol out.
        internal bool LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA;
        // State of the sort by the selected cells, kept until the sort is switched off.
        internal bool SelectionSorted;
        internal bool SortValid;
        internal int[] SortedRowIndex;
        internal int[] SortedColumnIndex;
        internal int[][] SortedKeys;

        // The grid scrolled sideways: the first shown column and row are kept and the view is
        // prepared again from the new first column (the workers take the level/marginal choice
        // from the view).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BBAECNEGMNGFABHANHMNJNCEACEHFIGKOKDM(int firstColumn, int firstRow, GmsManager.bratezaLMUpLoStruct upLo)
        {
            EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL = firstColumn;
            POOEHGFJBDNCBKCMLCACGFLKHBAJAGHDJDOH = firstColumn;
            OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD = firstRow;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(this);
        }

        // The grid scrolled up or down: the first shown column and row are kept and the row
        // worker prepares the rows again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(int firstColumn, int firstRow, GmsManager.bratezaLMUpLoStruct upLo)
        {
            POOEHGFJBDNCBKCMLCACGFLKHBAJAGHDJDOH = firstColumn;
            OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD = firstRow;
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(this);
        }

        // The first shown column was moved by keyboard: the columns from the kept position are
        // prepared again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BOBAGIIGNMKOOBFBKOGOFFNENHBBANBCGKKH(object sender, System.EventArgs e)
        {
            BBAECNEGMNGFABHANHMNJNCEACEHFIGKOKDM(POOEHGFJBDNCBKCMLCACGFLKHBAJAGHDJDOH, OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
        }

        // The first shown row was moved by keyboard: the rows from the kept position are
        // prepared again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LHIEKPAHLCHNFKNDEENNPGHODKJCKIINMBNA(object sender, System.EventArgs e)
        {
            JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(POOEHGFJBDNCBKCMLCACGFLKHBAJAGHDJDOH, OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
        }

        // Rows and columns changed together (labels, sorting, size): the whole view is
        // prepared again at the kept positions.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(object sender, System.EventArgs e)
        {
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(this);
        }

        // Fonts or element names changed: the value columns are measured anew and the rows and
        // columns prepared again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PGKLGPGKEGFMFIJCDNLBNGMONBCLAEFOGLGP()
        {
            int[] widths = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC == null ? new int[0] : System.Linq.Enumerable.ToArray(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC);
            // A view not prepared yet has no value columns to measure.
            if (CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC != null)
                using (var values = new SymbolValues.SymbolValueTable())
                    values.OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC(this, null, ref widths);
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = widths;
            FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);
        }
    }
}
