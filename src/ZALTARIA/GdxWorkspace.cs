namespace ZALTARIA
{
    /// <summary>
    /// The GDX side of the workspace under the name its callers use (the file controller's field,
    /// the search, the grid and the chart table hold it under this type): the open GDX files,
    /// their tab strip and the tool tabs. Its body stands in src/GmsGdx/GdxFileManager.cs.
    /// </summary>
    internal class GdxWorkspace : GmsGdx.GdxFileManager
    {
        internal GdxWorkspace(AppShell.MainForm owner, AppShell.FileController controller)
            : base(owner, controller)
        {
        }

        // The tool panel, which works on the page of the selected file.
        internal GdxToolPanel Viewer => DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;
    }
}
