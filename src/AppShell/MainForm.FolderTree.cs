namespace AppShell
{
    using TabStrips;

    internal partial class MainForm
    {
        // The tree of the local folders, under the "Folder Structure" tab of the side.
        internal TalroDor.Explorer.LocalFolderTree FolderTree;

        // The file tab in front, or null.
        internal TabStrip.StripTab CurrentFile => KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();

        /// <summary>
        /// The side's "Folder Structure" tab with the tree of the local folders. Views built again
        /// (View / Refresh, zoom, font size) take the same tree, which then works through their
        /// workspace.
        /// </summary>
        void AddFolderStructure()
        {
            WorkspaceCore.Workspace workspace = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            TabStrip.StripTab tab = new TabStrip.StripTab(workspace.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF, "Folder Structure", "Folder Structure", null);
            EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(workspace.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF, tab);
            if (FolderTree == null)
                new TalroDor.Explorer.LocalFolderTree(this, workspace);
            else
                FolderTree.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
            tab.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content = FolderTree.mainLayout;
        }
    }
}
