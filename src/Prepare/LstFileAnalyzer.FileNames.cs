namespace Prepare
{
    using System.Runtime.CompilerServices;

    internal partial class LstFileAnalyzer
    {
        /// <summary>
        /// The main form resolves the file names of the include summary against the open files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LstFileAnalyzer(AppShell.MainForm mainForm)
        {
            this.sourceFileCache = mainForm;
        }
    }
}
