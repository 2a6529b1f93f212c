using System.Collections.Generic;

namespace TextEditing
{
    /// <summary>
    /// State of the declaration re-check pass after an edit: the edit range and shift values the
    /// constructor receives, the owner's declaration list it works on and what it removed.
    /// </summary>
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        /// <summary>The document whose declarations are checked.</summary>
        internal HighlightedDocumentTab EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;

        internal int MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL;
        internal int ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN;
        internal int EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK;
        internal int EJEAFAEOLEACJOLGGDOKIHAJPMCFLHNLDIHP;


        internal bool NOBADAACHJMBNCFLDEEOMLEJPFEGDAELJNIF;
        internal bool OLPJDCAJPILOGKOLAKBFLFFNJLBPMJJOFLCI;
        internal bool IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN;
        internal bool IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE;
        /// <summary>Absolute line of the declaration entry being checked (its relative line plus the system name line).</summary>
        internal int CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK;
        /// <summary>Index of the declaration entry being checked.</summary>
        internal int EMJNPCCPBJPMMKIMAAJBGPFDEAHBPNJPMNHB;
        /// <summary>Last row the pass reached; it only grows.</summary>
        internal int BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM;
    }
}
