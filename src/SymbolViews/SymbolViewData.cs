using System.Collections.Generic;

namespace SymbolViews
{
    // The data of one GDX symbol as a view shows it: the symbol, its dimensions on rows and
    // columns, the prepared keys and values and the layout kept for the grids.
    internal partial class SymbolViewData : System.IDisposable
    {
        #region Felder

        // The view showing the symbol.
        internal ZALTARIA.GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
        internal GmsManager.BratezaSymbolVereinfachtStruct IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
        // Workers preparing the whole view and the rows alone.
        internal AppShell.TimedWorker JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP;
        internal AppShell.TimedWorker LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP;
        internal GmsManager.ShowHideEnum NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ;
        // Dimensions: all, on rows, on columns, the value dimension, filtered and selected ones.
        internal int[] FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL;
        internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
        internal int[] CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
        internal int HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
        internal bool[] FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ;
        internal bool[] GCPGDKOBFDGHCLBOCPNHIMPDBFELGPKEPAHG;
        internal bool[] FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN;
        internal bool DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO;
        // Value kinds and records, keys per record, elements per dimension and the selected elements.
        internal int JKOJHDEHNLLDAELNENCEJAEAJHEBDJGGOCLC;
        internal int FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK;
        internal int[][] DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
        internal int[][] LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
        internal int[][] NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP;
        internal int[] NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC;
        internal int[][] HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
        internal int[][] JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF;
        internal int[] AJNBMBBEDKFOBKHMPKCFNPJDJOECIPPNPGAG;
        internal int[] PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG;
        internal int[] KFGCOPIAIKDGNIKCMJILBANPJOGJNACAOELA;
        internal int[] BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA;
        internal int[] HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF;
        internal int[] FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA;
        internal int[] BMOBDBEHGHNPGNKFHKINDFIIAHLEBDFLCMMN;
        internal int[] AGFJJDJNMNBOOJOPOOCLLCJFHLJOPLNIDKHA;
        internal int[] PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH;
        internal int[] OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK;
        internal int[] IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL;
        // Columns the rows are sorted by, and ascending or not for each.
        internal int[] KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE;
        internal bool[] BJCDPFFBDFLFAJNCIMNNKLNOPHJIAAHOPEPO;
        internal bool MKCOGGDFJBHMNNIMBJAGJJBPJDNKJMDLDFLF;
        internal bool ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL;
        internal bool EPHDIKIMJMKGAOGCECCIMJAPIGBLNNPMPMAB;
        internal bool EMJBHCACFCNKBJIFINGFLEBKAGBLFIPDOBFJ;
        // Row keys, column keys and values of the grid.
        internal int[][] OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
        internal int[][] GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
        internal double[][] EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
        internal double[][] PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;
        internal double[][] MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH;
        internal bool[] MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH;
        internal double[] BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK;
        internal Dictionary<GmsManager.bratezaLMUpLoEnum, double> LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP;
        internal List<string> KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
        // Sizes of the grid: rows, columns, shown columns, the counts when all combinations are
        // shown, first column and the scroll positions kept for the view.
        internal int JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
        internal int KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
        internal int JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
        internal int KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA;
        internal int OINPBHFPIICGJGDLCALAPONMKLCCCCFONNIJ;
        internal int KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA;
        internal int EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
        internal int POOEHGFJBDNCBKCMLCACGFLKHBAJAGHDJDOH;
        internal int OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD;
        internal int ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP;
        // Column compared with, -1 for none.
        internal int KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = -1;
        // Column widths of the values, of the fixed columns and of the Sum/Min/Max grid.
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
        internal int[] KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
        internal int[] IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP;
        // Names of the header labels.
        internal string[] HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON;
        // Fonts of the values, the row labels and the headers.
        internal Eto.Drawing.Font ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP;
        internal Eto.Drawing.Font INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD;
        internal Eto.Drawing.Font OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD;

        #endregion

        // Releases the two workers.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP != null)
            {
                JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.Dispose();
            }
            if (LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP != null)
            {
                LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.Dispose();
            }
            LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA = true;
        }
    }
}
