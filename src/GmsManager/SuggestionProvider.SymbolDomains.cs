/*
 * Builds code-completion suggestions from two tables: a symbol table
 * (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN), usually read with upper-cased names, and a table of sets
 * with their subsets and main domains
 * (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO).
 * BEBDAEIELDGKEDHBADOANEECKDNFBPNIKHNC reads the tokens before the cursor and returns a pair. The
 * pair holds the indexed symbol and the symbol of the domain at the cursor's comma position.
 * CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN and DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ use that pair to
 * offer related sets. LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF instead scans every symbol, filtering
 * by a BratezaSymboleZuBeruecksichtigen mode and by the sets already fixed, with help from
 * GetMultiDimensionSubsetArray and the dimension checks. The methods share class state:
 * letzteSymbolTypen, AnzahlKommasVorSuchbegriff, FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB and
 * BratezaSymbolIST on EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.
 */
using System;
using System.Collections.Generic;
using System.Linq; // Benötigt!
using GmsManager;



namespace CodeCompletion
{
    partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>
        /// Token 0 of StringsBeforeSelection is the symbol name and token 1 must be one
        /// opening-bracket character. The commas in the tokens from index 2 on pick the domain
        /// being typed. For example, ["p", "(", "i", ","] has one comma, so domains[1] is looked up
        /// and (p, symbol of domains[1]) is returned. The method returns null when the symbol is
        /// unknown, has no domains, is not followed by a bracket, or when the comma count reaches
        /// the number of domains. As a side effect it sets AnzahlKommasVorSuchbegriff and may set
        /// the marking mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BEBDAEIELDGKEDHBADOANEECKDNFBPNIKHNC(List<string> StringsBeforeSelection)
        {
            // Gives the variable a value before the try, so it is definitely assigned when it is
            // used after the catch.
            BratezaSymbolVereinfachtStruct ausgewaehltesAktuellesBratezaSymbol = new BratezaSymbolVereinfachtStruct();
            try
            {
                // Upper-casing the name matches the way this table is read everywhere else in the
                // method. An empty token list or an unknown name throws here and ends up in the
                // catch below.
                ausgewaehltesAktuellesBratezaSymbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[StringsBeforeSelection[0].ToUpper()];
            }
            catch (Exception ex)
            {
                // The failure is logged as "Error 1801" together with
                // EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, and the caller gets null instead of an
                // exception.
                AppShell.ErrorLog.bdt(ex, "Error 1801", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
                return null;
            }
            // BratezaSymbolIST is set before the domain check, so it holds the symbol even when null
            // is returned because the symbol has no domains.
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.BratezaSymbolIST = ausgewaehltesAktuellesBratezaSymbol;


            // A symbol with a null domain list cannot be indexed, so no domain suggestion is
            // possible.
            if (ausgewaehltesAktuellesBratezaSymbol.Domains == null)
            {
                return null;
            }
            else
            {
                // Hinter '[' oder Vertex mit Komma!
                string[] domains = ausgewaehltesAktuellesBratezaSymbol.Domains.ToArray();
                // Count() on an array gives its Length, so this is the number of declared domains,
                // including any "*" entries.
                int NumberOfDomainsAlsoEmpty = domains.Count();
                // Only a single bracket character directly after the symbol name starts domain
                // completion. Any other token skips to the final return null.
                if (StringsBeforeSelection[1].Length == 1 && Base.KlammerAufHash.Contains(StringsBeforeSelection[1][0]))
                {
                    // Auswahl, wie viele SymbolDomains schon ausgenommen sind, mit , , ,
                    int NumberOfCommaFollowed = 0;
                    // Counting starts at index 2 to skip the symbol name and the bracket. Every
                    // comma counts, even one inside a nested expression.
                    for (int j = 2; j < StringsBeforeSelection.Count; j++)
                    {
                        if (StringsBeforeSelection[j] == ",") {
                            NumberOfCommaFollowed++;
                        }
                    }
                    // The comma count is stored in a class field so other parts of the provider
                    // can read the position of the search term.
                    AnzahlKommasVorSuchbegriff = NumberOfCommaFollowed;

                    // Once the cursor is past the last domain there is nothing left to suggest.
                    // Two domains with two commas already typed gives null.
                    if (NumberOfCommaFollowed < NumberOfDomainsAlsoEmpty)
                    {
                        // Non-sets and multi-dimensional sets take the comma-indexed domain. A set
                        // with at most one domain goes to the else branch and is handled there by
                        // its first domain.
                        if (ausgewaehltesAktuellesBratezaSymbol.SymbolTyp != SymbolTypen.Set || ausgewaehltesAktuellesBratezaSymbol.Domains.Length > 1)
                        {
                            // If the domain name is not in the symbol table, no pair is built and
                            // execution falls through to the return null at the end.
                            if (
                                BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(domains[NumberOfCommaFollowed].ToUpper())
                                )
                            {
                                // Asks for the first entry of the suggestion list to be marked at
                                // once, because the next domain is known for certain.
                                FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;

                                // Sonderfall: Zeige sofort die nächste Domain
                                BratezaSymbolVereinfachtStruct Domain1 = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[domains[NumberOfCommaFollowed].ToUpper()];
                                // Item1 is the indexed symbol and Item2 is the symbol of the
                                // domain at the cursor, which later callers read to build
                                // suggestions.
                                return new Tuple<BratezaSymbolVereinfachtStruct,
                                    BratezaSymbolVereinfachtStruct>(ausgewaehltesAktuellesBratezaSymbol, Domain1);
                            }
                        }
                        else
                        {
                            // Looks the set up again by its own name, so the fields of the table
                            // entry are used rather than those of the first lookup.
                            if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(ausgewaehltesAktuellesBratezaSymbol.SymbolNameNoUpper.ToUpper()))
                            {
                                ausgewaehltesAktuellesBratezaSymbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[ausgewaehltesAktuellesBratezaSymbol.SymbolNameNoUpper.ToUpper()];
                            }

                            // A one-dimensional set whose domain is another set pairs with that
                            // domain. The upper-case own name is compared with a case-sensitive
                            // !=.
                            if (ausgewaehltesAktuellesBratezaSymbol.Domains[0] != ausgewaehltesAktuellesBratezaSymbol.SymbolNameNoUpper.ToUpper())
                            {
                                // The domain name is used as the key exactly as stored, without
                                // ToUpper.
                                return new Tuple<BratezaSymbolVereinfachtStruct,
                                    BratezaSymbolVereinfachtStruct>(ausgewaehltesAktuellesBratezaSymbol,
                                    BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[ausgewaehltesAktuellesBratezaSymbol.Domains[0]]);
                            }
                            else
                            {
                                // A set declared over itself, whose first domain equals its own
                                // upper-case name, is returned as both Item1 and Item2.
                                return new Tuple<BratezaSymbolVereinfachtStruct,
                                BratezaSymbolVereinfachtStruct>(ausgewaehltesAktuellesBratezaSymbol,
                                ausgewaehltesAktuellesBratezaSymbol);
                            }
                        }
                    }
                    else
                    {
                        // The comma count is equal to or larger than the number of domains, so the
                        // cursor is past the last dimension.
                        return null;
                    }
                }
            }
            // Reached when token 1 is not a single bracket, or when the domain at the cursor is
            // not in the symbol table.
            return null;
        }

        /// <summary>
        /// Collects the display names of all sets that are keys in the subset table. The result set
        /// ignores case, so names that differ only in case collapse into one entry. If a key is
        /// missing from the symbol table, the loop stops at the exception and the names gathered so
        /// far are returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string> subsetDerSetsMitSubsetsAll()
        {
            // InvariantCultureIgnoreCase makes Contains checks on the result independent of how
            // the caller cases the names.
            HashSet<string> Erg = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            try
            {
                foreach (string Subset in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Keys)
                {
                    Erg.Add(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[Subset].SymbolNameNoUpper);
                }
            }
            catch (Exception)
            {

            }
            return Erg;
        }
        /// <summary>
        /// Returns true as soon as one search name is among the fixed sets. An empty search set
        /// gives false. Case sensitivity follows the comparer of SetFestgelegt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AnyOfFestgelegtAtRowSetHasSubsetInt(HashSet<string> SetFestgelegt, HashSet<string> SubSetsZurSuche)
        {
            foreach (string subsetZurSuche in SubSetsZurSuche)
            {
                if (SetFestgelegt.Contains(subsetZurSuche))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks every dimension whose GivenDomains flag is false: at least one of its search
        /// names must be fixed, or the result is false. Wildcard dimensions are skipped, so their
        /// search slot, which is null, is never read. With domains ["i", "*"] and fixed {"I"} in a
        /// case-insensitive set, dimension 0 matches and dimension 1 is skipped, giving true. A
        /// zero-length array gives true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool AllDimensionsSetsWithSubsetsAreFestgelegt(HashSet<string> SetOptionenFestgelegt, HashSet<string>[] SubSetsZurSuche, bool[] GivenDomains)
        {
            for (int i = 0; i < SubSetsZurSuche.Length; i++)
            {
                if (!GivenDomains[i])
                {
                    if (!AnyOfFestgelegtAtRowSetHasSubsetInt(SetOptionenFestgelegt, SubSetsZurSuche[i]))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The loose form of the check above: true as soon as one dimension is a wildcard or has a
        /// fixed search name. An empty array gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool IsOneDimensionRight(HashSet<string> SetOptionenFestgelegt, HashSet<string>[] SubSetsZurSuche, bool[] GivenDomains)
        {
            for (int i = 0; i < SubSetsZurSuche.Length; i++)
            {
                if (GivenDomains[i] || AnyOfFestgelegtAtRowSetHasSubsetInt(SetOptionenFestgelegt, SubSetsZurSuche[i]))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For each domain of the symbol, builds the set of names that count as that dimension
        /// being fixed: the domain's subsets plus the domain itself in upper case. For domain "i"
        /// with subsets {"j"}, the result is {"j", "I"}. A "*" domain gets a true GivenDomains flag
        /// and a null slot, which the dimension checks skip by that flag. Both arrays have one
        /// entry per domain, in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string>[] GetMultiDimensionSubsetArray(BratezaSymbolVereinfachtStruct bratezaSymbol, out bool[] GivenDomains)
        {
            HashSet<string>[] SubSetsZurSuche = null;

            SubSetsZurSuche = new HashSet<string>[bratezaSymbol.Domains.Length];
            GivenDomains = new bool[bratezaSymbol.Domains.Length];

            for (int i = 0; i < bratezaSymbol.Domains.Length; i++)
            {
                if (bratezaSymbol.Domains[i] == "*")
                {
                    GivenDomains[i] = true;
                    continue;
                }

                // The key is checked in the stored case but read in upper case. The search set is
                // a copy, so the domain's own subset set is left as it is.
                SubSetsZurSuche[i] = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(bratezaSymbol.Domains[i]) ? new HashSet<string>(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[bratezaSymbol.Domains[i].ToUpper()].SubSets) : new HashSet<string>();
                // Adding the domain itself lets a fixed domain set satisfy the dimension, even
                // when the domain has no subset entry.
                SubSetsZurSuche[i].Add(bratezaSymbol.Domains[i].ToUpper());
            }
            return SubSetsZurSuche;
        }


        /// <summary>
        /// Scans all symbols and adds those matching SuchterminoLogProt under the mode
        /// letzteSymbolTypen as suggestions. Symbols that are not functions and fail only the
        /// visibility test are passed to JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN instead. When a
        /// caller passes a non-null SetOptionenFestgelegt, that set may gain entries, because the
        /// method adds names to it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(HashSet<string> SetOptionenFestgelegt, string SuchterminoLogProt, BratezaSymboleZuBeruecksichtigen letzteSymbolTypen)
        {

            // Without the subset table no dimension check can run, so the method adds nothing and
            // leaves letzteSymbolTypen unchanged.
            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM == null || GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO == null)
                return;
            // The mode is stored in a class field before any filtering, so it stays set even if
            // the scan later aborts.
            this.letzteSymbolTypen = letzteSymbolTypen;
            if (SetOptionenFestgelegt == null)
                SetOptionenFestgelegt = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);


            // The subset-based modes keep the fixed sets as given. The same holds for allButNoSets
            // with a non-empty fixed set, which then only gets widened in the block below.
            if (letzteSymbolTypen == BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets ||
                letzteSymbolTypen == BratezaSymboleZuBeruecksichtigen.onlySetsOnlyWithSubsets ||
                (letzteSymbolTypen == BratezaSymboleZuBeruecksichtigen.allButNoSets && SetOptionenFestgelegt.Count > 0)
                )
            {
                // Takes a snapshot because the loop adds to SetOptionenFestgelegt, and changing a
                // HashSet while enumerating it throws.
                string[] oldvalues = SetOptionenFestgelegt.ToArray();
                // In allButNoSets each fixed set also fixes its main domains. With fixed {"J"},
                // where "J" has main domain "I", the set becomes {"J", "I"}.
                if ( letzteSymbolTypen == BratezaSymboleZuBeruecksichtigen.allButNoSets )
                {
                    try
                    {
                        foreach (string value in oldvalues)
                        {
                            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(value))
                            {
                                foreach (var haupt in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[value].HauptDomains)
                                {
                                    SetOptionenFestgelegt.Add(haupt);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failure while widening ends the method before any suggestion is added.
                        return;
                    }
                }
            }
            else
            {
                // allButNoSets with no fixed sets counts every set in the subset table as fixed,
                // so dimensions over those sets pass the later check.
                if (letzteSymbolTypen == BratezaSymboleZuBeruecksichtigen.allButNoSets)
                {
                    try
                    {
                        foreach (string subset in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Keys)
                        {
                            SetOptionenFestgelegt.Add(subset);
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            List<string> StringsAmEnde = new List<string>();

            // A single separator character as search term is treated as empty. Contains("") is
            // true for every name, so all names pass the text filter.
            if (SuchterminoLogProt.Length == 1 && Base.TrennzeichenHash.Contains(SuchterminoLogProt[0]))
                SuchterminoLogProt = "";

            try
            {
                // Both sides are upper-cased, so the text match ignores case.
                string SuchterminoLogProtUpper = SuchterminoLogProt.ToUpper();

                foreach (BratezaSymbolVereinfachtStruct Symbolvereinfacht in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
                {
                    try
                    {
                        bool faehrtWeiter = false;
                        string stringIAAA = Symbolvereinfacht.SymbolNameNoUpper;
                        string stringIAAAUpper = stringIAAA.ToUpper();

                        {

                            // The wildcard pseudo-symbol "*" is never offered.
                            if (Symbolvereinfacht.SymbolNameNoUpper != "*")
                            {
                                // Sets already fixed are hidden, but a multi-dimensional symbol
                                // with a fixed name is still considered.
                                if (!SetOptionenFestgelegt.Contains(stringIAAA) || Symbolvereinfacht.Domains.Length > 1)
                                {
                                    if (stringIAAAUpper.Contains(SuchterminoLogProtUpper))
                                    {
                                        if (stringIAAA != "*")
                                        {
                                            bool[] GivenDomains;
                                            HashSet<string>[] SubSetsZurSuche;
                                            bool zeigeSymbol = false;

                                            // Each case sets zeigeSymbol to show the symbol, or
                                            // faehrtWeiter to drop it silently. A case that sets
                                            // neither, and any mode not listed here, sends a
                                            // non-function symbol to
                                            // JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN below.
                                            switch (letzteSymbolTypen)
                                            {
                                                // Only sets that are not already fixed. Every other
                                                // symbol is dropped.
                                                case BratezaSymboleZuBeruecksichtigen.OnlySets:
                                                    if (Symbolvereinfacht.SymbolTyp == SymbolTypen.Set && !SetOptionenFestgelegt.Contains(stringIAAA))
                                                        zeigeSymbol = true;
                                                    else
                                                    {
                                                        faehrtWeiter = true;
                                                    }
                                                    break;
                                                // One-dimensional sets are shown only if they are
                                                // not in the CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG
                                                // collection returned by
                                                // OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(). All other
                                                // symbols, functions included, are shown.
                                                case BratezaSymboleZuBeruecksichtigen.allButSetsOnlyNotAssigned:
                                                    if (Symbolvereinfacht.SymbolTyp == SymbolTypen.Set && Symbolvereinfacht.Domains.Length == 1)
                                                    {
                                                        if (!EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG.Contains(stringIAAA))
                                                            zeigeSymbol = true;
                                                        else
                                                        {
                                                            faehrtWeiter = true;
                                                        }
                                                    }
                                                    else zeigeSymbol = true;
                                                    break;
                                                // Only one-dimensional sets that are not in that
                                                // collection and not fixed. Such a set that is in
                                                // the collection is dropped, and so is every other
                                                // symbol.
                                                case BratezaSymboleZuBeruecksichtigen.SetsOneDimNotAssigned:
                                                    if (Symbolvereinfacht.SymbolTyp == SymbolTypen.Set && Symbolvereinfacht.Domains.Length == 1)
                                                    {
                                                        if (!EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG.Contains(stringIAAA))
                                                        {
                                                            if (!SetOptionenFestgelegt.Contains(stringIAAA))
                                                                zeigeSymbol = true;
                                                        }
                                                        else
                                                        {
                                                            faehrtWeiter = true;
                                                        }
                                                    }
                                                    else faehrtWeiter = true;
                                                    break;
                                                // The reverse of the case above: only
                                                // one-dimensional sets that are in the collection
                                                // are shown.
                                                case BratezaSymboleZuBeruecksichtigen.SetsOnlyAssigned:
                                                    if (Symbolvereinfacht.SymbolTyp == SymbolTypen.Set && Symbolvereinfacht.Domains.Length == 1 && EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG.Contains(stringIAAA))
                                                        zeigeSymbol = true;
                                                    else
                                                        faehrtWeiter = true;
                                                    break;
                                                // Scalars with zero domains are always shown. Other
                                                // non-set, non-function symbols are shown only when
                                                // every non-wildcard dimension is fixed. Symbols
                                                // that fail are not dropped but go to the else-if
                                                // below.
                                                case BratezaSymboleZuBeruecksichtigen.allButNoSets:
                                                    if (Symbolvereinfacht.SymbolTyp != SymbolTypen.Set && Symbolvereinfacht.SymbolTyp != SymbolTypen.Function)
                                                    {
                                                        if (Symbolvereinfacht.Domains.Length == 0)
                                                        {
                                                            zeigeSymbol = true;
                                                        }
                                                        else
                                                        {
                                                            SubSetsZurSuche = GetMultiDimensionSubsetArray(Symbolvereinfacht, out GivenDomains);
                                                            zeigeSymbol = AllDimensionsSetsWithSubsetsAreFestgelegt(SetOptionenFestgelegt, SubSetsZurSuche, GivenDomains);
                                                        }
                                                    }
                                                    else
                                                        faehrtWeiter = true;
                                                    break;
                                                // Sets pass only if each of their non-wildcard
                                                // dimensions is fixed. Non-sets are dropped.
                                                case BratezaSymboleZuBeruecksichtigen.onlySetsOnlyWithSubsets:
                                                    if (Symbolvereinfacht.SymbolTyp == SymbolTypen.Set)
                                                    {
                                                        SubSetsZurSuche = GetMultiDimensionSubsetArray(Symbolvereinfacht, out GivenDomains);
                                                        zeigeSymbol = AllDimensionsSetsWithSubsetsAreFestgelegt(SetOptionenFestgelegt, SubSetsZurSuche, GivenDomains);
                                                    }
                                                    else
                                                        faehrtWeiter = true;
                                                    break;
                                                // Non-functions need every non-wildcard dimension
                                                // fixed. A one-dimensional set over "*" alone is
                                                // dropped, because it has no domain to check.
                                                case BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets:
                                                    if (Symbolvereinfacht.SymbolTyp != SymbolTypen.Function)
                                                    {
                                                        if ((Symbolvereinfacht.SymbolTyp != SymbolTypen.Set) ||
                                                            ((Symbolvereinfacht.SymbolTyp == SymbolTypen.Set) &&
                                                            ((Symbolvereinfacht.Domains.Length > 1) || (Symbolvereinfacht.Domains[0] != "*"))))
                                                        {
                                                            SubSetsZurSuche = GetMultiDimensionSubsetArray(Symbolvereinfacht, out GivenDomains);
                                                            zeigeSymbol = AllDimensionsSetsWithSubsetsAreFestgelegt(SetOptionenFestgelegt, SubSetsZurSuche, GivenDomains);
                                                        }
                                                        else
                                                            faehrtWeiter = true;
                                                    }
                                                    else
                                                        faehrtWeiter = true;
                                                    break;
                                                // Like allButNoSets, but sets are included as well.
                                                // Only functions are dropped.
                                                case BratezaSymboleZuBeruecksichtigen.all:
                                                    if (Symbolvereinfacht.SymbolTyp != SymbolTypen.Function)
                                                    {
                                                        if (Symbolvereinfacht.Domains.Length == 0)
                                                        {
                                                            zeigeSymbol = true;
                                                        }
                                                        else
                                                        {
                                                            SubSetsZurSuche = GetMultiDimensionSubsetArray(Symbolvereinfacht, out GivenDomains);
                                                            zeigeSymbol = AllDimensionsSetsWithSubsetsAreFestgelegt(SetOptionenFestgelegt, SubSetsZurSuche, GivenDomains);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        faehrtWeiter = true;
                                                    }
                                                    break;
                                                // Every non-function is shown without any dimension
                                                // check.
                                                case BratezaSymboleZuBeruecksichtigen.allAnfang:
                                                    if (Symbolvereinfacht.SymbolTyp != SymbolTypen.Function)
                                                    {
                                                        zeigeSymbol = true;
                                                    }
                                                    else
                                                    {
                                                        faehrtWeiter = true;
                                                    }
                                                    break;
                                            }

                                            // Shown symbols go in with an empty continuation
                                            // string.
                                            if (zeigeSymbol)
                                            {
                                                SymbolVorschlagHinzufuegen(Symbolvereinfacht.SymbolNameNoUpper, Symbolvereinfacht.SymbolTyp, "");
                                            }
                                            else if (Symbolvereinfacht.SymbolTyp != SymbolTypen.Function && !faehrtWeiter)
                                            {
                                                JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(Symbolvereinfacht.SymbolNameNoUpper, Symbolvereinfacht.SymbolTyp, "");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception esadasdg)
                    {
                        // A failure on one symbol logs "Error W1001" and stops the whole scan.
                        // Suggestions already added stay in place.
                        AppShell.ErrorLog.bdt(esadasdg, "Error W1001", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal);
                        return;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds sets related to the pair from BEBDAEIELDGKEDHBADOANEECKDNFBPNIKHNC. When the
        /// continuation text starts with a quote, the entry of Item2 in the
        /// ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD table goes to AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN
        /// and the method returns. Otherwise the sets offered depend on Item1's entry in the subset
        /// table and on whether a fixed set list is given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN(Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BratezaSymbol,
            HashSet<string> SubsetNamesDesBratezaSymbols, HashSet<string> SetOptionenFestgelegt, string WieKannFortgesetztWerden2)
        {
            bool beginntmitStringInKlammer = false;
            // The length test guards the [0] read on an empty continuation.
            if (WieKannFortgesetztWerden2.Length > 0)
            {
                if (WieKannFortgesetztWerden2[0] == '"' || WieKannFortgesetztWerden2[0] == '\'')
                {
                    beginntmitStringInKlammer = true;
                }
            }

            // wenn die ersten Stellen mit " oder ' beginnen
            if (beginntmitStringInKlammer)
            {
                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                {
                    AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], WieKannFortgesetztWerden2, true);
                }
                // Quoted input returns here in every case, even when Item2 has no entry and
                // nothing was added.
                return;
            }
            else
            {
                // Item1's name is used in its stored case here, unlike the upper-cased lookup
                // above. If it is not a key in the subset table, nothing is added.
                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(BratezaSymbol.Item1.SymbolNameNoUpper))
                {
                    List<string> HauptdomainsVonAusgewaehltemSymbol = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[BratezaSymbol.Item1.SymbolNameNoUpper].HauptDomains;
                    // A lone separator is cleared, so it is not passed on as the continuation
                    // text.
                    if (WieKannFortgesetztWerden2.Length == 1 && Base.TrennzeichenHash.Contains(WieKannFortgesetztWerden2[0]))
                        WieKannFortgesetztWerden2 = "";

                    try
                    {
                        // With no fixed sets, the sets offered are those that list Item1 among
                        // their subsets, excluding Item1 itself.
                        if (SetOptionenFestgelegt == null)
                        {
                            foreach (KeyValuePair<string, HauptDomainAndSubSetsStruct> SetsMitUntersetDictionary in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO)
                            {
                                if (SetsMitUntersetDictionary.Value.SubSets != null &&
                                    SetsMitUntersetDictionary.Value.SubSets.Count() > 0 &&
                                    SetsMitUntersetDictionary.Value.SubSets.Contains(BratezaSymbol.Item1.SymbolNameNoUpper))
                                {
                                    string SetDeweils = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SetsMitUntersetDictionary.Key].SymbolNameNoUpper;
                                    if (SetDeweils != BratezaSymbol.Item1.SymbolNameNoUpper && SetOptionenFestgelegt == null)
                                    {
                                        SymbolVorschlagHinzufuegen(SetDeweils, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SetsMitUntersetDictionary.Key].SymbolTyp, WieKannFortgesetztWerden2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With fixed sets, the sets offered are the fixed ones that share a
                            // main domain with Item1, excluding Item1. A set sharing two main
                            // domains is passed to SymbolVorschlagHinzufuegen once per shared
                            // domain.
                            foreach (KeyValuePair<string, HauptDomainAndSubSetsStruct> SetsMitUntersetDictionary in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO)
                            {
                                if (SetsMitUntersetDictionary.Value.HauptDomains != null)
                                {
                                    for (int j = 0; j < HauptdomainsVonAusgewaehltemSymbol.Count; j++)
                                    {
                                        if (SetsMitUntersetDictionary.Value.HauptDomains.Contains(HauptdomainsVonAusgewaehltemSymbol[j]))
                                        {
                                            string SetDeweils = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SetsMitUntersetDictionary.Key].SymbolNameNoUpper;
                                            // Membership is tested by the subset-table key, while
                                            // the name shown comes from the symbol table entry.
                                            if (SetDeweils != BratezaSymbol.Item1.SymbolNameNoUpper && SetOptionenFestgelegt.Contains(SetsMitUntersetDictionary.Key))
                                            {
                                                SymbolVorschlagHinzufuegen(SetDeweils, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SetsMitUntersetDictionary.Key].SymbolTyp, WieKannFortgesetztWerden2);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Offers the domain symbol in Item2, followed by each of its subsets that exists in the
        /// symbol table, skipping "*". For domain "i" with subsets ["j", "*"], the suggestions are
        /// i and then j. A lone separator as continuation text is cleared first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ(Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BratezaSymbol, string WieKannFortgesetztWerden2)
        {

            if (WieKannFortgesetztWerden2.Length == 1 && Base.TrennzeichenHash.Contains(WieKannFortgesetztWerden2[0]))
                WieKannFortgesetztWerden2 = "";

            SymbolVorschlagHinzufuegen(BratezaSymbol.Item2.SymbolNameNoUpper, BratezaSymbol.Item2.SymbolTyp, WieKannFortgesetztWerden2);

            // The lookup uses Item2's name in stored case. A domain that is not in the subset
            // table yields only its own suggestion.
            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper))
            {
                foreach (string subsetname in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[BratezaSymbol.Item2.SymbolNameNoUpper].SubSets)
                {
                    // Subsets without a symbol table entry are skipped rather than read, so a
                    // missing key does not throw here.
                    if (subsetname != "*" && BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(subsetname))
                    {
                        SymbolVorschlagHinzufuegen(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[subsetname].SymbolNameNoUpper, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[subsetname].SymbolTyp, WieKannFortgesetztWerden2);
                    }
                }
            }
        }
    }
}
