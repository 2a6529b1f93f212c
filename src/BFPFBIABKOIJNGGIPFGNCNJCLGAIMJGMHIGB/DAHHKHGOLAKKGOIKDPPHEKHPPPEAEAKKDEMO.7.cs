using System.Collections.Generic;

namespace BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB
{
    internal partial class DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO
    {
        #region Felder

        // The main form, the symbol data the values are taken from and its level/marginal/
        // lower/upper/scale choice.
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        internal GmsManager.bratezaLMUpLoStruct IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
        internal int[] MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON;
        // Fixed rows and columns of the grid the values are laid out for.
        internal int EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
        internal int IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
        internal int OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN;
        internal bool KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH;
        // Set when a value list came out empty, and when the values carry offsets.
        internal bool HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH;
        internal bool GCJGLGDFJNKPGDGFHIIFMLIADCMGMJPDMBIA;
        // First entry, entry count and step of the range taken, and the header width.
        internal int NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ;
        internal int HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE;
        internal int KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH;
        internal int KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
        internal bool[] HKKANIJFLLEKLFPGOMPNPOMFMAJOEMDFHPMH;
        internal bool[] DNANDIMGKEHEOAFMBJEBNPGGLGHIBNLHIPHP;
        internal string[] HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON;
        internal int[][] FMIBNDJADAPAFPIAAPPDNKDPFINMMKHDAOIK;
        internal bool CFCKDMNLFHFMFGADLFELLMICECEJKDEOCCLH;
        internal bool BDDNGDFFCKNOHHHCHMHOMHAMPDOEDCMHDAOD;
        internal bool ACNBMABLMHLALCABIICCOIJMOBOJIDLFKEFK;
        internal bool BKHICDGGAPDCPODKJDBEAFNMAJPIDNBHPHJH;
        internal bool OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC;
        internal int MFDFGCFCAADLNFCBNKLFJHBHCJEINHMOOFDB;
        internal int PDOOLELMLIIOCIKCMACEGANBMFMGPLIFLKOL;
        internal int IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE;
        // Fonts of the values, the row labels and the headers.
        internal Eto.Drawing.Font ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP;
        internal Eto.Drawing.Font INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD;
        internal Eto.Drawing.Font OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD;
        internal int[] PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN;
        internal int[] PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH;
        internal int[] OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK;
        internal int[] IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL;
        internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        // Value format strings, plain and as percentages.
        internal string JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB;
        internal string EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE;
        internal string DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC;
        internal string PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK;
        internal string FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM;
        internal string MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK;
        // Copies of the symbol data the calculations run on.
        internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
        internal int[] BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA;
        internal int[] BMOBDBEHGHNPGNKFHKINDFIIAHLEBDFLCMMN;
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
        internal int[] CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
        internal int[][] DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
        internal int EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
        internal int FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK;
        internal bool[] FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ;
        internal int[] FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA;
        internal int HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
        internal int[] HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF;
        internal int[][] HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
        internal int[] IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP;
        internal GmsManager.BratezaSymbolVereinfachtStruct IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
        internal int JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
        internal int JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
        internal List<string> KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
        internal int KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA;
        internal int KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
        internal int KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA;
        internal int[] KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
        internal int[][] LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
        internal Dictionary<GmsManager.bratezaLMUpLoEnum, double> LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP;
        internal GmsManager.ShowHideEnum NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ;
        internal int[][] NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP;
        internal int[] NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC;
        internal int OINPBHFPIICGJGDLCALAPONMKLCCCCFONNIJ;
        internal int ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP;
        internal int[] PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG;
        internal double[][] PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;

        #endregion

        // Widens width to the width text takes in font, so that after several calls it holds the
        // widest of the texts.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(Eto.Drawing.Graphics graphics, string text, ref float width, Eto.Drawing.Font font)
        {
            width = System.Math.Max(width, graphics.MeasureString(font, text).Width);
        }

        // Lets go of the symbol data and the copies taken from it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = null;
            DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = null;
            PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = null;
            System.GC.SuppressFinalize(this);
        }
    }
}
