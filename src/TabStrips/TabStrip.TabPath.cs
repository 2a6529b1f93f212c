namespace TabStrips
{
    internal partial class TabStrip
    {
        internal partial class StripTab
        {
            // The full path of the tab's file, as the local folder tree reads it.
            internal string FullPath => JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG;
        }
    }
}
