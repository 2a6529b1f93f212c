using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TabStrips
{
    internal partial class TabCollection
    {
        // The comparer decides how tab keys (file paths) are matched in ItemsByKey.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TabCollection(StringComparer comparer)
        {
            Items = new List<TabStrip.StripTab>();
            ItemsByKey = new Dictionary<string, TabStrip.StripTab>(comparer);
        }
    }
}
