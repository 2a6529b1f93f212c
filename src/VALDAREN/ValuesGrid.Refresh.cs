namespace VALDAREN
{
    internal partial class ValuesGrid
    {
        /// <summary> For a newly shown symbol: nothing marked, back to the first row and column. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HKAKDMMBAMDBNDADPBPEGMMCEOCMPFFAAJEF()
        {
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
            PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(0);
        }

        /// <summary> After changed settings: fonts, alignment and row height taken from them. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH()
        {
            CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK();
        }

        /// <summary>
        /// Shows the symbol's values anew after a new order (sorting): the whole view is prepared
        /// again in that order; unless the position is kept, the grid starts at the given column
        /// and row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Refresh(int column, int row, bool keepPosition)
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // At the kept position the marked cells stay marked; the view takes them back.
            if (keepPosition)
            {
                FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM ??= KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI?.ToArray();
            }
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, System.EventArgs.Empty);
            if (!keepPosition)
            {
                PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(column);
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(row);
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }
        }
    }
}
