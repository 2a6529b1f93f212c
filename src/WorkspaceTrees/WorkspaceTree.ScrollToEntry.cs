using System.Linq;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        // The base file whose "Called by files..." menu was built last; a click in that menu opens
        // the calling file with it.
        internal string KonnektorForRootSelection;

        /// <summary>
        /// The node directly above the selected row; null for a top node (a base file).
        /// </summary>
        internal WorkspaceTreeNode StackentryParent
        {
            get
            {
                WorkspaceTreeNode node = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
                return node == null || node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null ? null : node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB.LastOrDefault();
            }
        }

        /// <summary>
        /// Scrolls the tree so that the node's row is the first one shown.
        /// </summary>
        internal void ScrollToEntry(WorkspaceTreeNode node)
        {
            int index = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(node);
            if (index < 0)
                return;
            DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA = index;
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
        }
    }
}
