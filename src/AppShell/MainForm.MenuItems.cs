namespace AppShell
{
    using Eto.Forms;
    using GmsManager;

    /// <summary>
    /// File and Edit menu items that the menu builders assign and the key-binding texts update.
    /// </summary>
    internal partial class MainForm : MainFormKlasse
    {
        internal ButtonMenuItem newFileMenuItem, openFileMenuItem, saveFileMenuItem, saveFileAsMenuItem, saveAllFilesMenuItem,
            closeFileMenuItem, closeAllFilesMenuItem, closeAllFilesButCurrentMenuItem, recentProjectsMenuItem,
            copyMenuItem, cutMenuItem, pasteMenuItem;
    }
}
