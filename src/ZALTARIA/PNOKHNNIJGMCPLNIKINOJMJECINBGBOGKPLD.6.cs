namespace ZALTARIA {
    using System.Collections.Generic;
    using Eto.Forms;
    using GmsManager;

    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD {

        #region Felder
        // The main form the view belongs to.
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        // Data of the symbol shown, the pivot grid and the Sum/Min/Max grid.
        internal CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        internal VALDAREN.LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
        internal VALDAREN.MKNBABHKNCPOBBKGDBCKOIJPLCFAHOIGFLCC JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB;
        // Statistics of the symbol.
        internal BKBHBBJNPKOJIDLMHAMFMNDMLAANCPFGHPJJ ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ;
        // Horizontal scroll bar the grids share.
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
        // Level, marginal, lower, upper, scale: which of them are shown.
        internal bratezaLMUpLoStruct IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
        // The GDX file and the working copy that is shown.
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        internal string JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
        // Reload wait after a change of the file on disk, and the other timers of the view.
        internal UITimer OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA;
        internal UITimer MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN;
        internal UITimer NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB;
        internal UITimer KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB;
        internal int KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA;
        internal int BHPAAJEMKJILPDPJFDLMDDMGBDDJDNCDJIKE;
        internal int LNNKIOMFPDCABNMAFBCOMAAGNECBIEEDBDBL;
        internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        internal string[] PHBDFOKPBNHLLHIEHKJGEAFDANDACPMAAJNM;
        internal int[] OBMFFCKGMJMOACBNHOOPMFJNGEFDLFNAOBAE;
        internal int[] BAFHCEAFDBOJLELKLHNCPGNEJLLAJKHAHFDG;
        internal int[] DMBLIOPINKHPEOGBACFFLPMFBCPGANDBNMIB;
        internal SortElementsEnum CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD;
        internal bool CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ;
        // The symbol shown and the names of its header labels.
        internal BratezaSymbolVereinfachtStruct HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO;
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
        #endregion

        // Stops the timers and lets go of the symbol data.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose() {
            foreach (UITimer timer in new[] { OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA, MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN, NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB, KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB }) {
                if (timer != null) {
                    timer.Dispose();
                }
            }
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null) {
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.Dispose();
            }
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = null;
        }

        // The settings the view shows its values with.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SteuerungsDateiInformationenStruct FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN() {
            return BaseUni.SteuerungsDateiInformationen;
        }
    }
}
