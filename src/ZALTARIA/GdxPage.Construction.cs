namespace ZALTARIA {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Eto.Forms;
    using GmsManager;
    using AppShell;

    internal partial class GdxPage {

        /// <summary>
        /// A view of one GDX file of the GDX side: the file, its working copy in the GDX side's
        /// working folder, and the two timers of the file watch (the reload wait after a change on
        /// disk, and the restart of the watcher), set up as in the editor's file watch, the chart, the values grid
        /// with its Sum/Min/Max grid and their column scroll bar, and the host
        /// of the element lists of the domains of the symbol shown.
        /// </summary>
        internal GdxPage(GmsGdx.GdxFileManager owner, string filepath, ErrorType errorType, bool refresh) {
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = (GdxWorkspace)owner;
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner.Owner;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = filepath;
            JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = Path.Combine(owner.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP, PathTools.GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(filepath));
            // The working folder the copies of a reload and a save go to.
            Directory.CreateDirectory(owner.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP);
            FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF = new Dictionary<BratezaSymbolVereinfachtStruct, UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep>>();
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA = new UITimer();
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Interval = 1500d;
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Elapsed += new EventHandler<EventArgs>(BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE);
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN = new UITimer();
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Interval = 2000d;
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Elapsed += new EventHandler<EventArgs>(HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH);
            // Ready for the first change on disk.
            PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL = new SetElementLists.ElementListsHost { view = this };
            // The chart of the symbol shown.
            FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK = new ChartViews.ChartView { OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = this, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner.Owner };
            // The Sum/Min/Max functions shown start as the settings keep them.
            EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte;
            // The relayout after a change of the view, and the refresh after the view was updated.
            NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB = new UITimer { Interval = 100d };
            NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB.Elapsed += HBCCMEFGHLOMFCCMEOLJAPIAMEJBIMNFIICI;
            KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB = new UITimer { Interval = 100d };
            KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB.Elapsed += FELOHDEBBPCBIKJGAHEDNPPLDLBAPFGKJHDM;
            // Worker of the save of the GDX file; its completion is BOLIBGNBHJODNAPAFONBPHELGALMPLJFNBGK.
            AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO = new TimedWorker();
            // The column scroll bar the grids share, the Sum/Min/Max grid and the values grid,
            // each in its side of the tool panel's header/grid splitter.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new CustomScrollBar(null) { ScrollOrientation = Orientation.Horizontal };
            JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB = new VALDAREN.SumMinMaxGrid();
            AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF = new VALDAREN.ValuesGrid();
            SplitContainerPanel split = owner.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC;
            AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Initialize((GdxWorkspace)owner, owner.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN, this, split.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB);
            JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.DFNNMPGJLJPFMHDDNAAFMKJANMCBPIHCGDEH((GdxWorkspace)owner, owner.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN, this, split.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF);
        }

        /// <summary>
        /// Takes the main form and the reader of the file (whose elements the domain lists show),
        /// takes its symbols and element labels, then starts watching the file on disk so a change by another program offers a reload.
        /// </summary>
        internal void Initialize(MainForm owner, string directory, LanguageData.GdxSymbolData reader) {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner;
            CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE = reader;
            // The symbols and element labels of the file, as a reload takes them anew.
            JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB = reader.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
            MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = reader.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = reader;
            HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH(this, EventArgs.Empty);
        }
    }
}
