namespace ZALTARIA
{
    using OptionToolboxes;
    using AppShell;

    /// <summary>
    /// The tool panel of the GDX side: the tab strip with the option toolboxes (sorting,
    /// show/hide, copy/paste, formatting, statistics, charts), the splitters the tables and the
    /// chart are shown in, and the view of the GDX file it works on. Toolboxes whose own class is
    /// not in the tree are held under their base, the option toolbox.
    /// </summary>
    internal partial class GdxToolPanel
    {
        // The tab strip of the toolboxes and the tab of the search results.
        internal TabStrips.TabStrip IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM;
        internal TabStrips.TabStrip.StripTab BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE;

        // The option toolboxes, each one tab of the strip: statistics (under its own class),
        // charts, copy/paste, formatting, show/hide and sorting.
        internal StatisticsToolbox HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
        internal GdxEditor.ChartStyleSettings GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME;
        internal GmsManagerPrepare.CopyOptionsToolbox CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK;
        internal OptionToolbox FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE;
        internal OptionToolbox KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH;
        internal SortingToolbox IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;

        // The splitters: the chart is shown in Panel1 of the first; the other two part the
        // tables from the toolboxes. The table layout the grids sit in.
        internal SplitContainerPanel PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ;
        internal SplitContainerPanel DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC;
        internal SplitContainerPanel JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC;
        internal Eto.Forms.TableLayout HPGFOPCNMNCBNEFOHFKLHOLHOHCHPGDFKIKH;

        // The view of the GDX file the toolboxes work on.
        internal GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
    }
}
