using System;
using System.Collections.Generic;
using GmsManager;

namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
    /// <summary>
    /// Base of the editor document and of the passes that work on its text. Holds the separator
    /// set of a pass and the static helpers for brackets, quotes, comments, folded lines and the
    /// shift of stored positions after an edit.
    /// </summary>
    internal class DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ
    {
        /// <summary>Separator characters of the running pass.</summary>
        internal HashSet<char> PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF;

        /// <summary>Opening bracket to its closing partner.</summary>
        internal static readonly Dictionary<char, char> AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK = new Dictionary<char, char> { { '(', ')' }, { '[', ']' }, { '{', '}' } };

        /// <summary>Closing bracket to its opening partner.</summary>
        internal static readonly Dictionary<char, char> CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB = new Dictionary<char, char> { { ')', '(' }, { ']', '[' }, { '}', '{' } };

        #region Quotes

        /// <summary>Marks every column of the text that lies inside a quoted string, quotes included.</summary>
        private static bool[] QuoteMask(string text)
        {
            bool[] mask = new bool[text.Length];
            char open = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (open == '\0')
                {
                    if (c == '"' || c == '\'') { open = c; mask[i] = true; }
                }
                else
                {
                    mask[i] = true;
                    if (c == open) { open = '\0'; }
                }
            }
            return mask;
        }

        /// <summary>True when the column lies inside a quoted string of the line.</summary>
        internal static bool ONGMIEGKNBDIJGHEINANFNIKNFALBMAEOADB(object line, int position)
        {
            string text = (string)line;
            return position >= 0 && position < text.Length && QuoteMask(text)[position];
        }

        /// <summary>Last column of the character outside quoted strings, -1 when there is none.</summary>
        internal static int PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML(string line, char searchChar)
        {
            bool[] mask = QuoteMask(line);
            for (int i = line.Length - 1; i >= 0; i--)
            {
                if (line[i] == searchChar && !mask[i]) { return i; }
            }
            return -1;
        }

        /// <summary>First column of the text outside quoted strings, -1 when there is none.</summary>
        internal static int BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO(string line, string searchText)
        {
            bool[] mask = QuoteMask(line);
            for (int start = line.IndexOf(searchText, StringComparison.Ordinal); start >= 0; start = line.IndexOf(searchText, start + 1, StringComparison.Ordinal))
            {
                if (!mask[start]) { return start; }
            }
            return -1;
        }

        #endregion

        #region Brackets

        /// <summary>
        /// Walks forward from column start to column end of the line outside quotes and records
        /// the brackets of the pair: an opening one raises the level, a closing one is recorded on
        /// its level and lowers it. Returns the column where the level fell back to zero, else -1.
        /// </summary>
        private static int ScanForward(string line, bool[] mask, int start, int end, char aufKlammer, char zuKlammer, ref int ebene, List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            for (int i = start; i <= end && i < line.Length; i++)
            {
                if (mask[i]) { continue; }
                if (line[i] == aufKlammer)
                {
                    ebene++;
                    maxEbene = MathBase.Max(maxEbene, ebene);
                    klammern.Add(new KlammerPositionUndEbeneStruct(i, ebene));
                }
                else if (line[i] == zuKlammer)
                {
                    klammern.Add(new KlammerPositionUndEbeneStruct(i, ebene));
                    ebene--;
                    if (ebene == 0) { return i; }
                }
            }
            return -1;
        }

        /// <summary>Backward counterpart of ScanForward, from column start down to column 0.</summary>
        private static int ScanBackward(string line, bool[] mask, int start, char aufKlammer, char zuKlammer, ref int ebene, List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            for (int i = MathBase.Min(start, line.Length - 1); i >= 0; i--)
            {
                if (mask[i]) { continue; }
                if (line[i] == zuKlammer)
                {
                    ebene++;
                    maxEbene = MathBase.Max(maxEbene, ebene);
                    klammern.Insert(0, new KlammerPositionUndEbeneStruct(i, ebene));
                }
                else if (line[i] == aufKlammer)
                {
                    klammern.Insert(0, new KlammerPositionUndEbeneStruct(i, ebene));
                    ebene--;
                    if (ebene == 0) { return i; }
                }
            }
            return -1;
        }

        /// <summary>
        /// Starts at the opening bracket in column of the line and records the pair's brackets up
        /// to its partner or the line end; the level left open goes on to the following lines.
        /// </summary>
        internal static int BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(string zeile, List<int> sonderzeichen, List<Tuple<int, int>> quotes, int column, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
        {
            ebene = 0;
            maxEbene = 0;
            klammern = new List<KlammerPositionUndEbeneStruct>();
            aufKlammer = zeile[column];
            zuKlammer = AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK[aufKlammer];
            return GFENDGFHMOOPNEBLFIEAKBLHIGJOHHNDMANM(zeile, sonderzeichen, quotes, column, 0, aufKlammer, zuKlammer, ref ebene, ref klammern, ref maxEbene);
        }

        /// <summary>
        /// Skips blanks from column start; when an opening bracket follows, returns the column just
        /// past its partner, else -1. spaltePositionLeer is the first non-blank column.
        /// </summary>
        internal static int BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(string zeile, int start, out int spaltePositionLeer, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
        {
            klammern = new List<KlammerPositionUndEbeneStruct>();
            aufKlammer = ' ';
            zuKlammer = ' ';
            maxEbene = 0;
            spaltePositionLeer = start;
            while (spaltePositionLeer < zeile.Length && zeile[spaltePositionLeer] == ' ') { spaltePositionLeer++; }
            if (spaltePositionLeer >= zeile.Length || !AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK.ContainsKey(zeile[spaltePositionLeer])) { return -1; }
            aufKlammer = zeile[spaltePositionLeer];
            zuKlammer = AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK[aufKlammer];
            int ebene = 0;
            int ende = ScanForward(zeile, QuoteMask(zeile), spaltePositionLeer, zeile.Length - 1, aufKlammer, zuKlammer, ref ebene, klammern, ref maxEbene);
            return ende == -1 ? -1 : ende + 1;
        }

        /// <summary>
        /// Goes on with a forward bracket walk in a further line from column start; the
        /// special-character list of the line says where brackets can stand, from list index
        /// firstIndex on. Returns the column of the partner or -1.
        /// </summary>
        internal static int GFENDGFHMOOPNEBLFIEAKBLHIGJOHHNDMANM(string zeile, List<int> sonderzeichen, List<Tuple<int, int>> quotes, int start, int firstIndex, char aufKlammer, char zuKlammer, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            bool[] mask = QuoteMask(zeile);
            if (quotes != null)
            {
                foreach (Tuple<int, int> quote in quotes)
                {
                    for (int i = MathBase.Max(quote.Item1, 0); i <= quote.Item2 && i < mask.Length; i++) { mask[i] = true; }
                }
            }
            if (sonderzeichen == null)
            {
                return ScanForward(zeile, mask, start, zeile.Length - 1, aufKlammer, zuKlammer, ref ebene, klammern, ref maxEbene);
            }
            for (int index = firstIndex; index < sonderzeichen.Count; index++)
            {
                int position = sonderzeichen[index];
                if (position < start) { continue; }
                if (ScanForward(zeile, mask, position, position, aufKlammer, zuKlammer, ref ebene, klammern, ref maxEbene) != -1) { return position; }
            }
            return -1;
        }

        /// <summary>
        /// Walks back from the last closing bracket of the text to its opening partner and returns
        /// that column, -1 when there is no closing bracket or no partner. ebene is the level still
        /// open at the line start, aufKlammer/zuKlammer the pair.
        /// </summary>
        internal static int HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI(string zeile, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
        {
            ebene = 0;
            maxEbene = 0;
            klammern = new List<KlammerPositionUndEbeneStruct>();
            aufKlammer = ' ';
            zuKlammer = ' ';
            bool[] mask = QuoteMask(zeile);
            int start = zeile.Length - 1;
            while (start >= 0 && (mask[start] || !CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB.ContainsKey(zeile[start]))) { start--; }
            if (start < 0) { return -1; }
            zuKlammer = zeile[start];
            aufKlammer = CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB[zuKlammer];
            return ScanBackward(zeile, mask, start, aufKlammer, zuKlammer, ref ebene, klammern, ref maxEbene);
        }

        /// <summary>Goes on with a backward bracket walk in an earlier line from column start.</summary>
        internal static int DKEKOIPEPJGOMECBONPODGMCGHFBBOECHKBN(string zeile, int start, char aufKlammer, char zuKlammer, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
        {
            return ScanBackward(zeile, QuoteMask(zeile), start, aufKlammer, zuKlammer, ref ebene, klammern, ref maxEbene);
        }

        /// <summary>
        /// Column of the innermost bracket still open before column charPos of the visible line,
        /// -1 when none; the hit length is held within the line.
        /// </summary>
        internal static int JONIANLAMEMIMFLGGKOEGGEAMGGAGKDKDMCB(List<string> zeilen, string suchText, int zeilenIndex, int charPos, ref int laenge)
        {
            string zeile = zeilen[zeilenIndex];
            laenge = MathBase.Max(MathBase.Min(laenge, zeile.Length - charPos), 0);
            bool[] mask = QuoteMask(zeile);
            int offen = 0;
            for (int i = MathBase.Min(charPos, zeile.Length) - 1; i >= 0; i--)
            {
                if (mask[i]) { continue; }
                if (CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB.ContainsKey(zeile[i])) { offen++; }
                else if (AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK.ContainsKey(zeile[i]))
                {
                    if (offen == 0) { return i; }
                    offen--;
                }
            }
            return -1;
        }

        #endregion

        #region Comments

        /// <summary>True when the comment syntax has no first-column comment character, so no line counts as a whole-line comment.</summary>
        internal static bool OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(object comments, object line)
        {
            return comments == null || ((CommentsStruct)comments).CommentFirstPlaceChar == '\0';
        }

        /// <summary>
        /// Blanks the parts of the line that the comment ranges cover, from list index index on,
        /// so every column stays where it was. index is left on the first range that reaches past
        /// the line.
        /// </summary>
        internal static string IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(List<CommentPositionenStruct> CommentPositionenListe, object comments, ref int index, object line, int lineNr)
        {
            char[] zeichen = ((string)line).ToCharArray();
            while (index < CommentPositionenListe.Count && CommentPositionenListe[index].ZeilenNrEnde < lineNr) { index++; }
            for (int i = index; i < CommentPositionenListe.Count && CommentPositionenListe[i].ZeilenNrStart <= lineNr; i++)
            {
                CommentPositionenStruct kommentar = CommentPositionenListe[i];
                if (kommentar.ZeilenNrEnde < lineNr) { continue; }
                int von = kommentar.ZeilenNrStart == lineNr ? kommentar.PositionInZeileStart : 0;
                int bis = kommentar.ZeilenNrEnde == lineNr ? kommentar.PositionInZeileEnde : zeichen.Length - 1;
                for (int spalte = MathBase.Max(von, 0); spalte <= bis && spalte < zeichen.Length; spalte++) { zeichen[spalte] = ' '; }
                if (kommentar.ZeilenNrEnde == lineNr && i == index) { index++; }
            }
            return new string(zeichen);
        }

        /// <summary>The columns from start to before end of the line with comments blanked.</summary>
        internal static string OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(List<CommentPositionenStruct> CommentPositionenListe, object comments, string line, int lineNr, int start, int end)
        {
            int index = 0;
            string ohneKommentar = CommentPositionenListe == null ? line : IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(CommentPositionenListe, comments, ref index, line, lineNr);
            start = MathBase.Max(MathBase.Min(start, ohneKommentar.Length), 0);
            end = MathBase.Max(MathBase.Min(end, ohneKommentar.Length), start);
            return ohneKommentar.Substring(start, end - start);
        }

        /// <summary>
        /// False when the line is a whole-line comment or lies wholly inside a comment range;
        /// inComment tells whether any comment range touches the line.
        /// </summary>
        internal static bool GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string line, int lineNr, out bool inComment)
        {
            inComment = false;
            if (!OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(comments, line) && line.Length > 0 && line[0] == comments.CommentFirstPlaceChar)
            {
                inComment = true;
                return false;
            }
            if (CommentPositionenListe == null) { return true; }
            foreach (CommentPositionenStruct kommentar in CommentPositionenListe)
            {
                if (kommentar.ZeilenNrStart > lineNr) { break; }
                if (kommentar.ZeilenNrEnde < lineNr) { continue; }
                inComment = true;
                if (kommentar.ZeilenNrStart < lineNr && kommentar.ZeilenNrEnde > lineNr) { return false; }
            }
            return true;
        }

        /// <summary>As above, and the word must still stand in the line once its comments are blanked.</summary>
        internal static bool GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string line, int lineNr, out bool inComment, int wortIndex, int kennung, string suchWort)
        {
            if (!GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(CommentPositionenListe, comments, line, lineNr, out inComment)) { return false; }
            if (!inComment) { return true; }
            int index = 0;
            return IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(CommentPositionenListe, comments, ref index, line, lineNr).IndexOf(suchWort, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Length of the marker that opens the comment.</summary>
        internal static int IELJGDIJJIGPADHLPBMMMKCMHLKDNEDAHKAJ(CommentPositionenStruct kommentar, CommentsStruct comments, string line, int lineNr)
        {
            switch (kommentar.commentTypStart)
            {
                case CommentTyp.EOL: return comments.CommentEOLString.Length;
                case CommentTyp.InlineStart: return comments.CommentILStartString.Length;
                case CommentTyp.RegionStart: return 1 + comments.RegionStartString.Length;
                case CommentTyp.Ontext: return "$ONTEXT".Length;
                case CommentTyp.none: return 0;
                default: return 1;
            }
        }

        #endregion

        #region Lines and folding

        /// <summary>
        /// Start of every line in the lines joined with one separator character, beginning at
        /// start: 0, len0 + 1, len0 + len1 + 2, …
        /// </summary>
        internal static List<int> IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(object zeilen, int start)
        {
            List<int> kumuliert = new List<int>();
            int position = start;
            if (zeilen is IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF speicher)
            {
                for (int i = 0; i < speicher.Count; i++) { kumuliert.Add(position); position += speicher[i].Length + 1; }
                return kumuliert;
            }
            foreach (string zeile in (IEnumerable<string>)zeilen) { kumuliert.Add(position); position += zeile.Length + 1; }
            return kumuliert;
        }

        /// <summary>Index of the line holding the position, from the line starts of IGCJHEGL….</summary>
        internal static int LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(int position, List<int> kumuliert)
        {
            int index = kumuliert.BinarySearch(position);
            return index >= 0 ? index : MathBase.Max(~index - 1, 0);
        }

        /// <summary>Length of the marker closing the fold: "$Offtext", "*endregion", else one bracket.</summary>
        internal static int AILPMABMJJDKIOJNKHNMIGFMJEBGKDLICGPE(CodeFoldingPositionStruct eintrag)
        {
            if (eintrag.CodeFoldingType == CodeFoldingType.Ontext) { return "$Offtext".Length; }
            if (eintrag.CodeFoldingType == CodeFoldingType.Region) { return "*endregion".Length; }
            return 1;
        }

        /// <summary>
        /// Hidden line ranges: the lines after the start of every collapsed fold up to its end.
        /// The first list is used whenever it has entries, as the painter does.
        /// </summary>
        private static List<Tuple<int, int>> VersteckteBereiche(List<CodeFoldingPositionStruct> erste, List<CodeFoldingPositionStruct> zweite, int zeilenAnzahl)
        {
            List<CodeFoldingPositionStruct> faltungen = erste != null && erste.Count > 0 ? erste : zweite;
            List<Tuple<int, int>> bereiche = new List<Tuple<int, int>>();
            if (faltungen == null) { return bereiche; }
            foreach (CodeFoldingPositionStruct faltung in faltungen)
            {
                if (faltung.ExtendedTrue) { continue; }
                int von = faltung.ZeilenNrStart + 1;
                int bis = MathBase.Min(faltung.ZeilenNrEnde, zeilenAnzahl - 1);
                if (bis < von) { continue; }
                if (bereiche.Count > 0 && von <= bereiche[bereiche.Count - 1].Item2 + 1)
                {
                    Tuple<int, int> letzter = bereiche[bereiche.Count - 1];
                    bereiche[bereiche.Count - 1] = new Tuple<int, int>(letzter.Item1, MathBase.Max(letzter.Item2, bis));
                }
                else
                {
                    bereiche.Add(new Tuple<int, int>(von, bis));
                }
            }
            return bereiche;
        }

        /// <summary>Number of lines shown when the collapsed folds are hidden.</summary>
        internal static int HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(List<CodeFoldingPositionStruct> erste, List<CodeFoldingPositionStruct> zweite, int zeilenAnzahl)
        {
            int sichtbar = zeilenAnzahl;
            foreach (Tuple<int, int> bereich in VersteckteBereiche(erste, zweite, zeilenAnzahl)) { sichtbar -= bereich.Item2 - bereich.Item1 + 1; }
            return sichtbar;
        }

        /// <summary>Screen line of the text line; a hidden line gives the line of its fold start.</summary>
        internal static int OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(List<CodeFoldingPositionStruct> erste, List<CodeFoldingPositionStruct> zweite, int zeilenAnzahl, int zeile)
        {
            int bildschirmZeile = zeile;
            foreach (Tuple<int, int> bereich in VersteckteBereiche(erste, zweite, zeilenAnzahl))
            {
                if (bereich.Item1 > zeile) { break; }
                bildschirmZeile -= MathBase.Min(bereich.Item2, zeile) - bereich.Item1 + 1;
            }
            return bildschirmZeile;
        }

        /// <summary>Text line shown on the screen line; cursorY is the screen line held within the shown lines.</summary>
        internal static int FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(List<CodeFoldingPositionStruct> erste, List<CodeFoldingPositionStruct> zweite, int zeilenAnzahl, int bildschirmZeile, out int cursorY)
        {
            cursorY = MathBase.Max(MathBase.Min(bildschirmZeile, HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(erste, zweite, zeilenAnzahl) - 1), 0);
            int zeile = cursorY;
            foreach (Tuple<int, int> bereich in VersteckteBereiche(erste, zweite, zeilenAnzahl))
            {
                if (bereich.Item1 > zeile) { break; }
                zeile += bereich.Item2 - bereich.Item1 + 1;
            }
            return zeile;
        }

        /// <summary>Moves the start index back to the first fold that still reaches the selected line.</summary>
        internal static int JDHFLADFBFHBBBOAJBBDNGNLHINJOMBDKCEA(List<CodeFoldingPositionStruct> faltungen, int startIndex, int ausgewaehlteZeile)
        {
            while (startIndex > 0 && faltungen[startIndex - 1].ZeilenNrEnde >= ausgewaehlteZeile) { startIndex--; }
            return startIndex;
        }

        /// <summary>Whether the keyword opens a loop or a declaration.</summary>
        internal static DeklarationOderLoopTyp IEDEMCEDJNBJDKPMNOKKCMAOIAGOGHGAJBMD(string wort)
        {
            if (string.Equals(wort, "LOOP", StringComparison.OrdinalIgnoreCase)) { return DeklarationOderLoopTyp.Loop; }
            if (PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.GECPOKCEMGCDCLLJAIEBKLCFHIFEEFMEKOEH.Contains(wort)) { return DeklarationOderLoopTyp.Deklaration; }
            return DeklarationOderLoopTyp.none;
        }

        #endregion

        #region Edit shift

        /// <summary>
        /// Says what an edit does to a stored range (row, from column startSpalte to endSpalte).
        /// The edit replaced the text from (startZeile, aenderungStart) to (startZeile +
        /// alteZeilen, aenderungEnde); zeilenVersatz is the change in line count, and the four
        /// lengths are those of the first and last new and old lines (as from DJMMHGMB…).
        /// A range before the edit stays (none). A range the replaced text covers is Loeschen; a
        /// range touching its edge is LoeschenBeiDirektAngrenzend when angrenzendLoeschen is set,
        /// and with startEinschliessen a range beginning at the edit start counts as covered. A
        /// range after it moves (ErhoeheZeileSpalte) by zeilenSprung lines and, on the edit's last
        /// line, by spaltenSprung columns.
        /// endZeile, pruefSpalte and pruefEnde describe the caller's checked range and do not enter
        /// the shift.
        /// </summary>
        internal static ErhoehenLoeschenEnum FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(int startZeile, int endZeile, int pruefSpalte, int pruefEnde, int aenderungStart, int aenderungEnde, int alteZeilen, int zeilenVersatz, int neuErsteLaenge, int altErsteLaenge, int neuLetzteLaenge, int altLetzteLaenge, bool angrenzendLoeschen, bool startEinschliessen, int zeile, int startSpalte, int endSpalte, out int zeilenSprung, out int spaltenSprung)
        {
            zeilenSprung = 0;
            spaltenSprung = 0;
            int altEndZeile = startZeile + alteZeilen;
            int altEndSpalte = alteZeilen == 0 ? aenderungStart + altErsteLaenge : altLetzteLaenge;
            int neuEndSpalte = alteZeilen + zeilenVersatz == 0 ? aenderungStart + neuErsteLaenge : neuLetzteLaenge;
            altEndSpalte = MathBase.Max(altEndSpalte, aenderungEnde);
            // Before the edit.
            if (zeile < startZeile || (zeile == startZeile && (endSpalte < aenderungStart || (endSpalte == aenderungStart && !startEinschliessen))))
            {
                return ErhoehenLoeschenEnum.none;
            }
            bool nachEnde = zeile > altEndZeile || (zeile == altEndZeile && startSpalte >= altEndSpalte);
            if (nachEnde)
            {
                if (angrenzendLoeschen && zeile == altEndZeile && startSpalte == altEndSpalte && (altEndSpalte != aenderungStart || alteZeilen != 0))
                {
                    return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
                }
                zeilenSprung = zeilenVersatz;
                spaltenSprung = zeile == altEndZeile ? neuEndSpalte - altEndSpalte : 0;
                return zeilenSprung == 0 && spaltenSprung == 0 ? ErhoehenLoeschenEnum.none : ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
            }
            if (angrenzendLoeschen && zeile == startZeile && endSpalte == aenderungStart)
            {
                return ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend;
            }
            return ErhoehenLoeschenEnum.Loeschen;
        }

        #endregion
    }
}
