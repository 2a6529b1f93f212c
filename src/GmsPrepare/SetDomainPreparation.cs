/*
 * Reads a GDX file through GdxFiles.GdxFile and turns its symbol table into set lookups: names,
 * symbols by name, optional element indices, and for each set its parent domains, subsets and
 * aliases. The constructor scans the symbol list once, gives aliases their set's indices, then
 * passes sets and aliases to BuildDomainHierarchy, which fills DomainsAndSubSets in place.
 * errorType is FileError when reading or building fails, bratezaError when scanning throws, and
 * the hierarchy result otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GmsPrepare
{
    internal partial struct SetDomainPreparation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetDomainPreparation(AppShell.MainForm gmsIo, string fileName, bool readSetElements, bool checkFile, out GmsManager.ErrorType errorType)
        {
            // Keyed case-sensitively, unlike the dictionaries below. All collections exist before
            // the file is read, so the early returns leave them empty instead of null.
            Dictionary<string, List<string>> aliasesPerSet = new Dictionary<string, List<string>>();
            SymbolDictionary = new Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct>(StringComparer.InvariantCultureIgnoreCase);
            DomainsAndSubSets = new Dictionary<string, GmsManager.HauptDomainAndSubSetsStruct>(StringComparer.InvariantCultureIgnoreCase);
            SetNames = new string[0];
            SetElementIndices = new Dictionary<string, int[]>(StringComparer.InvariantCultureIgnoreCase);

            GdxFiles.GdxFile reader = new GdxFiles.GdxFile(gmsIo);
            if (reader.ReadFile(fileName, fileName, checkFile) != GmsManager.ErrorType.none)
            {
                errorType = GmsManager.ErrorType.FileError;
                return;
            }

            // Replaces the dictionary created above, so that one and its comparer remain only when
            // reading fails.
            SymbolDictionary = reader.SymbolDict;
            SetNames = reader.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Keys.ToArray();
            List<GmsManager.BratezaSymbolVereinfachtStruct> symbolsVereinfacht = reader.SymbolList;

            // Entry 0 of SymbolList is skipped. An exception for any symbol ends the whole scan.
            for (int i = 1; i < symbolsVereinfacht.Count; i++)
            {
                try
                {
                    GmsManager.BratezaSymbolVereinfachtStruct symbol = symbolsVereinfacht[i];
                    GmsManager.SymbolTypen stTypHelper = symbol.SymbolTyp;
                    if (stTypHelper == GmsManager.SymbolTypen.Set)
                    {
                        // Only one-dimensional sets other than "*" are recorded, each with a
                        // default placeholder that BuildDomainHierarchy overwrites. Add throws on
                        // a name already present, ignoring case, and the catch turns that into
                        // bratezaError.
                        if (symbol.SymbolNameNoUpper != "*" && symbol.Domains.Length == 1)
                        {
                            DomainsAndSubSets.Add(symbol.SymbolNameNoUpper, default(GmsManager.HauptDomainAndSubSetsStruct));
                            // Indices are read only when requested and the set has records, and
                            // only the first array of elementIndices is kept; other sets get no
                            // entry.
                            if (readSetElements && symbol.NrRecs > 0)
                            {
                                int[][] elementIndices;
                                double[][] vector;
                                reader.ReadSymbolValues(symbol.SymbolNameNoUpper, out elementIndices, out vector);
                                SetElementIndices.Add(symbol.SymbolNameNoUpper, elementIndices[0]);
                            }
                        }
                    }
                    else if (stTypHelper == GmsManager.SymbolTypen.BRATEZAAlias)
                    {
                        // Aliases are grouped under their Domains[0], the name
                        // BuildDomainHierarchy also resolves an alias to; aliases j and k with
                        // Domains[0] "i" give aliasesPerSet["i"] = ["j", "k"].
                        if (!aliasesPerSet.ContainsKey(symbol.Domains[0]))
                        {
                            aliasesPerSet.Add(symbol.Domains[0], new List<string>());
                        }
                        aliasesPerSet[symbol.Domains[0]].Add(symbol.SymbolNameNoUpper);
                    }
                }
                catch (Exception ex)
                {
                    // Returns at once: later symbols are not scanned and BuildDomainHierarchy does
                    // not run.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0201", GmsManager.Severity.Normal);
                    errorType = GmsManager.ErrorType.bratezaError;
                    return;
                }
            }

            foreach (KeyValuePair<string, List<string>> setAliases in aliasesPerSet)
            {
                // Each alias of a set whose indices were read gets the same int[] instance as that
                // set; an alias that already has an entry keeps it.
                if (SetElementIndices.ContainsKey(setAliases.Key))
                {
                    foreach (string alias in setAliases.Value)
                    {
                        if (!SetElementIndices.ContainsKey(alias))
                        {
                            SetElementIndices.Add(alias, SetElementIndices[setAliases.Key]);
                        }
                    }
                }
            }

            errorType = BuildDomainHierarchy(gmsIo, SymbolDictionary, aliasesPerSet, ref DomainsAndSubSets);
        }

        /// <summary>
        /// For each set, builds its list of parent domains and records the set as a subset of each.
        /// The list is the set's domain, an alias resolved one step to its set, then that domain's
        /// own list if already built, then the domain's aliases. Example: a over "*", b over a, c
        /// over b, in that order, give a ["*"], b ["a", "*"], c ["b", "a", "*"], and subsets a {b,
        /// c}, b {c}. Order matters: c seen before b gets only ["b"] and is missing from a's
        /// subsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GmsManager.ErrorType BuildDomainHierarchy(AppShell.MainForm gmsIo, Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> BratezaSymbolVereinfachtDict, Dictionary<string, List<string>> AliasesPerSet, ref Dictionary<string, GmsManager.HauptDomainAndSubSetsStruct> domainsAndSubSets)
        {
            List<string> main;
            Dictionary<string, HashSet<string>> TempDict = new Dictionary<string, HashSet<string>>(StringComparer.InvariantCultureIgnoreCase);
            Dictionary<string, List<string>> HauptDom = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);
            string orgName;
            GmsManager.ErrorType ret1;

            foreach (var setName in domainsAndSubSets.Keys)
            {
                TempDict.Add(setName, new HashSet<string>(StringComparer.InvariantCultureIgnoreCase));
            }

            // Every alias gets an empty subset set and a placeholder; an alias name already
            // present as a key makes Add throw, and this loop has no catch of its own.
            foreach (var setAliases in AliasesPerSet)
            {
                foreach (var alias in setAliases.Value)
                {
                    TempDict.Add(alias, new HashSet<string>(StringComparer.InvariantCultureIgnoreCase));
                    domainsAndSubSets.Add(alias, new GmsManager.HauptDomainAndSubSetsStruct());
                }
            }

            foreach (var setName in domainsAndSubSets.Keys)
            {
                // Sets without exactly one domain get no list here and end up with ["*"] below.
                if (BratezaSymbolVereinfachtDict[setName].Domains == null || (BratezaSymbolVereinfachtDict[setName].Domains.Length != 1))
                {
                }
                else
                {
                    string mainStr = BratezaSymbolVereinfachtDict[setName].Domains[0];
                    if (mainStr != null)
                    {
                        try
                        {
                            orgName = BratezaSymbolVereinfachtDict[setName].SymbolNameNoUpper;
                            // The "*" test comes first so "*" itself is never looked up in the
                            // dictionary.
                            if ((mainStr != "*") && (BratezaSymbolVereinfachtDict[mainStr].SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias))
                            {
                                mainStr = BratezaSymbolVereinfachtDict[mainStr].Domains[0];
                            }
                            main = new List<string>();

                            main.Add(mainStr);
                            if (mainStr != "*")
                            {
                                if (HauptDom.ContainsKey(mainStr))
                                {
                                    foreach (var superDomain in HauptDom[mainStr])
                                    {
                                        main.Add(superDomain);
                                    }
                                }
                                else
                                {
                                    // A domain that is not a set key gets its own entry here, so
                                    // the subset step below finds a key for it; such a domain also
                                    // gets a struct at the end.
                                    if (!TempDict.ContainsKey(mainStr))
                                    {
                                        TempDict.Add(mainStr, new HashSet<string> { orgName });
                                    }
                                }
                            }
                            if (AliasesPerSet.ContainsKey(mainStr))
                            {
                                main.AddRange(AliasesPerSet[mainStr]);
                            }
                            HauptDom.Add(orgName, main);
                            // A set directly under "*" is added to no subset list.
                            if (mainStr != "*")
                            {
                                for (int index = 0; index < main.Count; index++)
                                {
                                    if (main[index] != "*")
                                    {
                                        TempDict[main[index]].Add(orgName);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0202", GmsManager.Severity.Normal);
                            ret1 = GmsManager.ErrorType.FileError;

                            return ret1;
                        }
                    }
                }
            }

            // Every TempDict key gets a struct, including domains added above that were not sets;
            // a name with no list gets ["*"], one with no aliases an empty array, and the indexer
            // adds or replaces the entry.
            foreach (var setName in TempDict.Keys)
            {
                if (!HauptDom.ContainsKey(setName))
                {
                    main = new List<string>();
                    main.Add("*");
                }
                else
                {
                    main = HauptDom[setName];
                }
                try
                {
                    domainsAndSubSets[setName] = new GmsManager.HauptDomainAndSubSetsStruct(main, TempDict[setName], (AliasesPerSet.ContainsKey(setName)) ? AliasesPerSet[setName].ToArray() : new string[0]);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0203", GmsManager.Severity.Normal);
                    ret1 = GmsManager.ErrorType.FileError;

                    return ret1;
                }
            }

            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Returns a constant and reads no state.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
