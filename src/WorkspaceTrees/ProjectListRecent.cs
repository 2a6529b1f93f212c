/*
 * Builds and maintains a workspace tree control. The private builder reads a fixed-width listing
 * file for one project and rebuilds that project node's children from it. It then adds further
 * existing files from the project's own list under the first entry. File-change events queue paths
 * into a list and enable changeTimer, whose tick hands over to processTimer. Initialize creates
 * the lists, timers, menus, scroll bars and layout that the other members read, so it has to run
 * first. Errors inside the builder and the change and redraw handlers are caught, then logged with
 * fixed codes or dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Eto.Forms;
using GmsManager;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree : Drawable
    {
        /// <summary>
        /// Rebuilds the children of node p for project newSubFile. Each listing line is fixed
        /// width: columns 0-5 hold a 1-based entry number, 6-15 a type, 21-26 the 1-based number of
        /// the parent entry, and column 55 onward a path. paths maps each accepted 0-based entry
        /// number to its tree node, so later lines can attach under earlier ones; a line whose
        /// parent was never accepted is dropped. newFilename is not read.
        /// </summary>
        private void LFLGFBLIGFNCBHLIJGJNOOAKHHAMJAIPDFIE(ref WorkspaceTreeNode p, string newFilename, string currentFilename, string newSubFile, string secondSubfile)
        {
            Dictionary<int, WorkspaceTreeNode> paths = new Dictionary<int, WorkspaceTreeNode>();
            try
            {
                var P1 = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[newSubFile];
                // If the listing file is absent, p is left untouched, including its old children
                // and the node list.
                if (!File.Exists(Path.Combine(P1.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), secondSubfile)))
                {
                    return;
                }
                string[] t1 = File.ReadAllLines(Path.Combine(P1.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), secondSubfile), GmsManager.Base.TextFileFormatEncoding);

                // Takes every existing child of p out of the node list
                // HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB, except the one keyed by
                // P1.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD. Any exception here is ignored, so the
                // rebuild goes on.
                try
                {
                    foreach (var v1 in p.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA)
                    {
                        if (v1.Key == P1.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                        {
                            continue;
                        }
                        HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Remove(v1.Value);
                    }
                }
                catch (Exception)
                {
                }
                // maxSort is read from p before its dictionaries are replaced below, and every
                // node created afterwards gets this same value.
                int maxSort = POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ(p);
                p.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, WorkspaceTreeNode>(GmsManager.Base.stringComparer);
                p.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = new Dictionary<string, WorkspaceTreeNode>(GmsManager.Base.stringComparer);
                int maxTr = -5;
                // Records each file placed during this rebuild. Seeding the set with newSubFile
                // stops the project from being added as its own child.
                p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH = new HashSet<string>(GmsManager.Base.stringComparer);
                p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Add(newSubFile);
                foreach (var a1 in t1)
                {
                    // Example: a line starting "000003" gives l1 = 2. A line shorter than 16
                    // characters or a non-numeric column throws, which ends the whole rebuild
                    // through the outer handler.
                    int l1 = Int32.Parse(a1.Substring(0, 6)) - 1;
                    if (a1.Substring(6, 10).Trim() == "EXIT")
                    {
                        continue;
                    }
                    // Only entry numbers strictly greater than every earlier accepted one are
                    // used, so repeated or out-of-order lines are skipped. The start value of -5
                    // lets the first line through. EXIT lines are skipped before this check and so
                    // do not raise maxTr.
                    if (l1 <= maxTr)
                    {
                        continue;
                    }
                    maxTr = l1;
                    int tr = Int32.Parse(a1.Substring(21, 6)) - 1;
                    // A parent column of 000000 gives tr = -1 and marks a root entry, which maps
                    // to the node stored for newSubFile in IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF. A
                    // missing key or a repeated l1 logs Error 0507 and stops the rebuild.
                    if (tr == -1)
                    {
                        try
                        {
                            paths.Add(l1, IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[newSubFile]);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0507", Severity.Normal, false);
                            return;
                        }
                    }
                    // The path text from column 55 is resolved against the project and
                    // currentFilename. A null result skips the line, but maxTr has already moved
                    // past it.
                    var gsl1 = AppShell.PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(P1.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, currentFilename, a1.Substring(55));
                    var t2 = AppShell.PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, P1.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, currentFilename, gsl1);
                    if (t2 == null)
                    {
                        continue;
                    }
                    // b5 is true when this file was placed earlier in this rebuild or is
                    // newSubFile itself.
                    var b5 = p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Contains(t2);
                    p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Add(t2);

                    if (paths.ContainsKey(tr))
                    {
                        // On a first sighting, a new node is built under the parent found in
                        // paths[tr]. The parent is passed by ref and written back into paths, so
                        // later children attach to the returned value. Example: a line with entry
                        // 000005 and parent column 000003 gives l1 = 4 and tr = 2, and its node
                        // hangs under the node of entry 3.
                        if (!b5)
                        {
                            // Failures in the path helpers or in node construction are logged as
                            // Error 0504, without the exception object, and end the rebuild. A
                            // repeated l1 in paths.Add is caught first and logged as Error 0508.
                            try
                            {
                                string currentProjectSubFile = AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(currentFilename, t2);
                                AppShell.PathTools.HBGGNFEKJJLBGGLPCEPLMLOMJJHHDCMNEBJI(currentFilename, t2);
                                var r3 = paths[tr];
                                WorkspaceTreeNode pj3 = new WorkspaceTreeNode(this, ref r3, t2, currentProjectSubFile, newSubFile, maxSort, false);
                                paths[tr] = r3;
                                pj3.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = AppShell.PathTools.EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, t2);
                                try
                                {
                                    paths.Add(l1, pj3);
                                }
                                catch (Exception ex)
                                {
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0508", Severity.Normal, false);
                                    return;
                                }
                                continue;
                            }
                            catch
                            {
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error 0504", Severity.Normal, false);
                                return;
                            }
                        }

                        // A file already seen is not created twice. Unless it equals
                        // p.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, its entry reuses the node under
                        // that key in p's OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA dictionary, so its
                        // own children can attach there. If the key is absent, the entry is
                        // dropped.
                        if (t2 != p.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD)
                        {
                            try
                            {
                                if (p.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.ContainsKey(t2))
                                {
                                    paths.Add(l1, p.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA[t2]);
                                }
                            }
                            catch (Exception ex)
                            {
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0508b", Severity.Normal, false);
                                return;
                            }
                        }
                    }
                }

                // Adds files from P1.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO that are not yet placed
                // and exist on disk directly under entry 0, flagged with
                // FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL = true. This needs paths[0]: if no line
                // with entry number 000001 was accepted, the lookup throws and the outer handler
                // ends the loop.
                foreach (var a2 in P1.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO)
                {
                    if (p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Contains(a2))
                    {
                        continue;
                    }
                    if (!File.Exists(a2))
                    {
                        continue;
                    }
                    p.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Add(a2);
                    string currentSubfile = AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(currentFilename, a2);
                    var pj5 = paths[0];
                    WorkspaceTreeNode pj4 = new WorkspaceTreeNode(this, ref pj5, a2, currentSubfile, newSubFile, maxSort, false);
                    paths[0] = pj5;
                    pj4.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = AppShell.PathTools.EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, a2);
                    pj4.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from anywhere above are logged as Error 0505 only while
                // LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL is set; otherwise they are dropped.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0505", Severity.Normal, false);
                }
            }
        }

        /// <summary>
        /// Acts only while changeTimer is enabled: it turns changeTimer off and processTimer on,
        /// handing queued change events over to processTimer. Exceptions are ignored.
        /// </summary>
        internal virtual void ChangeTimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                if (changeTimer.Enabled)
                {
                    changeTimer.Enabled = false;
                    processTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues the changed path, recreating the list if it is null, and enables changeTimer.
        /// Processing then happens on a later timer tick rather than inside the watcher callback.
        /// The same path can be queued more than once. Errors are logged as TV1081.
        /// </summary>
        internal virtual void FileWatcher_Changed(object sender, GmsManager.FileSystemEventArgs e)
        {
            try
            {
                if (GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB == null)
                {
                    GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB = new List<string>();
                }
                GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB.Add(e.FolderFile);
                changeTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1081", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Must run before the timers, the change queue and SelectedProject are used, since it
        /// creates what they read. Calling it again replaces the change queue and the node list
        /// with empty lists.
        /// </summary>
        internal void Initialize(WorkspaceCore.Workspace parent, Panel tableLayoutPanel1)
        {
            this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = parent;
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = parent.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF = new Dictionary<string, WorkspaceTreeNode>(GmsManager.Base.stringComparer);
            GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);

            // Drag-and-drop handling goes to handlers on the object taken from the parent
            // workspace.
            DragEnter += DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL;
            DragDrop += DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH;
            AllowDrop = true;

            cM.Items.Add("Open", ImageAndFontBase.SymbolLeistenImages["openfolder"], project_openProjectClick);

            CM_AddToProject = new ButtonMenuItem();
            CM_AddToProject.Text = "Add to Project...";
            cMAddToProject = new ContextMenu();
            cMAddToProject.Items.Add(CM_AddToProject);

            // Redraw timer, handled by DAOPBGJKLAJGGNMKFIJOFAJADGKFAMMBCOOG, which disables it
            // after each tick.
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF = new UITimer();
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Elapsed += DAOPBGJKLAJGGNMKFIJOFAJADGKFAMMBCOOG;
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Interval = 1d;

            POCPEFJJLAAJAOIHPPNFIGAMOMKPKAKJKBMN = new List<string>();
            MGMBAOMBAJDKFFOGMDOGMLAIEEACHGLNNOAP = new List<string>();
            GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB = new List<string>();
            NHGPMCFKFIBOOKDFKILHPADOFLPNCKENPDLN = new List<string>();

            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new AppShell.CustomScrollBar(this);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new AppShell.VerticalScrollBarControl(this);

            // Column 0 holds this control and takes all extra width; column 1 holds the vertical
            // scroll bar.
            mainLayout = new TableLayout(2, 1);
            mainLayout.SetColumnScale(0, true);
            mainLayout.Add(this, 0, 0);
            mainLayout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);

            var size = tableLayoutPanel1.Size;
            // Widths are set only when the panel reports a width above -1. The horizontal bar then
            // gets the panel width less scrollBarWidth, for example 380 for a 400-wide panel and a
            // scrollBarWidth of 20.
            if (size.Width > -1)
            {
                size = tableLayoutPanel1.Size;
                KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Width = size.Width - scrollBarWidth;
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = scrollBarWidth;
            }

            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll += PPKIHGEBCFMHIAGICGPBLCIOGKAIPBPFMIMM;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += JFGCJBEAMABADILDEMNHCMDEKLAAGKKAJDGN;

            fileWatcher = new AppShell.FileWatcher();

            KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO = new UITimer();
            KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO.Interval = GmsManager.Base.FileSystem == FileSystemEnum.Linux ? 1 : 100;
            KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO.Elapsed += BGFPIMIHFEPACJDMLOODLKMOMIKPJLCMMANB;

            HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB = new List<WorkspaceTreeNode>();
            pathDone = new HashSet<string>(GmsManager.Base.stringComparer);

            MouseDoubleClick += IFPDGGNNILCLIDLMPBIMHOHIAKFEBPOMBKIG;
        }

        /// <summary>
        /// Logs watcher errors as DW1001 and does nothing else.
        /// </summary>
        private void FileWatcher_Error(object sender, GmsManager.ErrorEventArgs e)
        {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e.Exception, "Error DW1001", Severity.Normal, false);
        }

        /// <summary>
        /// Returns the node at the index given by PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN(). An index
        /// outside the node list makes List&lt;T&gt; throw ArgumentOutOfRangeException, which is
        /// not caught here.
        /// </summary>
        internal WorkspaceTreeNode SelectedProject
        {
            get
            {
                return HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
            }
        }

        /// <summary>
        /// Tick handler of the redraw timer. It stops itself, then re-enables the timer of the same
        /// name on FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA when that reference is set, so that object
        /// gets its own tick. Invalidate then schedules this control's repaint. Errors are logged
        /// as Error 15601.
        /// </summary>
        private void DAOPBGJKLAJGGNMKFIJOFAJADGKFAMMBCOOG(object sender, EventArgs e)
        {
            try
            {
                FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = false;

                if (FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA != null)
                {
                    FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
                }

                Invalidate();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15601", Severity.Normal, false);
            }
        }
    }
}
