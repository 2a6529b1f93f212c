/*
 * Decides, on an event, whether a word-suggestion list should be offered at the cursor, and
 * prepares the state that list needs. PDFICPBFNOENEDMABNPACBLMECIBEJANINAA checks the settings and
 * the state of EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, then calls
 * LLDIDFDGIIHLJFCCBHPNJIKMIOGEFKFDGNND. Its true or false result picks which method of
 * EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM runs next. LLDIDFDGIIHLJFCCBHPNJIKMIOGEFKFDGNND runs a
 * series of text checks at line GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA and column
 * OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, and on success fills the word list and the last word. Each
 * successful path ends in HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN, which prunes the candidate
 * collections and stores the position and collections in further fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CodeCompletion
{
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>
        /// Returns true when suggestions should be shown at the cursor, after storing the
        /// upper-cased current word in JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH and the last word in
        /// OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA. It returns false at the first check that rules the
        /// position out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool LLDIDFDGIIHLJFCCBHPNJIKMIOGEFKFDGNND()
        {
            // Switched off first, so whatever the result, the handler below does not act again
            // until something enables this again.
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;

            string lineText = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA];
            int tokenIndex = TextEditing.CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, lineText, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
            if (tokenIndex > 1 && tokenIndex < NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count)
            {
                if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[tokenIndex].ZeilenNrStart < GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA)
                    return false;
                if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[tokenIndex].ZeilenNrStart == GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA
                    && NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[tokenIndex].PositionInZeileStart < OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA)
                    return false;
            }

            System.Tuple<int, int> range;
            GmsManager.DeklarationsSystemNameUndDeklarationenStruct declaration;
            // range feeds the word-boundary search below, and a Gleich result selects the path
            // that uses declaration.
            GmsManager.KleinerGroesserGleich comparison = IDFEOHGHIDENPPAGMMFJFKIJHMPJCLCNNMDD(JKCJPMBEBBKINMCBFGBMNOPKCFDFPEOLALIG, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, out range, out declaration);

            string currentLine = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA];
            // A line starting with '$' skips every later check: the whole line, upper-cased,
            // becomes the current word, and the method returns true.
            if (currentLine.Length > 0 && currentLine[0] == '$')
            {
                JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH = currentLine.ToUpper();
                System.Collections.Generic.List<string> macroWords = HALKOIFFOMMMBPJMEPFHCLMEGKGDBCKBDCIK();
                OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = macroWords.Count > 0 ? macroWords[macroWords.Count - 1] : "";
                PGDEMLDAEMLJEIBGMEJHNNALGJMIJOEOELGO(macroWords);
                HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN();
                return true;
            }

            string textBeforeCursor = SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA], GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
            // The text is cut at the cursor column, with Min guarding a column past its end, and
            // trailing whitespace is dropped. For example, "x = f(a) " with the cursor at 9
            // becomes "x = f(a)", and its ')' rejects the position.
            string trimmedText = textBeforeCursor.Length == 0
                ? ""
                : textBeforeCursor.Substring(0, GmsManager.MathBase.Min(textBeforeCursor.Length, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA)).TrimEnd();
            if (trimmedText.Length == 0)
                return false;

            char lastChar = trimmedText[trimmedText.TrimEnd().Length - 1];
            if (lastChar == ';' || lastChar == ')')
                return false;

            // A line-feed character at the cursor column also rejects the position.
            if (OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA < lineText.Length && lineText[OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA] == '\n')
                return false;

            JHMNDBOPCHJBGDINCOHOKFKCJBIJCLOMCJHD(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA);
            int wordStart;
            int wordEnd;
            // wordStart and wordEnd bound the word at the cursor within range. The word is
            // upper-cased so that the EndsWith tests in HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN,
            // which also upper-case, match regardless of case.
            LMCDLBLGIGMGGLNBHMCBFNHOAMIPDMLIOOOE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, range, out wordStart, out wordEnd);
            JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH = KGCCABGLEBIDCMKGLMFOKHBJGOFIBKAIGAHN(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, wordStart, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, wordEnd, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, false).ToUpper();
            if (JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length == 0)
                return false;

            // An empty word, or one ending in ';' or in any character of KlammerZuHash, gives no
            // suggestions.
            char lastWordChar = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH[JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length - 1];
            if (lastWordChar == ';')
                return false;
            if (GmsManager.Base.KlammerZuHash.Contains(lastWordChar))
                return false;

            System.Collections.Generic.List<string> words = HALKOIFFOMMMBPJMEPFHCLMEGKGDBCKBDCIK();
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = words.Count > 0 ? words[words.Count - 1] : "";
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
            float number;
            const NumberStyles numberStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent;
            // A last word that parses as a number in the invariant culture is rejected, for
            // example "-2", "3.5" or "1e3". Thousands separators are not allowed, so "1,000" fails
            // to parse and continues. An empty last word also fails to parse.
            if (float.TryParse(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA, numberStyles, culture, out number))
                return false;

            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length == 1 && GmsManager.Base.KlammerZuHash.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0]))
                return false;

            // On Gleich, MGHOOHBJIIAIJANKJKNEGOLPJHPLBHDMCPEA builds the list from declaration and
            // range, and the bracket rule below is skipped.
            if (comparison == GmsManager.KleinerGroesserGleich.Gleich)
            {
                MGHOOHBJIIAIJANKJKNEGOLPJHPLBHDMCPEA(words, range, declaration, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA);
                HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN();
                return true;
            }

            // After a one-character word from KlammerZuHash, the last word may only be empty, a
            // comma or one character from Rechenoperanden. Any longer last word returns false.
            if (words.Count > 1
                && words[words.Count - 2].Length == 1
                && GmsManager.Base.KlammerZuHash.Contains(words[words.Count - 2][0]))
            {
                if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length > 1)
                    return false;
                if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length == 1
                    && !System.Linq.Enumerable.Contains(GmsManager.Base.Rechenoperanden, OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0])
                    && OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0] != ',')
                    return false;
            }

            // words is passed by reference, so this call may replace the list.
            ODENHPDFPGJJKDBNNCHJEDFGKJHNNEJMCJJG(ref words);
            HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN();
            return true;
        }

        /// <summary>
        /// Removes the last word from each candidate collection unless the current word already
        /// ends with it. It then stores the cursor and the collections. It relies on both words
        /// being set first, as each success path in LLDIDFDGIIHLJFCCBHPNJIKMIOGEFKFDGNND does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HDFPOMEKMDOBGKADBIAAPDKCGFILJNOPFINN()
        {
            // For example, the last word "foo" stays when the current word is "X.FOO" but is
            // removed when it is "BAR". This collection must be non-null here; the other two are
            // checked.
            if (GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA)
                && !JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.ToUpper()))
            {
                GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Remove(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA);
            }

            if ((object)LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH != null
                && LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA)
                && !JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.ToUpper()))
            {
                LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.Remove(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA);
            }

            if ((object)OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN != null
                && OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA)
                && !JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.ToUpper()))
            {
                OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Remove(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA);
            }

            // A one-character last word from TrennzeichenHash is cleared, so an empty last word is
            // what gets recorded.
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length == 1 && GmsManager.Base.TrennzeichenHash.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0]))
            {
                OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
            }

            // These fields are set only now, after pruning, so they hold the pruned collections
            // and the position that was checked.
            HBFJKMANFFHKJELOIBOJHCCMDAAJPBKKMFCB = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            GCFMAKFDAPGKJHHINEOEMEGIGNANPOHPPCKE = OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
            HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN = GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE;
            NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD = LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH;
            OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD = OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN;
        }

        /// <summary>
        /// Event handler that runs the check when suggestions are enabled; exceptions are logged,
        /// not rethrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PDFICPBFNOENEDMABNPACBLMECIBEJANINAA(object sender, System.EventArgs e)
        {
            try
            {
                // The setting is tested before the enabled test, so nothing below runs while
                // suggestions are switched off.
                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue)
                {
                    HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;
                }
                if (HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM != null && HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled)
                {
                    try
                    {
                        FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                        // Marking is reset and DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO is refreshed
                        // before the check, because the check passes that value to the token
                        // lookup and the text scan.
                        DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;

                        // When this flag is set, both HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM and
                        // FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA are switched off and no check runs.
                        if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI)
                        {
                            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;
                            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
                        }
                        else if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC && HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled)
                        {
                            // A true result calls HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ; a false
                            // one calls BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL on the object
                            // returned by BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB.
                            if (LLDIDFDGIIHLJFCCBHPNJIKMIOGEFKFDGNND())
                                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ();
                            else
                                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        }
                    }
                    catch (System.Exception innerException)
                    {
                        // Failures inside the check are logged under their own code and the
                        // handler returns normally.
                        AppShell.ErrorLog.bdt(innerException, "Error 15300a", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, GmsManager.Severity.Normal);
                    }
                }
            }
            catch (System.Exception outerException)
            {
                // Failures in the setting or enabled tests are logged under a separate code.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(outerException, "Error WV1082", GmsManager.Severity.Normal, false);
            }
        }
    }
}
