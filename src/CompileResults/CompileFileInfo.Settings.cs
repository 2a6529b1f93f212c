namespace CompileResults
{
    internal partial class CompileFileInfo
    {
        /// <summary>The base file's own settings the symbol pane shows with it.</summary>
        internal struct BaseFileSettings
        {
            internal bool SchreibGeschuetzt;
        }

        internal BaseFileSettings Settings;
        internal bool CaseSensitive;
    }
}
