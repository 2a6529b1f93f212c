using Eto.Forms;

namespace SetElementLists
{
    internal partial class ElementListsHost
    {
        // The element lists side by side, one column per domain; the last column takes the rest.
        internal TableLayout SetListsLayout;

        /// <summary>
        /// Puts the element lists in a strip and, when the view is the one the tool panel shows,
        /// places the strip above the results (the first panel of the chart/table splitter).
        /// </summary>
        internal void PlaceLists()
        {
            SetListsLayout = new TableLayout(OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC.Length + 1, 1);
            SetListsLayout.SetColumnScale(OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC.Length, true);
            for (int d = 0; d < OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC.Length; d++)
            {
                SetListsLayout.Add(OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[d].hostPanel, d, 0);
            }
            ZALTARIA.GdxToolPanel tools = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK();
            if (tools != null && tools.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == view)
            {
                GmsManager.ThreadingExtensions.AddControlSync(tools.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, SetListsLayout);
            }
        }
    }
}
