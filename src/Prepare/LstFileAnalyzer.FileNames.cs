namespace Prepare
{
    using System.Runtime.CompilerServices;

    internal partial class CDAJEBHHICLHBKPLBIHMOAMGMAOAFMJNGAMK
    {
        /// <summary>
        /// The main form resolves the file names of the include summary against the open files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CDAJEBHHICLHBKPLBIHMOAMGMAOAFMJNGAMK(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm)
        {
            this.sourceFileCache = mainForm;
        }
    }
}
