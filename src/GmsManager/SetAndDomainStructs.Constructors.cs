/*
 * Constructors for two partial structs that store each argument as given in the matching struct
 * member.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GmsManager
{
    public partial struct BRATEZASetNamesAndSubSetsStruct
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRATEZASetNamesAndSubSetsStruct(string SetNameIn, HashSet<string> subsetNamesIn, HashSet<string> subsetNamesUpper)
        {
            SetName = SetNameIn;
            subsetNames = subsetNamesIn;
            // The parameter shares the member's name, so this. is what makes the assignment reach
            // the struct instead of the parameter.
            this.subsetNamesUpper = subsetNamesUpper;
        }
    }

    public partial struct HauptDomainAndSubSetsStruct
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HauptDomainAndSubSetsStruct(List<string> HauptDomains, HashSet<string> SubSets, string[] aliasesIn)
        {
            // Same reason for this. as above, for both HauptDomains and SubSets.
            this.HauptDomains = HauptDomains;
            this.SubSets = SubSets;
            Aliases = aliasesIn;
        }
    }
}
