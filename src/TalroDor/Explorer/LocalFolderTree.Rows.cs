using System.Collections.Generic;
using Eto.Forms;
using GmsManager;
using FolderNode = WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode;
using FolderWatcher = AppShell.FileWatcher;

namespace TalroDor.Explorer
{
    internal partial class LocalFolderTree
    {
        // Folders the watchers reported changed since the last refresh; a null entry asks for
        // the roots to be read again.
        private HashSet<string> changedFolders;

        // First stage of the change debounce: every watcher event arms it, its tick hands over
        // to refreshTimer.
        private UITimer changeTimer;

        /// <summary>
        /// The tree of the local folders of the main form: the roots (drives, or the top folders
        /// of "/"), each closed, and the watcher of the disks; folders are read and watched once
        /// they are opened.
        /// </summary>
        internal LocalFolderTree(AppShell.MainForm mainForm, WorkspaceCore.Workspace workspace)
            : base(mainForm, workspace, TreeViewTyp.Jobs)
        {
            // The roots are made as nodes of the form's folder tree, so it is this one from now.
            mainForm.FolderTree = this;
            this.folderWatchers = new Dictionary<string, FolderWatcher>(GmsManager.Base.stringComparer);
            this.changedFolders = new HashSet<string>(GmsManager.Base.stringComparer);
            // Both stages in milliseconds: the code gives none, 500 each is chosen.
            this.changeTimer = new UITimer { Interval = 500 };
            this.changeTimer.Elapsed += this.OnChangeTimerTick;
            this.refreshTimer = new UITimer { Interval = 500 };
            this.refreshTimer.Elapsed += this.OnRefreshTimerTick;
            this.RefreshRoots(false);
        }

        // The tree's parts under the names this tree gives them.
        private AppShell.MainForm mainWindow => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal Dictionary<string, FolderNode> rootNodes { get => IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF; set => IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF = value; }
        internal List<FolderNode> visibleNodes => HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB;
        private UITimer redrawTimer => FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF;
        private AppShell.VerticalScrollBarControl verticalScrollBar => ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        private int scrollOffset { get => DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA; set => DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA = value; }
        internal int IndexOfNode(FolderNode node) => POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ(node);
        private void RebuildVisibleNodes() => CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
        private void Redraw() => CEPALCIGACFKOAGBIBMDFBMNMDEAGNEBIMCF();

        /// <summary>
        /// The row, already moved into view, becomes the selected one.
        /// </summary>
        private void ScrollToRow(int row) => GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(row);
    }
}
