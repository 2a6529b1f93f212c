namespace TextEditing
{
    internal partial class HighlightedDocumentTab
    {
        // The symbol the statement at the cursor belongs to, as the completion last found it.
        internal GmsManager.BratezaSymbolVereinfachtStruct BratezaSymbolIST;
    }
}
