namespace GmsManager
{
    /// <summary>
    /// Event data of a file list whose selection a tab strip follows.
    /// </summary>
    internal static class FileListControl
    {
        internal class SelectionEventArgs : System.EventArgs
        {
            // Index of the selected file.
            internal int Index;
        }
    }
}
