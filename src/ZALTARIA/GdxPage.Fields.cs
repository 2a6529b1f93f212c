namespace ZALTARIA {
    using System.Collections.Generic;
    using Eto.Forms;
    using GmsManager;
    using GmsGdx;
    using AppShell;
    using SetElementLists;
    using ChartViews;
    using OptionToolboxes;
    using LanguageData;

    internal partial class GdxPage {

        #region Felder
        // The main form the view belongs to.
        // Data of the symbol shown, the pivot grid and the Sum/Min/Max grid.
        // Statistics of the symbol.
        // Horizontal scroll bar the grids share.
        // Level, marginal, lower, upper, scale: which of them are shown.
        // The GDX file and the working copy that is shown.
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        internal string JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
        // Reload wait after a change of the file on disk, and the other timers of the view.
        internal int KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA;
        internal int BHPAAJEMKJILPDPJFDLMDDMGBDDJDNCDJIKE;
        internal int LNNKIOMFPDCABNMAFBCOMAAGNECBIEEDBDBL;
        internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        internal string[] PHBDFOKPBNHLLHIEHKJGEAFDANDACPMAAJNM;
        internal int[] OBMFFCKGMJMOACBNHOOPMFJNGEFDLFNAOBAE;
        internal int[] BAFHCEAFDBOJLELKLHNCPGNEJLLAJKHAHFDG;
        internal int[] DMBLIOPINKHPEOGBACFFLPMFBCPGANDBNMIB;
        internal bool CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ;
        // The symbol shown and the names of its header labels.
        internal string[] HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON;
        internal bool OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC;
        internal bool DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI;
        internal bool MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF;
        internal bool PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG;
        internal bool ACHMLLKGGOBHKJJKILBMEJGAADEEFOMDDEMI;
        internal bool DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN;
        internal bool OPKOAEMHIFCNJIOADBBAJJMANPFEMDMPBGDL;
        internal bool PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM;
        internal bool NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM;
        internal bool EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON;
        internal bool KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM;
        // Row names and values of the Sum/Min/Max grid, and the statistic functions shown in it.
        internal string[] EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL;
        // Domains on the rows, column widths and the visible row count taken from the data.
        internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
        internal int[] KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
        internal int AELOKMNGEIEKDPEHFCGCFOHBJCDPAJHGIEBH;
        // Bounds of the value filter: above, below, and the open interval between the last two.
        internal double KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC;
        internal double HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ;
        internal double GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML;
        internal double DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF;
        // Undo/redo history of every symbol edited in this file.
        // Fonts of the chart texts kept with this view; the chart tab gets copies of them.
        // Set while the chart is shown in place of the table.
        internal bool ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ;
        // The reader of the GDX file the view shows.
        internal GdxSymbolData CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
        // The domain headers above the grid, one control per domain.
        // The chart of the symbol shown.
        // Watches the GDX file on disk.
        #endregion

        // The watcher's changed, created and deleted events; the reload wait is started on the
        // UI thread.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ(object sender, FileSystemEventArgs e) {
            GdxWatchTimerRestart c = new GdxWatchTimerRestart();
            c.e = e;
            c.rm = this;
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI(c.rn);
        }

        // Gives the target a copy of the font.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MAILJEFFDJDHMECCFEHDCNIKFCEGAOKFMCEK(GDXFontInformationenStruct font, ref GDXFontInformationenStruct target) {
            target = OJLGHAHEBGNGNDPAOKANCMMDKGEACKADCDNC(font);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() {
            return true;
        }

        // The option tabs of the GDX side, and the sort, statistics and show/hide tabs on them.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GdxToolPanel HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK() {
            return AnsichtInhalt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StatisticsToolbox ECIHKGGLJNEIDHANCPBIAPCOJKFLAOJBJIHO() {
            return Ansichtsteil2;
        }

        // The settings the view shows its values with.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SteuerungsDateiInformationenStruct FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN() {
            return BaseUni.SteuerungsDateiInformationen;
        }
    }
}
