/*
 * Shows search hits as a six-column grid inside the search results tab and moves from a chosen hit
 * to its place in a GDX view. One of three setter methods takes a list of symbol, row/column or
 * value hits, keeps it in its own field, sets searchType, sizes the scroll bar
 * ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, may sort the list, fills the visible cell arrays through
 * PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN and writes the hit count into the tab title. Double-click
 * and Enter turn a screen row into a list index, reversed while
 * KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ is false, and pass that entry to the matching
 * AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB overload, which brings the file forward, marks the hit and
 * scrolls to it. A click on a header cell sorts the active list by that column. searchType, the
 * three lists and sortColumn are the state that all of these paths share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using GridControls;
using AppShell;
using ZALTARIA;
using System.Runtime.CompilerServices;

namespace GmsManager.Search
{
    /// <summary>
    /// Result list of a search in GMS Manager
    /// </summary>
    internal class SearchResultsPanel : GridControls.ListGrid
    {
        /// <summary>
        /// Used to open or bring forward a file with OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ and, for
        /// symbol hits, to look up that file's GdxPage by its FolderFile key.
        /// </summary>
        internal AppShell.FileController mainBase;
        /// <summary>
        /// Its KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN text receives "Search Results: n" from each
        /// setter, and that text is then passed to KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG.
        /// </summary>
        private TabStrips.TabStrip.StripTab statusBar;
        /// <summary>
        /// Receives the two-column table layout that the constructor builds.
        /// </summary>
        internal Panel contentPanel;
        /// <summary>
        /// Its page OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK is the target of value and row/column
        /// jumps, and that page's tool panel supplies searchType. When this field is null,
        /// PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN leaves the cells empty, and a header click records
        /// the sort column without sorting anything.
        /// </summary>
        internal SymbolViews.SymbolViewData ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        /// <summary>
        /// Row/column hits, shown while searchType is ColRows; GetResultCount also counts this list
        /// for any type it does not name.
        /// </summary>
        internal List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO;
        /// <summary>
        /// Value hits, shown while searchType is Values.
        /// </summary>
        internal List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC;
        /// <summary>
        /// Symbol hits; the Symbols, AllFiles and Directory types all read this list.
        /// </summary>
        internal List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO;
        /// <summary>
        /// Decides which list, headers and jump overload apply. The setters assign it, and
        /// PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN assigns it again from the tool panel on each
        /// refill.
        /// </summary>
        private SearchType searchType;
        /// <summary>
        /// Size of DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP at the end of the last complete resize
        /// pass. It starts at 0 by 0, so the first call with a real size goes through.
        /// </summary>
        private Size lastSize;
        /// <summary>
        /// Rebuilt on every right-click and set to null when the click lies above the first entry.
        /// </summary>
        private ContextMenu contextMenu;
        /// <summary>
        /// Column 0 to 5 that the active list was last sorted by. The setters sort again by it when
        /// their flag asks for that.
        /// </summary>
        internal int sortColumn;
        private int selectedRow;
        private string searchText;
        /// <summary>
        /// Set once by ReleaseResources, so a second call returns at once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The list fills contentPanel, the content of the search results tab, with its vertical
        /// scroll bar beside it; the tab's title tells the number of results.
        /// </summary>
        internal SearchResultsPanel(AppShell.FileController mainBase, TabStrips.TabStrip.StripTab statusBar, Panel contentPanel)
        {
            this.mainBase = mainBase;
            this.statusBar = statusBar;
            this.contentPanel = contentPanel;
            // The resize handler compares this control's size with lastSize and measures the
            // column widths from its width.
            DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = contentPanel;
            // Left edges and widths of the six columns on screen, and their source widths.
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[6];
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[6];
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[6];
            // Column 0 and row 0 scale, so the grid takes all of the space the bar in column 1
            // leaves free.
            TableLayout layout = new TableLayout(2, 1);
            layout.SetColumnScale(0, true);
            layout.SetRowScale(0, true);
            layout.Add(this, 0, 0);
            layout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
            contentPanel.Content = layout;
            // This is the same handler that ReleaseResources unhooks, so both places must name the
            // same method.
            MouseDoubleClick += HandleMouseDoubleClick;
        }

        /// <summary>
        /// The finalizer passes false, so it only sets disposed and does not touch the event or the
        /// base class, whose objects may already be finalized.
        /// </summary>
        ~SearchResultsPanel()
        {
            ReleaseResources(false);
        }

        /// <summary>
        /// SuppressFinalize after the real release keeps the finalizer from running
        /// ReleaseResources a second time.
        /// </summary>
        public override void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true it unhooks the double-click handler and disposes the base grid. In
        /// either case disposed is set, so every later call does nothing.
        /// </summary>
        internal void ReleaseResources(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                MouseDoubleClick -= HandleMouseDoubleClick;
                base.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// Matches without regard to case by upper-casing both sides and returns the first index
        /// whose SymbolNameOhneKlammern matches, or -1 for no match or an empty array. For example,
        /// "demand" finds "DEMAND" at position 3 and returns 3. ToUpper follows the current
        /// culture.
        /// </summary>
        private int FindSymbolIndex(GdxSetParVarEntryStruct[] entries, string symbolName)
        {
            string Var = symbolName.ToUpper();

            for (int n = 0; n < entries.Length; n++)
            {
                if (entries[n].SymbolNameOhneKlammern.ToUpper() == Var)
                {
                    return n;
                }
            }

            return -1;
        }

        /// <summary>
        /// Compares each entry of Uels with uel exactly, case included, and returns the first
        /// position that matches, or -1. This position is the row number the element jump then
        /// uses.
        /// </summary>
        private int FindUelIndex(int[] indexes, List<string> Uels, string uel)
        {
            for (int i = 0; i < Uels.Count; i++)
            {
                if (Uels[i] == uel)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Jump for a symbol hit. It brings FolderFile to the front, marks either an element cell
        /// or a whole symbol row, and scrolls there. It then copies this grid's view state into the
        /// tool panel's grid OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.
        /// </summary>
        internal void AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(GDXSymbolLstSuchWortStartEndeZeileNummerKlasse Results)
        {
            // Open the right GMS File

            mainBase.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(Results.FolderFile, null, Colors.White, null, true, true, false, false, ErrorType.none, true);

            // The viewer is looked up by the FolderFile that the call above has just opened, so
            // the open call has to come first.
            ZALTARIA.GdxPage MyViewer = mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[Results.FolderFile];

            // Only the exact string "Element" takes this branch. Any other value, null included,
            // is handled as a symbol hit.
            if (Results.ColOderRow == "Element")
            {
                // When ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL is missing, the jump ends here. When
                // only its OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC list is missing, the two calls
                // below are made before item [0] of that list is read.
                if (MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL == null || MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC == null)
                {
                    if (MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL == null)
                    {
                        return;
                    }

                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.HNFBGDHDECFKAOKHMKHHBLMNDIGNILMJGHNF(MyViewer.HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO);
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.JCBFBBELJKCMDJDKADJHAGGDDCFGBFBJMHNO();
                }

                // Row is the position of SymbolName in MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ; the
                // grid row to mark is derived from it.
                int Row = FindUelIndex(MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].itemIndices, MyViewer.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, Results.SymbolName);

                // If the element is not found, nothing is marked or scrolled, and the tool panel
                // copy at the end is skipped as well.
                if (Row == -1)
                {
                    return;
                }

                if (MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < Row ||
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 > Row)
                {
                    // The new first row puts Row half a screen from the top and stops at 0. For
                    // example, Row 50 with EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() 20 gives 40, and
                    // Row 5 gives 0.
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(MathBase.Max(Row - MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() / 2, 0));
                    // Marks a single cell, row Row + 1 and column 1. The +1 follows the marking
                    // rows in which the header is row 0.
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(Row + 1, 1, Row + 1, 1) };
                    // Refills that grid so the new mark and position appear; the Enabled line
                    // after it closes every change in this file.
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                    MyViewer.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }
            }
            else
            {
                // The symbol is found in the GDX side's symbol list; the element lists of the
                // view stand beside its grid, so they do not stop the jump.
                int Index = FindSymbolIndex(mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI, Results.SymbolName);

                if (Index == -1)
                {
                    return;
                }

                if (mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < Index ||
                    mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 > Index)
                {
                    // Same centring as for elements: Index 100 with 30 visible rows starts the
                    // list at 85.
                    mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(MathBase.Max(Index - mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() / 2, 0));
                    // The mark runs from column 0 to GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB.Length -
                    // 1, the whole row. With six alignments that is columns 0 to 5.
                    mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(Index + 1, 0, Index + 1, mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB.Length - 1) };
                    mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                }

                // GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO gets Index even when the branch above did
                // not scroll or mark.
                mainBase.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(Index);
            }

            // The tool panel's grid takes this grid's KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI,
            // OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF, first row, horizontal position and marks, in
            // that order.
            MyViewer.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF = OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF;
            MyViewer.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI = KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI;
            MyViewer.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA());
            MyViewer.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC());
            // ToList gives the panel its own list, so later changes to this grid's mark list do
            // not reach it.
            MyViewer.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToList();

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// Jump for a value hit. The target is the view data's own page, not a page looked up by
        /// file. The hit cell is marked and both scroll bars centre on it without any visibility
        /// test.
        /// </summary>
        internal void AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(GDXValueLstSuchWortStartEndeZeileNummerKlasse Results)
        {
            ZALTARIA.GdxPage MyViewer = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;

            // When KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG is false, nothing is opened, marked or
            // scrolled.
            if (!MyViewer.KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG)
            {
                return;
            }
            // The file searched comes to the front, as for a symbol hit, when another file is shown.
            mainBase.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(MyViewer.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, null, Colors.White, null, true, true, false, false, ErrorType.none, true);

            int Row = Results.SuchWortRow;
            int Col = Results.SuchWortCol;

            // Row and Col of the hit are shifted by EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP and
            // IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE before marking. With offsets 1 and 1, the hit
            // (3, 2) marks cell (4, 3).
            MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
            {
                new GDXZeilenUndSpaltenMarkierungsStruct(Row + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, Col + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, Row + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, Col + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
            };

            // The vertical value is Row minus half of EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), at
            // least 0. Row 100 with 30 gives 85, and Row 10 gives 0. The grid is then moved to
            // that same value.
            MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = MathBase.Max(Row - MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() / 2, 0);
            MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value);

            // The horizontal value uses half of JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL the same way:
            // Col 40 with 12 gives 34.
            MyViewer.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = MathBase.Max(Col - MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL / 2, 0);
            // Both AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF and JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB
            // get the same horizontal value, so the two stay in step.
            MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(MyViewer.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value);
            MyViewer.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(MyViewer.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value);

            // Passes the horizontal value first, then the vertical one, then
            // IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC of the page.
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(MyViewer.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
        }

        /// <summary>
        /// Jump for a row or column hit. It marks the whole row or column in the view data's page
        /// and scrolls toward it: vertically only when the row lies outside the shown span,
        /// horizontally in every case.
        /// </summary>
        internal void AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(GDXColRowLstSuchWortStartEndeZeileNummerKlasse Results)
        {
            ZALTARIA.GdxPage MyViewer = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;

            if (!MyViewer.KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG)
            {
                return;
            }
            // The file searched comes to the front, as for a symbol hit, when another file is shown.
            mainBase.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(MyViewer.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, null, Colors.White, null, true, true, false, false, ErrorType.none, true);

            // Only the exact string "Row" takes the row branch. Every other value is treated as a
            // column.
            if (Results.ColOderRow == "Row")
            {
                int Row = Results.SuchWortZeileOderSpalte;

                // Marks one row from column 0 to IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE +
                // KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO + 1. With values 1 and 5, that is columns 0
                // to 7.
                MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
                {
                    new GDXZeilenUndSpaltenMarkierungsStruct(Row + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0, Row + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO + 1)
                };

                // Scroll down, if something is not visible

                if (Row < MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() || Row > MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2)
                {
                    // Runs only when Row is below the first shown row or beyond first +
                    // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2. With first 10 and 20 rows, rows
                    // 10 to 28 stay put, and Row 40 starts the view at 30.
                    MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(MathBase.Max(Row - MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() / 2, 0));
                    // The vertical value passed on is read from
                    // FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() only after the call above, and it is
                    // kept at 0 or more.
                    ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), MathBase.Max(MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(), 0), MyViewer.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
                }
            }
            else
            {
                int Col = Results.SuchWortZeileOderSpalte;

                // This writes through the view data's page, which is the same object as MyViewer.
                // The mark covers one column from row 0 to EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP +
                // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + 1.
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
                {
                    new GDXZeilenUndSpaltenMarkierungsStruct(0, Col + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + 1, Col + MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
                };

                // Computed once so the bar and both grids receive the same number: Col 30 with 10
                // visible columns gives 25.
                int hScrollBarValue = MathBase.Max(Col - MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL / 2, 0);

                // The bar's value is set inside the delegate given to SyncWithUI. The two calls
                // below use the local value, so they do not depend on when that delegate runs.
                ThreadingExtensions.SyncWithUI(MyViewer.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () => MyViewer.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = hScrollBarValue);

                MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(hScrollBarValue);
                MyViewer.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(hScrollBarValue);

                // Recomputes the same clamped column value and passes it with
                // OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD and the page's
                // IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BBAECNEGMNGFABHANHMNJNCEACEHFIGKOKDM(MathBase.Max(Col - MyViewer.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL / 2, 0), ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            }

            // Both branches end here, so a row jump that does not scroll also sets Enabled.
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        protected override void OnTextInput(TextInputEventArgs e)
        {
            try
            {
                // '\r' is the Enter character, and the mark list must hold exactly one entry. Any
                // other key, or any other marking, goes straight to the base handler.
                if (e.KeyChar == '\r' && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
                {
                    // Marking rows count the header as row 0, so marking row 1 is display entry 0.
                    // Only a single-row marking triggers the jump.
                    int Index = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben - 1;

                    if (!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                    {
                        // Same reversed mapping as the double-click handler.
                        Index = GetResultCount() - Index - 1;
                    }

                    switch (searchType)
                    {
                        case SearchType.Symbols:
                        case SearchType.AllFiles:
                        case SearchType.Directory:
                            if (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO != null)
                            {
                                AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO[Index]);
                            }
                            break;

                        case SearchType.ColRows:
                            if (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null)
                            {
                                AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[Index]);
                            }
                            break;

                        case SearchType.Values:
                            if (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC != null)
                            {
                                AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[Index]);
                            }
                            break;

                        // OneFile has no list in this grid, so Enter jumps nowhere.
                        case SearchType.OneFile:
                            break;
                    }
                }

                // The base grid receives every key, Enter included, after any jump.
                base.OnTextInput(e);
            }
            catch (Exception ex)
            {
                // Any exception from the jump or the base call is logged as "Error g1515" instead
                // of being passed on.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1515", Severity.Normal, false);
            }
        }

        private void HandleMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // When OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM is null, both stay -1, and the index
                // below becomes first - 2, which at the top of the list stops the handler.
                int Row = -1;
                int Col = -1;

                if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM != null)
                {
                    // Turns the pointer position into the screen column and screen row under it.
                    LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(e.X, e.Y, out Col, out Row);
                }

                // Screen row 1 is the first shown entry. With the first shown entry at 20, a click
                // on row 3 gives index 22. A header click on row 0 at the top gives -1 and
                // returns.
                int Index = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + Row - 1;

                if (Index < 0)
                {
                    return;
                }

                if (!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                {
                    // The same mirroring as for Enter: with 10 results, index 2 becomes 7.
                    Index = GetResultCount() - Index - 1;
                }

                switch (searchType)
                {
                    case SearchType.Symbols:
                    case SearchType.AllFiles:
                    case SearchType.Directory:
                        // The Count test stops clicks on empty screen rows below the last hit from
                        // indexing past the list.
                        if (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO != null && Index < JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count)
                        {
                            AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO[Index]);
                        }
                        break;

                    case SearchType.ColRows:
                        if (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null && Index < MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count)
                        {
                            AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[Index]);
                        }
                        break;

                    case SearchType.Values:
                        if (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC != null && Index < CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count)
                        {
                            AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[Index]);
                        }
                        break;
                }

                // Handled is set after each pass that gets this far, whether a jump ran or not.
                // The early return for a negative index leaves it unset.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // A failing jump is logged as "Error g1516". Here the last argument is true, where
                // the other handlers pass false.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1516", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Symbols, AllFiles and Directory share the symbol results, and a null list counts as 0.
        /// ColRows and all other types use the row/column results.
        /// </summary>
        private int GetResultCount()
        {
            switch (searchType)
            {
                case SearchType.Symbols:
                case SearchType.AllFiles:
                case SearchType.Directory:
                    return JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO == null ? 0 : JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count;

                // Values counts the value hits, again 0 for a null list.
                case SearchType.Values:
                    return CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC == null ? 0 : CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count;

                default:
                    return MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count;
            }
        }

        /// <summary>
        /// Returns the text of one cell: column 0 to 5 and list row. The row is mirrored first when
        /// KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ is false, so the sort itself stays in one
        /// direction. A column outside 0 to 5, the OneFile type, or an exception gives null.
        /// </summary>
        internal override string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int column, int row)
        {
            try
            {
                GDXColRowLstSuchWortStartEndeZeileNummerKlasse GDXCrsewz;
                GDXSymbolLstSuchWortStartEndeZeileNummerKlasse GDXssewz;
                GDXValueLstSuchWortStartEndeZeileNummerKlasse value;

                if (!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                {
                    // Example: with 8 hits, display row 0 reads entry 7 and display row 7 reads
                    // entry 0.
                    row = GetResultCount() - row - 1;
                }

                switch (searchType)
                {
                    case SearchType.Symbols:
                    case SearchType.AllFiles:
                    case SearchType.Directory:
                        GDXssewz = JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO[row];

                        switch (column)
                        {
                            case 0:
                                // Numbers are stored from 0 and shown from 1, so SuchWortNummer 0
                                // appears as "1". Columns 2 here, 4 for row/column hits and 3 and
                                // 4 for value hits do the same.
                                return (GDXssewz.SuchWortNummer + 1).ToString();

                            case 1:
                                return GDXssewz.FolderFile;

                            case 2:
                                return (GDXssewz.SuchWortZeileOderSpalte + 1).ToString();

                            case 3:
                                return GDXssewz.SymbolName;

                            case 4:
                                return GDXssewz.ColOderRow;

                            case 5:
                                return GDXssewz.Zeile;
                        }

                        break;

                    case SearchType.ColRows:
                        GDXCrsewz = MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[row];

                        switch (column)
                        {
                            case 0:
                                return (GDXCrsewz.SuchWortNummer + 1).ToString();

                            case 1:
                                // For row/column and value hits, columns 1 and 2 show the page's
                                // file and the view's symbol name, which are the same on every
                                // row. That is why their sort cases do nothing.
                                return ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;

                            case 2:
                                return ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper;

                            case 3:
                                return GDXCrsewz.ColOderRow;

                            case 4:
                                return (GDXCrsewz.SuchWortZeileOderSpalte + 1).ToString();

                            case 5:
                                return GDXCrsewz.Zeile;
                        }

                        break;

                    case SearchType.Values:
                        value = CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[row];

                        switch (column)
                        {
                            case 0:
                                return (value.SuchWortNummer + 1).ToString();

                            case 1:
                                return ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;

                            case 2:
                                return ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper;

                            case 3:
                                // Value hits show the column before the row, matching the header
                                // order "Column", "Row".
                                return (value.SuchWortCol + 1).ToString();

                            case 4:
                                return (value.SuchWortRow + 1).ToString();

                            case 5:
                                return value.Zeile;
                        }

                        break;

                    case SearchType.OneFile:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure such as an index past the end of the list is logged as "Error g1517",
                // and the cell falls through to null.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1517", Severity.Normal, false);
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the six column arrays for the rows now on screen and sets the header texts and
        /// alignments for the active type. For AllFiles, the result is also handed to the tool
        /// panel's grid.
        /// </summary>
        internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            // Eto can not cope with empty rows or columns in the cell array

            NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new string[6][];

            for (int i = 0; i < 6; i++)
            {
                // Each column starts as an empty array, and the row count
                // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA starts at 1. Every early return below
                // therefore leaves this valid empty state.
                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[i] = new string[0];
            }

            JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = 1;

            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
            {
                return;
            }

            // searchType is taken from the tool panel's grid on each refill and replaces the value
            // the setters assign.
            searchType = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.searchType;

            // A negative visible row count leaves the empty arrays in place.
            if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() < 0)
            {
                return;
            }

            int iB;

            switch (searchType)
            {
                case SearchType.Symbols:
                case SearchType.AllFiles:
                case SearchType.Directory:

                    // Headers and alignments are set before the null test, so an empty symbol
                    // search still shows its column titles.
                    DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[6] { "Nr", "File", "Symbol Nr", "Symbol Name", "Symbol / Domain / Element", "Details" };
                    GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = new HorizontalAlignment[] { HorizontalAlignment.Right, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left };

                    if (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO == null)
                    {
                        return;
                    }

                    JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count;

                    for (int j = 0; j < 6; j++)
                    {
                        // Each column holds at most one screen of rows. For example, 25 visible
                        // rows and 7 hits give arrays of 7.
                        NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j] = new string[MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)];

                        // iB is where filling stops: first 30, 25 visible rows and 40 hits give
                        // 40. Rows 30 to 39 fill slots 0 to 9.
                        iB = MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count);
                        for (int i = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); i < iB; i++)
                        {
                            try
                            {
                                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j][i - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(j, i);
                            }
                            catch (Exception ex)
                            {
                                // One failing cell logs "Error g1513" and ends the refill, leaving
                                // the remaining slots null.
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1513", Severity.Normal, false);
                                return;
                            }
                        }
                    }

                    // Only AllFiles goes on to copy the result into the tool panel. Symbols and
                    // Directory end here.
                    if (searchType != SearchType.AllFiles)
                    {
                        return;
                    }

                    break;

                case SearchType.ColRows:

                    // Row/column hits keep the "Location" column right-aligned because it holds a
                    // number.
                    DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[6] { "Nr", "File", "Symbol", "Row / Column", "Location", "Keys" };
                    GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = new HorizontalAlignment[] { HorizontalAlignment.Right, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Left };

                    if (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO == null)
                    {
                        return;
                    }

                    JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count;

                    for (int j = 0; j < 6; j++)
                    {
                        NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j] = new string[MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)];

                        iB = MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count);
                        for (int i = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); i < iB; i++)
                        {
                            try
                            {
                                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j][i - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(j, i);
                            }
                            catch (Exception ex)
                            {
                                // The same stop-on-first-failure rule, logged as "Error g1511".
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1511", Severity.Normal, false);
                                return;
                            }
                        }
                    }

                    // Row/column hits are never copied to the tool panel.
                    return;

                case SearchType.Values:

                    DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[6] { "Nr", "File", "Symbol", "Column", "Row", "Value" };
                    GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = new HorizontalAlignment[] { HorizontalAlignment.Right, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Left };

                    if (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC == null)
                    {
                        return;
                    }

                    JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count;

                    for (int j = 0; j < 6; j++)
                    {
                        NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j] = new string[MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)];

                        iB = MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count);
                        for (int i = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); i < iB; i++)
                        {
                            try
                            {
                                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[j][i - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(j, i);
                            }
                            catch (Exception ex)
                            {
                                // The same stop-on-first-failure rule, logged as "Error g1512".
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1512", Severity.Normal, false);
                                return;
                            }
                        }
                    }

                    // Value hits are never copied to the tool panel.
                    return;

                case SearchType.OneFile:
                default:
                    return;
            }

            // Reached only for AllFiles, after the symbol cells have been filled.
            ZALTARIA.GdxToolPanel searchForm = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK();

            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.searchType = searchType;
            // ToArray gives the panel a new outer array, while the inner column arrays stay shared
            // with this grid. The int arrays below are copied whole.
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.ToArray();
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray();
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.ToArray();
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.ToArray();
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.ToArray();
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI = KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI;
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF = OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF;
            // The panel's bar gets this bar's Maximum and its EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB
            // setting, and the panel's grid is moved to this bar's value.
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum;
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE());
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value);
            // The symbol list is shared by reference, so sorting here reorders the panel's list
            // too.
            searchForm.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO = JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO;
        }

        /// <summary>
        /// Shows row/column hits. The list is kept by reference, so sorting reorders the caller's
        /// list, and the same object is returned. When the grid has no visible rows even after one
        /// resize pass, it returns before drawing or updating the title.
        /// </summary>
        internal List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> HEOHOLHBPFFHHOFOCLJEHJPIHMPGANAELCIC(List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> GDXLstSuchWortStartEndeZeileNummernListeIn, bool GDXLstSuchWortStartEndeZeileNummernListeInSortedUponInput, SearchReplaceNoneEnum enReplace)
        {
            MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO = GDXLstSuchWortStartEndeZeileNummernListeIn;
            // The list given last is the one shown.
            searchType = SearchType.ColRows;

            if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
            {
                // The resize handler is run once to obtain a row count. If the size equals
                // lastSize, it returns at once and the count stays as it was.
                MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);

                if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
                {
                    return MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO;
                }
            }

            // The bar's Maximum equals the hit count. EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB is set
            // only when there is at least one hit.
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count;
            if (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count > 0)
            {
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
            }

            if (GDXLstSuchWortStartEndeZeileNummernListeInSortedUponInput)
            {
                // Sorts by the last header column clicked, in place, and refills the cells.
                SortColRowResults(ref MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO, sortColumn, true);
            }

            // The argument is true on the OS file system, or when the hits outnumber
            // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2. With 22 rows, 25 hits give true and 15
            // give false.
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                Base.FileSystem == FileSystemEnum.OS ||
                (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count)
            );

            // The cells are filled again even if the sort above already filled them, so a refill
            // happens on every path.
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();

            statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = $@"Search Results: {MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count}";

            // A second resize pass. It does work only when the panel size has changed since the
            // first.
            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);

            statusBar.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
            // Sets GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM and then calls
            // GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM, in that order, as every setter does.
            GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = SystemColors.ControlDarkDark;
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();

            // Invalidates the status bar's FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK so the new title
            // is drawn.
            statusBar.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

            return MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO;
        }

        /// <summary>
        /// Shows value hits by the same steps as the row/column setter: store by reference, make
        /// sure there is a visible row count, size the bar, optionally sort, refill and title. It
        /// returns the same list object it received.
        /// </summary>
        internal List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> EGIFOIKOOOPJLHHDOABNEPGGPMJKMJBMKOHC(List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> GDXValueLstSuchWortStartEndeZeileNummerListeIn, bool GDXValueLstSuchWortStartEndeZeileNummerInSortedUponInput, SearchReplaceNoneEnum enReplace)
        {
            CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC = GDXValueLstSuchWortStartEndeZeileNummerListeIn;
            // The list given last is the one shown.
            searchType = SearchType.Values;

            if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
            {
                MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);

                if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
                {
                    return CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC;
                }
            }

            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count;
            if (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count > 0)
            {
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
            }

            if (GDXValueLstSuchWortStartEndeZeileNummerInSortedUponInput)
            {
                // Sorting by a column of 1 or 2 leaves value hits in their order.
                SortValueResults(ref CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC, sortColumn, true);
            }

            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                Base.FileSystem == FileSystemEnum.OS ||
                (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count)
            );

            // Refills the cells whether or not a sort took place.
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();

            statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = $@"Search Results: {CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count}";

            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);

            statusBar.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
            GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = SystemColors.ControlDarkDark;
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();

            statusBar.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

            return CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC;
        }

        /// <summary>
        /// Shows symbol hits by the same steps as the other two setters. searchType becomes Symbols
        /// even when the hits come from an AllFiles or Directory search, until
        /// PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN reads the tool panel's type.
        /// </summary>
        internal List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> ECPEHEJIOCNGLHLNEPENLCJNBLPKFLPBBNNK(List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> GDXSymbolLstSuchWortStartEndeZeileNummerListeIn, bool GDXSymbolLstSuchWortStartEndeZeileNummerListeInSortedUponInput, SearchReplaceNoneEnum enReplace)
        {
            JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO = GDXSymbolLstSuchWortStartEndeZeileNummerListeIn;
            // The list given last is the one shown.
            searchType = SearchType.Symbols;

            if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
            {
                MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);
                if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
                {
                    return JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO;
                }
            }

            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count;
            if (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count > 0)
            {
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
            }

            if (GDXSymbolLstSuchWortStartEndeZeileNummerListeInSortedUponInput)
            {
                // Sorts in place, so the list the caller passed in is reordered too.
                SortSymbolResults(ref JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO, sortColumn, true);
            }

            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                Base.FileSystem == FileSystemEnum.OS ||
                (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count)
            );

            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();

            statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = $@"Search Results: {JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count}";

            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);

            statusBar.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(statusBar.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
            GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = SystemColors.ControlDarkDark;
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();

            statusBar.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

            return JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO;
        }

        /// <summary>
        /// Rearranges results so that position m holds the entry that was at order[m]. For example,
        /// [A, B, C] with order {2, 0, 1} becomes [C, A, B]. The copy goes through a separate array
        /// because writing in place would overwrite entries not yet read. order must list each old
        /// index once, and positions past order.Length keep their entries.
        /// </summary>
        private void ApplyOrder(ref List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> results, int[] order)
        {
            GDXSymbolLstSuchWortStartEndeZeileNummerKlasse[] iKopie = new GDXSymbolLstSuchWortStartEndeZeileNummerKlasse[results.Count];

            for (int m = 0; m < order.Length; m++)
            {
                iKopie[m] = results[order[m]];
            }

            for (int m = 0; m < order.Length; m++)
            {
                results[m] = iKopie[m];
            }
        }

        /// <summary>
        /// Sorts symbol hits ascending by one shown column. Column 0 uses the list's own sort. The
        /// string columns sort a key array together with a pointer array that starts as 0 to n-1,
        /// and ApplyOrder moves the entries into that order. Other column numbers leave the list
        /// unchanged. The direction never depends on KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ; the
        /// readers mirror the index instead.
        /// </summary>
        private void SortSymbolResults(ref List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> results, int column, bool refresh)
        {
            int[] iPointer;
            string[] jFileKopie;
            int[] iNummern;
            string[] iSymbolKopie;
            string[] iOderEKopie;
            string[] lZeileKopie;
            int iMax = 0;

            switch (column)
            {
                case 0:
                    // List.Sort is not stable, so hits with equal SuchWortNummer may change their
                    // relative order.
                    results.Sort((GDXSymbolLstSuchWortStartEndeZeileNummerKlasse x, GDXSymbolLstSuchWortStartEndeZeileNummerKlasse y) => x.SuchWortNummer.CompareTo(y.SuchWortNummer));
                    break;

                case 1:
                    jFileKopie = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int n = 0; n < results.Count; n++)
                    {
                        jFileKopie[n] = results[n].FolderFile;
                        iPointer[n] = n;
                    }
                    // StringIndexSorter.Sort receives the keys with the pointer array, and
                    // ApplyOrder then treats that array as the new order.
                    StringIndexSorter.Sort(jFileKopie, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 2:
                    iNummern = new int[results.Count];

                    for (int n = 0; n < results.Count; n++)
                    {
                        iNummern[n] = results[n].SuchWortZeileOderSpalte;
                        iMax = MathBase.Max(iMax, iNummern[n]);
                    }
                    // The integer sort receives the values and one more than the largest of them.
                    // Values {3, 0, 7} pass 8. It returns the new order.
                    iPointer = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(iNummern, iMax + 1);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 3:
                    iSymbolKopie = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int n = 0; n < results.Count; n++)
                    {
                        iSymbolKopie[n] = results[n].SymbolName;
                        iPointer[n] = n;
                    }
                    StringIndexSorter.Sort(iSymbolKopie, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 4:
                    iOderEKopie = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int n = 0; n < results.Count; n++)
                    {
                        iOderEKopie[n] = results[n].ColOderRow;
                        iPointer[n] = n;
                    }
                    StringIndexSorter.Sort(iOderEKopie, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 5:
                    lZeileKopie = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int n = 0; n < results.Count; n++)
                    {
                        lZeileKopie[n] = results[n].Zeile;
                        iPointer[n] = n;
                    }
                    StringIndexSorter.Sort(lZeileKopie, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;
            }

            // The setters pass true, so the cells are refilled at once. With false, the list is
            // reordered but the grid shows the old cells.
            if (refresh)
            {
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        private void ApplyOrder(ref List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> results, int[] order)
        {
            GDXValueLstSuchWortStartEndeZeileNummerKlasse[] iKopie = new GDXValueLstSuchWortStartEndeZeileNummerKlasse[results.Count];

            for (int m = 0; m < order.Length; m++)
            {
                iKopie[m] = results[order[m]];
            }

            for (int m = 0; m < order.Length; m++)
            {
                results[m] = iKopie[m];
            }
        }

        /// <summary>
        /// Sorts value hits ascending in place. Columns 1 and 2 show the same text on every row and
        /// are skipped. Columns 3 and 4 sort the integer column and row, and column 5 sorts the
        /// value text.
        /// </summary>
        private void SortValueResults(ref List<GDXValueLstSuchWortStartEndeZeileNummerKlasse> results, int column, bool refresh)
        {
            int[] iPointer;
            int[] iSpalten;
            int[] iZeilen;
            string[] iWerte;
            int iMax = 0;

            switch (column)
            {
                case 0:
                    results.Sort((GDXValueLstSuchWortStartEndeZeileNummerKlasse x, GDXValueLstSuchWortStartEndeZeileNummerKlasse y) => x.SuchWortNummer.CompareTo(y.SuchWortNummer));
                    break;

                case 1:
                case 2:
                    break;

                case 3:
                    iSpalten = new int[results.Count];

                    for (int m = 0; m < results.Count; m++)
                    {
                        iSpalten[m] = results[m].SuchWortCol;
                        iMax = MathBase.Max(iMax, iSpalten[m]);
                    }
                    // iMax starts at 0 and is shared, so for columns {5, 2, 9} the sort receives
                    // 10.
                    iPointer = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(iSpalten, iMax + 1);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 4:
                    iZeilen = new int[results.Count];

                    for (int p = 0; p < results.Count; p++)
                    {
                        iZeilen[p] = results[p].SuchWortRow;
                        iMax = MathBase.Max(iMax, iZeilen[p]);
                    }
                    iPointer = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(iZeilen, iMax + 1);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 5:
                    iWerte = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int s = 0; s < results.Count; s++)
                    {
                        iWerte[s] = results[s].Zeile;
                        iPointer[s] = s;
                    }
                    StringIndexSorter.Sort(iWerte, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;
            }

            if (refresh)
            {
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        private void ApplyOrder(ref List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> results, int[] order)
        {
            GDXColRowLstSuchWortStartEndeZeileNummerKlasse[] iKopie = new GDXColRowLstSuchWortStartEndeZeileNummerKlasse[results.Count];

            for (int m = 0; m < order.Length; m++)
            {
                iKopie[m] = results[order[m]];
            }

            for (int m = 0; m < order.Length; m++)
            {
                results[m] = iKopie[m];
            }
        }

        /// <summary>
        /// Sorts row/column hits ascending in place. Columns 1 and 2 are skipped because their text
        /// is the same on every row. Column 3 sorts by the "Row" or column text, column 4 by the
        /// number, and column 5 by the key text.
        /// </summary>
        private void SortColRowResults(ref List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse> results, int column, bool refresh)
        {
            int[] iPointer;
            string[] iSymbolColA;
            int[] iLocation;
            string[] iZeileKopie;
            int iMax = 0;

            switch (column)
            {
                case 0:
                    results.Sort((GDXColRowLstSuchWortStartEndeZeileNummerKlasse x, GDXColRowLstSuchWortStartEndeZeileNummerKlasse y) => x.SuchWortNummer.CompareTo(y.SuchWortNummer));
                    break;

                case 1:
                case 2:
                    break;

                case 3:
                    iSymbolColA = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int m = 0; m < results.Count; m++)
                    {
                        iSymbolColA[m] = results[m].ColOderRow;
                        iPointer[m] = m;
                    }
                    StringIndexSorter.Sort(iSymbolColA, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 4:
                    iLocation = new int[results.Count];

                    for (int o = 0; o < results.Count; o++)
                    {
                        iLocation[o] = results[o].SuchWortZeileOderSpalte;
                        iMax = MathBase.Max(iMax, iLocation[o]);
                    }
                    iPointer = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(iLocation, iMax + 1);
                    ApplyOrder(ref results, iPointer);
                    break;

                case 5:
                    iZeileKopie = new string[results.Count];
                    iPointer = new int[results.Count];

                    for (int r = 0; r < results.Count; r++)
                    {
                        iZeileKopie[r] = results[r].Zeile;
                        iPointer[r] = r;
                    }
                    StringIndexSorter.Sort(iZeileKopie, iPointer);
                    ApplyOrder(ref results, iPointer);
                    break;
            }

            if (refresh)
            {
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }

            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// Empties the results: no entries in any of the three lists, no marks, first row at the
        /// top.
        /// </summary>
        internal void PHGJNIDBLGBIKIBDFLBJHFMCLJILFHFCNGAO()
        {
            MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO = new List<GDXColRowLstSuchWortStartEndeZeileNummerKlasse>();
            CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC = new List<GDXValueLstSuchWortStartEndeZeileNummerKlasse>();
            JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO = new List<GDXSymbolLstSuchWortStartEndeZeileNummerKlasse>();
            // With the mark list empty, Enter finds no single mark and jumps nowhere.
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>();
            // The grid is moved to row 0 before the refill, so the refill starts at the top of the
            // now empty lists.
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        private void BuildContextMenu(MouseEventArgs e)
        {
            int Col = -1;
            int Row = -1;

            if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM != null)
            {
                LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(e.X, e.Y, out Col, out Row);
            }

            // LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB receives the clicked cell before the header
            // test, so a header click also reaches it.
            LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB(Col, Row);

            // Uses the same index formula as the double-click handler. A click on the header while
            // the list is at its top, or with no column positions, gives no menu.
            if (Row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1 <= -1)
            {
                contextMenu = null;
                return;
            }

            contextMenu = new ContextMenu();

            // The two items call DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF and
            // BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP, which stay bound to this control.
            contextMenu.Items.Add("Jump to result (Enter)", null, DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF);

            contextMenu.Items.Add("Copy", ImageAndFontBase.ToolTipImages["Copy"], BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP);
        }

        /// <summary>
        /// Handles the right button by building the menu. On Linux the menu, or null, is set as the
        /// control's ContextMenu. Elsewhere a menu that exists is shown at once. Every button then
        /// goes to the base handler.
        /// </summary>
        internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Buttons == MouseButtons.Alternate)
                {
                    BuildContextMenu(e);

                    if (Base.FileSystem == FileSystemEnum.Linux)
                    {
                        ContextMenu = contextMenu;
                    }
                    else if (contextMenu != null)
                    {
                        contextMenu.Show(this);
                    }
                }

                base.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(sender, e);
            }
            catch (Exception ex)
            {
                // A failure here is logged as "Error g1522" with only three arguments.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1522", Severity.Normal);
            }
        }

        internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, MouseEventArgs e)
        {
            try
            {
                int Row, Col;
                // FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA gives the cell under the pointer; false is
                // passed as its second argument.
                FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(e, false, out Row, out Col);

                // Only header row 0 with a real column goes on.
                if (Row != 0 || Col <= -1)
                {
                    return;
                }

                Point location = new Point(e.Location);

                // The pointer must be exactly at MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI. Any
                // difference in X or Y ends the click without sorting.
                if (MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.X != location.X || MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.Y != location.Y)
                {
                    return;
                }

                // The list is moved to its first row before sorting, so the sorted view starts at
                // the top.
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);

                if (sortColumn == Col)
                {
                    // Clicking the same column twice flips the reading direction. A new column
                    // starts at true. Column 3 clicked twice goes true, then false.
                    KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ;
                }
                else
                {
                    KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;
                }

                // sortColumn is recorded before the view-data test, so a later setter sorts by it
                // even when nothing is sorted now.
                sortColumn = Col;

                if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                {
                    return;
                }

                // The list is chosen by the tool panel's search type. ColRows and Values use their
                // own lists, and every other type sorts the symbol list.
                SearchType sType = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.searchType;

                if (sType == SearchType.ColRows)
                {
                    SortColRowResults(ref MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO, sortColumn, true);
                }
                else if (sType == SearchType.Values)
                {
                    SortValueResults(ref CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC, sortColumn, true);
                }
                else
                {
                    SortSymbolResults(ref JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO, sortColumn, true);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1518", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Resize handler. It does nothing while the size of DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP
        /// equals lastSize. Otherwise it lets the base grid react, measures the six column widths,
        /// resizes the bar and updates BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB for the active type.
        /// </summary>
        internal override void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object sender, EventArgs e)
        {
            try
            {
                if (lastSize.Width == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width && lastSize.Height == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height)
                {
                    return;
                }

                base.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, e);

                // The width measured excludes the bar when HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA()
                // is true. An 800-pixel panel with a 16-pixel bar gives 784. The widths come back
                // in CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.
                BottomBarPages.BottomBar.ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width - (HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() ? AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD : 0), out CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC);

                GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();

                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);

                // Only Symbols, ColRows and Values update BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB
                // here. AllFiles, Directory and OneFile keep the earlier value.
                switch (searchType)
                {
                    case SearchType.Symbols:
                        BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                            Base.FileSystem == FileSystemEnum.OS ||
                            (JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count)
                        );

                        break;

                    case SearchType.ColRows:
                        BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                            Base.FileSystem == FileSystemEnum.OS ||
                            (MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count)
                        );

                        break;

                    case SearchType.Values:
                        BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(
                            Base.FileSystem == FileSystemEnum.OS ||
                            (CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count)
                        );

                        break;
                }

                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

                // NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK is reset only after a pass without errors.
                NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK = ErrorType.none;

                // lastSize is stored last, so a pass that throws is tried again at the next call
                // even when the size is unchanged.
                lastSize = DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            }
            catch (Exception ex)
            {
                // The error is logged only while NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK is none;
                // this method itself sets it only to none.
                if (NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK == ErrorType.none)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1519", Severity.Normal, false);
                }
            }
        }

        internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, ScrollEventArgs e)
        {
            try
            {
                // The base grid handles the scroll first; Enabled is then set, as after every
                // other change.
                base.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(sender, e);
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception ex)
            {
                // Only the first failure is logged. Setting PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI
                // to EventError silences later ones, and nothing in this class resets it.
                if (PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI == ErrorType.none)
                {
                    PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI = ErrorType.EventError;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1520", Severity.Normal, false);
                }
            }
        }
    }
}
