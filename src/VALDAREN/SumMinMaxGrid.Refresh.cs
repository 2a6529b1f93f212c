namespace VALDAREN
{
    internal partial class SumMinMaxGrid
    {
        /// <summary> For a newly shown symbol: nothing marked, back to the first row. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HKAKDMMBAMDBNDADPBPEGMMCEOCMPFFAAJEF()
        {
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
        }

        /// <summary> After changed settings: fonts, alignment and row height taken from them. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH()
        {
            CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK();
        }
    }
}
