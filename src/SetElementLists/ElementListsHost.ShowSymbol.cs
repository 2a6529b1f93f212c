using System.Runtime.CompilerServices;

namespace SetElementLists
{
    internal partial class ElementListsHost
    {
        // The GDX view the lists belong to; set by the view that creates the host.
        internal ZALTARIA.GdxPage view;

        /// <summary> Sizes from the screen resolution: the caption row grows with the factor. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
        {
            NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM = (int)(20 * Eto.Drawing.Fonts.ScreenResolutionFactor);
        }

        /// <summary> For a newly shown symbol: one element list per domain, captioned with the domain. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HNFBGDHDECFKAOKHMKHHBLMNDIGNILMJGHNF(GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            if (OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC != null)
            {
                foreach (DomainElementList old in OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC)
                {
                    old.Dispose();
                }
            }
            OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC = new DomainElementList[symbol.Domains.Length];
            for (int d = 0; d < symbol.Domains.Length; d++)
            {
                OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[d] = new DomainElementList(this, view, symbol.Domains[d]);
                OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[d].sortIndex = d;
            }
            PlaceLists();
        }

        /// <summary> Fills every list with the elements of its domain in the data source. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void JCBFBBELJKCMDJDKADJHAGGDDCFGBFBJMHNO()
        {
            SymbolViews.SymbolViewData data = view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            if (OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC == null || data == null || data.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG == null)
            {
                return;
            }
            for (int d = 0; d < OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC.Length && d < data.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.Length; d++)
            {
                OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[d].SetItems(data.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[d], null);
            }
        }

        /// <summary>
        /// Shows the symbol anew: reloadLists fills the element lists again, changed tells that
        /// the values shown were changed (the file's changed mark follows the undo histories of its
        /// symbols and is not set here), keepPosition puts the grid back to the given column and row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NAOFJAEBHGFIPCFJLFAMNAHOEIBDJLGPNAPF(int column, int row, bool reloadLists, bool changed, bool keepPosition)
        {
            // At the kept position the marked cells stay marked; the view takes them back.
            if (keepPosition)
            {
                view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM ??= view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI?.ToArray();
            }
            view.UpdateView(reloadLists, keepPosition);
            if (keepPosition)
            {
                view.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = column;
                view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = row;
            }
        }

        /// <summary> After values changed in the grid: the same refresh, at the grid's position. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(int column, int row, bool reloadLists, bool changed, bool keepPosition)
        {
            NAOFJAEBHGFIPCFJLFAMNAHOEIBDJLGPNAPF(column, row, reloadLists, changed, keepPosition);
        }
    }
}
