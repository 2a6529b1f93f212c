using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GmsManager;

namespace HHEAIFFAPBDHDMMLHMEODBNPLGCBIFEBFBFJ
{
    internal partial class KNEDEEJJKLFKLEICHCKCCNABDDFBHBJALGHH : FLKNKJAHHCAFMNNDIAHGFDBONMOHAPLLOJFK.CPDDPGJMKNNNJNPJPLDFCLBFMJJMLOENODMC
    {
        /// <summary>Whether the whole statement is only the last word typed.</summary>
        internal enum PNCJENHNHJBDDLABCLNPOMDIICMKGKAIFCPD
        {
            Identisch,
            NichtIdentisch
        }

        // Symbol data of the compiled base file: GDFIBCLE… for the names and elements, ILMODNEF…
        // for the declaration parts.
        private PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.PIBLNOCOGFOLFDGFMPGHDMGPEDKAFMOFEDJA GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM;
        private PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.PIBLNOCOGFOLFDGFMPGHDMGPEDKAFMOFEDJA ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF;

        // The three result sets: matching words, locals and keywords; then their copies after the
        // last filtering, and the set names of the enclosing loops.
        private HashSet<string> GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE;
        private HashSet<string> LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH;
        private HashSet<string> OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN;
        internal HashSet<string> HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN;
        internal HashSet<string> NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD;
        internal HashSet<string> OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD;
        private HashSet<string> HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP;
        private HashSet<string> CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG;

        /// <summary>Last word before the cursor.</summary>
        internal string OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
        /// <summary>Text typed in the editor that started this pass.</summary>
        internal string JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = "";

        // Cursor line and column, their copies after filtering, and the bracket depth of the
        // set-name scan.
        internal int GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
        internal int OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
        internal int HBFJKMANFFHKJELOIBOJHCCMDAAJPBKKMFCB;
        internal int GCFMAKFDAPGKJHHINEOEMEGIGNANPOHPPCKE;
        private int FGKKIIGAOAHLPJEKNCPPNGCODBGKNDADABIF;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal KNEDEEJJKLFKLEICHCKCCNABDDFBHBJALGHH(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA quelle)
        {
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = quelle;
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM = new Eto.Forms.UITimer();
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Elapsed += new EventHandler<EventArgs>(PDFICPBFNOENEDMABNPACBLMECIBEJANINAA);
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA = new Eto.Forms.UITimer();
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Elapsed += new EventHandler<EventArgs>(GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK);
        }

        /// <summary>Starts a suggestion pass for the editor: state taken over, the check timer started.</summary>
        internal int EAJMIFPFHLACIGHEPFIMPEIPNMBKOLLFMPCB(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA quelle)
        {
            return VorbereitenUndInitialisieren(quelle);
        }

        /// <summary>
        /// Continues the pass after a further keystroke: the editor's new state is taken over and
        /// the check timer restarted, so the list follows the text typed since.
        /// </summary>
        internal void CCMCHNPHFKOGGECGPONEPOJEMKAJKICLAMKC(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA quelle)
        {
            VorbereitenUndInitialisieren(quelle);
        }

        /// <summary>Takes over the editor, its lines, the typed text and the cursor position.</summary>
        private void OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA quelle)
        {
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = quelle;
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = quelle.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = quelle.JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ ?? "";
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = quelle.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA = quelle.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
        }

        /// <summary>The second timer limits a pass: when it runs out, no further check is made.</summary>
        private void GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK(object sender, EventArgs e)
        {
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;
        }

        /// <summary>A search text must exist; an empty one matches every candidate.</summary>
        private bool KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(string suchText)
        {
            return suchText != null;
        }

        /// <summary>The text with the contents of its quotes replaced by blanks.</summary>
        private string KFOFEJILCKPOJNOONNFKFLAAPDHMPKCNIAIL(string text)
        {
            ErsetzeStringInhalte(ref text);
            return text;
        }

        /// <summary>A lone "/" term is passed on unchanged.</summary>
        private static string EMINENNGBDKJFEHOOENJBNDBJFNPIAPIBPHF(string begriff)
        {
            return begriff;
        }

        /// <summary>
        /// Offers the symbols of the symbol table that the filter lets through and whose name
        /// contains suchText. SetOptionenFestgelegt holds the sets already given in the current
        /// statement; the "NotAssigned" filters leave them out, SetsOnlyAssigned keeps only them.
        /// </summary>
        private void LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(HashSet<string> SetOptionenFestgelegt, string suchText, BratezaSymboleZuBeruecksichtigen filter)
        {
            if (!KDEENCBGEJGKHNLHHOHOKNFNBILDNOJCNENM(suchText) || GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM == null)
                return;
            foreach (KeyValuePair<string, BratezaSymbolVereinfachtStruct> item in GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN)
            {
                if (item.Key == "*")
                    continue;
                bool istSet = item.Value.SymbolTyp == SymbolTypen.BRATEZASet;
                bool gesetzt = SetOptionenFestgelegt != null && SetOptionenFestgelegt.Contains(item.Key);
                bool mitSubsets = GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(item.Key);
                bool nehmen;
                switch (filter)
                {
                    case BratezaSymboleZuBeruecksichtigen.allAnfang:
                        nehmen = item.Key.StartsWith(suchText, StringComparison.InvariantCultureIgnoreCase);
                        break;
                    case BratezaSymboleZuBeruecksichtigen.allButNoSets:
                        nehmen = !istSet;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.allButSetsOnlyWithSubsets:
                        nehmen = !istSet || mitSubsets;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.allButSetsOnlyNotAssigned:
                        nehmen = !istSet || !gesetzt;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.OnlySets:
                        nehmen = istSet;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.onlySetsOnlyWithSubsets:
                        nehmen = istSet && mitSubsets;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.SetsOnlyAssigned:
                        nehmen = istSet && gesetzt;
                        break;
                    case BratezaSymboleZuBeruecksichtigen.SetsOneDimNotAssigned:
                        nehmen = istSet && !gesetzt && item.Value.Domains != null && item.Value.Domains.Length == 1;
                        break;
                    default:
                        nehmen = true;
                        break;
                }
                if (nehmen)
                    SymbolVorschlagHinzufuegen(item.Value.SymbolNameNoUpper, item.Value.SymbolTyp, suchText);
            }
        }

        /// <summary>
        /// The symbol named by the first word and the set of the domain position the cursor is in
        /// (commas at the first bracket level); the symbol itself when that set is unknown. Null
        /// when the first word is no symbol.
        /// </summary>
        private Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BEBDAEIELDGKEDHBADOANEECKDNFBPNIKHNC(List<string> woerter)
        {
            if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(woerter[0]))
                return null;
            BratezaSymbolVereinfachtStruct symbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[woerter[0]];
            int ebene = 0, domainIndex = 0;
            for (int i = 1; i < woerter.Count; i++)
            {
                if (woerter[i].Length != 1)
                    continue;
                if (Base.KlammerAufHash.Contains(woerter[i][0]))
                    ebene++;
                else if (Base.KlammerZuHash.Contains(woerter[i][0]))
                    ebene--;
                else if (woerter[i] == "," && ebene == 1)
                    domainIndex++;
            }
            BratezaSymbolVereinfachtStruct domain = symbol;
            if (symbol.Domains != null && domainIndex < symbol.Domains.Length && BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(symbol.Domains[domainIndex]))
                domain = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbol.Domains[domainIndex]];
            return new Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct>(symbol, domain);
        }

        /// <summary>
        /// Menu of a one-dimensional domain set: its domain first, then the other sets of the
        /// domain, each only when it is among the suggestions. After a separator the whole menu is
        /// offered, otherwise the sets containing the word.
        /// </summary>
        private void CJJNCNIPBEPLLPLNLFIIOOHDMMFKODAFGNBN(Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BratezaSymbol, HashSet<string> NamenderBratezaSetsMitDomains, HashSet<string> WortVorschlaege, string Wort)
        {
            string suchText = (Wort == null || (Wort.Length == 1 && (Wort == "," || Base.KlammerAufHash.Contains(Wort[0])))) ? "" : Wort;
            List<string> namen = new List<string> { BratezaSymbol.Item1.Domains[0] };
            namen.AddRange(NamenderBratezaSetsMitDomains);
            foreach (string name in namen)
                if (name != "*" && WortVorschlaege.Contains(name) && BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(name))
                    SymbolVorschlagHinzufuegen(BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[name].SymbolNameNoUpper, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[name].SymbolTyp, suchText);
        }

        /// <summary>
        /// Declaration before the comma that closes its set part: only sets may follow, the
        /// symbol itself left out.
        /// </summary>
        private void DMCGALHFMNKENKKGBOLJEAAMIHDMFEPCJMKJ(Tuple<BratezaSymbolVereinfachtStruct, BratezaSymbolVereinfachtStruct> BratezaSymbol, string Wort)
        {
            LJKAFFPMDBOKPIBOLKJAIGKFIKIJMLKFMPHF(new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { BratezaSymbol.Item2.SymbolNameNoUpper }, Wort, BratezaSymboleZuBeruecksichtigen.OnlySets);
            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen;
        }
    }
}
