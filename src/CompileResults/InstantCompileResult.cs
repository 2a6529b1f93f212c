namespace CompileResults
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Result of an instant compile that also read the reference files: the gdx symbol data, the
    /// base file it belongs to and the reference data (null when the reference read failed).
    /// </summary>
    internal class InstantCompileResult
    {
        internal LanguageData.GdxSymbolData JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM;
        internal string KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
        internal ReferenceData AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InstantCompileResult(LanguageData.GdxSymbolData symbols, string baseFile, ReferenceData references)
        {
            JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM = symbols;
            KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD = baseFile;
            AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = references;
        }
    }
}
