using System.IO;
using Eto.Forms;

namespace GmsManagerPrepare.Dialogs
{
    /// <summary>
    /// Lets the user pick a folder; the chosen folder, or null on cancel, comes back in folder.
    /// </summary>
    internal class FolderChooser
    {
        internal void ChooseFolder(Control owner, ref string folder, bool startInFolder)
        {
            SelectFolderDialog dialog = new SelectFolderDialog();
            // The dialog opens in the given folder when it asks so and that folder exists.
            if (startInFolder && folder != null && Directory.Exists(folder))
                dialog.Directory = folder;
            DialogResult result = DialogResult.Cancel;
            GmsManager.ThreadingExtensions.SyncWithUI(owner, () => result = dialog.ShowDialog(owner));
            folder = result == DialogResult.Ok ? dialog.Directory : null;
        }
    }
}
