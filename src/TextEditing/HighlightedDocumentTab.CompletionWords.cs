using System.Collections.Generic;

namespace TextEditing
{
    internal partial class HighlightedDocumentTab
    {
        /// <summary>The words the completion popup shows; dropped when the popup closes.</summary>
        internal List<string> CompletionList;
    }
}
