using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using GmsManager;

namespace VALDAREN
{
    // Part of the cell area a point or an edit lies in.
    internal enum CellAreaPart
    {
        Ecke,
        SpaltenKopf,
        ZeilenKopf,
        ZeilenBegrenzt,
        ZeilenBegrenztMitKopf,
        Zellen
    }

    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        #region Felder

        // Text padding in pixels on each side of a cell.
        internal static int FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN = 2;
        internal Font GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
        internal Font EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP;
        internal int ILKJLCENPKFJDDEIBIELJOEPPIJHBJBAPJGK;
        internal Color FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM = SystemColors.Highlight;
        internal Color PAAJPHOAGLMIBLMIINDMBMCOACNIEDKHMHLP = Colors.Black;
        // Value format strings, plain and as percentages, for the three number kinds.
        internal string JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB;
        internal string EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE;
        internal string DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC;
        internal string PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK;
        internal string FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM;
        internal string MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK;
        internal string NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM;
        // Values, row keys (UEL indexes per key column), column keys and the keys as text.
        internal double[][] EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
        internal int[][] OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
        internal int[][] GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
        internal string[][] OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH;
        internal double[] BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK;
        internal double[] MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG;
        internal bool[] MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN;
        internal bool[][] HIECJOHEFNAMNELOHMCGIKFLLCONBGBEOPEP;
        internal GDXZeilenUndSpaltenMarkierungsStruct[] FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM;
        // Cell being edited: column and row.
        internal Tuple<int, int> KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP;
        // Level, marginal, lower, upper, scale: which of them the view shows.
        internal bratezaLMUpLoStruct IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
        internal RectanglePositionEnum HNFFKKBCHOJLDFFGPIKOMHMMCPKBBHFOOAKE;
        // Key levels of the rows and of the columns, width and height of the key area.
        internal int EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD;
        internal int EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL;
        internal int CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP;
        internal int HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL;
        internal int BBOHFOLAKEJHALDFEAEFFOPBDHNEONONCFPF;
        internal bool ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL;
        internal bool GHGJKKAJKOJFGOKNAFJKGGPFHMPCPNGHNDNC;
        internal bool HIDKCEFPBFEDJGJKOIGNAENMMNLHFOHHNAOI;
        internal bool JCHAGFCDKMBGFOOPLAHADFLBBJHDLLMJKADK;
        internal bool KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB;
        internal bool KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA;
        internal bool NGLKHHGMNIIBOICJINLKMJKLJLMOENADCKFN;
        internal bool OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK;

        #endregion

    }
}
