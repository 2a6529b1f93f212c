namespace ZALTARIA
{
    internal partial class JPFDCFJIKOIKIFNCGGGGEBMIKPIDIBFKENAE
    {
        // The list of the GDX search results, shown in the search results tab.
        internal GmsManager.Search.SearchResultsPanel OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH;
    }
}
