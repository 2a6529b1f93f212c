using System.Collections.Generic;
using System.Linq;

namespace SetElementLists
{
    internal partial class ElementListsHost
    {
        /// <summary>
        /// The elements chosen in the lists become the filter of the data source (per domain, the
        /// chosen keys); the values are then prepared again and show only the records of them.
        /// </summary>
        internal void ApplyChosenElements()
        {
            SymbolViews.SymbolViewData data = view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            GmsManager.BratezaSymbolVereinfachtStruct symbol = data.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
            // A set over more than one domain (p(i,i)) is chosen per domain, as "*" domains are:
            // the selection finds a domain by its name.
            GmsManager.BratezaSymbolVereinfachtStruct named = symbol;
            named.Domains = symbol.Domains.Select(n => symbol.Domains.Count(m => m == n) > 1 ? "*" : n).ToArray();
            var chosen = new List<GmsManager.SetInformationenImPanelSelektiertStruct>();
            for (int d = 0; d < OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC.Length; d++)
            {
                DomainElementList list = OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[d];
                bool[] marks = list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM;
                int[] keys = marks == null ? new int[0] : Enumerable.Range(0, System.Math.Min(marks.Length, list.itemIndices.Length)).Where(r => marks[r]).Select(r => list.itemIndices[list.ItemAt(r)]).ToArray();
                // A list with nothing chosen leaves its domain unfiltered; "*" domains go by the
                // name the selection gives them.
                string name = named.Domains[d] == "*" ? VALDAREN.GdxTableGrid.IHIPONPNNBOFOLCCMPIMAMBNMNDINMOJFIOI(symbol.SymbolNameNoUpper, d) : symbol.Domains[d].ToString();
                if (keys.Length > 0)
                {
                    chosen.Add(new GmsManager.SetInformationenImPanelSelektiertStruct(name, keys));
                }
            }
            new ZALTARIA.PanelSelectionFilter(data).ApplyPanelSelection(named, chosen);
            view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Refresh(0, 0, false);
        }
    }
}
