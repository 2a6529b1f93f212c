using Eto.Forms;
using GmsManager;
using TabStrips;

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// Builds the views of the workspace for the main form: the file tabs (shown in the form's
		/// tabs panel), the project tree under its tab on the side, the two text views of the
		/// split editor, the symbol pane, and the bottom bar with the error list, the search
		/// results, the formatting and the compile options pages. The view switch places them in
		/// the form's splitters.
		/// </summary>
		internal void BuildViews()
		{
			TabStrip.StripTab tab;
			JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL = new TabStrip(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, TabControlTyp.MitKreuzGMS, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE);
			// A file tab chosen runs the tab activation handler NKDNJIHBCJFHFJKMKFMKBDHAHHKPJDPDNGJJ.
			JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FolderSelected += JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.OnTabActivated;

			// The side: its tab strip above the page of the selected tab, the tree of the project on
			// the first.
			LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF = new TabStrip(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, TabControlTyp.OhneKreuz);
			BBNIDBLDIPOLGLNNHKGBGFCBFFKOGGHBPBBI = new Panel();
			TableLayout side = new TableLayout(1, 2);
			side.SetRowScale(1, true);
			side.Add(LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB, 0, 0);
			side.Add(LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP, 0, 1);
			LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Content = LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK;
			BBNIDBLDIPOLGLNNHKGBGFCBFFKOGGHBPBBI.Content = side;
			HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC = new WorkspaceTrees.WorkspaceTree(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, TreeViewTyp.Jobs);
			CPJJJFEFGIGIPAHDFAFOOIGBMBDNKKMBKFLI = AddViewTab(LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF, "Project");
			CPJJJFEFGIGIPAHDFAFOOIGBMBDNKKMBKFLI.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content = HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.mainLayout;
			// The include structure of the base files, under the second tab.
			HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA = new WorkspaceTrees.WorkspaceTree(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, TreeViewTyp.CallingStructure);
			Section4 = AddViewTab(LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF, "Calling Structure");
			Section4.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content = HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.mainLayout;
			LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.SelectedIndex = 0;

			// The first text view: row numbers and text beside each other, the text above its
			// horizontal scroll bar, the vertical scroll bar on the right; the second view below it
			// alike, shown while the editor is split.
			FMGCCBMMNJBIGHFDAIECOBCMHLKFLLDPFBJK = new TableLayout(2, 1);
			FCBGLJKPBIIKDMGDOBMNFLJFEBLGOKBCFAEJ = new Panel();
			JDDJEJAMICJCJPHFECMAIFNPNCFBBEODAMDD = new TableLayout(1, 2);
			EPHKEPGKALIFBOOFIKODGBDEGJHBOCHJPHGJ = new TableLayout(1, 1);
			GNIEDFHAIJFJOIHPLLOPFJHMIPCANFEOBHKK = EditorLayout(FMGCCBMMNJBIGHFDAIECOBCMHLKFLLDPFBJK, JDDJEJAMICJCJPHFECMAIFNPNCFBBEODAMDD, EPHKEPGKALIFBOOFIKODGBDEGJHBOCHJPHGJ);
			DFJFMHDHAHAELHIDBAMBOCCKPGIKOCFFCAAH = new TableLayout(2, 1);
			EPOOPIEPLMDOHEFKANJGFOGNKJIBLNHMNDML = new Panel();
			IKLCKGKOLLCDMGDHMIGKGCKKAMGGGCNJBDGI = new TableLayout(1, 2);
			FGCHBHNGJJFAGCFDNAEIIECADOLDNEFPOBIP = new TableLayout(1, 1);
			HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD = new AppShell.SplitContainerPanel(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
			HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.AFMPJGBMCOEDDFLBKFOBBAHPBBCDLKNDGDAH(Orientation.Horizontal);
			HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content = GNIEDFHAIJFJOIHPLLOPFJHMIPCANFEOBHKK;
			HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = EditorLayout(DFJFMHDHAHAELHIDBAMBOCCKPGIKOCFFCAAH, IKLCKGKOLLCDMGDHMIGKGCKKAMGGGCNJBDGI, FGCHBHNGJJFAGCFDNAEIIECADOLDNEFPOBIP);
			HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(true);

			// The symbol pane beside the editor: its tab list above the symbol list.
			HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP = new SymbolPane();
			HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB = new GridControls.SymbolListGrid { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA };
			// The type filters of the symbol list, Macros as the file strip is MitKreuzGMS, "All" selected.
			HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.IchBinDa(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL, true);
			HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.PMDJMJHONCOOLKDKMKDMONBIKDLCLLIGGECN = HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK;
			HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;

			// The bottom bar and its pages; each is put on it when its View switch is on.
			IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP = new TabStrip(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, TabControlTyp.OhneKreuz);
			PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC = new BottomBarPages.BottomBar(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP);
			DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM = AddViewTab(IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, "Errors", GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue);
			BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG = new BottomBarPages.ErrorListPanel(this);
			BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE = AddViewTab(IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, "Search Results", GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue);
			IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG = new BottomBarPages.SearchResultsNLinesPanel(this);
			tab = AddViewTab(IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, "Formatting", GmsManager.BaseUni.SteuerungsDateiInformationen.ShowFormattingGMSTrue);
			KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL = new BottomBarPages.FormattingTab(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, tab);
			tab = AddViewTab(IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, "Compile Options", GmsManager.BaseUni.SteuerungsDateiInformationen.ShowCompileOptionsGMSTrue);
			MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA = new BottomBarPages.CompileOptionsTab(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, tab);
			IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.SelectedIndex = 0;
		}

		/// <summary>
		/// The editor command of the menu: the keyboard goes to the text view of the file in
		/// front (the GDX side's command does the same for its grid).
		/// </summary>
		internal void EditorCommand() => LCENMJOANMJJAMEFJIEMJEAIFIPGGDOMFALH();

		/// <summary>A tab titled text, keyed by its title, added to strip when shown.</summary>
		TabStrip.StripTab AddViewTab(TabStrip strip, string text, bool shown = true)
		{
			TabStrip.StripTab tab = new TabStrip.StripTab(strip, text, text, null);
			if (shown) DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(strip, tab);
			return tab;
		}

		/// <summary>
		/// One text view: margin (row numbers beside the text), text with its horizontal scroll
		/// bar, and the vertical scroll bar, in three columns of which the text's grows.
		/// </summary>
		static TableLayout EditorLayout(TableLayout margin, TableLayout text, TableLayout verticalBar)
		{
			TableLayout layout = new TableLayout(3, 1);
			text.SetRowScale(0, true);
			layout.SetColumnScale(1, true);
			layout.SetRowScale(0, true);
			layout.Add(margin, 0, 0);
			layout.Add(text, 1, 0);
			layout.Add(verticalBar, 2, 0);
			return layout;
		}
	}
}
