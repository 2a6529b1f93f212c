/*
 * Picks completion candidates for the current edit position and hands them to other methods of the
 * partial class. The main method branches on whether a symbol pair was passed, on the trigger
 * token Ausloeser, and on the current text in JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH. It builds
 * case-insensitive HashSets of set names from the symbol dictionaries, orders them in a list, and
 * passes them on. Two helpers either map names to the spelling stored in
 * BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN or collect BRATEZASet names not yet in a given set. Shared
 * state read here includes those dictionaries and GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE, which one
 * path replaces; several trigger cases set FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB to NichtMarkieren.
 */
using System;
namespace CodeCompletion
{
    using System.Collections.Generic;
    using System.Linq;
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>
        /// Returns 1 only on one path: a declaration position of VorSetEndeKomma with an unquoted
        /// word, after the pair and word are passed to DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ. Every
        /// other path returns 0, including a caught exception. With a non-null BratezaSymbol the
        /// work depends on Item2's name and on Item1's type and Domains. With null it depends on
        /// the trigger string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(System.Tuple<GmsManager.BratezaSymbolVereinfachtStruct, GmsManager.BratezaSymbolVereinfachtStruct> BratezaSymbol, string Ausloeser, string Wort, SuggestionProvider.StatementWordMatch Modus)
        {
            // The whole body sits in one try, so any exception from a lookup or callee below is
            // logged by the final handler and the method then returns 0.
            try
            {
                bool dtBeginRecord;
                bool dtCheckRecord;
                GmsManager.PositionInnerhalbEinerUmfandenFunktion PositionInnerhalbEinerUmfandenFunktion;
                System.Collections.Generic.HashSet<string> WortVorschlaege;
                // WortVorschlaege starts as the set returned here; branches below may replace it.
                // The position value returned alongside selects the early declaration branch.
                WortVorschlaege = this.DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC(out dtBeginRecord, out dtCheckRecord, out PositionInnerhalbEinerUmfandenFunktion);
                // Built with a case-insensitive comparer, so later Contains checks ignore case;
                // for example "Abc" matches "ABC".
                System.Collections.Generic.HashSet<string> NamenderBratezaSetsMitDomains = new System.Collections.Generic.HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                bool IstZeichenketteNachSetDoppelpunkt = false;
                // A word counts as a string when its first character is a double or single quote,
                // for example "'a". The length check keeps an empty word from being indexed; an
                // empty word leaves the flag false.
                if (Wort.Length > 0)
                {
                    if (Wort[0] == '\"' || Wort[0] == '\'')
                    {
                        IstZeichenketteNachSetDoppelpunkt = true;
                    }
                }
                if (BratezaSymbol != null)
                {
                    //Wenn wir in einer Deklaration sind, und gerade ein Hash, Komma oder Stern (Sets,Paraemeter,..)
                    if (PositionInnerhalbEinerUmfandenFunktion == GmsManager.PositionInnerhalbEinerUmfandenFunktion.VorSetEndeKomma)
                    {
                        // In this position a quoted word gets the
                        // ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD entry for Item2's upper-cased name,
                        // and the method then returns 0 even when no such key exists.
                        if (IstZeichenketteNachSetDoppelpunkt)
                        {
                            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                            {
                                this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                            }
                            return 0;
                        }
                        else
                        {
                            // An unquoted word in this position goes to
                            // DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ, and the method returns 1.
                            this.DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ(BratezaSymbol, Wort);
                            return 1;
                        }
                    }
                    // Stays empty unless Item2's upper-cased name is a key of
                    // BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN; the later main-set lookup uses this
                    // value as its key.
                    string SymbolNameGross = "";
                    // Only when Item2 is a known symbol are the collected set names narrowed
                    // below. Otherwise the code goes straight to the list-building step with the
                    // set from DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC.
                    if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                    {
                        // Same quoted-word shortcut as in the declaration branch: pass the
                        // ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD entry if present, then return 0.
                        if (IstZeichenketteNachSetDoppelpunkt)
                        {
                            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                            {
                                this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                            }
                            return 0;
                        }
                        //BRATEZA;-Symbol (Set,..) das Aenderungen ausgeloest hat
                        SymbolNameGross = BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper();
                        // For "*" the code gathers every other key whose entry is a BRATEZASet or
                        // BRATEZAAlias with exactly one domain. A set with Domains of length 1 is
                        // added; one with two domains is skipped.
                        if (SymbolNameGross == "*")
                        {
                            // An exception during this scan is swallowed, so names collected
                            // before it stay in the set and processing continues.
                            try
                            {
                                foreach (KeyValuePair<string, GmsManager.BratezaSymbolVereinfachtStruct> item in this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN)
                                {
                                    if (item.Key != "*")
                                    {
                                        if (item.Value.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet || item.Value.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias)
                                        {
                                            if (item.Value.Domains.Length == 1)
                                            {
                                                NamenderBratezaSetsMitDomains.Add(item.Key);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                            }
                        }
                        //wenn Parameter oder variable (default $, hauptset), dann entprechend andere Sets zulassen
                        else if (BratezaSymbol.Item1 != null && BratezaSymbol.Item1.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && BratezaSymbol.Item1.Domains != null && BratezaSymbol.Item1.Domains.Length == 1)
                        {
                            // The key here is Item1's name as stored, not upper-cased. When it is
                            // absent, NamenderBratezaSetsMitDomains stays empty.
                            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(BratezaSymbol.Item1.SymbolNameNoUpper))
                            {
                                NamenderBratezaSetsMitDomains = 
                                    new System.Collections.Generic.HashSet<string>
                                    (
                                        GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[BratezaSymbol.Item1.SymbolNameNoUpper].HauptDomains,
                                        StringComparer.InvariantCultureIgnoreCase
                                    );
                            }
                        }
                        //ein eindeutname Set
                        else if (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolNameGross].Domains.Length == 1)
                        {
                            // The SubSets collection of the entry is assigned directly rather than
                            // wrapped in a new set. The copy made further down is what is later
                            // extended with Item2's name.
                            NamenderBratezaSetsMitDomains = 
                                GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[SymbolNameGross].SubSets;
                        }
                        // WortVorschlaege is replaced only when the text holds no '$', '=' or
                        // "..". Text like "x(i," is narrowed to the collected names; text like "x
                        // = " keeps the set from DJNPKCECLNFAFDEHGPEOCNFIMFKPMGBDCOLC.
                        if (this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Contains('$') == false && this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Contains('=') == false && this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Contains("..") == false)
                        {
                            // A fresh case-insensitive copy, so adding Item2's name below leaves
                            // NamenderBratezaSetsMitDomains unchanged.
                            WortVorschlaege = new System.Collections.Generic.HashSet<string>(NamenderBratezaSetsMitDomains, StringComparer.InvariantCultureIgnoreCase);
                            if (SymbolNameGross != "*")
                            {
                                WortVorschlaege.Add(BratezaSymbol.Item2.SymbolNameNoUpper);
                            }
                        }
                    }
                    // Ordered output list. Unlike the HashSets, it keeps the order in which names
                    // are added, and its Contains compares exactly, with case.
                    System.Collections.Generic.List<string> WortvorschlaegeNormal = new System.Collections.Generic.List<string>();
                    if (WortVorschlaege != null && WortVorschlaege.Count > 0)
                    {
                        // True only when Item1 is a BRATEZASet not named "*". Otherwise the alias
                        // menu below is built.
                        bool IstEinDommainSetParameter = true;
                        if (BratezaSymbol.Item1.SymbolNameNoUpper == "*")
                        {
                            IstEinDommainSetParameter = false;
                        }
                        else if (BratezaSymbol.Item1.SymbolTyp != GmsManager.SymbolTypen.BRATEZASet)
                        {
                            IstEinDommainSetParameter = false;
                        }
                        //Menue bei einen Domains Set/ Parameter
                        if (IstEinDommainSetParameter)
                        {
                            // A one-domain set hands everything to
                            // CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN. A multi-domain set builds the
                            // list here: the main set first if suggested, then each suggested
                            // subset.
                            if (BratezaSymbol.Item1.Domains.Length == 1)
                            {
                                this.CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN(BratezaSymbol, NamenderBratezaSetsMitDomains, WortVorschlaege, Wort);
                            }
                            else
                            {
                                //Hauptset zuerst
                                if (this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(SymbolNameGross) && WortVorschlaege.Contains(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolNameGross].SymbolNameNoUpper.ToUpper()))
                                {
                                    // Adds the entry's SymbolNameNoUpper, not the upper-cased key,
                                    // so the list carries the spelling stored with the symbol.
                                    WortvorschlaegeNormal.Add(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SymbolNameGross].SymbolNameNoUpper);
                                }
                                //alle anderen untersets
                                foreach (string item in NamenderBratezaSetsMitDomains)
                                {
                                    // Subsets follow in the enumeration order of
                                    // NamenderBratezaSetsMitDomains; "*" is never listed.
                                    if (WortVorschlaege.Contains(item) && item != "*")
                                    {
                                        WortvorschlaegeNormal.Add(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[item].SymbolNameNoUpper);
                                    }
                                }
                            }
                        }
                        //Menue bei einen Domains Aliase
                        else
                        {
                            // Alias menu: a name is listed only when it is suggested, is not "*",
                            // and has an entry in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.
                            foreach (string item in NamenderBratezaSetsMitDomains)
                            {
                                if (WortVorschlaege.Contains(item) && item != "*" && this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(item))
                                {
                                    WortvorschlaegeNormal.Add(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[item].SymbolNameNoUpper);
                                }
                            }
                        }
                        // Puts Item2's own name at the front when it is suggested. The list check
                        // uses the upper-cased name and compares exactly.
                        if (WortVorschlaege.Contains(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()) && WortvorschlaegeNormal.Contains(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()) == false)
                        {
                            WortvorschlaegeNormal.Insert(0, BratezaSymbol.Item2.SymbolNameNoUpper);
                        }
                        //Selbst in Wortvorschlägen
                        if (BratezaSymbol.Item1.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && BratezaSymbol.Item1.Domains.Length == 1 && WortVorschlaege.Contains(BratezaSymbol.Item1.Domains[0].ToUpper()))
                        {
                            // When Item1 is a one-domain set whose domain is suggested, that
                            // domain's entry is passed directly to
                            // JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN. The domain name is used as the
                            // key without upper-casing.
                            this.JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[BratezaSymbol.Item1.Domains[0]].SymbolNameNoUpper, this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[BratezaSymbol.Item1.Domains[0]].SymbolTyp, "");
                        }
                        // This branch covers no real typed word: a null word, a lone comma, or a
                        // single character from KlammerAufHash.
                        if (Wort == null || (Wort.Length == 1 && (Wort == "," || GmsManager.Base.KlammerAufHash.Contains(Wort[0]))))
                        {
                            if (BratezaSymbol.Item2.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet)
                            {
                                // With nothing listed and GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE
                                // empty, the code falls back to Item2's
                                // ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD entry. Otherwise each
                                // listed name is passed as a BRATEZASet.
                                if (WortvorschlaegeNormal.Count == 0 && GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Count == 0)
                                {
                                    if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                                    {
                                        this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                                    }
                                }
                                else
                                {
                                    foreach (string item in WortvorschlaegeNormal)
                                    {
                                        this.JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(item, GmsManager.SymbolTypen.BRATEZASet, "");
                                    }
                                }
                            }
                        }
                        //SetDomains innerhalb eines Strings
                        else if (IstZeichenketteNachSetDoppelpunkt)
                        {
                            // A quoted word uses the same ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD
                            // entry and returns 0 at once.
                            if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                            {
                                this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                            }
                            return 0;
                        }
                        else
                        {
                            // With a real typed word, the ordered list and the word go to
                            // FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC. A non-set Item2 also gets two
                            // language tables passed with the same word.
                            this.FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(WortvorschlaegeNormal, Wort);
                            if (BratezaSymbol.Item2.SymbolTyp != GmsManager.SymbolTypen.BRATEZASet)
                            {
                                this.GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI, Wort);
                                this.GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Wort);
                            }
                        }
                    }
                    else
                    {
                        //Ausnahmen, da wir NAMEN nur bei Domains als Vorschlag haben
                        if (Wort.Length == 1 && GmsManager.Base.TrennzeichenHash.Contains(Wort[0]))
                        {
                            // No suggestions were collected. A lone separator character from
                            // TrennzeichenHash counts as no typed word, so "," becomes "" if the
                            // comma is in that set.
                            Wort = "";
                        }
                        //Str- etc.
                        if (BratezaSymbol.Item1.SymbolTyp != GmsManager.SymbolTypen.BRATEZASet || BratezaSymbol.Item1.Domains.Length > 1)
                        {
                            // Recomputed on the possibly cleared word, which as "" is never
                            // treated as a string.
                            bool IstZeichenketteNachSetDoppelpunkt2 = false;
                            if (Wort.Length > 0)
                            {
                                if (Wort[0] == '\"' || Wort[0] == '\'')
                                {
                                    IstZeichenketteNachSetDoppelpunkt2 = true;
                                }
                            }
                            if (IstZeichenketteNachSetDoppelpunkt2)
                            {
                                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                                {
                                    this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                                }
                            }
                            //Assignments
                            else
                            {
                                // Inside an assignment, meaning the text contains '=', only
                                // Item2's ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD entry is offered,
                                // and the method returns 0.
                                if (this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Contains('='))
                                {
                                    if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                                    {
                                        this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                                    }
                                    return 0;
                                }
                                else
                                {
                                    //alle anderen Sets werden hier vorgeschlagen
                                    this.FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(NamenderBratezaSetsMitDomains, Wort);
                                    //Außnahme
                                    if (BratezaSymbol.Item2.SymbolNameNoUpper != "*")
                                    {
                                        // GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE is rebuilt as a new
                                        // case-insensitive set that also holds Item2's name. A
                                        // name already present in another casing collapses to a
                                        // single entry.
                                        System.Collections.Generic.List<string> Werte = GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
                                        Werte.Insert(0, BratezaSymbol.Item2.SymbolNameNoUpper);
                                        this.GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE = 
                                            new System.Collections.Generic.HashSet<string>(Werte, StringComparer.InvariantCultureIgnoreCase);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //nur bei einer Dimension ist dann was sinnvoll. ansonsten Wechseln in Case Innerhalb von BRATEZA-Set
                            if (BratezaSymbol.Item1.Domains.Length == 1)
                            {
                                // CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN runs only when
                                // FJBNJEEEBBGOOPOMJHOLMNPDIGPIMMNMJFHB returns more than the text
                                // length for the text and the KlammerZuHash characters. Otherwise
                                // the ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD entry is used if
                                // present.
                                if (SourceAnalysis.SourceScanner.FJBNJEEEBBGOOPOMJHOLMNPDIGPIMMNMJFHB(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, GmsManager.Base.KlammerZuHash.ToArray()) > this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length)
                                {
                                    CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN(BratezaSymbol, NamenderBratezaSetsMitDomains, WortVorschlaege, Wort);
                                }
                                //Falls wir innerhalb eines Strings sind
                                else if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                                {
                                    this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //Merken vorh Kopie vom Ort ist
                    string CopyVergleich = Wort;
                    //allgemeine BRATEZA-Symbole
                    if (Wort.Length == 1 && GmsManager.Base.TrennzeichenHash.Contains(Wort[0]))
                    {
                        // CopyVergleich, taken before this step, still holds the original word.
                        // Later calls in the default case therefore receive "," even though Wort
                        // is cleared here.
                        Wort = "";
                    }
                    // True when the trigger equals the upper-cased word; Ausloeser "SUM" with Wort
                    // "sum" gives true, and the word is then cleared. The default case uses this
                    // flag.
                    bool OrtIstKoopieFlag = Ausloeser == Wort.ToUpper();
                    if (OrtIstKoopieFlag)
                    {
                        Wort = "";
                    }
                    // Matches the trigger string exactly and with case, so only the listed literal
                    // tokens reach the named cases.
                    switch (Ausloeser)
                    {
                        case "$":
                            // After "$", the suggestions and a language table are passed with the
                            // word, and list highlighting is switched off.
                            this.KGGIENHIKHELOKDNHEEDLHKBHGHOBJMNNLOH(WortVorschlaege, Wort);
                            this.GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.HFKNIACEDGKBIBINAOGAPHDBKEOCGCMJDHBO, Wort);
                            this.FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                            break;
                        //Rechenoperation, Parameterzuweisung oder Wortzeichen BRATEZA
                        case "=":
                            // MHALGNMGLJBDIMEIDNDIAFHMPNACDIGEBINM classifies the current text and
                            // outputs Funktion. Funktion is only read in the SystemWort case.
                            this.FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                            string Funktion;
                            //Rechenoperation, Parameterzuweisung oder Wortzeichen BRATEZA
                            switch (this.MHALGNMGLJBDIMEIDNDIAFHMPNACDIGEBINM(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, out Funktion))
                            {
                                case GmsManager.RechenOperationOderZuweisung.RechenOperation:
                                    // Arithmetic context: the full current text is passed along
                                    // with the suggestions.
                                    this.FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH(JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, WortVorschlaege, Wort, BratezaSymbol);
                                    break;
                                case GmsManager.RechenOperationOderZuweisung.Zuweisung:
                                    this.BCLOBPKGDHKKPAFKHLKLFOGJBJFAGOIHHJFD(WortVorschlaege, Wort);
                                    if (GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Count == 0 && 
                                        Wort == "" && 
                                        BratezaSymbol != null && 
                                        BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()) &&
                                        GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()))
                                    {
                                        this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[BratezaSymbol.Item2.SymbolNameNoUpper.ToUpper()], Wort, true);
                                    }
                                    break;
                                case GmsManager.RechenOperationOderZuweisung.SystemWort:
                                    // The comparison is case-insensitive through ToUpper. The
                                    // trigger and, if present, the word are passed on; Ausloeser
                                    // "=" with Wort "x" gives the list ["=", "x"], and an empty
                                    // word gives ["="].
                                    if (Funktion.ToUpper() == "OPTION")
                                    {
                                        System.Collections.Generic.List<string> ExistierendeVorschlaege;
                                        if (Wort != "")
                                        {
                                            ExistierendeVorschlaege = new System.Collections.Generic.List<string>();
                                            ExistierendeVorschlaege.Add(Ausloeser);
                                            ExistierendeVorschlaege.Add(Wort);
                                        }
                                        else
                                        {
                                            ExistierendeVorschlaege = new System.Collections.Generic.List<string>();
                                            ExistierendeVorschlaege.Add(Ausloeser);
                                        }
                                        this.IKAEPGJOAKGAFADHHAMNCMMBHDPEMNHPNDIA(ExistierendeVorschlaege, false);
                                    }
                                    break;
                            }
                            break;
                        case "..":
                            // ".." passes the full text, without cutting it at an operator
                            // position.
                            this.FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH(JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, WortVorschlaege, Wort, BratezaSymbol);
                            this.FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                            break;
                        case "-":
                            // The four arithmetic triggers jump to the "<" case and share its
                            // handling.
                            goto case "<";
                        case "+":
                            goto case "<";
                        case "*":
                            goto case "<";
                        case "/":
                            goto case "<";
                        //Domainssets innerhalb von "" nach < und >
                        case "<":
                        case ">":
                            string TypDetektiert = string.Empty;
                            // The position found for the trigger's first character is used as a
                            // length. A result of 4 passes the first four characters of the text,
                            // and a negative result passes nothing.
                            int PositionOperator = WorkspaceCore.TextPassBase.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML(JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, Ausloeser[0]);
                            this.FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = GmsManager.WortvorschlagsListeIndexMarkierenTyp.NichtMarkieren;
                            if (PositionOperator >= 0)
                            {
                                string TextVonOrtBissEnde = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Substring(0, PositionOperator);
                                this.FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH(TextVonOrtBissEnde, WortVorschlaege, Wort, BratezaSymbol);
                            }
                            break;
                        //Alle Sets sind IG
                        case ",":
                            // Below 2, broad symbol suggestions are shown with two language
                            // tables. A null suggestion set with an empty word shows nothing. From
                            // 2 up, only sets are offered, after mapping names to their stored
                            // spelling.
                            if (this.FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF < 2)
                            {
                                if (WortVorschlaege == null && Wort == "")
                                {
                                    break;
                                }
                                this.LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(WortVorschlaege, Wort, GmsManager.BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets);
                                this.GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.BGLLIFJPNICADEPCHLFMNDLGEGBEENMCLPLF, Wort);
                                this.GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG, Wort);
                                break;
                            }
                            WortVorschlaege = this.NCMLJEPIKMNLADMNODEKMMLMALBJFOLFNPNO(WortVorschlaege);
                            this.LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(WortVorschlaege, Wort, GmsManager.BratezaSymboleZuBeruecksichtigen.OnlySets);
                            break;
                        default:
                            // Triggers found in this language table get the same symbol
                            // suggestions as "$", without changing highlighting.
                            if (LanguageData.GmsLanguageTables.HFKNIACEDGKBIBINAOGAPHDBKEOCGCMJDHBO.Contains(Ausloeser))
                            {
                                this.KGGIENHIKHELOKDNHEEDLHKBHGHOBJMNNLOH(WortVorschlaege, Wort);
                            }
                            //Sonderfall Liste zeigt weitere Werte von BratezaSymbolen an
                            //vollständigen Text der Set Aufrufe finden
                            if (LanguageData.GmsLanguageTables.EGADGGCECHJKLDCDOPCPELOANAEIIPDILIDJ.Contains(Ausloeser))
                            {
                                // The text and trigger are upper-cased before the search, so the
                                // match ignores case. A non-negative result passes the full text,
                                // not a cut part.
                                int AnfangMasseklammer = WorkspaceCore.TextPassBase.BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO(JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.ToUpper(), Ausloeser.ToUpper());
                                if (AnfangMasseklammer >= 0)
                                {
                                    this.FKICDNPHFBKEHKBPFKPKKAINLHJOOJFNIGAH(JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH, WortVorschlaege, Wort, BratezaSymbol);
                                }
                            }
                            else if (OrtIstKoopieFlag)
                            {
                                // Runs only for the enum's zero Modus when the trigger equals the
                                // typed word. Each non-function symbol is passed with the original
                                // word in CopyVergleich.
                                if (GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO != null)
                                {
                                    if (Modus == 0)
                                    {
                                        foreach (GmsManager.BratezaSymbolVereinfachtStruct item2 in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
                                        {
                                            if (item2.SymbolTyp != GmsManager.SymbolTypen.Function)
                                            {
                                                this.JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(item2.SymbolNameNoUpper, item2.SymbolTyp, CopyVergleich);
                                            }
                                            //Funktions werden ausnahmsweise nicht zu ende aufgelistet
                                            else
                                            {
                                                // For each Function entry, the same key set from
                                                // LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO is rebuilt
                                                // and passed in full. A failed scan passes whatever
                                                // keys were gathered.
                                                HashSet<string> NderBRATEZASymbole = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                                                try
                                                {
                                                    foreach (string item3 in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Keys)
                                                    {
                                                        NderBRATEZASymbole.Add(item3);
                                                    }
                                                }
                                                catch (System.Exception ex)
                                                {
                                                }
                                                this.LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(NderBRATEZASymbole, CopyVergleich, GmsManager.BratezaSymboleZuBeruecksichtigen.all);
                                            }
                                        }
                                    }
                                }
                            }
                            //rekursive Vorschläge
                            else if (LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG.Contains(Ausloeser))
                            {
                                // ORD, CARD and SAMEAS list every suggested one-domain symbol. A
                                // quoted original word instead takes its entry from
                                // ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF, passed with false rather
                                // than true.
                                string BratezaSymbolAufgetretend = Ausloeser.ToUpper();
                                //alle Domains sollen rekursiv anzeigeund dannach wechseln in case
                                if (BratezaSymbolAufgetretend == "ORD" || BratezaSymbolAufgetretend == "CARD" || BratezaSymbolAufgetretend == "SAMEAS")
                                {
                                    foreach (string item in WortVorschlaege)
                                    {
                                        if (this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(item))
                                        {
                                            GmsManager.BratezaSymbolVereinfachtStruct sv = this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[item];
                                            if (sv.Domains.Length == 1)
                                            {
                                                if (IstZeichenketteNachSetDoppelpunkt)
                                                {
                                                    if (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey(item))
                                                    {
                                                        this.AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN(ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[item], Wort, false);
                                                    }
                                                }
                                                else
                                                {
                                                    //alle Sets, die unner der/ieser Dimension/domain abgespeichert wurden
                                                    this.JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(sv.SymbolNameNoUpper, sv.SymbolTyp, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                //andere rekursive Funktionen
                                else
                                {
                                    // Other triggers from this table get symbol suggestions with
                                    // the allButNoSets filter.
                                    LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(WortVorschlaege, Wort, GmsManager.BratezaSymboleZuBeruecksichtigen.allButNoSets);
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logs under code W1001 with EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM; control then
                // reaches the final return of 0.
                AppShell.ErrorLog.bdt(ex, "Error W1001", this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, GmsManager.Severity.Normal);
            }
            return 0;
        }
        /// <summary>
        /// Bereitet HashSet so auf, dass alle BratezaSymbole drinne stehen (Umwandeln in KleinSchreibKmbinationOk usw.)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.HashSet<string> NCMLJEPIKMNLADMNODEKMMLMALBJFOLFNPNO(System.Collections.Generic.HashSet<string> BratezaSymbolNamenIn)
        {
            // Each known name is replaced by its entry's SymbolNameNoUpper, and unknown names are
            // kept as given; {"abc"} with an entry spelled "Abc" gives {"Abc"}. The result is
            // case-insensitive, so names differing only in case collapse. A null input makes the
            // foreach throw.
            HashSet<string> MeineBRATEZASet = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var item in BratezaSymbolNamenIn)
            {
                if (this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(item))
                {
                    MeineBRATEZASet.Add(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[item].SymbolNameNoUpper);
                }
                else
                {
                    MeineBRATEZASet.Add(item);
                }
            }
            return MeineBRATEZASet;
        }
        /// <summary>
        /// liefert Name aller Sets, die noch nicht gesetzt sind (außer eine Menge definierenn).
        /// </summary>
        /// <returns>Name aller Sets, die noch nicht gesetzt sind (außer eine Menge definierenn)</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.HashSet<string> PDKMBKEEENACGHMJHOAMGAKEEOBHKCAJFNNM(System.Collections.Generic.HashSet<string> SetOptionenFestgelegt, bool DirektVorschlagen)
        {
            // Scans every BRATEZASet in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM's table except "*".
            // With DirektVorschlagen each unset set is passed to
            // JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN at once and the returned set stays empty.
            // Otherwise the keys, not the stored spellings, are collected.
            HashSet<string> NamenderNochNichtGesetztenSetWortvorschlaege = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            try
            {
                //Sets aufstreiben, die noch nicht definiert wurden im aktuellenContext
                foreach (var item in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN)
                {
                    // A failure on one entry is logged under W1002 and the scan moves on to the
                    // next entry.
                    try
                    {
                        if (item.Value.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && item.Key != "*")
                        {
                            string NameBRATEZASet = item.Key;
                            bool IstGesetzt = false;
                            // A null SetOptionenFestgelegt counts as nothing set. Membership uses
                            // that set's own comparer, so case handling depends on how the caller
                            // built it.
                            if (SetOptionenFestgelegt != null && SetOptionenFestgelegt.Contains(NameBRATEZASet))
                            {
                                IstGesetzt = true;
                            }
                            if (IstGesetzt == false)
                            {
                                if (DirektVorschlagen)
                                {
                                    this.JPFDIAGONPAKAMNMKABBCEFLIKACHFLNKIBN(item.Value.SymbolNameNoUpper, item.Value.SymbolTyp, "");
                                }
                                else
                                {
                                    NamenderNochNichtGesetztenSetWortvorschlaege.Add(NameBRATEZASet);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        AppShell.ErrorLog.bdt(ex, "Error W1002", this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, GmsManager.Severity.Normal);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            // A failure in the outer scan is swallowed, and whatever names were gathered up to
            // then are returned.
            return NamenderNochNichtGesetztenSetWortvorschlaege;
        }
    }
}
