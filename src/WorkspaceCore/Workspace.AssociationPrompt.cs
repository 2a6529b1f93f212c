using Eto.Forms;

namespace WorkspaceCore
{
    internal partial class Workspace
    {
        /// <summary>
        /// Asks whether a file that is a base file of its own may be associated to another base
        /// file; the caller runs it on the UI thread and goes on only on Yes.
        /// </summary>
        DialogResult AskReplaceBase(string folderFile)
        {
            return MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "The file " + folderFile + " is a base file. If you want to associate it to another base file, it will not be visible as a base file anymore. \nDo you want to change the associated base file anyway?", "Associating a base file with another base file", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
        }
    }
}
