namespace ZALTARIA
{
    internal partial class GdxToolPanel
    {
        // The list of the GDX search results, shown in the search results tab.
        internal GmsManager.Search.SearchResultsPanel OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH;
    }
}
