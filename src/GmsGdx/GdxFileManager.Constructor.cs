using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using GmsManager;

namespace GmsGdx
{
    internal partial class GdxFileManager
    {
        /// <summary>
        /// The GDX side of owner's workspace, kept by the file controller: the pages, readers and
        /// symbols of the open GDX files (by path), the tab strip of the files, the symbol pane,
        /// the tool panel and the layouts the grids of the selected page are placed in.
        /// </summary>
        internal GdxFileManager(AppShell.MainForm owner, AppShell.FileController controller)
        {
            this.Owner = owner;
            this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH = controller;
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE = new Dictionary<string, ZALTARIA.GdxPage>();
            this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH = new Dictionary<string, LanguageData.GdxSymbolData>();
            this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE = new Dictionary<string, Dictionary<string, BratezaSymbolVereinfachtStruct>>();
            // The working copies go to the settings folder until a loaded project sets its own.
            this.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP = System.IO.Path.Combine(controller.MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN, "GDX_Save");
            // The files are tabs of a multi-select strip; its selection handler is
            // HLKAILPPEFGOPAIBBHFLAEPAKHPBPMCFKPGA. Its tabs are laid out to the form's tabs panel,
            // where its canvas is shown in place of the text file strip's.
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK = new TabStrips.TabStrip(owner, TabControlTyp.Multiselect, owner.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE);
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.SelectionChanged += this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.OnSelectionChanged;
            // A file chosen in the strip becomes the one the symbol pane and the tool panel show.
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FolderSelected += this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.OnTabActivated;
            // The symbol pane: its tab list in row 0, the symbol list of the GDX side in row 1,
            // the Add Symbol and UEL Editor buttons in row 2.
            WorkspaceCore.SymbolPane pane = new WorkspaceCore.SymbolPane();
            pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB = new GridControls.SymbolListGrid { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner, KMOJADEFEJJCCBJBFJLPEKFMIBKNFOLEGAEF = true };
            // The list starts empty, with the cells of its five columns.
            pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            // A symbol picked in the list is shown in the page of the selected file, with all its
            // domains on the rows; not while the pane restores a file's stored selection.
            pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.JBGCLEJNKDMPNGPGBHMEACHGFDKCIPCFBFLA += (sender, e) =>
            {
                var tab = this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                if (!pane.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO || tab == null || !this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    return;
                }
                ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                BratezaSymbolVereinfachtStruct symbol = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[((GdxSetParVarEntryStruct)sender).SymbolName];
                pane.CurrentSymbol = symbol.SymbolNameNoUpper;
                // An alias has no records of its own: the set it names is shown, as the reader reads it.
                if (symbol.SymbolTyp == SymbolTypen.BRATEZAAlias)
                    symbol = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbol.Domains[0]];
                page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = Enumerable.Range(0, symbol.Domains.Length).ToArray();
                page.ShowSymbol(symbol);
            };
            // The type filters of the symbol list, "All" selected; three rows as the file strip is no MitKreuzGMS strip.
            pane.IchBinDa(owner, this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK, true);
            pane.PMDJMJHONCOOLKDKMKDMONBIKDLCLLIGGECN = pane.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK;
            // A type tab chosen fills the symbol list again with the symbols of its type.
            pane.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.SelectionChanged += pane.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.OnSelectionChanged;
            pane.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FolderSelected += (sender, e) => this.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
            pane.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP = pane;
            // The buttons that open the add-symbol view and the UEL editor on the selected page,
            // beside the symbol list; Dispose unhooks their handlers.
            this.BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK = new Button { Text = "Add Symbol" };
            this.BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK.Click += this.PivotButton_Click;
            this.PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH = new Button { Text = "UEL Editor" };
            this.PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH.Click += this.EditorButton_Click;
            pane.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Add(new StackLayout { Orientation = Orientation.Horizontal, Items = { this.BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK, this.PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH } }, 0, 2);
            // The grid of the selected page with its scroll bar, and its header grid with its own.
            this.GridLayout = new TableLayout(2, 1);
            this.GridLayout.SetColumnScale(0, true);
            this.GridLayout.SetRowScale(0, true);
            this.HeaderLayout = new TableLayout(2, 1);
            this.HeaderLayout.SetColumnScale(0, true);
            this.HeaderLayout.SizeChanged += this.HeaderLayout_SizeChanged;
            this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN = new ZALTARIA.GdxToolPanel(this);
        }
    }
}
