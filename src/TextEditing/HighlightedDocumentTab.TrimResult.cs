namespace TextEditing
{
    internal partial class HighlightedDocumentTab : DocumentTab
    {
        /// <summary>What trimming did to the preceding declaration block.</summary>
        internal enum BlockTrimResult
        {
            /// <summary>Left in place or only shortened; trimming stops.</summary>
            Behalten = 0,
            /// <summary>Removed completely; trimming goes on with the block before it.</summary>
            Entfernt = 1
        }
    }
}
