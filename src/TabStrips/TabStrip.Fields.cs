using System.Runtime.CompilerServices;

namespace TabStrips
{
    internal partial class TabStrip
    {
        // Visited tabs, for back and forward navigation between them.
        NavigationHistory NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK;
        // Set once the strip has released its timers and handlers.
        bool LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA;
        // Row the layout is currently filling.
        int MFDDLMKDOALDGJDOJLKPIAFMKKJPFGMMFLMF;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal StripTab IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() => SelectedTab;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(StripTab a) => SelectedTab = a;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() => SelectedIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(int a) => SelectedIndex = a;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.TabControlTyp NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() => TabControlType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        AppShell.FileController JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG() => MainView;
    }
}
