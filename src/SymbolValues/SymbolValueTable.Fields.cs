using System.Collections.Generic;

namespace SymbolValues
{
    internal partial class SymbolValueTable
    {
        #region Felder

        internal int[] MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON;
        // Fixed rows and columns of the grid the values are laid out for.
        internal int EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
        internal int IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
        internal bool KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH;
        // Set when a value list came out empty, and when the values carry offsets.
        internal bool HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH;
        internal bool GCJGLGDFJNKPGDGFHIIFMLIADCMGMJPDMBIA;
        // First entry, entry count and step of the range taken, and the header width.
        internal int NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ;
        internal int HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE;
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
        internal int[] PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN;
        internal int[] PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH;
        internal int[] OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK;
        internal int[] IDJNMGEMNNGDFPEKMBBPADACDJHMGIMKPJHL;
        internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        // Copies of the symbol data the calculations run on.
        internal int[] BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA;
        internal int[] BMOBDBEHGHNPGNKFHKINDFIIAHLEBDFLCMMN;
        internal int[][] DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
        internal int FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK;
        internal bool[] FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ;
        internal int[] FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA;
        internal int HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
        internal int[][] HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
        internal int JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
        internal List<string> KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
        internal int KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA;
        internal int KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA;
        internal int[] KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
        internal int[][] LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
        internal int[][] NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP;
        internal int[] NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC;
        internal int OINPBHFPIICGJGDLCALAPONMKLCCCCFONNIJ;
        internal int ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP;
        internal int[] PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG;
        internal double[][] PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;

        #endregion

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
