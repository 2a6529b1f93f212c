namespace SetElementLists
{
    /// <summary>
    /// Host of the set-element lists of a GDX view: the GDX file whose elements the lists show,
    /// and the sizes the lists are placed with (set by the main form from the screen resolution).
    /// </summary>
    internal partial class ElementListsHost
    {
        // Height of the caption row above the lists, and the gap below it.
        internal static int NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM = 20;
        internal static int KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO = 1;

        // The GDX file; its element list (the UELs) is what the lists search in first.
        internal GdxFileAccess.GdxReaderWriter OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;

        // One element list per domain of the symbol shown.
        internal DomainElementList[] OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC;
        // Domains on the columns (for variables and equations the level/marginal column is the
        // extra domain after the last one), the position of every domain, the element chosen in
        // each domain (-1: none), and the domains on the rows.
        internal int[] CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
        internal int[] DFGOMFAPJHMLAOFHOFCONFBICAHDIHAELFIG;
        internal int[] NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC;
        internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
    }
}
