using System.Collections.Generic;
using GmsManager;

namespace LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD
{
    internal partial class WorkspaceTree
    {
        internal partial class MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD
        {
            // The parts of a node under the names the local folder tree gives them: the nodes
            // above it (the top node first, null for a top node), the nodes below it known to
            // each of them, its own children, its image, whether it is open, and the path it
            // stands for.
            internal MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD[] Owners => MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB;
            internal Dictionary<string, MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD> Descendants => OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA;
            internal Dictionary<string, MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD> Children { get => IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC; set => IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = value; }
            internal FileImageKeys ImageKey { get => GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC; set => GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = value; }
            internal bool IsExpanded { get => JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB; set => JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB = value; }
            internal string RootPath => DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
        }
    }
}
