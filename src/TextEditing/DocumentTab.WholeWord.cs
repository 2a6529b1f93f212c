using System;
using System.Collections.Generic;
using System.IO;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>Whole-word test of a hit (PruefeGanzesWort under the name its callers use).</summary>
        internal static GmsManager.GanzesWortTrueEnum AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(object text, int position, int wortLaenge, bool pluralErlaubt)
            => PruefeGanzesWort(text, position, wortLaenge, pluralErlaubt);
    }
}
