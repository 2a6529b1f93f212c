using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using GmsCore;
using GmsControls;
using GmsReader;
using GmsPivot;

namespace GmsGdx
{
	internal partial class GdxFileManager : IDisposable
    {
        internal ManagerForm Owner;
        internal GdxToolPanel Tools;
        internal ManagerState State;
        internal Button PivotButton;
        internal Button EditorButton;
        internal TableLayout GridLayout;
        private TableLayout HeaderLayout;
        internal FileListControl FileList;
        internal GdxSymbolPane SymbolPane;
        internal Dictionary<string, GdxPage> Pages;
        internal Dictionary<string, Dictionary<string, BratezaSymbolVereinfachtStruct>> SymbolsOfFile;
        internal bool IsDisposed;
        internal string WorkDirectory;

        /// <summary>
        /// The finalizer passes false, so pages, event handlers and the symbol pane are released
        /// only on an explicit Dispose.
        /// </summary>
        ~GdxFileManager()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        internal void Dispose(bool disposing)
        {
            // Repeated calls are no-ops once IsDisposed is set.
            if (this.IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                if (this.Pages != null)
                {
                    foreach (GdxPage page in this.Pages.Values)
                    {
                        page.Dispose();
                    }
                }
                if (this.FileList != null)
                {
                    this.FileList.SelectionChanged -= new EventHandler<FileListControl.SelectionEventArgs>(this.FileList.OnSelectionChanged);
                }
                if (this.EditorButton != null)
                {
                    this.EditorButton.Click -= new EventHandler<EventArgs>(this.EditorButton_Click);
                }
                if (this.PivotButton != null)
                {
                    this.PivotButton.Click -= new EventHandler<EventArgs>(this.PivotButton_Click);
                }
                if (this.SymbolPane != null)
                {
                    this.SymbolPane.Dispose();
                }
            }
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
                // Sizes of 1 or less are ignored, so a collapsed or not yet laid out header does
                // not shrink the page's header grid.
                if (this.HeaderLayout.Height > 1)
                {
                    if (!this.State.IsLoaded || this.State.Document == null || this.FileList.Items.Count <= 0)
                    {
                        return;
                    }
                    // Selects the first file when none is selected, so the header height always
                    // goes to a page.
                    if (this.FileList.GetSelectedItem() == null)
                    {
                        this.FileList.SelectIndex(0);
                    }
                    text = this.FileList.GetSelectedItem().FilePath;
                    if (this.Pages.ContainsKey(text))
                    {
                        this.Pages[text].HeaderGrid.Height = this.HeaderLayout.Height;
                    }
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GD1081", Severity.Normal);
            }
        }

        /// <summary>
        /// delete
        /// </summary>
        /// <param name="oldpath"></param>
        internal void RemoveFile(string oldpath)
        {
            // The page, reader and symbols are removed only when a page exists for this path. The
            // list item is removed either way.
            if (this.FileList.Items.Contains(oldpath))
            {
                this.FileList.Items.Remove(oldpath);
            }
            if (this.Pages.ContainsKey(oldpath))
            {
                GdxPage page = this.Pages[oldpath];
                if (this.Readers.ContainsKey(oldpath))
                {
                    this.Readers.Remove(oldpath);
                }
                if (this.SymbolsOfFile.ContainsKey(oldpath))
                {
                    this.SymbolsOfFile.Remove(oldpath);
                }
                page.Dispose();
                this.Pages.Remove(oldpath);
                // Clears the pane's page so it does not keep the disposed one. LoadSymbols then
                // fills the list for whatever is selected now, or empties it when nothing is.
                this.SymbolPane.Page = null;
                this.LoadSymbols(false);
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
        internal void CreateFile(string directory, string filepath, FileListControl.FileItem item, ErrorType errorType, bool refresh)
        {
            ErrorType readError;
            // The symbol pane stays hidden while the file is read and is shown again after
            // loading.
            this.SymbolPane.Layout.Visible = false;
            FileTools.GetRelativePath(directory, filepath);
            GdxPage page = new GdxPage(this, filepath, errorType, refresh);
            GdxReader reader = new GdxReader(this.Owner, filepath, false, true, out readError);
            if (readError != ErrorType.none)
            {
                return;
            }
            // A path that already has a reader keeps its existing reader, symbols and page. The
            // new page is then not registered, and only the tool panel, symbol list and view are
            // refreshed.
            if (!this.Readers.ContainsKey(filepath))
            {
                // The bottom panel is hidden while the page is built and registered, and shown
                // again afterwards.
                this.Owner.BottomSplit.Panel1.Visible = false;
                this.Readers.Add(filepath, reader);
                this.SymbolsOfFile.Add(filepath, reader.Symbols);
                page.Initialize(this.Owner, directory, reader);
                this.SymbolPane.Page = page;
                this.Pages.Add(filepath, page);
                // Clearing the list makes the following LoadSymbols fill it from this file's
                // symbols.
                this.SymbolPane.SymbolList.Symbols = null;
                this.Owner.BottomSplit.Panel1.Visible = true;
            }
            if (refresh)
            {
                this.Tools.SetFile(filepath);
            }
            this.SymbolPane.Layout.Visible = true;
            this.LoadSymbols(false);
            if (this.FileList.GetSelectedItem() != null && this.FileList.GetSelectedItem().FilePath == filepath)
            {
                if (this.SymbolPane.SymbolList.Symbols != null && this.SymbolPane.SymbolList.Symbols.Length != 0)
                {
                    this.SymbolPane.SymbolList.SelectIndex(0);
                }
            }
            else if (page.Data.Symbols != null && page.Data.Symbols.Count > 0)
            {
                KeyValuePair<string, BratezaSymbolVereinfachtStruct> symbol = page.Data.Symbols.ElementAt(0);
                int[] domains = new int[symbol.Value.Domains.Length];
                for (int i = 0; i < symbol.Value.Domains.Length; i++)
                {
                    domains[i] = i;
                }
                page.DomainOrder = domains;
                page.ShowSymbol(TupleReader.Read(this.Owner, this.Owner.GetGdxHandle(), filepath, Base.TupleEinlesenEndungGDX), symbol.Value, symbol.Key);
            }
            // Resets the markings to a single zero entry for the newly loaded file.
            this.SymbolPane.SymbolList.Markings = new List<GDXZeilenUndSpaltenMarkierungsStruct>
            {
                new GDXZeilenUndSpaltenMarkierungsStruct(0, 0, 0, 0)
            };
            if (refresh)
            {
                this.RefreshView();
            }
        }

        internal void OpenSearch(bool replace)
        {
            if (this.FileList.GetSelectedItem() == null)
            {
                return;
            }
            // Uses the click handlers instead of setting the flags directly, so the menu check
            // marks stay in step with the saved settings.
            if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
            {
                this.BottomBarItem_Click(this, null);
            }
            if (!BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue)
            {
                this.ToolItem_Click(this.Owner.SearchItem, null);
            }
            GdxPage page = this.Pages[this.FileList.GetSelectedItem().FilePath];
            // The replace flag picks exactly one panel: true shows the replace panel, and false
            // shows the search panel.
            page.GetSearch().ReplacePanel.SetVisible(replace);
            page.GetSearch().SearchPanel.SetVisible(!replace);
            if (page.GetSearch() == null || page.GetSearch().Results == null)
            {
                return;
            }
            // Runs the search again only when there are earlier results, so the open panel shows
            // current hits.
            if (page.GetSearch().Results.Count != 0)
            {
                page.GetSearch().Find(false, ReplaceType.none);
            }
        }

        internal void LoadSymbols(bool refresh)
        {
            if (this.FileList.GetSelectedItem() == null)
            {
                this.SymbolPane.SymbolList.Symbols = null;
                // The filter array keeps its number of slots, because Length is read before the
                // new array is assigned. Every slot becomes an empty array rather than null.
                this.SymbolPane.SymbolList.Filters = new string[this.SymbolPane.SymbolList.Filters.Length][];
                for (int i = 0; i < this.SymbolPane.SymbolList.Filters.Length; i++)
                {
                    this.SymbolPane.SymbolList.Filters[i] = new string[0];
                }
                this.SymbolPane.SymbolList.Reset();
                this.SymbolPane.SymbolList.FilterButton.Enabled = true;
                return;
            }
            string filepath = this.FileList.GetSelectedItem().FilePath;
            // Only files ending in .GDX, in any letter case, that have already been read get a
            // symbol list. For any other selection the list keeps its previous content.
            if (!filepath.ToUpper().EndsWith(".GDX") || !this.SymbolsOfFile.ContainsKey(filepath))
            {
                return;
            }
            this.SymbolPane.Symbols = this.SymbolsOfFile[filepath];
            this.SymbolPane.Reader = this.Readers[filepath];
            this.SymbolPane.Load(this.Readers[filepath], refresh);
            // Suspended follows refresh while loading and selecting, and is always true when this
            // returns.
            this.SymbolPane.Suspended = refresh;
            if (this.SymbolPane.Symbols.Count > 1)
            {
                // Keeps the current symbol selected. When there is no selection, index -1 becomes
                // 0.
                this.SymbolPane.SymbolList.SelectIndex(MathBase.Max(this.SymbolPane.SymbolList.GetSelectedIndex(), 0));
            }
            this.SymbolPane.Suspended = true;
        }

        internal void HideBottomBar()
        {
            if (this.State.IsLoaded)
            {
                this.SetBottomBarHidden(true);
            }
        }

        internal void UpdateSymbolPane()
        {
            if (this.State.IsLoaded)
            {
                this.Owner.ContentSplit.SetCollapsed(!BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue);
            }
        }

        internal void FocusGrid()
        {
            if (this.FileList.GetSelectedItem() == null)
            {
                return;
            }
            if (!this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath))
            {
                return;
            }
            this.Pages[this.FileList.GetSelectedItem().FilePath].Grid.Focus();
        }

        internal void BottomBarItem_Click(object sender, EventArgs e)
        {
            try
            {
                BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue = this.Owner.ToggleCheck(this.Owner.BottomBarItem);
                // ToggleCheck returns the new checked state. The split is changed only when the
                // saved setting and the actual visibility disagree.
                if (BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue == this.Owner.BottomSplit.IsHidden())
                {
                    this.SetBottomBarHidden(!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue);
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GD1082", Severity.Normal);
            }
        }

        internal void SetParVarItem_Click(object sender, EventArgs e)
        {
            try
            {
                BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue = this.Owner.ToggleCheck(this.Owner.SetParVarItem);
                this.UpdateSymbolPane();
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12000", Severity.harmless, false);
            }
        }

        internal void SetBottomBarHidden(bool hidden)
        {
            // Does nothing when the bar is already in the requested state, or before a document is
            // loaded.
            if (this.Owner.BottomSplit.IsHidden() == hidden)
            {
                return;
            }
            if (!this.State.IsLoaded || this.State.Document == null)
            {
                return;
            }
            this.Owner.BottomSplit.SetHidden(hidden);
        }

        internal void FocusSearch()
        {
            if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
            {
                this.BottomBarItem_Click(this, null);
            }
            if (!BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue)
            {
                this.ToolItem_Click(this.Owner.SearchItem, null);
            }
            this.Tools.TabBar.SelectTab(this.Tools.SearchTab);
            this.Tools.SearchBox.Focus();
        }

        internal void ToolItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender must be one of the owner's menu items. Any other sender makes the
                // cast throw, and the error is reported below. OpenSearch and FocusSearch pass
                // SearchItem for this reason.
                ButtonMenuItem item = (ButtonMenuItem)sender;
                this.Owner.ToggleCheck(item);
                FileListControl.FileItem tab = null;
                bool show = false;
                if (item == this.Owner.SearchItem)
                {
                    tab = this.Tools.SearchTab;
                    // Each item flips its own saved flag. The new value decides below whether the
                    // tab is added or removed.
                    show = !BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue = show;
                }
                else if (item == this.Owner.FormattingItem)
                {
                    tab = this.Tools.Formatting.Tab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowFormattingGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowFormattingGDXTrue = show;
                }
                else if (item == this.Owner.StatisticsItem)
                {
                    tab = this.Tools.Statistics.StatisticsTab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue = show;
                }
                else if (item == this.Owner.SortItem)
                {
                    tab = this.Tools.Sorting.Tab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue = show;
                }
                else if (item == this.Owner.ShowHideItem)
                {
                    tab = this.Tools.ShowHide.Tab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue = show;
                }
                else if (item == this.Owner.CopyPasteItem)
                {
                    tab = this.Tools.CopyPaste.Tab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowCopyPasteGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowCopyPasteGDXTrue = show;
                }
                else if (item == this.Owner.ChartsItem)
                {
                    tab = this.Tools.Charts.Tab;
                    show = !BaseUni.SteuerungsDateiInformationen.ShowChartsGDXTrue;
                    BaseUni.SteuerungsDateiInformationen.ShowChartsGDXTrue = show;
                }
                if (show)
                {
                    // Showing a tab forces the bottom bar setting on. The toggle runs only while
                    // the setting is off, so here it always turns the bar on.
                    if (!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
                    {
                        BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue = this.Owner.ToggleCheck(this.Owner.BottomBarItem);
                    }
                    this.Owner.AddTab(this.Tools.TabBar, tab);
                    if (this.State.IsLoaded)
                    {
                        this.SetBottomBarHidden(false);
                    }
                    this.Tools.TabBar.PageContainer.Enabled = true;
                    this.Tools.TabBar.SelectTab(tab);
                }
                else
                {
                    this.Tools.TabBar.Items.Remove(tab);
                    // Removing the last tab hides the bottom bar, so no empty tab strip is left
                    // showing.
                    if (this.State.IsLoaded && this.Tools.TabBar.Items.Count == 0)
                    {
                        this.SetBottomBarHidden(true);
                    }
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12001", Severity.Normal, false);
            }
        }

        internal void FileList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.FileList.GetSelectedItem() != null
                    && this.FileList.GetSelectedItem().FilePath.ToUpper().EndsWith(".GDX")
                    && this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath))
                {
                    GdxPage page = this.Pages[this.FileList.GetSelectedItem().FilePath];
                    this.Tools.SetFile(this.FileList.GetSelectedItem().FilePath);
                    this.SymbolPane.Suspended = false;
                    this.LoadSymbols(false);
                    this.SymbolPane.Suspended = false;
                    page.Grid.Reset();
                    bool found = false;
                    string symbolName = page.CurrentSymbol;
                    // The loop stops at the first symbol whose name matches the page's current
                    // symbol. If none matches, the list keeps the selection made by LoadSymbols.
                    for (int i = 0; i < this.SymbolPane.SymbolList.Symbols.Length && !found; i++)
                    {
                        if (this.SymbolPane.SymbolList.Symbols[i].SymbolName != symbolName)
                        {
                            continue;
                        }
                        this.SymbolPane.SymbolList.SelectIndex(i);
                        this.SymbolPane.SymbolList.MarkedRow = page.SelectedRow;
                        this.SymbolPane.SymbolList.MarkedColumn = page.SelectedColumn;
                        this.SymbolPane.SymbolList.Markings = new List<GDXZeilenUndSpaltenMarkierungsStruct>
                        {
                            new GDXZeilenUndSpaltenMarkierungsStruct(page.SelectedRow + 1, page.SelectedColumn, page.SelectedRow + 1, page.SelectedColumn)
                        };
                        found = true;
                        if (page.Data.Symbols.ContainsKey(symbolName))
                        {
                            BratezaSymbolVereinfachtStruct symbol = page.Data.Symbols[symbolName];
                            if (page.SymbolViews.ContainsKey(symbol))
                            {
                                // Restores the saved view state of that symbol when the page has
                                // one.
                                page.SymbolViews[symbol].Restore();
                            }
                        }
                        else
                        {
                            // The remembered symbol is no longer in the file's data, so actions
                            // that need symbol data are turned off.
                            this.Owner.ExportItem.Enabled = false;
                            this.Owner.CopyItem.Enabled = false;
                            this.Owner.PrintItem.Enabled = false;
                            this.Owner.DiagramItem.Enabled = false;
                        }
                    }
                    this.SymbolPane.Suspended = true;
                    this.Pages[this.FileList.GetSelectedItem().FilePath].Grid.Refresh(sender, e);
                    ThreadingExtensions.AddControlSync(this.Owner.BottomSplit.Panel1, this.Tools.TabView);
                }
                // Runs for every selection, including non-GDX files and an empty selection, so the
                // layout always matches the list.
                this.RefreshView();
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12002", Severity.Normal, true);
            }
        }

        internal void PivotButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.FileList.GetSelectedItem() == null)
                {
                    return;
                }
                GdxPage page = this.Pages[this.FileList.GetSelectedItem().FilePath];
                // Only one of the pivot and the editor is open on a page at a time. A new one is
                // not created while either is shown.
                if (!page.ShowsEditor && !page.ShowsPivot)
                {
                    page.Pivot = new PivotPanel(page, this.Owner.ContentSplit.Panel1);
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12003", Severity.Normal, true);
            }
        }

        internal void EditorButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.FileList.GetSelectedItem() == null)
                {
                    return;
                }
                GdxPage page = this.Pages[this.FileList.GetSelectedItem().FilePath];
                if (!page.ShowsEditor && !page.ShowsPivot)
                {
                    page.Editor = new EditorPanel(page, this.Owner.ContentSplit.Panel1);
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12001a", Severity.Normal, true);
            }
        }

        internal void SaveImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.FileList.GetSelectedItem() != null)
                {
                    GdxPage page = this.Pages[this.FileList.GetSelectedItem().FilePath];
                    // Saves only when the chart view is the control currently hosted in the main
                    // panel.
                    if (this.Tools.MainHost.Panel1.Controls.Contains<Control>(page.Chart.View))
                    {
                        page.Chart.SaveImage_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving image", Severity.critical, true);
            }
        }

        internal void TreeViewItem_Click(object sender, EventArgs e)
        {
            try
            {
                BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue = this.Owner.ToggleCheck(this.Owner.TreeViewItem);
                // The setting is saved even before a document is loaded. RefreshView applies it
                // later through FileSplit.SetHidden.
                if (this.Owner.State.IsLoaded)
                {
                    this.Owner.FileSplit.SetHidden(!BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue);
                    this.RefreshView();
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15404", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Rename
        /// </summary>
        /// <param name="oldpath"></param>
        /// <param name="newpath"></param>
        internal void RenameFile(string oldpath, string newpath)
        {
            // An existing entry under the new path is dropped first, so the renamed item can be
            // added under that key.
            if (this.FileList.Items.Contains(newpath))
            {
                this.FileList.Items.Remove(newpath);
            }
            FileListControl.FileItem item = this.FileList.Items[oldpath];
            item.FilePath = newpath;
            // The temporary copy goes into the work directory under the new file name.
            item.TempPath = Path.Combine(this.WorkDirectory, FileTools.GetFileName(newpath));
            string directory = FileTools.GetDirectory(this.State.ProjectFile);
            FileTools.CheckPath(directory, newpath);
            string relativePath = FileTools.GetRelativePath(directory, newpath);
            item.RelativePath = relativePath;
            // The item is removed and added again so the list is keyed by the new path.
            this.FileList.Items.Remove(oldpath);
            this.FileList.Items.Add(item);
            if (this.Pages.ContainsKey(newpath))
            {
                this.Pages[newpath] = this.Pages[oldpath];
                // When the new path is already a key, its entries are overwritten rather than
                // added, because Add would throw on a duplicate key. The old keys are removed only
                // after the new ones point at the same page, reader and symbols.
                this.Readers[newpath] = this.Readers[oldpath];
                this.SymbolsOfFile[newpath] = this.SymbolsOfFile[oldpath];
            }
            else
            {
                this.Pages.Add(newpath, this.Pages[oldpath]);
                this.Readers.Add(newpath, this.Readers[oldpath]);
                this.SymbolsOfFile.Add(newpath, this.SymbolsOfFile[oldpath]);
            }
            this.Pages.Remove(oldpath);
            this.Pages[newpath].FilePath = newpath;
            this.Pages[newpath].Info.Path = Path.GetDirectoryName(newpath);
            this.Pages[newpath].Info.SetFileName(Path.GetFileName(newpath));
            this.Readers.Remove(oldpath);
            this.SymbolsOfFile.Remove(oldpath);
            this.FileList.Items[newpath].SetText(Path.GetFileName(newpath), true);
            this.FileList.Refresh();
            if (this.State.IsLoaded && this.FileList.GetSelectedItem() != null)
            {
                this.RefreshView();
            }
        }

        /// <summary>
        /// Rebuilds the whole viewer around the selected file. It sets IsLoaded first, so the later
        /// SetBottomBarHidden calls are not skipped. Each control is re-added only when its slot
        /// holds something else, so repeated calls do not re-parent controls that are already in
        /// place.
        /// </summary>
        internal void RefreshView()
        {
            string filepath = null;
            GdxPage page = null;
            int column = 0;
            GdxPage current = null;
            // Loading stays true until the end of this method. The two control updates are begun
            // here and ended in reverse order below.
            this.Owner.Loading = true;
            // On Windows the file split stays hidden during the first build. It is shown again at
            // the end of this method.
            if (!this.State.IsLoaded && Base.FileSystem == FileSystemEnum.Windows)
            {
                this.Owner.FileSplit.Visible = false;
            }
            this.State.IsLoaded = true;
            this.Owner.FileSplit.SetHidden(!BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue);
            if (this.FileList.GetSelectedItem() != null)
            {
                if (this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath) && this.Owner.ContentSplit.Panel1.Content != this.Tools.MainView)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.ContentSplit.Panel1, this.Tools.MainView);
                }
                this.Tools.MainView.Invalidate();
            }
            this.Owner.UpdateTitle();
            BaseNative.BeginControlUpdate(this.Owner.BottomSplit);
            BaseNative.BeginControlUpdate(this.Owner.BottomSplit.Panel1);
            if (this.Owner.SymbolLeistenLayout.Rows[0].Cells[1].Control != this.Owner.SymbolBar)
            {
                this.Owner.SymbolLeistenLayout.Add(this.Owner.SymbolBar, 1, 0);
            }
            if (Base.FileSystem == FileSystemEnum.Windows)
            {
                this.Owner.SymbolBar.Width = this.Owner.Width;
            }
            // A pending reload is run now so the rebuilt view shows current file contents.
            if (this.Owner.ReloadTimer.Pending)
            {
                this.Owner.ReloadTimer.Tick(this, null);
            }
            if (this.Owner.ContentSplit.Panel2.Content != this.SymbolPane.Layout)
            {
                ThreadingExtensions.AddControlSync(this.Owner.ContentSplit.Panel2, this.SymbolPane.Layout);
            }
            this.UpdateSymbolPane();
            if (this.Owner.BottomSplit.Panel1.Content != this.Tools.TabView)
            {
                ThreadingExtensions.AddControlSync(this.Owner.BottomSplit.Panel1, this.Tools.TabView);
            }
            // Selects the first file when none is selected, so a loaded document always shows a
            // page.
            if (this.State.IsLoaded && this.State.Document != null && this.FileList.Items.Count > 0)
            {
                if (this.FileList.GetSelectedItem() == null)
                {
                    this.FileList.SelectIndex(0);
                }
                filepath = this.FileList.GetSelectedItem().FilePath;
                if (this.Tools.GetCurrentFile() != filepath)
                {
                    this.Tools.SetFile(filepath);
                }
                if (this.Pages.ContainsKey(filepath))
                {
                    page = this.Pages[filepath];
                    // The bottom bar shows only when at least one tool tab is open and the setting
                    // allows it.
                    if (this.Tools.TabBar.Items.Count != 0 && BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue)
                    {
                        this.SetBottomBarHidden(false);
                    }
                    else
                    {
                        this.SetBottomBarHidden(true);
                    }
                    column = 0;
                    if (this.Tools.ColumnHeaderLayout.Rows[1].Cells[0].Control != page.ColumnHeader)
                    {
                        this.Tools.ColumnHeaderLayout.Add(page.ColumnHeader, 0, 1);
                    }
                    if (page.ColumnHeader.Width <= 1)
                    {
                        page.ColumnHeader.Visible = true;
                        // Setting the width to one less and then to the full width makes sure the
                        // value changes at least once, even when it already equals the layout
                        // width. For example, with a layout 800 wide the header goes to 799 and
                        // then to 800.
                        page.ColumnHeader.Width = this.Tools.ColumnHeaderLayout.Width - 1;
                        page.ColumnHeader.Width = this.Tools.ColumnHeaderLayout.Width;
                        this.Tools.ColumnHeaderLayout.Add(page.ColumnHeader, 0, 1);
                        page.ColumnHeader.Invalidate();
                    }
                    if (this.Tools.RowHeaderLayout.Rows[0].Cells[0].Control != page.RowHeader)
                    {
                        this.Tools.RowHeaderLayout.Add(page.RowHeader, 0, 0);
                    }
                    if (this.Tools.GridSplit.Panel2.Content != this.GridLayout)
                    {
                        ThreadingExtensions.AddControlSync(this.Tools.GridSplit.Panel2, this.GridLayout);
                    }
                    if (this.Tools.GridSplit.Panel1.Content != this.HeaderLayout)
                    {
                        ThreadingExtensions.AddControlSync(this.Tools.GridSplit.Panel1, this.HeaderLayout);
                    }
                    if (this.HeaderLayout.Rows[0].Cells[0].Control != page.HeaderGrid)
                    {
                        this.HeaderLayout.Add(page.HeaderGrid, 0, 0);
                    }
                    if (this.HeaderLayout.Rows[0].Cells[1].Control != page.HeaderGrid.ScrollBar)
                    {
                        this.HeaderLayout.Add(page.HeaderGrid.ScrollBar, 1, 0);
                    }
                    if (this.GridLayout.Rows[0].Cells[0].Control != page.Grid)
                    {
                        this.GridLayout.Add(page.Grid, 0, 0);
                    }
                    if (this.GridLayout.Rows[0].Cells[1].Control != page.Grid.ScrollBar)
                    {
                        this.GridLayout.Add(page.Grid.ScrollBar, 1, 0);
                    }
                    page.RowHeader.UpdateLayout();
                    // The column counter starts at 0 for each call and is passed by reference to
                    // the sizer.
                    page.GetSizer().AdjustColumns(ref column);
                }
            }
            this.FileList.Refresh();
            if (this.Owner.FileListHolder.Content != this.FileList.Control)
            {
                ThreadingExtensions.AddControlSync(this.Owner.FileListHolder, this.FileList.Control);
            }
            if (BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue)
            {
                if (!this.Owner.FileSplit.Panel1.Controls.Contains<Control>(this.State.FileBrowser.TreeView))
                {
                    ThreadingExtensions.AddControlSync(this.Owner.FileSplit.Panel1, this.State.FileBrowser.TreeView);
                }
            }
            else
            {
                this.Owner.FileSplit.SetHidden(true);
            }
            if (this.FileList.GetSelectedItem() != null && this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath))
            {
                current = this.Pages[this.FileList.GetSelectedItem().FilePath];
                if (this.SymbolPane.Layout.Rows[0].Cells[0].Control != null)
                {
                    // Suspended is lifted only while the page's tab and scroll position are
                    // restored, then set back.
                    this.SymbolPane.Suspended = false;
                    this.SymbolPane.Tabs.SelectIndex(current.SelectedTab);
                    this.SymbolPane.SymbolList.ScrollBar.Value = current.ScrollPosition;
                    this.SymbolPane.Suspended = true;
                }
                if (current.ShowsPivot && this.Owner.ContentSplit.Panel1.Content != current.Pivot.View)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.ContentSplit.Panel1, current.Pivot.View);
                }
                if (current.ShowsEditor && this.Owner.ContentSplit.Panel1.Content != current.Editor.View)
                {
                    ThreadingExtensions.AddControlSync(this.Owner.ContentSplit.Panel1, current.Editor.View);
                }
                if (current.ShowsChart)
                {
                    if (this.Tools.MainHost.Panel1.Content != current.Chart.View)
                    {
                        this.Tools.MainHost.Panel1.Content = current.Chart.View;
                    }
                }
                else if (this.Tools.MainHost.Panel1.Content != this.Tools.GridSplit)
                {
                    this.Tools.MainHost.Panel1.Content = this.Tools.GridSplit;
                }
            }
            else
            {
                // With no page selected, the content area is replaced by an empty panel in the
                // grid background color.
                this.Owner.ContentSplit.Panel1.Content = new Panel { BackgroundColor = SystemColors.GridViewBack };
            }
            if (this.SymbolPane.Layout.Rows[0].Cells[0].Control != this.SymbolPane.Header)
            {
                this.SymbolPane.Layout.Add(this.SymbolPane.Header, 0, 0);
            }
            if (this.SymbolPane.Layout.Rows[1].Cells[0].Control != this.SymbolPane.SymbolList.Layout)
            {
                this.SymbolPane.Layout.Add(this.SymbolPane.SymbolList.Layout, 0, 1);
            }
            if (this.SymbolPane.SymbolList.Layout.Rows[0].Cells[0].Control != this.SymbolPane.SymbolList)
            {
                this.SymbolPane.SymbolList.Layout.Add(this.SymbolPane.SymbolList, 0, 0);
            }
            if (this.SymbolPane.SymbolList != null)
            {
                this.SymbolPane.SymbolList.Refresh(this, null);
            }
            this.SymbolPane.Layout.Invalidate();
            this.SymbolPane.Tabs.PageContainer.Enabled = true;
            if (this.Owner.EditCommand != null)
            {
                this.Owner.EditButton.Enabled = false;
                this.Owner.EditCommand.Enabled = false;
            }
            this.Owner.Loading = false;
            BaseNative.EndControlUpdate(this.Owner.BottomSplit.Panel1);
            BaseNative.EndControlUpdate(this.Owner.BottomSplit);
            // Undoes the hiding done for the first load on Windows. The split is visible after
            // every call.
            this.Owner.FileSplit.Visible = true;
        }

		internal void ExpandGrid()
        {
            bool flag = this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath);
            if (flag)
            {
                this.Pages[this.FileList.GetSelectedItem().FilePath].Grid.ExpandAll();
            }
        }

        internal void CollapseGrid()
        {
            bool flag = this.Pages.ContainsKey(this.FileList.GetSelectedItem().FilePath);
            if (flag)
            {
                this.Pages[this.FileList.GetSelectedItem().FilePath].Grid.CollapseAll();
            }
        }
	}
}
