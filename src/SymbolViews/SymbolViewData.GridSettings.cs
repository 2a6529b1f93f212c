namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // Header choices and sizes the grid painter takes over.
        internal bool showUelTexts;
        internal bool showDomainNames;
        internal int rowHeaderWidth;
        internal int columnHeaderHeight;
        // Timers of the delayed refreshes, stopped when the grid moves on by keyboard.
        internal Eto.Forms.UITimer LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD;
        internal Eto.Forms.UITimer GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB;
        // Kept for the value calculations, which take them over unchanged.
        internal int[] BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK;
        internal int[] CEMCILGFIIMDMFJNIJAJLEDFHNNDAFEMMMKO;
        internal int[][] NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH;
        internal bool MEFGADEAJIMOJFDJEICMFOPPKNLAEOMEPFIB;

        /// <summary>
        /// The width the values grid of the view offers for measuring columns; -1 when no grid is
        /// shown, which skips measuring.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int OEMIJGNKHBBAPMJKFGKEJBLBBJFLBBMPEMEI()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null || OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF == null)
                return -1;
            return OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Width;
        }
    }
}
