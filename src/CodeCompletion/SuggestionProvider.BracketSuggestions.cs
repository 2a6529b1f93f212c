/*
 * Routes the current typing context, made of the text just typed plus the tokens before the
 * selection, to helpers that add entries to suggestion lists. The first method gets a list and
 * context flags from DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC, then tests an ordered chain of cases:
 * opening bracket typed, opening bracket just before, comma typed, comma just before. It returns 1
 * for the first case that matches and 0 if none does. The other two methods add entries from
 * LanguageData.GmsLanguageTables depending on how many tokens there are and what they contain.
 */
namespace CodeCompletion
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using SourceAnalysis;

    internal partial class SuggestionProvider : SourceScanner
    {
        /// <summary>
        /// Case order matters: each branch returns, so a later branch runs only when every earlier
        /// test failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int KDAJKIJCENDINHACPBPGDDMHGELBLNKNOMPE(
            string typedText,
            List<string> StringsBeforeSelection)
        {
            bool UnitsByIndices;
            bool secondFlag;
            GmsManager.PositionInnerhalbEinerUmfandenFunktion PositionInnerhalbEinerUmfandenFunktion;
            // Only the first and third out values steer the comma branch below.
            var list = DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC(
                out UnitsByIndices,
                out secondFlag,
                out PositionInnerhalbEinerUmfandenFunktion);
            // A single typed character found in KlammerAufHash is handled here and always returns
            // 1, even when the LOOP check skips filling.
            if (typedText.Length == 1 &&
                GmsManager.Base.KlammerAufHash.Contains(typedText[0]))
            {
                // The Count == 0 test short-circuits, so an empty token list never reaches the
                // index; the "LOOP" comparison is case-sensitive.
                if (StringsBeforeSelection.Count == 0 ||
                    StringsBeforeSelection[0] != "LOOP")
                {
                    PDKMBKEEENACGHMJHOAMGAKEEOBHKCAJFNNM(
                        list,
                        true);
                }
                return 1;
            }
            // Needs at least two tokens, and at least three when the second-to-last token is not a
            // single KlammerAufHash character, or the indexing throws.
            if ((StringsBeforeSelection[StringsBeforeSelection.Count - 2].Length == 1 &&
                GmsManager.Base.KlammerAufHash.Contains(StringsBeforeSelection[StringsBeforeSelection.Count - 2][0])) ||
                (StringsBeforeSelection[1].Length == 1 &&
                GmsManager.Base.KlammerAufHash.Contains(StringsBeforeSelection[1][0]) &&
                StringsBeforeSelection[2].Length == 1 &&
                GmsManager.Base.KlammerAufHash.Contains(StringsBeforeSelection[2][0])))
            {
                // A typed comma is not used as filter text here; it becomes empty, so for example
                // "," passes "" while "a" passes "a".
                if (typedText == ",")
                {
                    typedText = "";
                }
                BIDGGGCIPBGGNHFINLAHLJHNEIKNFCBNPEPM(
                    PDKMBKEEENACGHMJHOAMGAKEEOBHKCAJFNNM(list, false).ToArray(),
                    typedText);
                return 1;

            }
            if (typedText == ",")
            {
                // UnitsByIndices takes precedence over the closing-bracket test and always filters
                // with an empty string and OnlySets.
                if (UnitsByIndices)
                {
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(
                        list,
                        "",
                        GmsManager.BratezaSymboleZuBeruecksichtigen.OnlySets);
                }
                else if (StringsBeforeSelection.Count > 1 &&
                    StringsBeforeSelection[0].Length == 1 &&
                    GmsManager.Base.KlammerZuHash.Contains(StringsBeforeSelection[0][0]))
                {
                    // Here typedText is still ",", so the comma itself is passed as the filter in
                    // both sub-branches; only the symbol scope differs.
                    if (PositionInnerhalbEinerUmfandenFunktion ==
                        GmsManager.PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma)
                    {
                        LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(
                            list,
                            typedText,
                            GmsManager.BratezaSymboleZuBeruecksichtigen.OnlySets);
                    }
                    else
                    {
                        LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(
                            list,
                            typedText,
                            GmsManager.BratezaSymboleZuBeruecksichtigen.all);
                    }
                }
                else
                {
                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(
                        list,
                        "",
                        GmsManager.BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);
                }
                // Both tables are added with an empty filter after whichever set branch ran.
                GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(
                    LanguageData.GmsLanguageTables.BGLLIFJPNICADEPCHLFMNDLGEGBEENMCLPLF,
                    "");
                GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(
                    LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG,
                    "");
                return 1;
            }
            // A comma just before the current token uses the typed text as the filter for the list
            // and both tables, unlike the typed-comma branch above.
            if (StringsBeforeSelection[StringsBeforeSelection.Count - 2] == ",")
            {
                LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(
                    list,
                    typedText,
                    GmsManager.BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);
                GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(
                    LanguageData.GmsLanguageTables.BGLLIFJPNICADEPCHLFMNDLGEGBEENMCLPLF,
                    typedText);
                GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(
                    LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG,
                    typedText);
                return 1;
            }
            // 0 tells the caller that no bracket or comma case applied.
            return 0;
        }

        /// <summary>
        /// When requireUsing is false, the USING checks are bypassed and only the token count
        /// decides between adding the whole table and filtering it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IKAEPGJOAKGAFADHHAMNCMMBHDPEMNHPNDIA(
            List<string> StringsBeforeSelection,
            bool requireUsing)
        {
            // Indexes Count - 1, so the token list must not be empty.
            var lastUpper = StringsBeforeSelection[StringsBeforeSelection.Count - 1].ToUpper();
            if (StringsBeforeSelection.Count > 2)
            {
                var previousUpper = StringsBeforeSelection[StringsBeforeSelection.Count - 2].ToUpper();
                // With requireUsing true, the whole table is added only right after a USING token,
                // for example ["A", "USING"] plus one more earlier token.
                if (!requireUsing || lastUpper == "USING")
                {
                    for (int i = 0; i <
                        LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK.Length; i++)
                    {
                        OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Add(LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK[i]);
                    }
                }
                else if (!requireUsing || previousUpper == "USING")
                {
                    // Reached only with requireUsing true and a last token other than USING, so it
                    // runs when USING is the previous token, for example ["A", "USING", "B"]
                    // filters by "B".
                    FAICDNJEJDPJEGDGMLEDEPHHNLDIBDGDDCBO(LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK, lastUpper);
                }
            }
            else if (!requireUsing)
            {
                // With two or fewer tokens and requireUsing true, nothing is added.
                if (StringsBeforeSelection.Count == 2)
                {
                    FAICDNJEJDPJEGDGMLEDEPHHNLDIBDGDDCBO(LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK, lastUpper);
                }
                else
                {
                    // A single token adds every table entry unfiltered.
                    for (int i = 0; i <
                        LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK.Length; i++)
                    {
                        OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.Add(LanguageData.GmsLanguageTables.FEOJGHGHILJMHPGLHFELMOLOKLDLMBLOOHFK[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Only one or two tokens lead to any call; longer lists add nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PGDEMLDAEMLJEIBGMEJHNNALGJMIJOEOELGO(
            List<string> StringsBeforeSelection)
        {
            if (StringsBeforeSelection.Count == 1)
            {
                JNGHBAEJAAHOJCFPCOILPFDKGFKIKOKNHPFB(
                    LanguageData.GmsLanguageTables.BECHEPFBBCIIJOPAIINBEGPOFEHHMPHLLMBF,
                    StringsBeforeSelection[0]);
            }
            else if (StringsBeforeSelection.Count == 2 && LanguageData.GmsLanguageTables.BBELHPDMEBELBFDGDGPKJBIENDKPOGOBBAEI.Contains(StringsBeforeSelection[0]))
            {
                // Two tokens qualify only when the first is found in the
                // BBELHPDMEBELBFDGDGPKJBIENDKPOGOBBAEI table; the second token is then passed on.
                JNGHBAEJAAHOJCFPCOILPFDKGFKIKOKNHPFB(
                    LanguageData.GmsLanguageTables.MBPIOFFCONAOCIKOPDNDHGIFMEDAJMFONKHM,
                    StringsBeforeSelection[1]);
            }
        }

        /// <summary>
        /// The chained call runs before the two static fields get their string values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SuggestionProvider()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.
                HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.
                GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
            EJNFFGHLBAGPFPCJHGNHKHMNEEOGEHGOCIEJ = "SetNamenImLoop";
            HINJPNEAAEKONHGFINEDLOAKEILOPKFPEMJD = "DeklarationsSymbolNameEnde";
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
        {
            return true;
        }

        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            return false;
        }
    }
}
