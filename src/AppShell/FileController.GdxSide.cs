namespace AppShell
{
    internal partial class FileController
    {
        // The GDX side of the workspace: the open GDX files, their tab strip and the tool tabs.
        internal ZALTARIA.GdxWorkspace IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
    }
}
