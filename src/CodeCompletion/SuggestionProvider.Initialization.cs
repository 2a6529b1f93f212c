/*
 * Resets the suggestion state and fills three case-insensitive result sets with candidates that
 * contain the typed search text. VorbereitenUndInitialisieren runs
 * OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP and then VorschlaegeInitialisieren, which creates the sets,
 * copies state from EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM and loads the symbol dictionary that the
 * lookup overloads read. The filter methods only run when KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM
 * accepts the search text. They match by substring regardless of case and apply the letter case
 * configured in BaseUni.SteuerungsDateiInformationen. Dollar commands and reserved words go to
 * OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN, symbols flagged for the suggestion list and set elements
 * go to GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE, and other symbols go to
 * LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;


namespace CodeCompletion
{
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>
        /// Returns 0 when no suggestions should be built and 1 once the fields are loaded and
        /// HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM is enabled.
        /// </summary>
        internal int VorschlaegeInitialisieren(TextEditing.HighlightedDocumentTab quelle)
        {
            // The three sets are recreated before any early return, so a call that returns 0 still
            // leaves them empty rather than holding earlier results; with this comparer, entries
            // that differ only in letter case are stored once.
            LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                return 0;

            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
                return 0;

            // A backspace, slash or closing parenthesis as JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ
            // stops initialisation, after calling BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL on the
            // object from BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB when that object is not null.
            if (JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ == "\b" || JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ == "/" || JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ == ")")
            {
                if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() != null)
                    EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                return 0;
            }

            // Initialisieren
            JKCJPMBEBBKINMCBFGBMNOPKCFDFPEOLALIG = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
            // These lines take their values from EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM and from the
            // result of its OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF, and they clear
            // NHADDLPENOFFOBOBNFDKIFBFOKCIKFJLJACJ there.
            FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
            AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;
            FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM;
            GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON;
            ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM;
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.NHADDLPENOFFOBOBNFDKIFBFOKCIKFJLJACJ = null;

            GPLGMOEOKFOHCDPHKJANPCLLCGACLLMANFGL = -1; // Kein gültiger Wert

            NBMNOJLDLBDGPHLOIGOEINKDGDFAMFLNHPJL = null;

            BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
            // When GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM carries no dictionary, an empty
            // case-insensitive one is used, so the lookups below find nothing instead of reaching
            // a null reference.
            if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN == null)
                BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN = new Dictionary<string, BratezaSymbolVereinfachtStruct>(StringComparer.InvariantCultureIgnoreCase);

            NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;

            // Zeitanzeige setzen
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = true;

            return 1;
        }

        internal int VorbereitenUndInitialisieren(TextEditing.HighlightedDocumentTab quelle)
        {
            // OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP runs first, so everything
            // VorschlaegeInitialisieren copies is read after it has finished.
            OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(quelle);
            return VorschlaegeInitialisieren(quelle);
        }

        /// <summary>
        /// Adds one dollar command to OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN when it contains the
        /// search text, written in the configured dollar letter case.
        /// </summary>
        void DollarBefehlPruefen(string vergleichsString, string suchText)
        {
            // Vergleich immer zwischen GROSSBUCHSTABEN
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
            {
                // This is a substring test, not a prefix test: search text "clu" matches "include"
                // because both sides are upper-cased before Contains.
                if (vergleichsString.ToUpper().Contains(suchText.ToUpper()))
                    OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Add(SchreibweiseAnwenden(vergleichsString, BaseUni.SteuerungsDateiInformationen.GMSCaseDollar));
            }
        }

        void JNGHBAEJAAHOJCFPCOILPFDKGFKIKOKNHPFB(HashSet<string> VergleichsStrings, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                foreach (string VergleichsString in VergleichsStrings)
                    DollarBefehlPruefen(VergleichsString, suchText);
        }

        /// <summary>
        /// Reserved words share OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN with dollar commands, but they
        /// use the reserved-word letter case.
        /// </summary>
        void ReserviertesWortPruefen(string vergleichsString, string suchText)
        {
            // Vergleich immer zwischen GROSSBUCHSTABEN
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                if (vergleichsString.ToUpper().Contains(suchText.ToUpper()))
                    OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Add(SchreibweiseAnwenden(vergleichsString, BaseUni.SteuerungsDateiInformationen.GMSCaseReserved));
        }

        void GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(HashSet<string> VergleichsStrings, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                foreach (string VergleichsString in VergleichsStrings)
                    ReserviertesWortPruefen(VergleichsString, suchText);
        }

        void FAICDNJEJDPJEGDGMLEDEPHHNLDIBDGDDCBO(string[] woerter, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                foreach (string wort in woerter)
                    ReserviertesWortPruefen(wort, suchText);
        }

        /// <summary>
        /// LetterCase values without a case here return the text unchanged.
        /// </summary>
        string SchreibweiseAnwenden(string text, LetterCase schreibweise)
        {
            switch (schreibweise)
            {
                case LetterCase.LowerCase:
                    return text.ToLower();
                case LetterCase.UpperCase:
                    return text.ToUpper();
                case LetterCase.FirstUpperCase:
                    // For FirstUpperCase, "sUPPLY" becomes "Supply"; an empty string is returned
                    // as it is, because Substring(0, 1) needs at least one character.
                    return (text.Length > 0) ? text.Substring(0, 1).ToUpper() + text.Substring(1).ToLower() : text;
                default:
                    return text;
            }
        }

        /// <summary>
        /// Unlike the list helpers, this method does not check
        /// KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM, so its callers must do that check.
        /// </summary>
        void SymbolEintragen(string symbolName, SymbolTypen symbolTyp, string suchText, bool vorschlagsliste)
        {
            string s;

            if (!symbolName.ToUpper().Contains(suchText.ToUpper()))
                return;

            switch (symbolTyp)
            {
                case SymbolTypen.BRATEZASet:
                    s = SchreibweiseAnwenden(symbolName, BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolSet);
                    break;

                case SymbolTypen.BRATEZAParameter:
                    s = SchreibweiseAnwenden(symbolName, BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolParameter);
                    break;

                case SymbolTypen.BRATEZAVariable:
                    s = SchreibweiseAnwenden(symbolName, BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolVariable);
                    break;

                case SymbolTypen.BRATEZAEquation:
                    s = SchreibweiseAnwenden(symbolName, BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolEquation);
                    break;

                case SymbolTypen.Macro:
                    s = SchreibweiseAnwenden(symbolName, BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolMacro);
                    break;

                case SymbolTypen.BRATEZAAlias:
                // Aliases, models, tables and any other type keep the spelling of symbolName.
                case SymbolTypen.Model:
                case SymbolTypen.Table:
                default:
                    s = symbolName;
                    break;
            }

            // The flag chooses the target set: true goes to GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE,
            // which set elements also fill, and false goes to
            // LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.
            if (vorschlagsliste)
                GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Add(s);
            else
                LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.Add(s);
        }

        void SymbolVorschlagHinzufuegen(string symbolName, SymbolTypen symbolTyp, string suchText)
        {
            SymbolEintragen(symbolName, symbolTyp, suchText, true);
        }

        void JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(string symbolName, SymbolTypen symbolTyp, string suchText)
        {
            SymbolEintragen(symbolName, symbolTyp, suchText, false);
        }

        /// <summary>
        /// Adds a set element, with quotes where needed, to GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE;
        /// callers must check the search text first.
        /// </summary>
        void SetElementHinzufuegen(string setElement, string suchText, bool mitAnfuehrungszeichen)
        {
            string s;

            // Setelemente
            if (suchText.Length > 0)
            {
                // A leading single or double quote typed by the user decides the quote character
                // and is stripped before matching, so "ab matches element abc and the suggestion
                // is wrapped as "abc". A lone separator, such as the bracket just typed, is
                // stripped too and so matches every element.
                if (suchText[0] == '\'' || suchText[0] == '"')
                    s = suchText[0].ToString();
                else if (mitAnfuehrungszeichen)
                    s = "\"";
                else
                    s = "";

                if (suchText[0] == '\'' || suchText[0] == '"' || (suchText.Length == 1 && GmsManager.Base.TrennzeichenHash.Contains(suchText[0])))
                    suchText = suchText.Substring(1);
            }
            else if (mitAnfuehrungszeichen || setElement.Contains(' '))
                s = "\"";
            else
                s = "";

            // The quote character is decided before this check, but a null or empty element is
            // never added.
            if (string.IsNullOrEmpty(setElement))
                return;

            // Once the quote or lone separator has been stripped, the search text can be empty,
            // and an empty text matches every element.
            if (!setElement.ToUpper().Contains(suchText.ToUpper()))
                return;

            // An element that contains a space always gets double quotes: with search text "ab"
            // and no quote flag, "ab c" becomes "\"ab c\"".
            if (setElement.Contains(' ') && s.Length == 0)
                s = "\"";

            // With search text "'x", element "AXB" and lower case configured, this adds 'axb'.
            GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Add(s + SchreibweiseAnwenden(setElement, BaseUni.SteuerungsDateiInformationen.GMSCaseSetElemente) + s);
        }

        void BIDGGGCIPBGGNHFINLAHLJHNEIKNFCBNPEPM(string[] sets, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                foreach (string set in sets)
                    SymbolVorschlagHinzufuegen(set, SymbolTypen.BRATEZASet, suchText);
        }

        /// <summary>
        /// This loops over the keys of the dictionary passed in but reads each symbol from
        /// BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN. If a key is missing there, the exception is
        /// swallowed, the remaining keys are skipped, and the suggestions added so far stay.
        /// </summary>
        void FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(Dictionary<string, BratezaSymbolVereinfachtStruct> BratezaSymbolVereinfachtDict_, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                try
                {
                    foreach (string schluessel in BratezaSymbolVereinfachtDict_.Keys)
                        SymbolVorschlagHinzufuegen(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[schluessel].SymbolNameNoUpper, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[schluessel].SymbolTyp, suchText);
                }
                catch (Exception)
                {
                }
        }

        void ACJHAOJMOOMEMANACDKGHJDJEAHLKMNLFINN(Dictionary<string, HauptDomainAndSubSetsStruct> HauptDomainAndSubSets, string suchText)
        {
            // Sets oder Domains
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                try
                {
                    // Every entry is added as a set, whatever SymbolTyp the looked-up symbol
                    // holds; a missing key ends the loop silently.
                    foreach (string schluessel in HauptDomainAndSubSets.Keys)
                        SymbolVorschlagHinzufuegen(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[schluessel].SymbolNameNoUpper, SymbolTypen.BRATEZASet, suchText);
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Names not found in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN are skipped, and each symbol
        /// found keeps its own type for the letter case.
        /// </summary>
        void FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(HashSet<string> VergleichsStrings, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                // Gilt für alle Symboltypen (Set, Parameter, Variable, Equation)
                foreach (string name in VergleichsStrings)
                    if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(name))
                    {
                        BratezaSymbolVereinfachtStruct symbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[name.ToUpper()];
                        SymbolVorschlagHinzufuegen(symbol.SymbolNameNoUpper, symbol.SymbolTyp, suchText);
                    }
        }

        /// <summary>
        /// Same as the HashSet overload, but the name is upper-cased for both the check and the
        /// lookup.
        /// </summary>
        void FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(List<string> VergleichsStrings, string suchText)
        {
            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                // Gilt für alle Symboltypen (Set, Parameter, Variable, Equation)
                foreach (string name in VergleichsStrings)
                    if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(name.ToUpper()))
                    {
                        BratezaSymbolVereinfachtStruct symbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[name.ToUpper()];
                        SymbolVorschlagHinzufuegen(symbol.SymbolNameNoUpper, symbol.SymbolTyp, suchText);
                    }
        }

        /// <summary>
        /// The element array is read before the search text is checked, so
        /// GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM must already be set by VorschlaegeInitialisieren.
        /// </summary>
        void AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(int[] indizes, string suchText, bool mitAnfuehrungszeichen)
        {
            // Indexlisten
            string[] elemente = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG;

            if (KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText))
                try
                {
                    // An index outside the array throws inside the try, which ends the loop and
                    // keeps the elements added before it.
                    foreach (int index in indizes)
                        SetElementHinzufuegen(elemente[index], suchText, mitAnfuehrungszeichen);
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Scans the tokens backwards for an opening bracket and, if one is found, requests
        /// one-dimensional unassigned sets and marks the list position as after the first
        /// character.
        /// </summary>
        void ONCFFHLFLADBNPCNOPDHCDMONHIJHFLBGNFB(List<string> StringsBeforeSelection, DeklarationsInformationenStruct deklaration)
        {
            string VorletzterStringbeforeSelection, PStr;

            // The list must hold at least one entry; this takes the last token, which is passed on
            // as the search text.
            VorletzterStringbeforeSelection = StringsBeforeSelection[StringsBeforeSelection.Count - 1];

            for (int i = StringsBeforeSelection.Count - 1; i >= 0; i--)
            {
                PStr = StringsBeforeSelection[i];
                // Only single-character separators matter: other tokens and commas are passed
                // over, and any other separator ends the search. For tokens x ( i , j, where ( is
                // in KlammerAufHash, the scan passes j, the comma and i, then stops at ( and calls
                // with {x} and j.
                if (PStr.Length == 1 && Base.TrennzeichenHash.Contains(PStr[0]))
                {
                    char PC = PStr[0];
                    if (Base.KlammerAufHash.Contains(PC))
                    {
                        // The first token of the list is passed, not the token right before the
                        // bracket.
                        LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { StringsBeforeSelection[0] }, VorletzterStringbeforeSelection, BratezaSymboleZuBeruecksichtigen.SetsOneDimNotAssigned);
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
                        break;
                    }
                    else if (PC != ',')
                        break;
                }
            }
        }
    }
}
