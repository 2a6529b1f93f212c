using System.Runtime.CompilerServices;

namespace SetElementLists
{
    internal partial class ElementListsHost
    {
        /// <summary> The view is released: its element lists go with it. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            if (OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC != null)
            {
                foreach (DomainElementList list in OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC)
                {
                    list.Dispose();
                }
            }
            OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC = null;
        }
    }
}
