using System.Collections.Generic;

namespace GmsManager
{
    public partial struct BRATEZASetNamesAndSubSetsStruct
    {
        /// <summary> The set, its subsets as given and the same subset names upper-cased. </summary>
        public string SetName;
        public HashSet<string> subsetNames;
        public HashSet<string> subsetNamesUpper;
    }

    public partial struct HauptDomainAndSubSetsStruct
    {
        /// <summary> The main domains of the set, its subsets and its aliases. </summary>
        public List<string> HauptDomains;
        public HashSet<string> SubSets;
        public string[] Aliases;
    }
}
