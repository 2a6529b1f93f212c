using System.Collections.Generic;

namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    /// <summary>
    /// State of the declaration re-check pass after an edit: the edit range and shift values the
    /// constructor receives, the owner's declaration list it works on and what it removed.
    /// </summary>
    internal partial class MGOGBJOKIMLGEIBHCOIDJCNNICELGKAGEPCO : JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ
    {
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        /// <summary>The document whose declarations are checked.</summary>
        internal FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
        /// <summary>The owner's declarations, handed back after the pass.</summary>
        internal List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
        /// <summary>Declarations collected for the second list.</summary>
        internal List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI;
        internal List<GmsManager.RowPosStartEndeStruct> EDNMHHKOHOGFKLAANACCDFIENMBANEMPLMNB;

        internal int DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC;
        internal int NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG;
        internal int ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL;
        internal int MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL;
        internal int ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN;
        internal int EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK;
        internal int GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL;
        internal int GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI;
        internal int EJEAFAEOLEACJOLGGDOKIHAJPMCFLHNLDIHP;
        internal int CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC;
        internal int MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG;
        internal int PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP;
        /// <summary>Lengths of the first and last line of the two word lists (DJMMHGMB…).</summary>
        internal int ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI;
        internal int AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG;
        internal int PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO;
        internal int LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ;

        internal string FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ;
        internal string GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE;

        internal bool JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD;
        internal bool NOBADAACHJMBNCFLDEEOMLEJPFEGDAELJNIF;
        internal bool OLPJDCAJPILOGKOLAKBFLFFNJLBPMJJOFLCI;
        internal bool IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN;
        internal bool IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE;
        /// <summary>Set once the pass removed a declaration.</summary>
        internal bool CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB;
        /// <summary>Absolute line of the declaration entry being checked (its relative line plus the system name line).</summary>
        internal int CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK;
        /// <summary>Index of the declaration entry being checked.</summary>
        internal int EMJNPCCPBJPMMKIMAAJBGPFDEAHBPNJPMNHB;
        /// <summary>Last row the pass reached; it only grows.</summary>
        internal int BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM;
        /// <summary>Set when a declaration was not simply shifted but has to be examined again.</summary>
        internal bool MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB;
    }
}
