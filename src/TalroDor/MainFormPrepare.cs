using System;
using System.IO;
using Eto.Forms;

namespace TalroDor
{
    internal partial class MainFormPrepare : GmsManager.MainFormKlasse
    {
        #region OnKeyDown
        /// <summary>
        /// Maps one logical key command to an action on the part that is currently shown, GDX or
        /// GMS. Most editor commands do nothing while GDX is active or when no tab or editor exists
        /// for the selected key. Any exception is reported, not rethrown, so a failing command
        /// cannot break key handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // No command runs while key handling is turned off or before Manager exists. The
                // early return also skips the prefix timer restart.
                if (!KeyHandlingEnabled)
                    return;
                if (Manager == null)
                    return;

                // The flag is cleared on every key so that only the search and replace commands
                // below leave it set. Those cases set it again before they touch the search bar,
                // so code reacting to that setup can tell it came from a keyboard command.
                GmsManager.Base.CtrlFOderRPressed = false;

                // Emacs prefix: restart the waiting timer on every further key
                if (GmsManager.Base.EmacsXPressed
                    && e.KeyEventRel != KeyEventRelEnum.Select
                    && e.KeyEventRel != KeyEventRelEnum.Alt
                    && e.KeyEventRel != KeyEventRelEnum.Shift)
                {
                    // Setting Enabled to false and then true restarts the timer's interval, so the
                    // Emacs prefix stays armed while further keys arrive. Select, Alt and Shift
                    // are left out, so pressing a modifier alone does not extend the wait.
                    EmacsXTimer.Enabled = false;
                    EmacsXTimer.Enabled = true;
                }

                String key;
                switch (e.KeyEventRel)
                {
                    case KeyEventRelEnum.Help:
                        HelpClick(this, null);
                        break;

                    case KeyEventRelEnum.NewFile:
                        Manager.NewFileClick(this, null);
                        break;

                    case KeyEventRelEnum.OpenFile:
                        Manager.OpenFileClick(this, null);
                        break;

                    case KeyEventRelEnum.SaveFile:
                        Manager.SaveFileClick(this, null);
                        break;

                    case KeyEventRelEnum.SaveFileAs:
                        Manager.SaveFileAsClick(this, null);
                        break;

                    case KeyEventRelEnum.SaveAllFiles:
                        Manager.SaveAllFilesClick(this, null);
                        break;

                    case KeyEventRelEnum.SelectAll:
                        Manager.SelectAllClick(this, null);
                        break;

                    case KeyEventRelEnum.SearchNext:
                        if (Manager.GdxActive)
                            Manager.GdxPart.SearchNextOrPrevious(true);
                        else
                            Manager.GmsPart.SearchNextOrPrevious(true);
                        break;

                    case KeyEventRelEnum.SearchPrevious:
                        if (Manager.GdxActive)
                            Manager.GdxPart.SearchNextOrPrevious(false);
                        else
                            Manager.GmsPart.SearchNextOrPrevious(false);
                        break;

                    case KeyEventRelEnum.CloseTab:
                        {
                            if (Manager.GdxActive)
                            {
                                if (Manager.GdxPart.FileTabs.GetSelectedTab() != null)
                                {
                                    Manager.CloseTab(Manager.GdxPart.FileTabs.GetSelectedTab().Key, null, false, true, false);
                                }
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            // A GMS tab without a FileInfos entry is still closed, but with null
                            // file info. GDX tabs are always closed with null.
                            if (Manager.GmsPart.FileInfos.ContainsKey(key))
                            {
                                Manager.CloseTab(key, Manager.GmsPart.FileInfos[key], false, true, false);
                            }
                            else
                            {
                                Manager.CloseTab(key, null, false, true, false);
                            }
                            break;
                        }

                    case KeyEventRelEnum.CloseAllTabs:
                        // The two flags are exclusive, so only the tabs of the part that is
                        // currently shown are closed. CloseProjectType.DontClose keeps the project
                        // open.
                        Manager.CloseAllTabs(!Manager.GdxActive, Manager.GdxActive, GmsManager.CloseProjectType.DontClose, false, null);
                        break;

                    case KeyEventRelEnum.Refresh:
                        RefreshClick(this, null);
                        break;

                    case KeyEventRelEnum.Gms_Button:
                        GmsButtonClick(this, null);
                        break;

                    case KeyEventRelEnum.Gdx_Button:
                        GdxButtonClick(this, null);
                        break;

                    case KeyEventRelEnum.RunProject:
                        ProjectRunner.RunProjectClick(this, null);
                        break;

                    case KeyEventRelEnum.StopProjectRun:
                        ProjectRunner.StopProjectRunClick(this, null);
                        break;

                    case KeyEventRelEnum.Compile:
                        ProjectRunner.CompileClick(this, null);
                        // This is the only command that marks the event as handled, so every other
                        // command leaves the key free for further processing.
                        e.Handled = true;
                        break;

                    case KeyEventRelEnum.Undo:
                        UndoClick(this, null);
                        break;

                    case KeyEventRelEnum.Redo:
                        RedoClick(this, null);
                        break;

                    case KeyEventRelEnum.InsertKey:
                        // The insert or overwrite mode is a global flag, and each press flips it.
                        GmsManager.Base.InsertKeyToggledTrue = !GmsManager.Base.InsertKeyToggledTrue;
                        break;

                    case KeyEventRelEnum.DeclSelected:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            // The selected tab may have no editor entry, so the lookup is checked
                            // before indexing to avoid a KeyNotFoundException.
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.GmsPart.Editors[key].GotoDeclaration();
                            break;
                        }

                    case KeyEventRelEnum.SearchOne:
                        {
                            // Search in the current file
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.GdxActive)
                            {
                                // AllFilesOption is checked for null before the GDX scope options
                                // are changed. When it is null, only the focus step runs.
                                if (GdxSearchBar.AllFilesOption != null)
                                {
                                    GdxSearchBar.AllFilesOption.SetSelected(false);
                                    GdxSearchBar.SymbolsOption.SetSelected(false);
                                    GdxSearchBar.CurrentFileOption.SetSelected(true);
                                    GdxSearchBar.RecordsOption.SetSelected(false);
                                    GdxSearchBar.DirectoryOption.SetSelected(false);
                                }
                                GdxSearchBar.SearchTextBox.Focus();
                            }
                            else
                            {
                                // The search bar is moved on top first if the setting says it is
                                // not there. After that, an already open bar is toggled through
                                // ShowHideClick before the scope is set.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                                }
                                if (GmsSearchBar.IsOpen)
                                {
                                    GmsSearchBar.ShowHideClick(this, null);
                                }
                                // The scope options are set one by one, and UpdateState runs
                                // before ScopeOptionClick, so the bar's state reflects the new
                                // selection when the scope handler reads it.
                                GmsSearchBar.AllFilesOption.SetSelected(false);
                                GmsSearchBar.DirectoryOption.SetSelected(false);
                                GmsSearchBar.CurrentFileOption.SetSelected(true);
                                GmsSearchBar.UpdateState();
                                GmsSearchBar.ScopeOptionClick(GmsSearchBar.CurrentFileOption, null);
                                GmsSearchBar.SearchTextBox.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SearchAllInBase:
                        {
                            // Search in all files
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.GdxActive)
                            {
                                // This uses the same null guard on AllFilesOption as the
                                // current-file search. Only the all-files option is selected here.
                                if (GdxSearchBar.AllFilesOption != null)
                                {
                                    GdxSearchBar.AllFilesOption.SetSelected(true);
                                    GdxSearchBar.SymbolsOption.SetSelected(false);
                                    GdxSearchBar.CurrentFileOption.SetSelected(false);
                                    GdxSearchBar.RecordsOption.SetSelected(false);
                                    GdxSearchBar.DirectoryOption.SetSelected(false);
                                }
                                GdxSearchBar.SearchTextBox.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                                }
                                if (GmsSearchBar.IsOpen)
                                {
                                    GmsSearchBar.ShowHideClick(this, null);
                                }
                                GmsSearchBar.AllFilesOption.SetSelected(true);
                                GmsSearchBar.DirectoryOption.SetSelected(false);
                                GmsSearchBar.CurrentFileOption.SetSelected(false);
                                GmsSearchBar.UpdateState();
                                GmsSearchBar.ScopeOptionClick(GmsSearchBar.AllFilesOption, null);
                                GmsSearchBar.SearchTextBox.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SearchDir:
                        {
                            // Search in the directory
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.GdxActive)
                            {
                                // Unlike the other two search scopes, this GDX branch has no null
                                // guard on AllFilesOption.
                                GdxSearchBar.AllFilesOption.SetSelected(false);
                                GdxSearchBar.SymbolsOption.SetSelected(false);
                                GdxSearchBar.CurrentFileOption.SetSelected(false);
                                GdxSearchBar.RecordsOption.SetSelected(false);
                                GdxSearchBar.DirectoryOption.SetSelected(true);
                                GdxSearchBar.SearchTextBox.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                                }
                                if (GmsSearchBar.IsOpen)
                                {
                                    GmsSearchBar.ShowHideClick(this, null);
                                }
                                GmsSearchBar.AllFilesOption.SetSelected(false);
                                GmsSearchBar.DirectoryOption.SetSelected(true);
                                GmsSearchBar.CurrentFileOption.SetSelected(false);
                                GmsSearchBar.UpdateState();
                                GmsSearchBar.ScopeOptionClick(GmsSearchBar.DirectoryOption, null);
                                GmsSearchBar.SearchTextBox.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ReplaceNext:
                        {
                            // This returns rather than breaks when the button is disabled, so
                            // CtrlFOderRPressed stays false for this key. The check runs before
                            // the GdxActive test, so it reads the GMS search bar even while the
                            // GDX part is shown.
                            if (!GmsSearchBar.ReplaceNextButton.Enabled)
                            {
                                return;
                            }
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                            {
                                Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                            }
                            if (GmsSearchBar.IsOpen)
                            {
                                // An open bar walks the user through the missing inputs first: an
                                // empty search text gets focus, then an empty replace text. Only
                                // when both are filled in does the key perform a replacement.
                                if (GmsSearchBar.SearchTextBox.Text == "")
                                {
                                    GmsSearchBar.UpdateState();
                                    GmsSearchBar.SearchTextBox.Focus();
                                }
                                else if (GmsSearchBar.ReplaceTextBox.Text == "")
                                {
                                    GmsSearchBar.ReplaceTextBox.Focus();
                                }
                                else
                                {
                                    GmsSearchBar.ReplaceNextClick(this, null);
                                }
                            }
                            else
                            {
                                // A closed bar is opened with current-file scope and an empty
                                // replace field, and focus goes to that field. No replacement
                                // happens on this key press, so the first press only prepares the
                                // bar.
                                GmsSearchBar.ShowHideClick(this, null);
                                GmsSearchBar.AllFilesOption.SetSelected(false);
                                GmsSearchBar.CurrentFileOption.SetSelected(true);
                                GmsSearchBar.UpdateState();
                                GmsSearchBar.ScopeOptionClick(GmsSearchBar.CurrentFileOption, null);
                                GmsSearchBar.ReplaceTextBox.Text = "";
                                GmsSearchBar.ReplaceTextBox.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ReplaceAll:
                        {
                            // This returns rather than breaks when the button is disabled, so
                            // CtrlFOderRPressed stays false for this key. The check runs before
                            // the GdxActive test, so it reads the GMS search bar even while the
                            // GDX part is shown.
                            if (!GmsSearchBar.ReplaceAllButton.Enabled)
                            {
                                return;
                            }
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                            {
                                Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                            }
                            if (GmsSearchBar.IsOpen)
                            {
                                // The same staged order as ReplaceNext applies here: the search
                                // text comes first, then the replace text, and only then Replace
                                // All runs.
                                if (GmsSearchBar.SearchTextBox.Text == "")
                                {
                                    GmsSearchBar.UpdateState();
                                    GmsSearchBar.SearchTextBox.Focus();
                                }
                                else if (GmsSearchBar.ReplaceTextBox.Text == "")
                                {
                                    GmsSearchBar.ReplaceTextBox.Focus();
                                }
                                else
                                {
                                    GmsSearchBar.ReplaceAllClick(this, null);
                                }
                            }
                            else
                            {
                                // A closed bar is only prepared here, with current-file scope and
                                // an empty replace field. Replace All runs on a later press.
                                GmsSearchBar.ShowHideClick(this, null);
                                GmsSearchBar.AllFilesOption.SetSelected(false);
                                GmsSearchBar.CurrentFileOption.SetSelected(true);
                                GmsSearchBar.UpdateState();
                                GmsSearchBar.ScopeOptionClick(GmsSearchBar.CurrentFileOption, null);
                                GmsSearchBar.ReplaceTextBox.Text = "";
                                GmsSearchBar.ReplaceTextBox.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ZoomLarge:
                    case KeyEventRelEnum.ZoomSmall:
                        {
                            // Zoom +/-
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            // A single case serves both zoom keys. True means zoom in and false
                            // means zoom out.
                            Manager.GmsPart.Editors[key].Editor.Zoom(e.KeyEventRel == KeyEventRelEnum.ZoomLarge);
                            break;
                        }

                    case KeyEventRelEnum.CreateDumpFileOfBase:
                        Manager.GmsPart.CreateDumpFile();
                        break;

                    case KeyEventRelEnum.OpenDumpFile:
                        {
                            // The companion file is chosen by the extension passed along with the
                            // selected tab's key. These file commands use the GMS tabs even while
                            // GDX is active.
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            Manager.GmsPart.OpenCompanionFile(Manager.GmsPart.FileTabs.GetSelectedTab().Key, ".dmp");
                            break;
                        }

                    case KeyEventRelEnum.OpenOrCreateGckFile:
                        {
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            // A tab with no FileInfos entry has no file path, so it opens nothing
                            // and creates nothing.
                            if (!Manager.GmsPart.FileInfos.ContainsKey(key))
                            {
                                break;
                            }
                            if (File.Exists(Path.Combine(Path.GetFileNameWithoutExtension(Manager.GmsPart.FileInfos[key].FilePath), ".gck")))
                            {
                                Manager.GmsPart.OpenCompanionFile(key, ".gck");
                            }
                            else
                            {
                                Manager.GmsPart.CreateGckFile(key);
                            }
                            break;
                        }

                    case KeyEventRelEnum.OpenListFile:
                        {
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            Manager.GmsPart.OpenCompanionFile(Manager.GmsPart.FileTabs.GetSelectedTab().Key, ".lst");
                            break;
                        }

                    case KeyEventRelEnum.OpenLogFile:
                        {
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            Manager.GmsPart.OpenCompanionFile(Manager.GmsPart.FileTabs.GetSelectedTab().Key, ".log");
                            break;
                        }

                    case KeyEventRelEnum.ShowHideTreeView:
                        if (Manager.GdxActive)
                            Manager.GdxPart.ToggleTreeView(this, null);
                        else
                            Manager.GmsPart.ToggleTreeView(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideSetParVar:
                        if (Manager.GdxActive)
                            Manager.GdxPart.ToggleSetParVar(this, null);
                        else
                            Manager.GmsPart.ToggleSetParVar(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideFormatting:
                        if (Manager.GdxActive)
                            Manager.GdxPart.ViewButtonClick(GdxFormattingButton, null);
                        else
                            Manager.GmsPart.ToggleFormatting(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideSearchResults:
                        if (Manager.GdxActive)
                            Manager.GdxPart.ViewButtonClick(GdxSearchResultsButton, null);
                        else
                            Manager.GmsPart.ToggleSearchResults(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideBottomTab:
                        if (Manager.GdxActive)
                            Manager.GdxPart.ToggleBottomTab(this, null);
                        else
                            Manager.GmsPart.ToggleBottomTab(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGMSSearchBarOnTop:
                        Manager.GmsPart.ToggleSearchBarOnTop(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGMSErrors:
                        Manager.GmsPart.ToggleErrors(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXStatistics:
                        // The GDX view panels are toggled through the same handler as their
                        // buttons, so the button state and the panel stay in step.
                        Manager.GdxPart.ViewButtonClick(GdxStatisticsButton, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXSorting:
                        Manager.GdxPart.ViewButtonClick(GdxSortingButton, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXCopyPaste:
                        Manager.GdxPart.ViewButtonClick(GdxCopyPasteButton, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXShowHide:
                        Manager.GdxPart.ViewButtonClick(GdxShowHideButton, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXCharts:
                        Manager.GdxPart.ViewButtonClick(GdxChartsButton, null);
                        break;

                    case KeyEventRelEnum.OpenCloseCurrentCodeFolding:
                        Manager.GmsPart.OpenCloseCurrentCodeFolding();
                        break;

                    case KeyEventRelEnum.JumpToNextError:
                    case KeyEventRelEnum.JumpToPreviousError:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            // A single case serves both directions. The argument is true when
                            // jumping backwards.
                            Manager.GmsPart.Editors[key].JumpToError(e.KeyEventRel == KeyEventRelEnum.JumpToPreviousError);
                            break;
                        }

                    case KeyEventRelEnum.HideCurrentBlock:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.GmsPart.Editors[key].HideCurrentBlock();
                            break;
                        }

                    case KeyEventRelEnum.HideSelectedLines:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.GmsPart.Editors[key].HideSelectedLines();
                            break;
                        }

                    case KeyEventRelEnum.HideCurrentStatement:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.GmsPart.Editors[key].HideCurrentStatement();
                            break;
                        }

                    case KeyEventRelEnum.QuitSearchOperation:
                        if (Manager.GdxActive)
                            GdxSearchBar.CancelSearchClick(this, null);
                        else
                            GmsSearchBar.CancelSearchClick(this, null);
                        break;

                    case KeyEventRelEnum.CloseGmsManager:
                        Close();
                        break;

                    case KeyEventRelEnum.CloseAllTabsButCurrent:
                        Manager.CloseAllTabsButCurrentClick(this, null);
                        break;

                    case KeyEventRelEnum.SelectTreeView:
                        {
                            // Focus the file tree
                            if (Manager.GdxActive)
                            {
                                // The tree is switched on only when the setting says it is hidden.
                                // The toggle is not used as a plain switch, so a visible tree
                                // stays visible.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue)
                                {
                                    Manager.GdxPart.ToggleTreeView(this, null);
                                }
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGMSTrue)
                                {
                                    Manager.GmsPart.ToggleTreeView(this, null);
                                }
                            }
                            // On GMS state the tree panel gets focus when another left tab is
                            // selected. When the file list page is already showing, focus goes
                            // straight to its tree view. This check always reads the GMS part,
                            // even when the GDX part is active.
                            if (!ReferenceEquals(Manager.GmsPart.LeftTabs.GetSelectedTab(), Manager.GmsPart.FileListPage))
                            {
                                Manager.GmsPart.FileTreePanel.Focus();
                            }
                            else
                            {
                                Manager.GmsPart.FileTreePanel.TreeView.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SelectSetParVar:
                        {
                            // Focus the SetParVar list
                            if (Manager.GdxActive)
                            {
                                // As with the tree view, the panel is shown only if it is hidden.
                                // Focus then goes to its list.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue)
                                {
                                    Manager.GdxPart.ToggleSetParVar(this, null);
                                }
                                Manager.GdxPart.SetParVarPanel.List.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSetParVarGMSTrue)
                                {
                                    Manager.GmsPart.ToggleSetParVar(this, null);
                                }
                                Manager.GmsPart.SetParVarPanel.List.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SelectSearchResults:
                        {
                            // Focus the search results
                            if (Manager.GdxActive)
                            {
                                // The GDX part handles this through its own method. It ignores the
                                // GMS visibility settings.
                                Manager.GdxPart.FocusSearchResults();
                                break;
                            }
                            // The bottom bar and then the search results page are switched on if
                            // the settings say they are hidden. Only after that is the page
                            // selected and its list focused, so focus is never given to a hidden
                            // control.
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
                            {
                                Manager.GmsPart.ToggleBottomTab(this, null);
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue)
                            {
                                Manager.GmsPart.ToggleSearchResults(this, null);
                            }
                            Manager.GmsPart.BottomTabControl.SelectTab(Manager.GmsPart.SearchResultsPage);
                            Manager.GmsPart.SearchResultsList.Focus();
                            break;
                        }

                    case KeyEventRelEnum.SelectErrors:
                        {
                            // Focus the error list
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            // The bottom bar and then the errors page are switched on if they are
                            // hidden, before the page is selected and the list is focused.
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
                            {
                                Manager.GmsPart.ToggleBottomTab(this, null);
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue)
                            {
                                Manager.GmsPart.ToggleErrors(this, null);
                            }
                            Manager.GmsPart.BottomTabControl.SelectTab(Manager.GmsPart.ErrorsPage);
                            Manager.GmsPart.ErrorsList.Focus();
                            break;
                        }

                    case KeyEventRelEnum.SelectWorkingArea:
                        if (Manager.GdxActive)
                            Manager.GdxPart.FocusWorkingArea();
                        else
                            Manager.GmsPart.FocusWorkingArea();
                        break;

                    case KeyEventRelEnum.JumpToPreviousTab:
                        if (Manager.GdxActive)
                            Manager.GdxPart.FileTabs.SelectPreviousTab();
                        else
                            Manager.GmsPart.FileTabs.SelectPreviousTab();
                        break;

                    case KeyEventRelEnum.JumpToNextTab:
                        if (Manager.GdxActive)
                            Manager.GdxPart.FileTabs.SelectNextTab();
                        else
                            Manager.GmsPart.FileTabs.SelectNextTab();
                        break;

                    case KeyEventRelEnum.SplitScreen:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            var splitTab = Manager.GmsPart.Editors[key];
                            if (splitTab.SplitHorizontal || splitTab.SplitVertical)
                            {
                                splitTab.UnsplitClick(this, null);
                            }
                            break;
                        }

                    case KeyEventRelEnum.ChangePrimaryScreen:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.GmsPart.Editors[key].ChangePrimaryScreenClick(this, null);
                            break;
                        }

                    case KeyEventRelEnum.SecondaryPageDown:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            var pageTab = Manager.GmsPart.Editors[key];
                            var scrollBar = pageTab.SecondaryView.VerticalScrollBar;
                            // The new scroll value is clamped to Maximum, so paging at the end of
                            // the file stays on the last page. For example, with Value 900, a page
                            // size of 200 and Maximum 1000, the result is 1000, not 1100.
                            scrollBar.Value = GmsManager.MathBase.Min(scrollBar.Value + scrollBar.GetPageSize(), scrollBar.Maximum);
                            // The position is stored on the tab after the clamp, so the value kept
                            // is the one the scroll bar actually accepted.
                            pageTab.SecondaryScrollPosition = scrollBar.Value;
                            // The secondary view is redrawn by the refresh timer, not right away,
                            // so the timer is switched on to pick up the new position.
                            pageTab.Editor.RefreshTimer.Enabled = true;
                            break;
                        }

                    case KeyEventRelEnum.UnsplitScreen:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            var unsplitTab = Manager.GmsPart.Editors[key];
                            if (unsplitTab.SplitHorizontal || unsplitTab.SplitVertical)
                            {
                                return;
                            }
                            unsplitTab.SplitClick(this, null);
                            break;
                        }

                    case KeyEventRelEnum.SplitAndUnsplitScreen:
                        {
                            if (Manager.GdxActive)
                            {
                                break;
                            }
                            if (Manager.GmsPart.FileTabs.GetSelectedTab() == null)
                            {
                                break;
                            }
                            key = Manager.GmsPart.FileTabs.GetSelectedTab().Key;
                            if (!Manager.GmsPart.Editors.ContainsKey(key))
                            {
                                break;
                            }
                            var toggleTab = Manager.GmsPart.Editors[key];
                            if (toggleTab.SplitHorizontal || toggleTab.SplitVertical)
                            {
                                toggleTab.UnsplitClick(this, null);
                            }
                            else
                            {
                                toggleTab.SplitClick(this, null);
                            }
                            break;
                        }

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a command ends up here, is reported with this code and is not
                // thrown further.
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0233", GmsManager.Severity.Normal, false);
            }
        }
        #endregion
    }
}
