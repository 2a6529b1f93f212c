using System.Collections.Generic;

namespace GmsPrepare
{
    // The set tables of a data file, as the constructor fills them.
    internal partial struct SetDomainPreparation
    {
        // Every symbol of the file by name.
        internal Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> SymbolDictionary;
        // Each one-dimensional set and alias with its parent domains, subsets and aliases.
        internal Dictionary<string, GmsManager.HauptDomainAndSubSetsStruct> DomainsAndSubSets;
        internal string[] SetNames;
        // The element numbers of each set (and its aliases), when read.
        internal Dictionary<string, int[]> SetElementIndices;
    }
}
