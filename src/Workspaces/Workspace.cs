namespace Workspaces {
    internal partial class Workspace {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool CloseProjects(bool closeEditorFiles, bool closeGdxFiles, GmsManager.CloseProjectType closeType, bool keepCurrent, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null)] string projectName) {
            // Shared by every CloseDocument call below, so one "apply to all" answer from the user
            // covers the remaining documents.
            bool answerForAll = false;
            // Reset on entry so a cancel from an earlier call does not stop this one. Once it is
            // set during this call, every later step is skipped.
            closeCancelled = false;

            string currentPath;
            // Without keepCurrent no tab is spared. With it, the selected tab of whichever view is
            // active is left open.
            if (!keepCurrent) {
                currentPath = "";
            } else if (gdxViewActive) {
                currentPath = GdxView.Tabs.GetSelectedTab() == null ? "" : GdxView.Tabs.GetSelectedTab().FilePath;
            } else {
                currentPath = Editor.Tabs.GetSelectedTab() == null ? "" : Editor.Tabs.GetSelectedTab().FilePath;
            }

            if (closeEditorFiles) {
                for (int i = 0; i < Editor.Tabs.Items.Count; i++) {
                    // After a cancel the loop keeps running but closes nothing more.
                    if (closeCancelled || Editor.Tabs.Items[i].FilePath == currentPath) {
                        continue;
                    }
                    // A null projectName closes every tab. Otherwise only tabs whose project has
                    // that name are closed, and tabs with no project stay open.
                    if (projectName == null || (Editor.Tabs.Items[i].Project != null && Editor.Tabs.Items[i].Project.Name == projectName)) {
                        CloseDocument(Editor.Tabs.Items[i].FilePath, ref answerForAll);
                    }
                }
            }

            if (closeGdxFiles && GdxView.Tabs != null && GdxView.Tabs.Items != null) {
                for (int m = 0; m < GdxView.Tabs.Items.Count; m++) {
                    if (!closeCancelled && GdxView.Tabs.Items[m].FilePath != currentPath) {
                        CloseDocument(GdxView.Tabs.Items[m].FilePath, ref answerForAll);
                    }
                }
            }

            // CloseForm only runs the per-document close prompts and reports the outcome. Nothing
            // is disposed and nothing is reset.
            if (closeType == GmsManager.CloseProjectType.CloseForm) {
                return !closeCancelled;
            }

            if (!closeCancelled && closeGdxFiles && GdxView.GdxFiles != null) {
                foreach (GdxModel.GdxDocument gdxFile in GdxView.GdxFiles.Values) {
                    if (gdxFile.FilePath == currentPath) {
                        continue;
                    }
                    // This blocks the calling thread, polling every 10 ms, until the loader stops.
                    // A loader that is already cancelling is not waited for, so the document can
                    // be disposed while it is still winding down.
                    while (gdxFile.Loader != null && !gdxFile.Loader.CancellationPending && gdxFile.Loader.IsBusy) {
                        System.Threading.Thread.Sleep(10);
                    }
                    // Disposed documents stay in GdxFiles. The collection is only replaced later,
                    // and only when keepCurrent is false.
                    gdxFile.Dispose();
                    GdxView.Tabs.Strip.Invalidate();
                }
            }

            if (closeEditorFiles && !closeCancelled) {
                if (Editor.Projects != null) {
                    System.Collections.Generic.List<ProjectModel.Project> projects = new System.Collections.Generic.List<ProjectModel.Project>();
                    if (projectName == null) {
                        foreach (ProjectModel.Project project in Editor.Projects.Values) {
                            projects.Add(project);
                        }
                    } else if (Editor.Projects.ContainsKey(projectName)) {
                        projects.Add(Editor.Projects[projectName]);
                    }

                    // Only CloseProject disposes project objects here. With other close types the
                    // projects are left to the reset further down.
                    if (closeType == GmsManager.CloseProjectType.CloseProject) {
                        // The list is walked from the end so RemoveAt(w) never shifts an item that
                        // has not been visited yet.
                        for (int w = projects.Count - 1; w >= 0; w--) {
                            ProjectModel.Project project = projects[w];
                            projects.RemoveAt(w);
                            // Inside this branch the second argument is always true.
                            Editor.CloseProject(project, closeType == GmsManager.CloseProjectType.CloseProject, currentPath);
                            if (!keepCurrent) {
                                project.Dispose();
                            }
                        }
                    }
                }

                if (Editor.OpenFiles != null) {
                    // The keys are copied first so the dictionary can change while files are being
                    // closed. The ContainsKey check then skips entries that are already gone.
                    string[] keys = new string[Editor.OpenFiles.Count];
                    int index = 0;
                    foreach (string key in Editor.OpenFiles.Keys) {
                        keys[index++] = key;
                    }

                    foreach (string key in keys) {
                        if (!Editor.OpenFiles.ContainsKey(key)) {
                            continue;
                        }
                        DocumentModel.OpenDocument document = Editor.OpenFiles[key];
                        if (document.FilePath != currentPath
                            && (projectName == null || (document.GetProject() != null && document.GetProject().Name == projectName))) {
                            Editor.CloseFile(document.FilePath, document.GetProject(), false);
                            document.Dispose();
                        }
                        Editor.Tabs.Strip.Invalidate();
                    }
                }

                if (projectName == null) {
                    // With the default close type, the tabs and navigation history are kept even
                    // when all projects are closed.
                    if (closeType != default(GmsManager.CloseProjectType)) {
                        Editor.Tabs.Items = new TabControls.TabCollection(GmsManager.Base.stringComparer);
                        Editor.Tabs.Reset();
                        Editor.Navigation.BackButton.Enabled = false;
                        Editor.Navigation.ForwardButton.Enabled = false;
                        Editor.Navigation.History = new System.Collections.Generic.List<NavigationModel.NavigationBar.NavigationEntry>();
                        // The file-level Positions map below is built without this comparer, so
                        // its key matching can differ from these maps.
                        Editor.Navigation.Positions = new System.Collections.Generic.Dictionary<string, NavigationModel.NavigationBar.NavigationEntry>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                        Editor.Navigation.FileNavigation.History = new System.Collections.Generic.List<NavigationModel.NavigationBar.NavigationEntry>();
                        Editor.Navigation.FileNavigation.Positions = new System.Collections.Generic.Dictionary<string, NavigationModel.NavigationBar.NavigationEntry>();
                        if (Editor.Navigation.FileNavigation.BackButton != null) {
                            Editor.Navigation.FileNavigation.BackButton.Enabled = false;
                        }
                        if (Editor.Navigation.FileNavigation.ForwardButton != null) {
                            Editor.Navigation.FileNavigation.ForwardButton.Enabled = false;
                        }
                    }

                    Editor.ErrorPanel.Caption = "Errors";
                    Editor.SearchPanel.Caption = "Search Results";
                    Editor.ErrorGrid.DataSource = null;
                    Editor.SearchGrid.DataSource = null;
                    Editor.ProjectExplorer.Tree.Reset();
                    Editor.ProjectExplorer.Tree.AddButton.Enabled = true;

                    // With keepCurrent, the collections and symbol view still hold the kept
                    // document, so they are not replaced.
                    if (!keepCurrent) {
                        Editor.SymbolView.Grid.SelectedSymbol = null;
                        Editor.SymbolView.Grid.FilterBox.Enabled = true;
                        Editor.SymbolView.CurrentFile = null;
                        Editor.SymbolView.CurrentSymbol = null;
                        if (closeType != default(GmsManager.CloseProjectType)) {
                            Editor.Projects = new System.Collections.Generic.Dictionary<string, ProjectModel.Project>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                        }
                        Editor.OpenFiles = new System.Collections.Generic.Dictionary<string, DocumentModel.OpenDocument>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                    }
                }
            }

            if (closeGdxFiles && !closeCancelled) {
                if (!keepCurrent) {
                    if (GdxView.Tabs != null) {
                        GdxView.Tabs.Items = new TabControls.TabCollection(GmsManager.Base.stringComparer);
                    }
                    if (GdxView.SymbolView != null) {
                        GdxView.SymbolView.Grid.SelectedSymbol = null;
                        GdxView.SymbolView.Grid.FilterBox.Enabled = true;
                        GdxView.SymbolView.CurrentFile = null;
                        GdxView.SymbolView.CurrentSymbol = null;
                        GdxView.SymbolView.Grid.DataSource = null;
                    }
                    GdxView.SymbolCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct>>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                    GdxView.SymbolInfos = new System.Collections.Generic.Dictionary<string, SymbolModel.SymbolInfo>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                    GdxView.GdxFiles = new System.Collections.Generic.Dictionary<string, GdxModel.GdxDocument>((System.Collections.Generic.IEqualityComparer<string>)GmsManager.Base.stringComparer);
                } else if (GdxView.Tabs != null) {
                    GdxView.SymbolView.RefreshEnabled = false;
                    for (int index = GdxView.Tabs.Items.Count - 1; index >= 0; index--) {
                        TabControls.TabStrip.TabItem tab = GdxView.Tabs.Items[index];
                        if (tab.FilePath != currentPath) {
                            GdxView.CloseFile(tab.FilePath);
                        }
                        GdxView.Tabs.Strip.Invalidate();
                    }
                    GdxView.SymbolView.RefreshEnabled = true;
                }
            }

            // Forces a collection after the bulk dispose, so the memory freed from closed
            // documents is reclaimed now.
            System.GC.Collect();

            // Temporary files are deleted only when the close went through and a non-default close
            // type was given.
            if (!closeCancelled && closeType != default(GmsManager.CloseProjectType)) {
                if (System.IO.Directory.Exists(tempDirectory)) {
                    FileHelper.DeleteDirectory(tempBaseDirectory, tempDirectory);
                }
                // Cleared even when the directory no longer exists, so later code does not keep
                // using the stale path.
                tempDirectory = "";

                if (Editor.Navigation != null && Editor.Navigation.BackButton != null) {
                    Editor.Navigation.BackButton.Enabled = false;
                }
                if (Editor.Navigation != null && Editor.Navigation.BackButton != null
                    && Editor.Navigation.FileNavigation != null && Editor.Navigation.FileNavigation.BackButton != null) {
                    Editor.Navigation.FileNavigation.BackButton.Enabled = false;
                }
                Editor.Navigation.OpenButton.Enabled = true;
            }

            // Refresh only the view that is active.
            if (gdxViewActive) {
                GdxView.UpdateControls();
            } else {
                Editor.UpdateControls();
            }
            // Returns true unless the user cancelled at some prompt during this call.
            return !closeCancelled;
        }
    }
}
