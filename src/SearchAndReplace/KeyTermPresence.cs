using System;
using System.Collections.Generic;

namespace WorkspaceCore
{
    /// <summary> Whether a line holds one of the key terms of a search. </summary>
    internal enum KeyTermPresence
    {
        KFJNMGNONPJBHGNMCFELLFOCMMJOHKFPKEAB,
        PBMCHLPGDOBMMLOAONOONHEDFOLKHBDLJCICN
    }
}

namespace SearchAndReplace
{
    /// <summary> Number of whole-word matches of a term. </summary>
    internal static class WholeWordCounter
    {
        internal static int KAHEKKFNLLIAOACLJGCCGNKMMHCOGEHLGLIJ(System.Text.RegularExpressions.MatchCollection matches)
        {
            return matches.Count;
        }
    }

    /// <summary> Looks for the key terms in a line next to a hit. </summary>
    internal static class CCNGGLGGGJCHMPDNFKGGCLNGFGNAEPEHBNE
    {
        internal static WorkspaceCore.KeyTermPresence GFNLMOKBAENGNBILBBJGDDFKPKJGGNJHPMPD(List<string> keyTerms, string line)
        {
            foreach (string term in keyTerms)
            {
                if (line.IndexOf(term, StringComparison.InvariantCultureIgnoreCase) > -1)
                    return WorkspaceCore.KeyTermPresence.PBMCHLPGDOBMMLOAONOONHEDFOLKHBDLJCICN;
            }
            return WorkspaceCore.KeyTermPresence.KFJNMGNONPJBHGNMCFELLFOCMMJOHKFPKEAB;
        }
    }

    /// <summary> Compares the result of a line check with the one looked for. </summary>
    internal static class ManagementClassManager
    {
        internal static bool OEHJINAMJAEGFGFBFBCBGJHHHKABEAPAAILO(WorkspaceCore.KeyTermPresence found, WorkspaceCore.KeyTermPresence wanted)
        {
            return found == wanted;
        }
    }
}
