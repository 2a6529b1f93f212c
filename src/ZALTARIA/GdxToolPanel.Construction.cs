namespace ZALTARIA
{
    using Eto.Forms;
    using OptionToolboxes;
    using AppShell;
    using TabStrips;

    internal partial class GdxToolPanel
    {
        // The GDX side the panel belongs to.
        internal GmsGdx.GdxFileManager IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;

        /// <summary>
        /// The search box of the GDX search bar of the main form.
        /// </summary>
        internal ComboBox SearchBox => IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Owner.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN;

        /// <summary>
        /// The tool panel of the GDX side owner: its tab strip with the search results tab and the
        /// option toolboxes (each built at once), the view of the strip's tabs above the selected
        /// tab's page, the splitters the tables and the chart are shown in, and the layouts of the
        /// column scroll bar and the row header. The tabs the settings show are put on the strip.
        /// </summary>
        internal GdxToolPanel(GmsGdx.GdxFileManager owner)
        {
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = owner;
            MainForm form = owner.Owner;
            IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM = new TabStrip(form, GmsManager.TabControlTyp.OhneKreuz);
            IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Content = IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK;
            TabView = new TableLayout(1, 2);
            TabView.SetRowScale(1, true);
            TabView.Add(IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB, 0, 0);
            TabView.Add(IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP, 0, 1);
            BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE = new TabStrip.StripTab(IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM, "Search Results", "Search Results", null);
            OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH = new GmsManager.Search.SearchResultsPanel(owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH, BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE, BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE);
            HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO = AddToolbox(new StatisticsToolbox(), "Statistics");
            HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO = HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
            GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME = AddToolbox(new GdxEditor.ChartStyleSettings(), "Charts");
            CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK = AddToolbox(new GmsManagerPrepare.CopyOptionsToolbox(), "Copy/Paste");
            FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE = AddToolbox(new GmsManager.CopySettings.CopyOptionsPage(), "Formatting");
            KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH = AddToolbox(new ShowHideOptionsToolbox(), "Show/Hide");
            IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC = AddToolbox(new SortingToolbox(), "Sorting");
            // The outer splitter parts the tables (or the chart) above from the Sum/Min/Max grid
            // below; the chart splitter shows the chart or the table splitter, which holds the
            // grids and the header.
            PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ = new SplitContainerPanel(form) { ID = "splitChartVsTable" };
            DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC = new SplitContainerPanel(form) { ID = "splitHeaderVsGrid" };
            JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC = new SplitContainerPanel(form) { ID = "splitTableVsMinMax" };
            JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC.AFMPJGBMCOEDDFLBKFOBBAHPBBCDLKNDGDAH(Orientation.Horizontal);
            JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content = PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ;
            PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC;
            HPGFOPCNMNCBNEFOHFKLHOLHOHCHPGDFKIKH = new TableLayout(1, 1);
            ColumnHeaderLayout = new TableLayout(1, 2);
            RowHeaderLayout = new TableLayout(1, 1);
            GmsManager.SteuerungsDateiInformationenStruct settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
            ShowTab(BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE, settings.ShowSearchGDXTrue);
            ShowTab(FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE, settings.ShowFormattingGDXTrue);
            ShowTab(HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO, settings.ShowStatisticsGDXTrue);
            ShowTab(IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC, settings.ShowSortGDXTrue);
            ShowTab(KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH, settings.ShowShowHideGDXTrue);
            ShowTab(CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK, settings.ShowCopyPasteGDXTrue);
            ShowTab(GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME, settings.ShowChartsGDXTrue);
        }

        /// <summary>
        /// A toolbox as a tab of the strip, captioned text: it knows the main form, this panel and
        /// the strip; its page is its content panel, which it is built into.
        /// </summary>
        private T AddToolbox<T>(T toolbox, string text) where T : OptionToolbox
        {
            toolbox.Initialize(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Owner, this, IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM);
            toolbox.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB = IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM;
            toolbox.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD = text;
            toolbox.JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = text;
            toolbox.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = text;
            toolbox.EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA = new Panel();
            toolbox.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE = toolbox.EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
            toolbox.OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();
            return toolbox;
        }

        // Puts the tab on the strip when its setting shows it.
        private void ShowTab(TabStrip.StripTab tab, bool shown)
        {
            if (shown)
            {
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Owner.AddTab(IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM, tab);
            }
        }
    }
}
