namespace TabStrips
{
    internal partial class TabStrip
    {
        internal partial class StripTab
        {
            // The working copy of the tab's file in the GDX side's working folder.
            internal string TempPath;
        }
    }
}
