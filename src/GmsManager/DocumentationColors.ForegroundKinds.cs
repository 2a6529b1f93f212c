using System.Collections.Generic;

namespace GmsManager
{
    internal static partial class DocumentationColors
    {
        /// <summary> The kinds that have a text colour, as a set; filled by Initialize. </summary>
        internal static HashSet<HighlightKind> ForegroundKinds;
    }
}
