/*
 * Keeps one entry per opened GDX file in three dictionaries keyed by the same file path: a page, a
 * symbol-data reader and that reader's symbol records. The path of the selected tab in the tab
 * strip is the key every handler uses to find the page it acts on. Opening a file reads it,
 * registers all three entries, loads the symbol pane and, with refresh, rebuilds the view.
 * Deleting and renaming remove or re-key the three entries together. Menu toggles write display
 * flags to BaseUni.SteuerungsDateiInformationen, and the rebuild method moves the selected page's
 * controls into the shared layouts, adding each one only when it is not already in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace GmsGdx
{
	internal partial class GdxFileManager : IDisposable
    {
        internal AppShell.MainForm Owner;
        /// <summary>
        /// Tool panel whose current-page field this class sets, and whose toolbox tabs are shown
        /// and removed together with the Show...GDXTrue settings.
        /// </summary>
        internal ZALTARIA.GdxToolPanel DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;
        /// <summary>
        /// File controller; its flag PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO is set true by the view
        /// rebuild and is checked before bottom-bar and file-list changes.
        /// </summary>
        internal AppShell.FileController KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
        /// <summary>
        /// Its Click event is wired to PivotButton_Click, which Dispose unhooks.
        /// </summary>
        internal Button BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK;
        /// <summary>
        /// Its Click event is wired to EditorButton_Click, which Dispose unhooks.
        /// </summary>
        internal Button PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH;
        /// <summary>
        /// Holds the selected page's grid at cell (0,0) and the grid's
        /// ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA control at (1,0); the rebuild swaps these on each
        /// tab change.
        /// </summary>
        internal TableLayout GridLayout;
        /// <summary>
        /// Holds the selected page's header at cell (0,0) and its side control at (1,0); its
        /// SizeChanged handler keeps the header as tall as this layout.
        /// </summary>
        private TableLayout HeaderLayout;
        /// <summary>
        /// One tab per open file; the selected tab's path is the key into the page, reader and
        /// symbol dictionaries.
        /// </summary>
        internal TabStrips.TabStrip JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK;
        internal WorkspaceCore.SymbolPane FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP;
        /// <summary>
        /// Pages by file path. An entry is added only after a file reads without error, and it is
        /// removed together with the matching reader and symbol entries.
        /// </summary>
        internal Dictionary<string, ZALTARIA.GdxPage> JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE;
        /// <summary>
        /// Symbol-data readers by file path, filled in the same step as the page entry of that
        /// path.
        /// </summary>
        internal Dictionary<string, LanguageData.GdxSymbolData> KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH;
        /// <summary>
        /// Each reader's symbol records by file path; the symbol pane takes its list from here when
        /// symbols are loaded.
        /// </summary>
        internal Dictionary<string, Dictionary<string, BratezaSymbolVereinfachtStruct>> ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE;
        /// <summary>
        /// Set once by Dispose; a second call returns at once, so pages and the pane are not
        /// disposed twice.
        /// </summary>
        internal bool IsDisposed;
        /// <summary>
        /// Base directory that a renamed tab's TempPath is combined under.
        /// </summary>
        internal string HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP;

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and touches no other
        /// managed objects.
        /// </summary>
        ~GdxFileManager()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Managed cleanup has run, so the finalizer is not needed any more.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        internal void Dispose(bool disposing)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Only the call from Dispose() releases pages, handlers and the symbol pane.
            if (disposing)
            {
                if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE != null)
                {
                    // Each page is disposed, but the dictionary keeps its entries.
                    foreach (ZALTARIA.GdxPage page in this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Values)
                    {
                        page.Dispose();
                    }
                }
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK != null)
                {
                    // Removes the tab strip's own OnSelectionChanged handler from its
                    // SelectionChanged event; a new delegate with the same target and method
                    // matches the subscribed one, so removal works.
                    this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.SelectionChanged -= new EventHandler<FileListControl.SelectionEventArgs>(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.OnSelectionChanged);
                }
                if (this.PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH != null)
                {
                    this.PCGHDAKIGFKKNPEMBOMNPIODPBLPIOHMCEPH.Click -= new EventHandler<EventArgs>(this.EditorButton_Click);
                }
                if (this.BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK != null)
                {
                    this.BMOANLPANKHIOPKGDJLJFCGBEKHMAEDINMHK.Click -= new EventHandler<EventArgs>(this.PivotButton_Click);
                }
                if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP != null)
                {
                    // The symbol pane is disposed last, after the pages that were shown in it.
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.Dispose();
                }
            }
            // Set on both paths, the finalizer's included.
            this.IsDisposed = true;
        }

        /// <summary>
        /// size change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderLayout_SizeChanged(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                // A height of 0 or 1 is treated as not laid out yet, so nothing is resized.
                if (this.HeaderLayout.Height > 1)
                {
                    // Nothing is done unless a view has been built, a document exists and at least
                    // one tab is open.
                    if (!this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO || this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.Document == null || this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
                    {
                        return;
                    }
                    if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                    {
                        // With tabs but none selected, the first tab is selected so there is a
                        // page to size.
                        this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                    }
                    text = this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                    // A tab whose file has no page, such as one whose read failed, is skipped.
                    if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(text))
                    {
                        // Makes the page header match the layout, e.g. a layout 40 high gives a
                        // header 40 high.
                        this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[text].JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.Height = this.HeaderLayout.Height;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error while resizing is logged as Error GD1081 with Normal severity instead
                // of being thrown.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GD1081", Severity.Normal);
            }
        }

        /// <summary>
        /// delete
        /// </summary>
        /// <param name="oldpath"></param>
        internal void AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(string oldpath)
        {
            // The tab is removed whether or not a page exists for the path, so a failed open also
            // loses its tab.
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(oldpath))
            {
                this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(oldpath);
            }
            // The dictionary entries and the pane reload are handled only when a page was
            // registered under the path.
            if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(oldpath))
            {
                ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[oldpath];
                // The reader and symbol entries go before the page is disposed, so no dictionary
                // keeps a record tied to the disposed page.
                if (this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.ContainsKey(oldpath))
                {
                    this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.Remove(oldpath);
                }
                if (this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.ContainsKey(oldpath))
                {
                    this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.Remove(oldpath);
                }
                page.Dispose();
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Remove(oldpath);
                // Clears the pane's file so it does not keep the removed one. LoadSymbols then
                // fills the list for whatever is selected now, or empties it when nothing is.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = null;
                this.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
            }
        }

        /// <summary>
        /// create
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="filepath"></param>
        /// <param name="item"></param>
        /// <param name="errorType"></param>
        /// <param name="refresh"></param>
        internal void GLHKACDFMCMILLOJPHLBHFIJNHDNGJIMCEFK(string directory, string filepath, TabStrips.TabStrip.StripTab item, ErrorType errorType, bool refresh)
        {
            // Set by the reader's constructor through its out parameter; any value other than
            // ErrorType.none aborts the open.
            ErrorType readError;
            // The symbol pane layout stays hidden while the file is read; both the error path and
            // the normal path show it again.
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Visible = false;
            AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(directory, filepath);
            // The page is made before the file is read so the error path has something to dispose.
            ZALTARIA.GdxPage page = new ZALTARIA.GdxPage(this, filepath, errorType, refresh);
            LanguageData.GdxSymbolData reader = new LanguageData.GdxSymbolData(this.Owner, filepath, false, true, out readError);
            if (readError != ErrorType.none)
            {
                // A refused file takes its tab with it and leaves the symbol pane answering.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Visible = true;
                page.Dispose();
                // Removing by path also drops an earlier page, reader and symbols already stored
                // under this same path.
                this.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(filepath);
                return;
            }
            // A path that is already registered keeps its existing page, reader and symbols, and
            // the page made here is not added.
            if (!this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.ContainsKey(filepath))
            {
                // The owner's bottom area is hidden during registration and shown again once the
                // page is in the dictionary.
                this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Visible = false;
                this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.Add(filepath, reader);
                this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.Add(filepath, reader.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN);
                // The working copy, which added symbols and the UEL editor write to, starts as the file read.
                AppShell.PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(this.Owner, filepath, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM);
                page.Initialize(this.Owner, directory, reader);
                // The symbol pane now refers to this file, which the pane-loading call below fills
                // in.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = filepath;
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Add(filepath, page);
                // Clears the pane list's entries so that loading rebuilds them for the new file.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = null;
                this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Visible = true;
            }
            if (refresh)
            {
                // The tool panel's current page becomes this file's page, or null when the path
                // was refused earlier and nothing is registered.
                this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(filepath) ? this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[filepath] : null;
                // The toolboxes show the options of the view now shown.
                this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK?.HOLBGCOEOFLOHFCIBPFLIPEONHDEBOFLNLGE();
            }
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Visible = true;
            // Loads the list for the selected tab, which is not necessarily the file just opened.
            this.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
            // If the new file is the selected one, its first list row is selected, provided the
            // list has entries.
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == filepath)
            {
                if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI != null && this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length != 0)
                {
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                }
            }
            else if (page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN != null && page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count > 0)
            {
                // Takes the first record the dictionary enumerates.
                KeyValuePair<string, BratezaSymbolVereinfachtStruct> symbol = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ElementAt(0);
                // Builds the identity domain order; a symbol with 3 domains gets [0, 1, 2].
                int[] domains = new int[symbol.Value.Domains.Length];
                for (int i = 0; i < symbol.Value.Domains.Length; i++)
                {
                    domains[i] = i;
                }
                page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = domains;
                // The page shows the first symbol from the records its own reader of the file holds.
                page.ShowSymbol(symbol.Value);
            }
            // Resets the pane list's marking to a single GDXZeilenUndSpaltenMarkierungsStruct(0,
            // 0, 0, 0); tab selection later sets it from the page's row and column.
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
            {
                new GDXZeilenUndSpaltenMarkierungsStruct(0, 0, 0, 0)
            };
            if (refresh)
            {
                // Rebuilds the view only when refresh was requested, so bulk opens can skip the
                // layout work.
                this.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
        }

        internal void OpenSearch(bool replace)
        {
            // Without a selected tab there is no GDX view to search.
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                return;
            }
            if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
            {
                // Turns the bottom bar on through the bottom-bar menu handler when the setting is
                // off.
                this.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
            }
            if (!BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue)
            {
                // Calls the toolbox menu handler with the search item, which flips
                // ShowSearchGDXTrue from false to true and adds and selects the search tab.
                this.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(this.Owner.JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG, null);
            }
            ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
            // The replace flag shows the replace column of the GDX search bar beside its search
            // column, or hides it.
            SearchAndReplace.SearchBar search = this.Owner.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            search.showReplaceButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(replace);
            // Passing null when replace is off empties the cell at (1,0).
            search.searchReplaceLayout.Add(replace ? search.replaceLayout : null, 1, 0);
            // Results from an earlier search are processed again for the new layout; a null or
            // empty result list leaves the bar as it is.
            if (search.Results == null)
            {
                return;
            }
            if (search.Results.Count != 0)
            {
                search.LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM(false, ReplaceType.none);
            }
        }

        /// <summary>
        /// Loading the symbols: shows the symbols of the selected GDX file in the symbol pane, or
        /// empties the list when no file is selected.
        /// </summary>
        internal void PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(bool refresh)
        {
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                // With no selection the list is emptied in place: entries become null and each
                // column array becomes empty.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = null;
                // Keeps the same number of columns and gives each an empty array, e.g. 3 columns
                // become three string[0].
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new string[this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length][];
                for (int i = 0; i < this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length; i++)
                {
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[i] = new string[0];
                }
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                // The CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI control is enabled even though the list
                // is empty.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return;
            }
            string filepath = this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            // The extension check is case-insensitive through ToUpper, so "run.gdx" passes; a path
            // without symbol records, such as a failed read, returns and leaves the previous list
            // shown.
            if (!filepath.ToUpper().EndsWith(".GDX") || !this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.ContainsKey(filepath))
            {
                return;
            }
            // Symbols and reader are handed to the pane before Load, which takes the same reader.
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.Symbols = this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[filepath];
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.Reader = this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[filepath];
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.Load(this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[filepath], refresh);
            // While the row below is selected the flag holds the refresh value; it ends true on
            // every path past the early returns.
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = refresh;
            // A row is selected only when there are at least two symbols; the index is bounded
            // below by 0 through MathBase.Max, so -1 is not passed on.
            if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.Symbols.Count > 1)
            {
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(MathBase.Max(this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN(), 0));
            }
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;
        }

        /// <summary>
        /// Before another GDX file is opened: the bottom bar of a loaded GDX view is hidden.
        /// </summary>
        internal void PECMCGKLICDPCPOPMJCGAMKPIAJPIGCHPKLK()
        {
            // Hiding is requested only after a view has been built; before that there is no bottom
            // bar to hide.
            if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
            }
        }

        internal void UpdateSymbolPane()
        {
            if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                // The ShowSetParVarGDXTrue setting is negated, so a true setting passes false to
                // the owner control.
                this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.IHKKAPGHOHCBKJDPCPJCKKHECAJHJGDBDAKN(!BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue);
            }
        }

        /// <summary>
        /// The editor command of the menu: the keyboard goes to the grid of the selected file.
        /// </summary>
        internal void EditorCommand()
        {
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                // Nothing to focus without a selected tab.
                return;
            }
            // A selected tab without a page, such as a refused file, is ignored.
            if (!this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                return;
            }
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Focus();
        }

        /// <summary>
        /// Menu handler for the bottom bar; it also runs when OpenSearch and FocusSearch need the
        /// bar turned on.
        /// </summary>
        internal void JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(object sender, EventArgs e)
        {
            try
            {
                // The setting comes from the bottom-bar menu item through the owner's method.
                BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue = this.Owner.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(this.Owner.ANAHABDHJKINIDHKJHHKPEHGJOJPACNCNCEO);
                // The bar method returns early when its state
                // LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ() equals the requested hidden value. Here
                // the call is made only when the setting equals that state, i.e. when they
                // disagree; e.g. setting true and state true gives a request to unhide.
                if (BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue == this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ())
                {
                    this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as Error GD1082 with Normal severity.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GD1082", Severity.Normal);
            }
        }

        internal void MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(object sender, EventArgs e)
        {
            try
            {
                // The setting comes from its menu item, and the symbol pane is updated from it at
                // once.
                BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue = this.Owner.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(this.Owner.FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH);
                this.UpdateSymbolPane();
            }
            catch (Exception ex)
            {
                // Logged as harmless with the extra flag false, unlike the other handlers here.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12000", Severity.harmless, false);
            }
        }

        /// <summary>
        /// Shows or hides the owner's bottom bar; hidden is the state requested.
        /// </summary>
        internal void OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(bool hidden)
        {
            // A request for the state already in place does nothing.
            if (this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ() == hidden)
            {
                return;
            }
            // Before a view is built or while there is no document, the bar is left unchanged.
            if (!this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO || this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.Document == null)
            {
                return;
            }
            this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(hidden);
        }

        internal void FocusSearch()
        {
            // Same steps as OpenSearch for the bar and the search tab, then the search tab is
            // selected and its box receives the keyboard.
            if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
            {
                this.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
            }
            if (!BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue)
            {
                this.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(this.Owner.JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG, null);
            }
            this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE);
            this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.SearchBox.Focus();
        }

        internal void NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a ButtonMenuItem throws here; the catch logs it as Error
                // 12001.
                ButtonMenuItem item = (ButtonMenuItem)sender;
                this.Owner.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(item);
                TabStrips.TabStrip.StripTab tab = null;
                bool show = false;
                // Each menu item maps to one toolbox tab and one Show...GDXTrue setting; the
                // setting is flipped and show takes the new value.
                if (item == this.Owner.JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue = show;
                }
                else if (item == this.Owner.JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowFormattingGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowFormattingGDXTrue = show;
                }
                else if (item == this.Owner.NMGIANGBINPBDINAOHILBJFEBLICBGIJIFJH)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue = show;
                }
                else if (item == this.Owner.JPGJCIMJCEGDGEPFHJOLGBCPBMMGJGAFNHCO)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue = show;
                }
                else if (item == this.Owner.HACBLFMOELKLBGFBJDPMDDFFLLLLLDJKDLHJ)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue = show;
                }
                else if (item == this.Owner.KPGGMLBGOJAPALMHOGGHFMEKGFMOIJOCDPLE)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowCopyPasteGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowCopyPasteGDXTrue = show;
                }
                else if (item == this.Owner.JGAOOCAAKJMLMHBNNCPBJFMLDLCNLCNCAPHE)
                {
                    tab = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowChartsGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowChartsGDXTrue = show;
                }
                // Showing a tab first turns on the bottom bar, read again from its menu item, when
                // that setting is off.
                if (show)
                {
                    if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
                    {
                        BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue = this.Owner.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(this.Owner.ANAHABDHJKINIDHKJHHKPEHGJOJPACNCNCEO);
                    }
                    this.Owner.AddTab(this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM, tab);
                    // After a view has been built the bar is unhidden so the added tab is visible.
                    if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                    {
                        this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(false);
                    }
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Enabled = true;
                    // The tab just shown becomes the selected toolbox tab.
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(tab);
                }
                else
                {
                    // Hiding removes the tab; the bar is hidden only when no toolbox tab remains.
                    // E.g. with search and sort shown, hiding sort keeps the bar, and hiding
                    // search after that hides it.
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(tab);
                    if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.Count == 0)
                    {
                        this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12001", Severity.Normal, false);
            }
        }

        internal void HLKAILPPEFGOPAIBBHFLAEPAKHPBPMCFKPGA(object sender, EventArgs e)
        {
            try
            {
                // Acts only for a selected .GDX tab (case-insensitive) that has a page; the
                // rebuild at the end runs in every case.
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
                    && this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD.ToUpper().EndsWith(".GDX")
                    && this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                    // The tool panel follows the selected page, and
                    // HOLBGCOEOFLOHFCIBPFLIPEONHDEBOFLNLGE is called on it.
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = page;
                    page.HOLBGCOEOFLOHFCIBPFLIPEONHDEBOFLNLGE();
                    // The flag is false while symbols load.
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = false;
                    this.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
                    // Loading ends by setting the flag true, so it is set false again before the
                    // row is selected.
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = false;
                    page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.HKAKDMMBAMDBNDADPBPEGMMCEOCMPFFAAJEF();
                    bool found = false;
                    string symbolName = page.CurrentSymbol;
                    // Searches the list for the page's current symbol; found stops the loop at the
                    // first match.
                    for (int i = 0; i < this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length && !found; i++)
                    {
                        if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[i].SymbolName != symbolName)
                        {
                            continue;
                        }
                        this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(i);
                        // The list takes the page's row and column values.
                        this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = page.BHPAAJEMKJILPDPJFDLMDDMGBDDJDNCDJIKE;
                        this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = page.LNNKIOMFPDCABNMAFBCOMAAGNECBIEEDBDBL;
                        // The marking uses the row plus one; a page row of 4 and column of 2 gives
                        // (5, 2, 5, 2).
                        this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
                        {
                            new GDXZeilenUndSpaltenMarkierungsStruct(page.BHPAAJEMKJILPDPJFDLMDDMGBDDJDNCDJIKE + 1, page.LNNKIOMFPDCABNMAFBCOMAAGNECBIEEDBDBL, page.BHPAAJEMKJILPDPJFDLMDDMGBDDJDNCDJIKE + 1, page.LNNKIOMFPDCABNMAFBCOMAAGNECBIEEDBDBL)
                        };
                        found = true;
                        // The records are checked first because the current symbol may be absent
                        // from them.
                        if (page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(symbolName))
                        {
                            BratezaSymbolVereinfachtStruct symbol = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbolName];
                            if (page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(symbol))
                            {
                                // Refreshes the undo and redo state of that symbol when the page
                                // has changes kept for it.
                                page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[symbol].JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
                            }
                        }
                        else
                        {
                            // A symbol missing from the records disables export, copy, print and
                            // diagram.
                            this.Owner.ExportItem.Enabled = false;
                            this.Owner.CopyItem.Enabled = false;
                            this.Owner.PrintItem.Enabled = false;
                            this.Owner.DiagramItem.Enabled = false;
                        }
                    }
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;
                    // The grid's MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB gets the same sender and
                    // arguments as this handler.
                    this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, e);
                    // The owner's bottom area shows the tool panel's tab view.
                    ThreadingExtensions.AddControlSync(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.TabView);
                }
                // Rebuilds for every selection, including tabs with no page.
                this.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            catch (Exception ex)
            {
                // Errors are logged as Error 12002 with Normal severity and the flag true.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12002", Severity.Normal, true);
            }
        }

        internal void PivotButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    return;
                }
                // A selected tab with no page makes this lookup throw; the catch logs it as Error
                // 12003.
                ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                // Only one of the add-symbol view and the UEL editor is open on a page at a time. A
                // new one is not created while either is shown.
                if (!page.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM && !page.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON)
                {
                    // The view's layout is kept in the page's LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL
                    // field; the rebuild puts that field into the owner's GDBE area while either
                    // page flag is true.
                    page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL = new ZALTARIA.AddSymbolView(page, this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB).layout;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12003", Severity.Normal, true);
            }
        }

        internal void EditorButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    return;
                }
                // A selected tab with no page makes this lookup throw; the catch logs it as Error
                // 12001a.
                ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                // Uses the same guard as PivotButton_Click, so the UEL editor and the add-symbol
                // view share one slot on the page.
                if (!page.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM && !page.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON)
                {
                    // The editor's control is stored in the same page field as the add-symbol
                    // view.
                    page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL = new UelEditing.UelEditor(page, this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB).IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12001a", Severity.Normal, true);
            }
        }

        internal void EBADCCINMECAAHOADIBIDKEILNJNAMPPPGAP(object sender, EventArgs e)
        {
            try
            {
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                {
                    ZALTARIA.GdxPage page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                    // Acts only while the page's FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK control is
                    // inside the tool panel's area, which the rebuild sets when the page's
                    // ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ flag is true. Otherwise the call does
                    // nothing.
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls.Contains<Control>(page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
                    {
                        page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FFPHGOJOBAJOMJPFMADPJBGJFMBFCBILJENC(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with critical severity.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving image", Severity.critical, true);
            }
        }

        internal void MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(object sender, EventArgs e)
        {
            try
            {
                BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue = this.Owner.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(this.Owner.AKLGCGHNKGCGEBNKAHLDGLOHGDHMGKHMHDOD);
                // The setting is saved even before a document is loaded. RefreshView applies it
                // later through the file split.
                if (this.Owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    // The file split takes the negated setting, and the view is then rebuilt to
                    // show or hide the file list.
                    this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(!BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue);
                    this.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15404", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Rename
        /// </summary>
        /// <param name="oldpath"></param>
        /// <param name="newpath"></param>
        internal void JHJBGAACGNAFHPADMKENACKHOKCEPPAMEEOK(string oldpath, string newpath)
        {
            // A tab already open under the new path is removed first, so the renamed tab can take
            // that key.
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(newpath))
            {
                this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(newpath);
            }
            // The tab collection is indexed by path; the old tab object is kept and updated rather
            // than replaced.
            TabStrips.TabStrip.StripTab item = this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[oldpath];
            item.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD = newpath;
            // TempPath is rebuilt under the base directory field from the PathTools result for the
            // new path.
            item.TempPath = Path.Combine(this.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP, AppShell.PathTools.GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(newpath));
            string directory = AppShell.PathTools.CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            AppShell.PathTools.HBGGNFEKJJLBGGLPCEPLMLOMJJHHDCMNEBJI(directory, newpath);
            // The tab's relative path is taken against the directory derived from the controller's
            // OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF value.
            string relativePath = AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(directory, newpath);
            item.JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = relativePath;
            // The tab is removed under its old key and added again, so the collection finds it by
            // the new path.
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(oldpath);
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(item);
            // An entry already stored under the new path is overwritten with the old path's page,
            // reader and records; otherwise they are added.
            if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(newpath))
            {
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[newpath] = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[oldpath];
                this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[newpath] = this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[oldpath];
                this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[newpath] = this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[oldpath];
            }
            else
            {
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Add(newpath, this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[oldpath]);
                this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.Add(newpath, this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[oldpath]);
                this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.Add(newpath, this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[oldpath]);
            }
            // The old keys are removed only after the new ones are set, so the lookups on the
            // right-hand side still find their values.
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Remove(oldpath);
            // The page and the object in its CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE field are given
            // the new path, so later reads and writes use it.
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[newpath].LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = newpath;
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[newpath].CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = newpath;
            this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[newpath].CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = newpath;
            this.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH.Remove(oldpath);
            this.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE.Remove(oldpath);
            // The tab text becomes the file name only, e.g. "out/run1.gdx" shows as "run1.gdx".
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[newpath].KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(Path.GetFileName(newpath), true);
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            // Rebuilds only when a view has been built and a tab is selected.
            if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
            {
                this.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
        }

        internal void IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED()
        {
            string filepath = null;
            ZALTARIA.GdxPage page = null;
            int column = 0;
            ZALTARIA.GdxPage current = null;
            // The owner flag is true for the whole rebuild and cleared again before the control
            // updates end.
            this.Owner.DEEIJACIIDFIJEHKFCKBEDLNDGOJJABDNEHE = true;
            // On Windows the first build hides the file split until the end, where it is shown
            // again.
            if (!this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && Base.FileSystem == FileSystemEnum.Windows)
            {
                this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.Visible = false;
            }
            // From here on, the other methods treat the view as built.
            this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO = true;
            this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(!BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue);
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
            {
                // With a page for the selection, the tool panel's
                // JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC control goes into the owner's area unless
                // it is already there; it is invalidated in both cases.
                if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD) && this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC);
                }
                this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC.Invalidate();
            }
            this.Owner.NCDMCFFNHBGEHOHEIIBEMKGFOOOHBMNIFOPN();
            // These two BeginControlUpdate calls pair with the EndControlUpdate calls at the end,
            // which run in reverse order.
            BaseNative.BeginControlUpdate(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ);
            BaseNative.BeginControlUpdate(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB);
            // The symbol bar is placed at cell (1,0) only when another control occupies it.
            if (this.Owner.SymbolLeistenLayout.Rows[0].Cells[1].Control != this.Owner.GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH)
            {
                this.Owner.SymbolLeistenLayout.Add(this.Owner.GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH, 1, 0);
            }
            if (Base.FileSystem == FileSystemEnum.Windows)
            {
                // On Windows the symbol bar is as wide as the owner form.
                this.Owner.GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.Width = this.Owner.Width;
            }
            // A pending reload of the selected file is run now so the rebuilt view shows current
            // file contents.
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                && this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled)
            {
                // Runs the timer's work once by hand when it is enabled.
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.HandleTick(EventArgs.Empty);
            }
            // The symbol pane layout is put into the owner's area when it is not shown there yet.
            if (this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content != this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL)
            {
                ThreadingExtensions.AddControlSync(this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL);
            }
            this.UpdateSymbolPane();
            if (this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.TabView)
            {
                ThreadingExtensions.AddControlSync(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.TabView);
            }
            // Page controls are placed only after a view is built, a document exists and at least
            // one tab is open; with none selected, the first tab is selected.
            if (this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.Document != null && this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
            {
                if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                }
                filepath = this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                // The tool panel changes page only when its file differs from the selected one, so
                // a rebuild of the same file keeps the panel's state.
                if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GetCurrentFile() != filepath)
                {
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(filepath) ? this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[filepath] : null;
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK?.HOLBGCOEOFLOHFCIBPFLIPEONHDEBOFLNLGE();
                }
                if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(filepath))
                {
                    page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[filepath];
                    // The bar is shown only when there is at least one toolbox tab and the setting
                    // is on; with the setting on and all tabs closed, it is hidden.
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.Count != 0 && BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
                    {
                        this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(false);
                    }
                    else
                    {
                        this.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
                    }
                    // Starts the position at 0 for the statistics layout below.
                    column = 0;
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.ColumnHeaderLayout.Rows[1].Cells[0].Control != page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE)
                    {
                        this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.ColumnHeaderLayout.Add(page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, 0, 1);
                    }
                    // A width of 1 or less is treated as not sized yet. The header is made
                    // visible, given the layout width after an intermediate value one below it,
                    // placed at (0,1) again and invalidated.
                    if (page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Width <= 1)
                    {
                        page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible = true;
                        page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Width = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.ColumnHeaderLayout.Width - 1;
                        page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Width = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.ColumnHeaderLayout.Width;
                        this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.ColumnHeaderLayout.Add(page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, 0, 1);
                        page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Invalidate();
                    }
                    // Each control below is added only when its cell holds a different one, so a
                    // rebuild for the same page does not re-add controls.
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.RowHeaderLayout.Rows[0].Cells[0].Control != page.RowHeader)
                    {
                        this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.RowHeaderLayout.Add(page.RowHeader, 0, 0);
                    }
                    // The tool panel's DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC area holds the shared
                    // grid and header layouts, which hold the page's own controls.
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content != this.GridLayout)
                    {
                        ThreadingExtensions.AddControlSync(this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, this.GridLayout);
                    }
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != this.HeaderLayout)
                    {
                        ThreadingExtensions.AddControlSync(this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, this.HeaderLayout);
                    }
                    if (this.HeaderLayout.Rows[0].Cells[0].Control != page.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB)
                    {
                        this.HeaderLayout.Add(page.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB, 0, 0);
                    }
                    if (this.HeaderLayout.Rows[0].Cells[1].Control != page.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA)
                    {
                        this.HeaderLayout.Add(page.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
                    }
                    if (this.GridLayout.Rows[0].Cells[0].Control != page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF)
                    {
                        this.GridLayout.Add(page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF, 0, 0);
                    }
                    if (this.GridLayout.Rows[0].Cells[1].Control != page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA)
                    {
                        this.GridLayout.Add(page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
                    }
                    // The element lists of the page's symbol stand above its results.
                    if (page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.SetListsLayout != null && this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content != page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.SetListsLayout)
                    {
                        ThreadingExtensions.AddControlSync(this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.SetListsLayout);
                    }
                    page.RowHeader.UpdateLayout();
                    // The position starts at 0 for each call and is passed by reference to the
                    // statistics toolbox, which lays its lists and buttons out anew.
                    page.ECIHKGGLJNEIDHANCPBIAPCOJKFLAOJBJIHO().NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE(ref column);
                }
            }
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            // The tab strip's control is put into the owner's HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE
            // area when it is missing.
            if (this.Owner.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Content != this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK)
            {
                ThreadingExtensions.AddControlSync(this.Owner.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE, this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK);
            }
            // With the file list on, the controller's list is added to the file split if missing;
            // with it off, the file split is hidden.
            if (BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue)
            {
                if (!this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls.Contains<Control>(this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BBNIDBLDIPOLGLNNHKGBGFCBFFKOGGHBPBBI))
                {
                    ThreadingExtensions.AddControlSync(this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, this.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BBNIDBLDIPOLGLNNHKGBGFCBFFKOGGHBPBBI);
                }
            }
            else
            {
                this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(true);
            }
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                current = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                // The pane is restored from the page only when the symbol pane layout has a
                // control at (0,0); the flag is false while the selection and value are set.
                if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Rows[0].Cells[0].Control != null)
                {
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = false;
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(current.NNDIPDHFMFNINNNAMLELNPLHCICGBPDDJECI);
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = current.LBDCLBLBCMFCJGINFFGDOOFCOFHPHGMAIAMN;
                    this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;
                }
                // An open add-symbol view or UEL editor on the page replaces the owner area's
                // content with the page's stored control.
                if (current.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON && this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != current.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, current.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL);
                }
                if (current.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM && this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != current.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, current.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL);
                }
                // The page's flag chooses between its own control and the shared grid area for the
                // tool panel's area.
                if (current.ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ)
                {
                    if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != current.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB)
                    {
                        this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = current.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB;
                    }
                }
                else if (this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content != this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC)
                {
                    this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = this.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC;
                }
            }
            else
            {
                // Without a page for the selection, the owner area shows an empty panel in the
                // grid background colour.
                this.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = new Panel { BackgroundColor = SystemColors.GridViewBack };
            }
            // Re-establishes the symbol pane structure: top control at (0,0), the list's container
            // at (0,1), and the list inside that container.
            if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Rows[0].Cells[0].Control != this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.PMDJMJHONCOOLKDKMKDMONBIKDLCLLIGGECN)
            {
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Add(this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.PMDJMJHONCOOLKDKMKDMONBIKDLCLLIGGECN, 0, 0);
            }
            if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Rows[1].Cells[0].Control != this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG)
            {
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Add(this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG, 0, 1);
            }
            if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Rows[0].Cells[0].Control != this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB)
            {
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB, 0, 0);
            }
            if (this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB != null)
            {
                // The list's MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB is called with this object as
                // sender and null arguments.
                this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);
            }
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Invalidate();
            this.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Enabled = true;
            // Both owner items are disabled when DLBFPEMALEMBFMONDAKAJOGPHJJGJFFLKMMO exists.
            if (this.Owner.DLBFPEMALEMBFMONDAKAJOGPHJJGJFFLKMMO != null)
            {
                this.Owner.HAEMLKGNEEGKPCLCKFOHJHOHIIHDJHHGJHGO.Enabled = false;
                this.Owner.DLBFPEMALEMBFMONDAKAJOGPHJJGJFFLKMMO.Enabled = false;
            }
            this.Owner.DEEIJACIIDFIJEHKFCKBEDLNDGOJJABDNEHE = false;
            BaseNative.EndControlUpdate(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB);
            BaseNative.EndControlUpdate(this.Owner.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ);
            // Shows the file split again after it was hidden on a first Windows build.
            this.Owner.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.Visible = true;
        }

		internal void ExpandGrid()
        {
            // Expands all rows of the selected page's grid; a selected tab with no page is left
            // alone.
            if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ExpandAll();
            }
        }

        internal void CollapseGrid()
        {
            // Collapses all rows of the selected page's grid; a selected tab with no page is left
            // alone.
            if (this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CollapseAll();
            }
        }
	}
}
