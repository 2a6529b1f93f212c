namespace VALDAREN
{
    /// <summary>
    /// Asks, before pasting cells that hold element names, whether the names are ignored or
    /// considered; the answer is read from the dialog after it closes.
    /// </summary>
    internal class PasteNamesModePrompt
    {
        internal ZALTARIA.CopyValuesModeDialog WertEinfuegeTyp;

        internal void sb()
        {
            WertEinfuegeTyp.ShowModal();
        }
    }
}
