using System.Collections.Generic;
using GmsManager;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        internal partial class WorkspaceTreeNode
        {
            /// <summary>
            /// The top node of the base file path, shown with text, expanded and without children
            /// yet; the owner's rows take it when they are rebuilt.
            /// </summary>
            internal WorkspaceTreeNode(WorkspaceTree owner, string path, string text)
            {
                DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD = path;
                KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = text;
                AJLLKNCFHMJMLEFBONNEMJECDPAJNMDPGCBO = path;
                JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB = true;
                IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                // The top nodes are the tree's base files, which show the base file image (the node
                // is not yet among them while it is made).
                GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = FileImageKeys.Base;
            }
        }
    }
}
