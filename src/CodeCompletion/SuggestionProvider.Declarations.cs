/*
 * Works out code-completion suggestions when the caret sits inside a declaration statement.
 * MGHOOHBJIIAIJANKJKNEGOLPJHPLBHDMCPEA finds the declaration around the caret with
 * FindDeclarationAtPosition. SuggestForDeclaration then uses IsPositionInRange to test whether the
 * caret is in the set-definition part or the element-definition part. In the element part,
 * SuggestDomainElements scans the current line backwards from the caret to find the domain
 * position being typed, then offers that domain's members or hands the declared symbol's name to
 * LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF. Positions are (relative line, column) tuples added to an
 * absolute base line, and a line of -1 means unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GmsManager;

namespace CodeCompletion {
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner {

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SuggestDomainElements (GmsManager.DeklarationsInformationenStruct declaration, int line, int column, string lastWord)
        {
            string systemName = declaration.DeklarationsSystemNameUndDeklarationen.SystemName;
            // The TABLE test is case-insensitive, but "SET TABLE" must match exactly as written.
            bool isTable = systemName.ToUpper () == "TABLE" || systemName == "SET TABLE";
            // Table declarations that pass the LGOAOEOIGIEDHHBMEGBPLLKDNPFIAJNMEOLO check go to
            // their own handler, and nothing below runs for them.
            if (isTable && LGOAOEOIGIEDHHBMEGBPLLKDNPFIAJNMEOLO (declaration, line)) {
                KEMEMHGPHJIPJPDNDCKBBLHBKCBGEMMNAOAP (declaration, line, column, lastWord);
                return;
            }
            string symbolName = declaration.DeklarationsSymbolName.ToUpper ();
            // The absolute line of the declared symbol is the system name's absolute line plus the
            // symbol's relative line, for example 40 + 3 = 43.
            int declarationLine = declaration.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + declaration.ZeileDeklarationsSymbolRel;
            // The upper-cased name is the lookup key, so a symbol that is not in the dictionary
            // gets no suggestions at all.
            if (!ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey (symbolName)) {
                return;
            }
            GmsManager.BratezaSymbolVereinfachtStruct symbol = ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN [symbolName];
            if (symbol.Domains.Length == 0) {
                return;
            }
            // The element part's start line is relative to the symbol line, so it is added to
            // declarationLine rather than to the system name line.
            int elementsStartLine = declarationLine + declaration.PositionElementeDefinitionsStart.Item1;
            // When the caret line falls inside the element description lines and
            // FOCNGHDIOLGAGEBDBHMFBNIOEFEDIBCELHOJ returns true, that call has handled the
            // position and the domain scan is skipped.
            if (declaration.PositionElementDescriptionZeileStartEnde != null
                && elementsStartLine + declaration.PositionElementDescriptionZeileStartEnde.Count > line
                && FOCNGHDIOLGAGEBDBHMFBNIOEFEDIBCELHOJ (declaration, line, column, elementsStartLine)) {
                return;
            }

            // The scan starts one character left of the caret.
            int position = column - 1;
            string lineText = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [line];
            bool searching = true;
            bool inQuotes = false;
            bool cancelled = false;
            int quoteStart = 0, domainSeparator = 0, domainIndex = 0, elementSeparator = 0;
            // -5 cannot equal any position that can occur in the scan, so the stop test cannot
            // fire on the first pass.
            int previousPosition = -5;
            bool found;
            char lastChar;
            while (searching) {
                // Sets with more than one domain get an extra per-line check first. A nonzero
                // result ends the method, and found means the declared set's own name is
                // suggested.
                if (symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && symbol.Domains.Length > 1) {
                    if (CGOLGLPINOGBHLKHCLNGDHFNPCMOJKPKNECE (declaration, domainIndex, ref line, ref position, elementsStartLine, ref cancelled, ref inQuotes, ref searching, ref quoteStart, ref domainSeparator, ref elementSeparator, out found) != 0) {
                        return;
                    }
                    if (found) {
                        HashSet<string> fn = new HashSet<string> (StringComparer.InvariantCultureIgnoreCase);
                        fn.Add (declaration.DeklarationsSymbolName);
                        LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF (fn, lastWord, GmsManager.BratezaSymboleZuBeruecksichtigen.SetsOneDimNotAssigned);
                        return;
                    }
                }
                // This call updates, through its ref arguments, the scan position, the current
                // domain index, the quote state, the separator columns and the searching and
                // cancelled flags.
                LFIMLNLOLDJKDJJMGLJAGHJCCNNAKOOIEPNB (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [line], line, ref position, ref domainIndex, ref cancelled, ref searching, ref inQuotes, ref quoteStart, ref domainSeparator, ref elementSeparator, out found, out lastChar);
                if (found) {
                    HashSet<string> ep = new HashSet<string> (StringComparer.InvariantCultureIgnoreCase);
                    ep.Add (declaration.DeklarationsSymbolName);
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF (ep, lastWord, GmsManager.BratezaSymboleZuBeruecksichtigen.SetsOneDimNotAssigned);
                    return;
                }
                // The scan stops when the position reaches -1, or when after this decrement it
                // equals the previous pass's value. The second case means the callee moved it
                // forward by one, a net step of zero.
                position = position - 1;
                if (previousPosition == position || position == -1) {
                    searching = false;
                }
                previousPosition = position;
            }

            int start;
            // The typed prefix starts at the opening quote inside quotes. Otherwise it starts
            // after the last domain separator when past the first domain, or after the last
            // element separator.
            if (inQuotes) {
                start = quoteStart;
            }
            else if (domainIndex > 0) {
                start = domainSeparator + 1;
            }
            else {
                start = elementSeparator + 1;
            }
            string currentText;
            // Text runs from start up to the caret. If the caret is at or past the line end, or
            // before start, the rest of the line is taken instead. Example: line "a.b, xy", start
            // 5, column 6 gives "x".
            if (column < lineText.Length && column >= start) {
                currentText = lineText.Substring (start, column - start);
            }
            else if (start < lineText.Length) {
                currentText = lineText.Substring (start);
            }
            else {
                currentText = "";
            }
            // The prefix is worked out before this return, but a cancelled scan still suggests
            // nothing.
            if (cancelled) {
                return;
            }
            if (!inQuotes) {
                // TrimStart with an empty array trims whitespace. An unquoted prefix that still
                // has a space inside is not a single element name, so nothing is offered.
                if (currentText.TrimStart (new char[] { }).Contains (' ')) {
                    return;
                }
                currentText = currentText.TrimStart (new char[] { });
            }
            // A domain index past the declared domains means the text has more positions than the
            // symbol has.
            if (domainIndex > symbol.Domains.Length) {
                return;
            }
            int domainOffset = isTable ? 1 : 0;
            // Symbols with no domains already returned at the top, so this only stops a one-domain
            // set whose domain is "*".
            if (symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && symbol.Domains.Length <= 1) {
                if (symbol.Domains.Length != 1 || symbol.Domains [0] == "*") {
                    return;
                }
            }
            // Tables need one more domain than the index. With two domains, a table allows only
            // domainIndex 0, while other symbols allow 0 and 1.
            if (symbol.Domains.Length <= domainIndex + domainOffset) {
                return;
            }
            // The domain name must be a key in ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD, and its entry
            // and the prefix are passed on to AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN.
            if (!ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey (symbol.Domains [domainIndex])) {
                return;
            }
            AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD [symbol.Domains [domainIndex]], currentText, false);
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPositionInRange (Tuple<int, int> tupleAnfang, Tuple<int, int> tupleEnde, int baseLine, int line, int column)
        {
            // An unset start or end never contains the caret.
            if (tupleAnfang.Item1 == -1 || tupleEnde.Item1 == -1) {
                return false;
            }
            // The start must be strictly before the caret and the end at or after it. Example:
            // baseLine 10, start (0,5), end (2,3); the caret (10,6) is inside, but (10,5) is not.
            if (baseLine + tupleAnfang.Item1 < line || tupleAnfang.Item1 + baseLine == line && tupleAnfang.Item2 < column) {
                if (tupleEnde.Item1 + baseLine > line || tupleEnde.Item1 + baseLine == line && tupleEnde.Item2 >= column) {
                    return true;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SuggestForDeclaration (List<string> StringsBeforeSelection, DeklarationsInformationenStruct declaration, int line, int column)
        {
            int declarationLine = declaration.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + declaration.ZeileDeklarationsSymbolRel;
            // The set-definition part is tested first, so if both parts contained the caret only
            // the set handler would run.
            if (IsPositionInRange (declaration.PositionSetDefinitionsStart, declaration.PositionSetDefinitionsEnde, declarationLine, line, column)) {
                ONCFFHLFLADBNPCNOPDHCDMONHIJHFLBGNFB (StringsBeforeSelection, declaration);
            }
            else if (IsPositionInRange (declaration.PositionElementeDefinitionsStart, declaration.PositionElementeDefinitionsEnde, declarationLine, line, column)) {
                string f = declaration.DeklarationsSymbolName.ToUpper ();
                // Element suggestions need the symbol in the dictionary and not typed as an alias.
                // The last word typed is passed on as the prefix.
                if (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN != null && ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey (f) && ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN [f].SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias)
                    SuggestDomainElements (declaration, line, column, StringsBeforeSelection [StringsBeforeSelection.Count - 1]);
            }
            // After suggestions have been added, the list is set to mark its entry by the first
            // character.
            if (GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Count > 0)
                FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DeklarationsInformationenStruct FindDeclarationAtPosition (DeklarationsSystemNameUndDeklarationenStruct systemDeclaration, int line, int column)
        {
            int first, last;
            // The binary search gives an index range of candidate declarations for the line, with
            // -1 in first when there is none.
            SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN (systemDeclaration, line, out first, out last, true);
            if (first == -1) {
                return null;
            }
            // The first candidate whose end is at or after the caret and whose symbol starts
            // strictly before it is returned.
            for (int index = first; index <= last; index++) {
                DeklarationsInformationenStruct declaration = systemDeclaration.DeklarationsInformationenListe [index];
                int symbolLine = systemDeclaration.ZeileSystemNameAbs + declaration.ZeileDeklarationsSymbolRel;
                int endLine = symbolLine + declaration.PositionEndeDeklaration.Item1;
                if (endLine < line) {
                    continue;
                }
                if (endLine == line && declaration.PositionEndeDeklaration.Item2 < column) {
                    continue;
                }
                if (symbolLine < line) {
                    return declaration;
                }
                if (symbolLine == line && declaration.PositionDeklarationsSymbol.Item2 < column) {
                    return declaration;
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MGHOOHBJIIAIJANKJKNEGOLPJHPLBHDMCPEA (List<string> StringsBeforeSelection, Tuple<int, int> VorherigesDeklarationsEnde, DeklarationsSystemNameUndDeklarationenStruct systemDeclaration, int line, int column)
        {
            // An empty word list returns here, so SuggestForDeclaration can safely read its last
            // entry.
            if (StringsBeforeSelection.Count == 0) {
                return;
            }
            DeklarationsInformationenStruct declaration = FindDeclarationAtPosition (systemDeclaration, line, column);
            if (declaration != null)
                SuggestForDeclaration (StringsBeforeSelection, declaration, line, column);
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdjustSearchStart (int firstLine, ref int line, int column, Tuple<int, int> VorherigesDeklarationsEnde, ref int startColumn, ref string startMarker)
        {
            bool adjusted = false;
            // The BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN marker is only used when the list is
            // non-empty, the marker is set and on the caret line, and IsPositionBetween accepts
            // it.
            if (HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP != null && HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP.Count > 0 && BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1 == line && BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1 > -1 && IsPositionBetween (firstLine, line, column, startColumn, BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1, BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item2)) {
                // The start moves just past the marker when no start column is set yet or the
                // current start lies before the marker.
                if (startColumn == -1 || line == BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1 && startColumn < BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item2) {
                    startColumn = BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item2 + 1;
                    line = BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1;
                    startMarker = EJNFFGHLBAGPFPCJHGNHKHMNEEOGEHGOCIEJ;
                    adjusted = true;
                }
            }
            // VorherigesDeklarationsEnde only applies on the same line. If the marker already set
            // a start beyond it, the marker's start is kept.
            if (VorherigesDeklarationsEnde.Item1 > -1 && IsPositionBetween (firstLine, line, column, startColumn, VorherigesDeklarationsEnde.Item1, VorherigesDeklarationsEnde.Item2)) {
                if (line != VorherigesDeklarationsEnde.Item1)
                    return;
                if (adjusted && startColumn > VorherigesDeklarationsEnde.Item2 + 1) {
                    return;
                }
                startColumn = VorherigesDeklarationsEnde.Item2 + 1;
                line = VorherigesDeklarationsEnde.Item1;
                startMarker = HINJPNEAAEKONHGFINEDLOAKEILOPKFPEMJD;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool MatchesCurrentWord (string word)
        {
            // The current word matches when it equals the given word exactly or ends with its
            // upper-cased form.
            return JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH == word || JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith (word.ToUpper ());
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string TrimLeading (string text)
        {
            text = text.TrimStart (new char[] { });
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPositionAfter (int line, int column, int baseLine, Tuple<int, int> VergleichsPos)
        {
            // An unset comparison position is never after the caret.
            if (VergleichsPos.Item1 == -1) {
                return false;
            }
            if (baseLine + VergleichsPos.Item1 > line) {
                return true;
            }
            // On the same line, the position must be strictly right of the column, so equal
            // columns count as not after.
            return baseLine + VergleichsPos.Item1 == line && VergleichsPos.Item2 > column;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPositionBetween (int firstLine, int line, int column, int startColumn, int positionLine, int positionColumn)
        {
            // When a start column is already set, a position at or left of it is rejected.
            if (startColumn != -1 && positionColumn <= startColumn) {
                return false;
            }
            return positionLine < firstLine || positionColumn < column;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LMCDLBLGIGMGGLNBHMCBFNHOAMIPDMLIOOOE (int line, int column, Tuple<int, int> VorherigesDeklarationsEnde, out int startLine, out int startColumn)
        {
            // Passes three fields, the caret, VorherigesDeklarationsEnde and line - 30 on to
            // StatementStartFinder, which fills both out values.
            SourceAnalysis.StatementStartFinder.LMCDLBLGIGMGGLNBHMCBFNHOAMIPDMLIOOOE (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, line, column, VorherigesDeklarationsEnde, line - 30, out startLine, out startColumn);
        }
    }
}
