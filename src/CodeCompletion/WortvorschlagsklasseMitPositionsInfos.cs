/*
 * Works out which set names belong to the brackets still open in the text held in
 * JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH. DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC reads the leading
 * word and either answers at once or passes known symbols and LOOP to
 * EEGLEMDKOOPNLBFICEFPOFJICACOHKJKBONC. That method collects names from the domain list, cancels
 * matched bracket pairs and keeps the unclosed openings. NHODKHOJJPGJEJCOHPDNONCBLGPKAHGIINMD then
 * scans each open bracket through FBHJMJNHENMBMMKADOLFJHAPLPCADOMNIJPB. The depth field
 * FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF is shared between them and is reset to 0 before each scan,
 * and the resulting position can switch FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB to SofortMarkieren.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;

namespace CodeCompletion
{
    partial class SuggestionProvider
    {
        /// <summary>
        /// Splits teilstring at brackets and commas and collects the pieces, upper-cased, until the
        /// bracket depth in FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF falls below 1. The caller resets
        /// that depth to 0 and passes text taken from an opening bracket position. Only pieces that
        /// are known symbols of type BRATEZASet reach setNamen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FBHJMJNHENMBMMKADOLFJHAPLPCADOMNIJPB(ref System.Collections.Generic.HashSet<string> setNamen, string teilstring, bool istLetzteKlammer, ref PositionInnerhalbEinerUmfandenFunktion position)
        {
            bool ende = false;
            string name;
            int trennzeichenPosition;
            char zeichen;

            // The set ignores case, so a name that occurs twice in different spellings is kept
            // once; names are upper-cased anyway before they are added.
            var gefundeneNamen = new System.Collections.Generic.HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);

            // Every pass either shortens teilstring or stops the loop, so the loop ends. Each
            // closing bracket is cut off and lowers the depth once.
            while (!ende)
            {
                // Looks for the next bracket or comma from KlammernUndKommaHash; the array is
                // rebuilt from the hash on every pass.
                trennzeichenPosition = teilstring.IndexOfAny(System.Linq.Enumerable.ToArray(GmsManager.Base.KlammernUndKommaHash));

                // With no separator left, the whole remainder is taken untrimmed, even when it is
                // empty; the type filter at the end drops it unless it is a known set.
                if (trennzeichenPosition == -1)
                {
                    gefundeneNamen.Add(teilstring.ToUpper());
                    break;
                }

                zeichen = teilstring[trennzeichenPosition];

                // Example: for teilstring "(i,x(j) k" the first '(' has an empty name and lifts
                // the depth to 1, and "x(" adds X and lifts it to 2, so the ')' after j only
                // returns to 1 and the scan goes on.
                if (zeichen == '(' || zeichen == '[' || zeichen == '{')
                {
                    name = teilstring.Substring(0, trennzeichenPosition).Trim().ToUpper();

                    if (!gefundeneNamen.Contains(name) && name != "")
                    {
                        gefundeneNamen.Add(name);
                    }

                    teilstring = teilstring.Substring(trennzeichenPosition + 1);
                    FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF++;
                }
                else if (zeichen == ',')
                {
                    name = teilstring.Substring(0, trennzeichenPosition).Trim().ToUpper();

                    if (!gefundeneNamen.Contains(name) && name != "")
                    {
                        gefundeneNamen.Add(name);
                    }

                    teilstring = teilstring.Substring(trennzeichenPosition + 1);

                    // Only a comma at depth 1 of the last bracket moves the position behind the
                    // comma; commas inside nested brackets at depth 2 or more leave it as it is.
                    if (istLetzteKlammer && FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF == 1)
                    {
                        position = PositionInnerhalbEinerUmfandenFunktion.HinterSetEndeKomma;
                    }
                }
                else
                {
                    // Any separator other than an opening bracket or a comma is treated as a
                    // closing bracket and lowers the depth.
                    FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF--;

                    // Example: for "(i,j) rest" the '(' gives depth 1, the comma adds I, and ')'
                    // drops the depth to 0 and ends the scan after adding J, so " rest" is never
                    // read.
                    if (FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF < 1)
                    {
                        ende = true;
                    }

                    // A position of 0 means the closing bracket comes first, so there is no name
                    // in front of it.
                    if (trennzeichenPosition > 0)
                    {
                        name = teilstring.Substring(0, trennzeichenPosition).Trim().ToUpper();

                        if (!gefundeneNamen.Contains(name) && name != "")
                        {
                            gefundeneNamen.Add(name);
                        }
                    }

                    teilstring = teilstring.Substring(trennzeichenPosition + 1);
                }
            }

            // Nur Namen übernehmen, die als Set bekannt sind
            foreach (var gefundenerName in gefundeneNamen)
            {
                // Names not found in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN are skipped before the
                // symbol type is read through GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.
                if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(gefundenerName))
                {
                    continue;
                }

                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[gefundenerName].SymbolTyp != SymbolTypen.BRATEZASet)
                {
                    continue;
                }

                setNamen.Add(gefundenerName);
            }
        }

        /// <summary>
        /// Adds the set names from every open bracket in KlammerAufPositionen to SetNamen. These
        /// positions index JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH and are in ascending order. The
        /// right-most bracket is scanned first and is the only one scanned with istLetzteKlammer
        /// true. It is then removed from the list, and this also changes the caller's list object.
        /// The remaining brackets are scanned left to right. SetNamen is filled in place and then
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string> NHODKHOJJPGJEJCOHPDNONCBLGPKAHGIINMD(HashSet<string> SetNamen, List<int> KlammerAufPositionen, bool kommaNachKlammerAuf, ref PositionInnerhalbEinerUmfandenFunktion position)
        {
            if (KlammerAufPositionen.Count > 0)
            {
                // The position starts at VorSetEndeKomma only if some bracket is open; with an
                // empty list the value passed in stays.
                position = PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma;

                // erst die letzte Klammer auf verarbeiten.
                var letzterTeilstring = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(KlammerAufPositionen[KlammerAufPositionen.Count - 1]);
                letzterTeilstring = KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(letzterTeilstring);
                // The depth has to be cleared because the field keeps its value from the previous
                // scan, and a leftover depth would let the scan run past this bracket's close.
                FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF = 0;
                FBHJMJNHENMBMMKADOLFJHAPLPCADOMNIJPB(ref SetNamen, letzterTeilstring, true, ref position);
                // A comma after a single open bracket, as found by the caller, also puts the
                // position behind the comma when the scan itself found no comma at depth 1.
                if (kommaNachKlammerAuf && position == PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma)
                {
                    position =
                        PositionInnerhalbEinerUmfandenFunktion.HinterSetEndeKomma;
                }

                KlammerAufPositionen.RemoveAt(KlammerAufPositionen.Count - 1);
            }

            foreach (var KlammerAufPosition in KlammerAufPositionen)
            {
                var anfangTeilstring = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(KlammerAufPosition);
                anfangTeilstring = KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(anfangTeilstring);
                FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF = 0;
                // An empty remainder is not scanned here; the last bracket above is scanned
                // without this guard.
                if (anfangTeilstring.Length > 0)
                {
                    FBHJMJNHENMBMMKADOLFJHAPLPCADOMNIJPB(ref SetNamen, anfangTeilstring, false, ref position);
                }

                if (kommaNachKlammerAuf && position == PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma)
                {
                    position = PositionInnerhalbEinerUmfandenFunktion.HinterSetEndeKomma;
                }
            }

            // Immediate marking is chosen only if no scan and no caller flag moved the position
            // past the comma; otherwise FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB is not changed.
            if (position == PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma)
            {
                FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
            }

            return SetNamen;
        }

        /// <summary>
        /// Keeps only the open-bracket positions that follow a keyword with nothing but blanks in
        /// between. The keywords are Schluesselworter, or just LOOP when istLoop is set. Kept
        /// positions are shifted by versatz, which turns indices into text into indices into the
        /// full text. Example: for text "sum(i, x(j" the match SUM at 0 ends at 3, so the bracket
        /// at 3 is kept as 3 + versatz, while the bracket at 8 has the gap "(i, x" and is dropped.
        /// The sorted new list is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<int> BBOADAKIDJPAOLJGAFKCIGBHJMMMJDCEABGD(string text, List<int> KlammerAufPositionen, int versatz, bool istLoop, out bool klammerNachSchluesselwort)
        {
            klammerNachSchluesselwort = false;
            var KlammerAufPositionenWelcheSchluesselwortAufweisen = new System.Collections.Generic.List<Tuple<int, string>>();
            HashSet<string> SchluesselwortWahl;


            if (!istLoop)
            {
                SchluesselwortWahl = GmsManager.Base.Schluesselworter;
            }
            else
            {
                SchluesselwortWahl = new HashSet<string>(){"LOOP"};
            }

            foreach (var schluesselwort in SchluesselwortWahl)
            {
                var sucheErfolgreich = true;
                var start = 0;
                var schluesselwortLänge = schluesselwort.Length;

                while (sucheErfolgreich)
                {
                    // The search ignores case using the current culture and starts at the index
                    // after the previous hit, so hits that overlap are still found.
                    start = text.IndexOf(schluesselwort, start, StringComparison.CurrentCultureIgnoreCase);

                    if (start == -1)
                    {
                        sucheErfolgreich = false;
                    }
                    else
                    {
                        var pos = start;

                        // The keyword is stored with each hit so that its length can be used
                        // later; only the GanzSingular result counts as a hit.
                        if (GmsManager.Base.GanzesWortTruePositionEnum(text, start, schluesselwortLänge, false) == GanzesWortTrueEnum.GanzSingular)
                        {
                            KlammerAufPositionenWelcheSchluesselwortAufweisen.Add(new System.Tuple<int, string>(pos,schluesselwort));
                        }
                    }

                    start++;
                }
            }

            var KlammerAufKorrigiert = new List<int>();

            foreach (var KlammerAufPositionUndSchluesselwort in KlammerAufPositionenWelcheSchluesselwortAufweisen)
            {
                var schluesselwortLaenge = KlammerAufPositionUndSchluesselwort.Item2.Length;

                foreach (var KlammerAufPosition in KlammerAufPositionen)
                {
                    // Only brackets that start at or after the end of the keyword are compared;
                    // brackets before it are ignored.
                    if (KlammerAufPositionUndSchluesselwort.Item1 + schluesselwortLaenge <= KlammerAufPosition)
                    {
                        var zwischenText = text.Substring(KlammerAufPositionUndSchluesselwort.Item1 + schluesselwortLaenge,
                                KlammerAufPosition - (KlammerAufPositionUndSchluesselwort.Item1 + schluesselwortLaenge)).Trim();

                        if (zwischenText == "")
                        {
                            KlammerAufKorrigiert.Add(KlammerAufPosition + versatz);
                        }
                        else if (zwischenText.Length == 1 && GmsManager.Base.KlammerAufHash.Contains(zwischenText[0]))
                        {
                            // A gap that is exactly one opening bracket, such as "sum((i" for the
                            // second bracket, sets the flag and does not keep that bracket.
                            klammerNachSchluesselwort = true;
                        }
                    }
                }
            }

            KlammerAufKorrigiert.Sort();
            // Only the parameter is reassigned, so the caller's list is not changed; the caller
            // has to use the returned list.
            KlammerAufPositionen = KlammerAufKorrigiert;
            return KlammerAufPositionen;
        }

        /// <summary>
        /// Reads the domain part after a symbol's opening bracket, adds each name known to
        /// BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN to setNamen, and moves restString past what it
        /// read. If the domains are themselves in brackets, everything up to the bracket's end is
        /// split at once. Otherwise up to zahlDerDomains entries are read in turn. Any unexpected
        /// shape returns early, and restString keeps the point reached so far.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KONEPOIEGHCOAEHIEDPFMHMLFANGNEEBODNJ(int zahlDerDomains, ref HashSet<string> setNamen, ref string restString)
        {
            // Die Domains stehen selbst in einer Klammer: alle darin enthaltenen Namen übernehmen
            if (GmsManager.Base.KlammerAufHash.Contains(restString[0]))
            {
                int ebene;
                List<KlammerPositionUndEbeneStruct> klammerPositionen;
                char klammerAufZeichen;
                char klammerZuZeichen;
                int anzahlKlammern;

                // The returned index marks where the bracketed list ends: text before it is split
                // into names, and text after it becomes the new restString.
                var klammerZuPosition = WorkspaceCore.TextPassBase.BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(restString, 0, out ebene, out klammerPositionen, out klammerAufZeichen, out klammerZuZeichen, out anzahlKlammern);

                // Splitting at every bracket and comma means the leading bracket and any nested
                // parts give empty or partial pieces, which fail the lookup below.
                var NamenImSetTeilstrings = restString.Substring(0, klammerZuPosition).Split(System.Linq.Enumerable.ToArray(GmsManager.Base.KlammernUndKommaHash));

                for (var index = 0; index < NamenImSetTeilstrings.Length; index++)
                {
                    var VariableName = NamenImSetTeilstrings[index].Trim();

                    // Pieces are trimmed but not upper-cased here, so whether a piece matches
                    // depends on the comparer of the lookup.
                    if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(VariableName))
                    {
                        setNamen.Add(VariableName);
                    }
                }

                restString = restString.Substring(klammerZuPosition + 1).TrimStart();
                return;
            }

            for (var domainIndex = 0; domainIndex < zahlDerDomains; domainIndex++)
            {
                restString = KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(restString);

                var KommaPosition = restString.IndexOfAny(System.Linq.Enumerable.ToArray(GmsManager.Base.KlammernUndKommaHash));

                string Namensteilstring;

                if (KommaPosition >= 0)
                {
                    Namensteilstring = restString.Substring(0, KommaPosition);
                }
                else
                {
                    Namensteilstring = restString;
                }

                // The separator stays at the front of restString so the checks below can look at
                // it.
                restString = restString.Substring(Namensteilstring.Length);
                Namensteilstring = Namensteilstring.Trim();

                // An empty entry, as in "x(,", ends the walk.
                if (Namensteilstring.Length == 0)
                {
                    return;
                }

                if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(Namensteilstring))
                {
                    setNamen.Add(Namensteilstring);
                }
                else if (Namensteilstring[0] != '\'' && Namensteilstring[0] != '"')
                {
                    // A quoted entry such as 'a' is accepted as a domain but not added; any other
                    // unknown word stops the walk.
                    return;
                }

                restString = KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(restString);

                if (restString == "")
                {
                    return;
                }

                if (domainIndex < zahlDerDomains - 1)
                {
                    if (restString[0] != ',')
                    {
                        return;
                    }
                }
                else if (!GmsManager.Base.KlammerZuHash.Contains(restString[0]))
                {
                    return;
                }

                // Drops the comma or closing bracket that was just checked.
                restString = restString.Substring(1);
            }
        }

        /// <summary>
        /// Collects the set names for the reference that starts with name in
        /// JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH. For a symbol other than LOOP it first skips a
        /// listed dot suffix, requires an opening bracket, '=' or '$', and reads the domains. It
        /// then cancels matched bracket pairs in the rest of the text. Malformed or unmatched text
        /// gives null, and LOOP without a bracket directly after the keyword gives an empty set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string> EEGLEMDKOOPNLBFICEFPOFJICACOHKJKBONC(string name, bool istLoop, out bool direktKlammerNachSchluesselwort, out bool kommaInEinzigerKlammer, out PositionInnerhalbEinerUmfandenFunktion position)
        {
            position = PositionInnerhalbEinerUmfandenFunktion.none;
            
            direktKlammerNachSchluesselwort = false;


            kommaInEinzigerKlammer = false;

                var bratezaDatenDictionary = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM;

            
                // The caller takes name from the start of the text, so cutting off name.Length
                // characters leaves what follows it.
                var StringAbNachdemName = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(name.Length);

                var SetNamen = new HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);

                StringAbNachdemName = KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(StringAbNachdemName);

            if (istLoop == false)
            {
                // The name is used as an index without a check; only words that passed
                // WortImDictionary in the caller reach this branch, because LOOP skips it.
                var TabellenInformationen = bratezaDatenDictionary.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[name];
                var zahlDerDomains = TabellenInformationen.Domains.Length;

                if (StringAbNachdemName.Length > 0)
                {
                    // For an equation or a variable written with a dot, when the word between the
                    // dot and the bracket is listed for its type in AllePunktWorte, the text is
                    // cut at indexKlammerAuf + 1 and trimmed before the check below.
                    if (StringAbNachdemName[0] == '.')
                    {
                        if (TabellenInformationen.SymbolTyp == SymbolTypen.BRATEZAEquation ||
                            TabellenInformationen.SymbolTyp == SymbolTypen.BRATEZAVariable)
                        {
                            var StringAbNachdemName2 = StringAbNachdemName.Substring(1).TrimStart();
                            var indexKlammerAuf = StringAbNachdemName.IndexOfAny(GmsManager.Base.KlammerAufHash.ToArray()) - 1;
                            var letzterTeilstring = indexKlammerAuf < 0 ? "" : StringAbNachdemName2.Substring(0, indexKlammerAuf).Trim();
                            
                            if ((TabellenInformationen.SymbolTyp == SymbolTypen.BRATEZAEquation &&
                                 GmsManager.Base.AllePunktWorteEquations.Contains(letzterTeilstring)) 
                                ||
                                (TabellenInformationen.SymbolTyp == SymbolTypen.BRATEZAVariable &&
                                 GmsManager.Base.AllePunktWorteVariablen.Contains(letzterTeilstring)))
                            {
                                StringAbNachdemName = StringAbNachdemName.Substring(indexKlammerAuf + 1).TrimStart();
                            }
                        }
                    }
                }
                


                // Text such as "x + 1", whose first character is not an opening bracket, '=' or
                // '$', gives null.
                if (string.IsNullOrEmpty(StringAbNachdemName) || (!GmsManager.Base.KlammerAufHash.Contains(StringAbNachdemName[0]) && StringAbNachdemName[0] != '=' && StringAbNachdemName[0] != '$'))
                {
                    return null;
                }

                StringAbNachdemName = StringAbNachdemName.Substring(1);

                if (StringAbNachdemName == "")
                {
                    return null;
                }



                // After this call restString begins after the domains that were read, so the
                // bracket positions below are measured from there.
                KONEPOIEGHCOAEHIEDPFMHMLFANGNEEBODNJ(zahlDerDomains, ref SetNamen, ref StringAbNachdemName);




            }

            // These positions index StringAbNachdemName, not the full text.
            var KlammerAufPositionen = new System.Collections.Generic.List<int>();
            var KlammerZuPositionen = new System.Collections.Generic.List<int>();

            int n = StringAbNachdemName.IndexOfAny(GmsManager.Base.KlammerAufHash.ToArray());

            while (n >= 0)
            {
                KlammerAufPositionen.Add(n);

                n = StringAbNachdemName.IndexOfAny(GmsManager.Base.KlammerAufHash.ToArray(), n + 1);

            }


            n = StringAbNachdemName.IndexOfAny(GmsManager.Base.KlammerZuHash.ToArray(), 0);

            while (n >= 0)
            {
                KlammerZuPositionen.Add(n);

                n = StringAbNachdemName.IndexOfAny(GmsManager.Base.KlammerZuHash.ToArray(), n + 1);
            }


            // Cancels pairs from the right: the last closing bracket is matched with the last
            // opening bracket before it, and both are removed. Example: for "f(a(b) c(" the
            // openings are 1, 3 and 8 and the closing bracket is 5, so 3 and 5 are removed and 1
            // and 8 remain open. A closing bracket with no opening before it gives null.
            var iks = KlammerZuPositionen.Count - 1;

            while (iks >= 0)
            {
                var yps = KlammerAufPositionen.Count - 1;

                if (yps == -1)
                {
                    return null;
                }

                var KlammerZuPosition = KlammerZuPositionen[iks];

                while (KlammerAufPositionen[yps] > KlammerZuPosition)
                {
                    yps--;

                    if (yps == -1)
                    {
                        return null;
                    }
                }



                var ErfolgreicheSuche = false;

                // This step can move iks among the closing brackets before a pair is removed; with
                // only one closing bracket it ends on the first pass.
                while (ErfolgreicheSuche == false)
                {
                    if (KlammerZuPositionen[iks] < KlammerAufPositionen[yps])
                    {
                        ErfolgreicheSuche = true;

                        if (iks < KlammerZuPositionen.Count - 1)
                        {
                            iks++;
                        }
                    }
                    else
                    {
                        if (iks > 0)
                        {
                            iks--;
                        }
                        else
                        {
                            ErfolgreicheSuche = true;
                        }
                    }

                    if (iks == -1)
                    {
                        return null;
                    }
                }

                KlammerZuPositionen.RemoveAt(iks);
                KlammerAufPositionen.RemoveAt(yps);


                iks = KlammerZuPositionen.Count - 1;

            }


            // For LOOP, two open brackets with only blanks between them, as in "((i,", count as a
            // bracket directly after the keyword.
            if (istLoop && KlammerAufPositionen.Count >= 2 && StringAbNachdemName.Substring(KlammerAufPositionen[0] + 1, KlammerAufPositionen[1] - KlammerAufPositionen[0] - 1).Trim() == "")
            {
                direktKlammerNachSchluesselwort = true;
                // Adding the length difference turns the indices into indices into
                // JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, which is what
                // NHODKHOJJPGJEJCOHPDNONCBLGPKAHGIINMD uses.
                KlammerAufPositionen = KlammerAufPositionen.Select(p => p + JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length - StringAbNachdemName.Length).ToList();
            }


            if (!direktKlammerNachSchluesselwort)
            {
                // The keyword filter returns the adjusted positions and can itself set
                // direktKlammerNachSchluesselwort when it finds a doubled bracket.
                KlammerAufPositionen = BBOADAKIDJPAOLJGAFKCIGBHJMMMJDCEABGD(StringAbNachdemName, KlammerAufPositionen, JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length - StringAbNachdemName.Length, istLoop, out direktKlammerNachSchluesselwort);
            }

            if (direktKlammerNachSchluesselwort)
            {
                position = PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma;
            }

            // This needs exactly one open bracket with a comma somewhere after it in the full
            // text.
            if (KlammerAufPositionen.Count == 1 && JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length > KlammerAufPositionen[0] &&
               JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(KlammerAufPositionen[0] + 1).Contains(','))
            {
                kommaInEinzigerKlammer = true;
            }

            // A LOOP without the doubled bracket ends here with an empty set rather than null, so
            // the caller can tell it apart from a failure.
            if (!direktKlammerNachSchluesselwort & istLoop)
            {
                return new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            }
                
            SetNamen = NHODKHOJJPGJEJCOHPDNONCBLGPKAHGIINMD(SetNamen, KlammerAufPositionen, kommaInEinzigerKlammer, ref position);

            // Entries of HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP, when it is set, are added to the
            // result on top of the names found in the brackets.
            if (HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP != null)
            {
                foreach (var AbhaengigeMenge in HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP)
                {
                    if (!SetNamen.Contains(AbhaengigeMenge))
                    {
                        SetNamen.Add(AbhaengigeMenge);
                    }
                }
            }

            return SetNamen;

        }

        /// <summary>
        /// Starting point: sorts the word before the first Trennzeichen character of
        /// JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH into a category. OPTION, OPTIONS and DISPLAY return
        /// a set holding only that word. Declaration keywords return the marker DEKLARATION. Known
        /// symbols and LOOP go to EEGLEMDKOOPNLBFICEFPOFJICACOHKJKBONC, and any other word gives
        /// null with the outputs left at their defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string> DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC(out bool direktKlammerNachSchluesselwort, out bool kommaInEinzigerKlammer, out PositionInnerhalbEinerUmfandenFunktion position)
        {
            position = PositionInnerhalbEinerUmfandenFunktion.none;
            direktKlammerNachSchluesselwort = false;
            kommaInEinzigerKlammer = false;
            
            var PotentiellesSchluesselwort = string.Empty;

            var erstanlauf = true;

            // The loop body runs exactly once, because erstanlauf is cleared on the first pass.
            while (erstanlauf)
            {
                erstanlauf = false;
                var trennzeichenPosition = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.IndexOfAny(GmsManager.Base.Trennzeichen);
                if (trennzeichenPosition >= 0)
                {
                    PotentiellesSchluesselwort = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(0, trennzeichenPosition).ToUpper();
                }
                else
                {
                    PotentiellesSchluesselwort = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.ToUpper();
                }

                var ps = PotentiellesSchluesselwort.ToUpper();

                if (ps == "OPTION" || ps == "OPTIONS" || ps == "DISPLAY")
                {
                    var set = new HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);
                    set.Add(PotentiellesSchluesselwort);
                    return set; 
                }
            }

            // The word is already upper-cased, so whether it matches depends on how
            // Deklarationsschluesselworter compares strings.
            if (GmsManager.Base.Deklarationsschluesselworter.Contains(PotentiellesSchluesselwort))
            {
                var deklaration = new HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);
                deklaration.Add("DEKLARATION");
                return deklaration;
            }

            // LOOP is accepted here even though it is not in the dictionary, and it is flagged for
            // the loop path in the call.
            if (GmsManager.Base.WortImDictionary(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN, PotentiellesSchluesselwort) || PotentiellesSchluesselwort == "LOOP")
            {
                return EEGLEMDKOOPNLBFICEFPOFJICACOHKJKBONC(PotentiellesSchluesselwort, PotentiellesSchluesselwort == "LOOP", out direktKlammerNachSchluesselwort, out kommaInEinzigerKlammer, out position );

            }

            return null;
        }

        
        
        /// <summary>
        /// Returns true when JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH has at least two opening
        /// brackets. Example: "a(b(" gives true, while "a(" and "a(b)" give false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AEEJODBKOLHDALDJBJABGPAMKCOBGKEBLGHE()
        {
            var ersteKlammerAuf = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.IndexOfAny(GmsManager.Base.KlammerAufHash.ToArray());

            if (ersteKlammerAuf == -1)
            {
                return false;
            }

            // An opening bracket as the last character leaves no room for a second one, so the
            // answer is false without searching again.
            if (ersteKlammerAuf >= JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length - 1)
            {
                return false;
            }

            return JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.IndexOfAny(GmsManager.Base.KlammerAufHash.ToArray(), ersteKlammerAuf + 1) > -1;
        }


    }
}
