/*
 * Works out what kind of operand sits just before the cursor in a source expression, and from that
 * picks the completion suggestions and how the suggestion list is highlighted. The method
 * FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH walks backwards from the end of the expression. For a
 * closing bracket it hands the text to GJMLLJMGLAOKGIEDHKCFKKJDKGOBKFBLOCBK; for a plain token it
 * hands it to BIEOHBKBKCPEDNKFCKIFHMNPKJNCGJDEACOM. Both look names up upper-cased in the
 * dictionary BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN and return Zahl, Set, Parameter or Fehler. That
 * result selects the filter passed to LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF, the language tables
 * passed to GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK, and the shared marking-mode field
 * FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB. MHALGNMGLJBDIMEIDNDIAFHMPNACDIGEBINM separately sorts a
 * line into assignment, arithmetic operation, system word or error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeCompletion;
using System.Runtime.CompilerServices;
using GmsManager;
using System.Management;


namespace CodeCompletion
{
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>
        /// Offers symbols under the filter allButSetsOnlyWithSubsets plus three language tables,
        /// all matched against Suchwort. It then sets the marking mode to NachDemErstenZeichen, so
        /// highlighting waits for the first typed character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KGGIENHIKHELOKDNHEEDLHKBHGHOBJMNNLOH(HashSet<string> SetOptionenFestgelegt, string Suchwort)
        {
            LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Suchwort, BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);

            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Suchwort);
            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Suchwort);
            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.MKLAOJDCMOPKPLCAPIACDMLMPLIMMEMBGHLH, Suchwort);

            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
        }

        /// <summary>
        /// Same sequence as the method above, except that the middle language table is
        /// BGLLIFJPNICADEPCHLFMNDLGEGBEENMCLPLF instead of MKLAOJDCMOPKPLCAPIACDMLMPLIMMEMBGHLH.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BCLOBPKGDHKKPAFKHLKLFOGJBJFAGOIHHJFD(HashSet<string> SetOptionenFestgelegt, string Suchwort)
        {
            LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Suchwort, BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);

            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Suchwort);
            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.BGLLIFJPNICADEPCHLFMNDLGEGBEENMCLPLF, Suchwort);
            GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Suchwort);

            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
        }

        /// <summary>
        /// Classifies a single token. A known symbol of type Set or Alias gives Set, and any other
        /// known symbol gives Zahl. An unknown token that double.TryParse accepts (current culture)
        /// gives Zahl, for example "10". Anything else gives Fehler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZahlOderSetOderPar BIEOHBKBKCPEDNKFCKIFHMNPKJNCGJDEACOM(string Ausdruck)
        {
            string Rechts;
            double Zahl;

            // Suchstring in die Symbole suchen
            Rechts = Ausdruck;

            // Dictionary keys are compared in upper case, so the token is upper-cased for every
            // lookup; ToUpper uses the current culture.
            if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(Rechts.ToUpper()))
            {
                if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[Rechts.ToUpper()].SymbolTyp == SymbolTypen.BRATEZASet)
                {
                    return ZahlOderSetOderPar.Set;
                }
                else if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[Rechts.ToUpper()].SymbolTyp == SymbolTypen.BRATEZAAlias)
                {
                    return ZahlOderSetOderPar.Set;
                }
                else
                {
                    return ZahlOderSetOderPar.Zahl;
                }
            }
            else if (double.TryParse(Rechts, out Zahl))
            {
                return ZahlOderSetOderPar.Zahl;
            }
            else
            {
                return ZahlOderSetOderPar.Fehler;
            }
        }

        /// <summary>
        /// Classifies an expression that ends in a closing bracket by looking at what precedes the
        /// bracket position returned by HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI. A dotted suffix on an
        /// equation or variable, or a bare equation, variable or parameter name, gives Parameter.
        /// Otherwise the last name is checked against a '$' before it and a language table, and
        /// finally classified as a plain token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZahlOderSetOderPar GJMLLJMGLAOKGIEDHKCFKKJDKGOBKFBLOCBK(string Ausdruck)
        {
            String Links;
            String Rechts;
            String SymbolName;
            int PositionTrennzeichen;
            int PositionTrennzeichenLinks;
            int Tiefe;
            int PositionKlammer;
            int PositionKlammerMatchende;
            char Zeichen;
            char PositionKlammerChar;
            char PositionKlammerGefunden;
            List<KlammerPositionUndEbeneStruct> KlammerPosition;
            GmsManager.BratezaSymbolVereinfachtStruct SymbolLinks;
            GmsManager.BratezaSymbolVereinfachtStruct SymbolRechts;

            PositionKlammer = WorkspaceCore.TextPassBase.HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI(Ausdruck, out Tiefe, out KlammerPosition, out PositionKlammerChar, out PositionKlammerGefunden, out PositionKlammerMatchende);

            // A negative position means no usable bracket was found, so no classification is
            // possible.
            if (PositionKlammer < 0)
            {
                return ZahlOderSetOderPar.Fehler;
            }

            Links = Ausdruck.Substring(0, PositionKlammer).TrimEnd();
            // Links has trailing blanks removed, so this character is either a blank or the
            // character at PositionKlammer. Example: Ausdruck "a (i)" with PositionKlammer 2 gives
            // Links "a" and Zeichen ' ', which falls to the default branch.
            Zeichen = Ausdruck[Links.Length];
            SymbolName = string.Empty;

            switch (Zeichen)
            {
                case '$':
                case '+':
                case '-':
                case '*':
                case '/':
                case '<':
                case '=':
                case '>':
                    // For an operator right before the bracket, the token starting at the last
                    // separator of Links (separator included) is classified directly. If there is
                    // no separator, SymbolName stays empty.
                    PositionTrennzeichen = Links.LastIndexOfAny(GmsManager.Base.Trennzeichen);
                    if (PositionTrennzeichen > -1)
                    {
                        SymbolName = Links.Substring(PositionTrennzeichen);
                    }

                    return BIEOHBKBKCPEDNKFCKIFHMNPKJNCGJDEACOM(SymbolName);
                default:
                    break;
            }

            // Rechts is the last token of Links, upper-cased. Example: "x+ab" with '+' at index 1
            // as separator gives "AB"; with no separator the whole of Links is used.
            PositionTrennzeichen = Links.LastIndexOfAny(GmsManager.Base.Trennzeichen);

            if (PositionTrennzeichen < 0)
            {
                Rechts = Links.ToUpper();
            }
            else
            {
                Rechts = Links.Substring(PositionTrennzeichen + 1).ToUpper();
            }

            // Links is a prefix of Ausdruck, so this index points at the same separator character.
            // A '.' there means Rechts is a suffix attached to a preceding name.
            if (PositionTrennzeichen > -1 && Ausdruck[PositionTrennzeichen] == '.')
            {
                PositionTrennzeichenLinks = Ausdruck.Substring(0, PositionTrennzeichen).LastIndexOfAny(GmsManager.Base.Trennzeichen);

                if (PositionTrennzeichenLinks >= 0)
                {
                    // Takes the name between the previous separator and the dot. Example: "z +
                    // e.m" with separators at 3 and 5 gives Substring(4, 1) = "E". With no earlier
                    // separator, SymbolName stays empty.
                    SymbolName = Ausdruck.Substring(PositionTrennzeichenLinks + 1, PositionTrennzeichen - PositionTrennzeichenLinks - 1).ToUpper();

                    if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(SymbolName))
                    {
                        SymbolLinks = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolName];

                        if (SymbolLinks.SymbolTyp == SymbolTypen.BRATEZAEquation)
                        {
                            // For an equation, only suffixes listed in this table count as
                            // Parameter. Any other suffix falls through to the checks below.
                            if (LanguageData.GmsLanguageTables.GNJLGNAMKAKPBBKOLKJMKBFBHFGPNFDHNOCD.Contains(Rechts))
                            {
                                return ZahlOderSetOderPar.Parameter;
                            }
                        }
                        else if (SymbolLinks.SymbolTyp == SymbolTypen.BRATEZAVariable)
                        {
                            if (LanguageData.GmsLanguageTables.BJPNEKLCHAPPOJCEJLFJNOJCFILBLNNADFFK.Contains(Rechts))
                            {
                                return ZahlOderSetOderPar.Parameter;
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty Rechts occurs when Links is empty or ends in a separator; that case is
                // taken as Parameter.
                if (Rechts == string.Empty)
                {
                    return ZahlOderSetOderPar.Parameter;
                }

                SymbolName = Rechts;

                if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(SymbolName))
                {
                    SymbolRechts = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolName];

                    if (SymbolRechts.SymbolTyp == SymbolTypen.BRATEZAEquation)
                    {
                        return ZahlOderSetOderPar.Parameter;
                    }
                    else if (SymbolRechts.SymbolTyp == SymbolTypen.BRATEZAVariable)
                    {
                        return ZahlOderSetOderPar.Parameter;
                    }
                    else if (SymbolRechts.SymbolTyp == SymbolTypen.BRATEZAParameter)
                    {
                        return ZahlOderSetOderPar.Parameter;
                    }
                }
            }

            // Cuts as many characters as SymbolName has off the end of Links and trims the result,
            // so the next checks see the text before the name.
            Links = Links.Substring(0, Links.Length - SymbolName.Length).TrimEnd();

            // A '$' directly before the name makes it Parameter.
            if (Links.Length > 0 && Links[Links.Length - 1] == '$')
            {
                return ZahlOderSetOderPar.Parameter;
            }

            if (LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI.Contains(SymbolName))
            {
                return ZahlOderSetOderPar.Zahl;
            }

            // Last resort: the name itself decides, through the single-token classification.
            return BIEOHBKBKCPEDNKFCKIFHMNPKJNCGJDEACOM(SymbolName);
        }

        /// <summary>
        /// Builds the suggestion list for the word start Wortanfang inside Ausdruck. It first cuts
        /// Ausdruck at the index returned for Wortanfang (when that index is not -1). It then
        /// classifies the operand before that point and fills suggestions and the marking mode to
        /// match. BratezaSymbol is only used when nothing was collected and nothing was typed, and
        /// only its Item2 is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH(string Ausdruck, HashSet<string> SetOptionenFestgelegt, string Wortanfang, Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BratezaSymbol)
        {
            int KlammerIndex;
            char BuchstabeAmEnde;
            ZahlOderSetOderPar DisplayModus;
            bool Fertig;


            KlammerIndex = WorkspaceCore.TextPassBase.BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO(Ausdruck, Wortanfang);

            if (KlammerIndex > -1)
            {
                Ausdruck = Ausdruck.Substring(0, KlammerIndex);
            }

            Fertig = false;
            DisplayModus = ZahlOderSetOderPar.Fehler;
            // Each pass looks at the last non-blank character and removes one character, or two
            // for "..", until a token or closing bracket settles the classification. The loop also
            // stops once at most one character is left.
            while (!Fertig)
            {
                // A result of 0 (a single character) or -1 (blank text) ends the loop, leaving
                // DisplayModus at Fehler.
                KlammerIndex = Ausdruck.TrimEnd().Length - 1;
                if (KlammerIndex > 0)
                {
                    BuchstabeAmEnde = Ausdruck[KlammerIndex];
                    switch (BuchstabeAmEnde)
                    {
                        case '}':
                        case ']':
                        case ')':
                            // Passes the text up to and including the bracket, so the bracket
                            // analysis sees the closing bracket at the end.
                            DisplayModus = GJMLLJMGLAOKGIEDHKCFKKJDKGOBKFBLOCBK(Ausdruck.Substring(0, KlammerIndex + 1));
                            Fertig = true;
                            break;
                        case '{':
                        case '[':
                        case '(':
                            // Opening brackets are skipped; the line after the switch removes them
                            // and the loop continues leftwards.
                            break;
                        case '.':
                            if (KlammerIndex <= 0)
                            {
                                break;
                            }
                            if (Ausdruck[KlammerIndex - 1] != '.')
                            {
                                break;
                            }
                            // For "..", the index moves back one more so that both dots are
                            // removed together; a single dot is removed alone.
                            KlammerIndex--;
                            break;
                        default:
                            var SymbolKomponente = Ausdruck.Substring(0, KlammerIndex).LastIndexOfAny(GmsManager.Base.Trennzeichen);
                            if (SymbolKomponente >= 0)
                            {
                                // The token runs from just after the last separator through the
                                // last character. Example: "a + bc" with a separator at 3 and
                                // KlammerIndex 5 gives Substring(4, 2) = "bc". Without a
                                // separator, DisplayModus stays Fehler.
                                var SymbolKomponenteString = Ausdruck.Substring(SymbolKomponente + 1, KlammerIndex - SymbolKomponente);
                                DisplayModus = BIEOHBKBKCPEDNKFCKIFHMNPKJNCGJDEACOM(SymbolKomponenteString);
                            }
                            Fertig = true;
                            break;
                    }

                    Ausdruck = Ausdruck.Substring(0, KlammerIndex);
                }
                else
                {
                    Fertig = true;
                }
            }

            switch (DisplayModus)
            {
                case ZahlOderSetOderPar.Parameter:
                    // Parameter and Zahl contexts get identical treatment: symbols filtered with
                    // allButNoSets and two language tables. Highlighting is immediate when more
                    // than one character is typed, or when one non-separator character is typed.
                    // It waits for the first character when nothing, or only a separator, was
                    // typed.
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Wortanfang, BratezaSymboleZuBeruecksichtigen.allButNoSets);
                    if (Wortanfang.Length > 1)
                    {
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                    }
                    else if (Wortanfang.Length == 1)
                    {
                        if (Base.Trennzeichen.Contains(Wortanfang[0]))
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
                        }
                        else
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                        }
                    }
                    else
                    {
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
                    }

                    GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Wortanfang);
                    GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Wortanfang);
                    break;
                case ZahlOderSetOderPar.Set:
                    // In a set context, only sets with subsets are offered, plus one language
                    // table, and the list is highlighted at once.
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Wortanfang, BratezaSymboleZuBeruecksichtigen.onlySetsOnlyWithSubsets);
                    FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                    GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Wortanfang);
                    break;
                case ZahlOderSetOderPar.Zahl:
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Wortanfang, BratezaSymboleZuBeruecksichtigen.allButNoSets);

                    if (Wortanfang.Length > 1)
                    {
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                    }
                    else if (Wortanfang.Length == 1)
                    {
                        if (Base.Trennzeichen.Contains(Wortanfang[0]))
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
                        }
                        else
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                        }
                    }
                    else
                    {
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
                    }

                    GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Wortanfang);
                    GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Wortanfang);
                    break;
                case ZahlOderSetOderPar.Fehler:
                    if (Fertig)
                    {
                        // Unclassified context: offers the broad filter and one table and leaves
                        // the marking mode unchanged.
                        LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(SetOptionenFestgelegt, Wortanfang, BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);
                        GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Wortanfang);
                    }
                    break;
                default:
                    break;
            }

            // Fallback for a successful classification where the collection is still empty,
            // nothing has been typed and BratezaSymbol is given. The entry for the second symbol is
            // used without highlighting. Both lookups use the upper-cased name.
            if (DisplayModus != ZahlOderSetOderPar.Fehler)
            {
                if ((GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Count == 0))
                {
                    if ((Wortanfang == string.Empty))
                    {
                        if ((BratezaSymbol != null))
                        {
                            if ((BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper())))
                            {
                                if ((GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper())))
                                {
                                    FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                                    // The entry comes from the
                                    // GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM dictionary under the
                                    // same upper-cased name, which was checked first so the
                                    // indexer finds a key.
                                    AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wortanfang, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a line is an assignment or an arithmetic operation, and returns its
        /// first token upper-cased in SymbolName. Lines whose first token is a system word return
        /// SystemWort; unknown tokens return Fehler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RechenOperationOderZuweisung MHALGNMGLJBDIMEIDNDIAFHMPNACDIGEBINM(string Zeile, out string SymbolName)
        {
            Int32 Position;
            Int32 PositionLeerzeichen;
            Int32 Klammer;
            char Zeichen;
            Int32 Doppelpunkt;


            // The first token ends at the first separator of the left-trimmed line. If the line
            // has no separator, IndexOfAny returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            SymbolName = Zeile.TrimStart().Substring(0, Zeile.TrimStart().IndexOfAny(GmsManager.Base.Trennzeichen)).ToUpper();

            if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(SymbolName))
            {
                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolName].SymbolTyp == SymbolTypen.BRATEZAEquation)
                {
                    // For an equation, the text after the index found for ".." is examined. If
                    // none is found, the line counts as an arithmetic operation.
                    Doppelpunkt = WorkspaceCore.TextPassBase.BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO(Zeile, "..");

                    if (Doppelpunkt == -1)
                    {
                        return RechenOperationOderZuweisung.RechenOperation;
                    }

                    Zeile = Zeile.Substring(Doppelpunkt + 1);
                }
            }
            else if (LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ.Contains(SymbolName))
            {
                return RechenOperationOderZuweisung.SystemWort;
            }
            else
            {
                return RechenOperationOderZuweisung.Fehler;
            }

            // Finds the first '=' or '$'; a result at or past the end of the line means neither
            // was found.
            Position = SourceAnalysis.SourceScanner.FJBNJEEEBBGOOPOMJHOLMNPDIGPIMMNMJFHB(Zeile, new char[] { '=', '$' });

            if (Position >= Zeile.Length)
            {
                return RechenOperationOderZuweisung.Fehler;
            }

            Zeichen = Zeile[Position];
            Zeile = Zeile.Substring(Position + 1);

            // After a '$', the text is moved to the bracket position returned by
            // BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM and then to the next '='. If that '=' is the
            // last character, or the search returns the line length, the line counts as an
            // assignment.
            if (Zeichen == '$')
            {
                Klammer = WorkspaceCore.TextPassBase.BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(Zeile, 0, out PositionLeerzeichen, out List<KlammerPositionUndEbeneStruct> KlammerPosition, out char PositionKlammerChar, out char PositionKlammerGefunden, out int PositionKlammerMatchende);

                if (Klammer == -1)
                {
                    return RechenOperationOderZuweisung.RechenOperation;
                }

                Zeile = Zeile.Substring(Klammer);

                Position = SourceAnalysis.SourceScanner.PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM(Zeile, '=');

                if (Position > Zeile.Length)
                {
                    return RechenOperationOderZuweisung.Fehler;
                }

                if (Position >= Zeile.Length - 1)
                {
                    return RechenOperationOderZuweisung.Zuweisung;
                }

                Zeile = Zeile.Substring(Position + 1);
            }

            // If no further '=' follows (result at or past the end, as with the first search), the
            // line is an assignment; otherwise it is an arithmetic operation.
            if (SourceAnalysis.SourceScanner.PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM(Zeile, '=') >= Zeile.Length)
            {
                return RechenOperationOderZuweisung.Zuweisung;
            }

            return RechenOperationOderZuweisung.RechenOperation;
        }

        /// <summary>
        /// Reads the entry for SymbolName and discards it; Platzhalter is not read. SymbolName must
        /// be given in the key form of the dictionary, which is upper case everywhere else in this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NHIHHLNAMFNLFMAANJFIFMACAINIFCEKABDA(string SymbolName, string Platzhalter)
        {
            _ = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolName];
        }

        /// <summary>
        /// Acts only when exactly two strings precede the selection. The second one is matched both
        /// against the GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM collection
        /// LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO and against one language table; any other count
        /// adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OBCENKCKFMFFMALEBPBGGGGACIADAKDJKCKK(List<string> StringsBeforeSelection)
        {
            if ((StringsBeforeSelection.Count == 2))
            {
                ACJHAOJMOOMEMANACDKGHJDJEAHLKMNLFINN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO, StringsBeforeSelection[1]);
                GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.DGKAPLHKKABIMFMKBJDIOCFCGDGKCJGIIBHC, StringsBeforeSelection[1]);
            }
        }

    }
}
