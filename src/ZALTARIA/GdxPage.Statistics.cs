namespace ZALTARIA
{
    using System.Runtime.CompilerServices;

    internal partial class GdxPage
    {
        // The panel shown over the grid while the UEL editor or the add-symbol view is open;
        // dropped when it closes.
        internal Eto.Forms.Control LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL;

        // Editing of values is allowed while a data source is loaded.
        internal bool isEditable => ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null;

        // A symbol with values is shown: the grids have something to draw.
        internal bool KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG => ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null;

        /// <summary>
        /// Statistics rows are there to show: the row names of the Sum/Min/Max grid and the
        /// functions they come from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool JNHHDCNJBIMHDIDKDAOHGEMCDALAIBPHGPPM()
        {
            return POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen != null && EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL != null;
        }

        /// <summary>
        /// The statistics had nothing new to compute: the Sum/Min/Max grid and the values grid
        /// are redrawn with what they hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void JGMGANEEFDJOGELJNBLEPDBPFEMLGEJONIPN()
        {
            JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(true);
            AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(true);
        }
    }
}
