using System.Collections.Generic;
using GmsManager;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        internal partial class WorkspaceTreeNode
        {
            // The parts of a node under the names the local folder tree gives them: the nodes
            // above it (the top node first, null for a top node), the nodes below it known to
            // each of them, its own children, its image, whether it is open, and the path it
            // stands for.
            internal WorkspaceTreeNode[] Owners => MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB;
            internal Dictionary<string, WorkspaceTreeNode> Descendants => OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA;
            internal Dictionary<string, WorkspaceTreeNode> Children { get => IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC; set => IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = value; }
            internal FileImageKeys ImageKey { get => GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC; set => GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = value; }
            internal bool IsExpanded { get => JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB; set => JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB = value; }
            internal string RootPath => DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
        }
    }
}
