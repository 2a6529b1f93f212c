using System.Collections.Generic;
using GmsManager;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        // Main form, workspace, the search and GDX-search workers.
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal WorkspaceCore.Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
        internal AppShell.TimedWorker GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI;
        internal AppShell.TimedWorker JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB;

        // Search and replace boxes, scope drop-down, option and scope toggles, replace buttons.
        internal Eto.Forms.ComboBox BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN;
        internal Eto.Forms.ComboBox ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP;
        internal Eto.Forms.DropDown EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG;
        internal AppShell.SymbolBarButton OKMCHMALJIFPBNMGACGCDDAPFHPMFFOCLAHH;
        internal AppShell.SymbolBarButton AAMGMEKNJLOFMLDFCJBMLCOKNAAJMEOKPNDG;
        internal AppShell.SymbolBarButton EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH;
        internal AppShell.SymbolBarButton IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM;
        internal AppShell.SymbolBarButton ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF;
        internal AppShell.SymbolBarButton JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH;
        internal GmsManagerPrepare.FlatButton LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI;
        internal GmsManagerPrepare.FlatButton INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK;

        // Result refresh, status and replace timers.
        internal Eto.Forms.UITimer LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP;
        internal Eto.Forms.UITimer NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA;
        internal Eto.Forms.UITimer FOECDHCCOCLNECKDJJCDJENEPJJDAHOONLDI;

        // Search and replace text, search type now and at the last search, replace mode, the
        // files searched and, for a one-file search, that file.
        internal string LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB = "";
        internal string IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF = "";
        internal SearchType GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC;
        internal SearchType ANPMDCGLIIJELIKFAOFNMGKBMFEBBIJIKGFD;
        internal ReplaceType HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH;
        internal string[] FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA;
        internal string HAMAEADBIGGJLGEFBDFFELEKLNGFFJFNGJON;
        // Case and whole-word options of the running search.
        internal bool LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC;
        internal bool BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;
        // Key words and value words of a split search.
        internal List<string> EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string>();
        internal List<string> JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE = new List<string>();
        // Line start offsets of the joined block being searched.
        internal List<int> HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE;

        // Text hits, all and per file.
        internal List<LstFileSuchWortStartEndeZeileNummerKlasse> FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = new List<LstFileSuchWortStartEndeZeileNummerKlasse>();
        internal Dictionary<string, List<LstFileSuchWortStartEndeZeileNummerKlasse>> LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM;
        // GDX hits: rows and columns, values, symbols; each with the chunk being reported.
        internal List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM = new List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse>();
        internal List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC;
        internal List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC = new List<GDXValueLstSuchWortStartEndeZeileNummerKlasse>();
        internal List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> CGGNMFLJCKPKJAPBGOBHENGDPOIBKKCOBNDE;
        internal List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO = new List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse>();
        internal List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> PNOOEHGGLFHMIAHJIEKFDOHAOFFMBBGNKOLJ;

        // GDX file searched, its symbol and name, and the number formats of its values.
        internal ZALTARIA.GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
        internal BratezaSymbolVereinfachtStruct FDGOALBEGMLBBLOPLFMNAHGOFLECBPKOOMEE;
        internal string MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM;
        internal string JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB;
        internal string EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE;
        internal string DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC;
        // Rows per reported chunk.
        private static int FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;

        // Counters: hit numbers, row hits of a GDX search, replaced entries, searches run.
        internal int GEFMEODGCEAGLHDBGGOLEAILBJKKJGHDLBBC;
        internal int BJHMNANHKIBLOPNPMMFABKOPMOFIBHPGNJHL;
        internal int FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK;
        internal int FMIGLKJMDIPDONAAMCIGODPGGBOHAMPMFMCP;
        internal int MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN;

        // State flags of the search: GDX mode at the last search, forced new search, results
        // reported, replace running, navigation done, and the others the parts set and test.
        internal bool JKJOKNGHNCHBBECGMCAGMCAKNALGPPEOIOAM;
        internal bool CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH;
        internal bool KIFMLCPALOHBHCLKJLCMPLCLECKOFHFFAEIO;
        internal bool MAKPMPKBCHHNGMKCJKCOIMAOCIPPDLOPEPBK;
        internal bool JFCKCBCCFCDNGNJJLFAJGNBEAGNEHIICMLIP;
        internal bool NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC;
        internal bool CIMMOCAIKFCAGKFLMGCDEFJFDFMNIMFOBHIO;
        internal bool OPENOKIBDCFGCHMODDMBMDPOAJOJGDLJFBJP;

        /// <summary>
        /// Goes on from the stored hits in the direction of the search-down toggle: in a GDX view
        /// to the next row/column or value hit, in a text file to the next hit, replacing the
        /// selected one first when replaceType asks for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BPBAIFLCNILHIEOEFMHEFCDLDNPPNGKCLEBF(bool fromSelectedPos, ReplaceType replaceType)
        {
            bool forward = JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null)
                    return;
                if (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == SearchType.Values)
                    DJGPLBHKKHELJCLCBFMNFBIEOGPLMMOHOAHP(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC, forward, fromSelectedPos);
                else if (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == SearchType.ColRows)
                    DJGPLBHKKHELJCLCBFMNFBIEOGPLMMOHOAHP(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM, forward, fromSelectedPos);
                return;
            }
            TabStrips.TabStrip.StripTab table = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
            if (table == null)
                return;
            LJKEPIDPNCCEPCOFNNJDONBADMLGCMDIDCKM(table.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, forward, fromSelectedPos, replaceType);
        }

        /// <summary>
        /// Index of the hit on the entry's line at or after column (forward) or at or before it
        /// (backward); Count or -1 when there is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int CNFJHLHECAAFGNODILAMBPJOCHNHKGEPAOPL(LstFileSuchWortStartEndeZeileNummerKlasse entry, int column, int low, int high, bool forward)
        {
            return BinarySearchCompare.FindSearchWordStartIndex(entry, column, low, high, forward, !forward, out _);
        }
    }
}
