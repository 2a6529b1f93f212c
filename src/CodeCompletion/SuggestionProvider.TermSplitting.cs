/*
 * Splits the text in front of the completion point into its chain of terms, and finds the
 * surrounding context in position lists that have already been built. The splitter reads the text
 * field JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH and walks it from right to left, one separator at a
 * time. It hands each piece and the separator to its left to VerarbeiteTeilbegriff, which prepends
 * to one shared list and ends the chain through ref flags. JHMNDBOPCHJBGDINCOHOKFKCJBIJCLOMCJHD
 * refills the fields HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP and BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN
 * from the loop entries that enclose a position. The static helpers search declaration lists
 * through binary-search range calls and join the text of multi-line statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CodeCompletion
{
    partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
#pragma warning disable S1168 // Empty arrays and collections should be returned instead of null
        /// <summary>
        /// Returns the terms in source order, with brackets, dots, commas and operators as their
        /// own entries, or null for empty text. For example, if '.' is a separator, "a.b" first
        /// gives the piece "b" with '.', and VerarbeiteTeilbegriff turns the list into [".", "b"].
        /// The next pass finds no separator and prepends "a", giving ["a", ".", "b"].
        /// </summary>
        internal List<string> HALKOIFFOMMMBPJMEPFHCLMEGKGDBCKBDCIK()
        {
            string s = JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH;

            // Stop flag: the loop runs only while this is false, so VerarbeiteTeilbegriff always
            // receives it as false.
            bool es_wurde_schoneine_Methode_erkannt_obwohl_noch_der_Begriff_darin_enthalten_war = false;
            // Set once a dot or an opening bracket has been taken; from then on, almost any
            // further piece ends the chain.
            bool isEnthaeltnurVektorMethodenBloecke = false;
            string zw1 = string.Empty;
            int posTemp = s.Length;
            List<string> zw = new List<string>();
            // Holds the separator from the previous pass, which is the character just right of the
            // current piece; a space means no quote gets appended on the first pass.
            char trennzeichen = ' ';

            if (s.Length == 0) return null;
            // A leading slash is dropped before splitting; a lone "/" is passed to
            // EMINENNGBDKJFEHOOENJBNDBJFNPIAPIBPHF and then split as it stands.
            if (s[0] == '/')
            {
                if (s.Length > 1)
                {
                    s = s.Substring(1, s.Length - 1);
                }
                else
                {
                    EMINENNGBDKJFEHOOENJBNDBJFNPIAPIBPHF(s);
                }
            }

            do
            {
                bool isContinue = false;

                // Searching from the right is why every piece is inserted at index 0: the list
                // then ends up in source order.
                posTemp = s.LastIndexOfAny(GmsManager.Base.Trennzeichen);

                // With no separator left, the remainder is the leftmost term and the chain ends.
                if (posTemp < 0)
                {
                    zw.Insert(0, s);
                    es_wurde_schoneine_Methode_erkannt_obwohl_noch_der_Begriff_darin_enthalten_war = true;
                    zw1 = "";
                }
                else if (posTemp == 0)
                {
                    // A separator at index 0 also ends the chain. A leading '$' stays attached to
                    // its term, while any other separator becomes its own entry before the rest:
                    // "(x" gives ["(", "x"].
                    if (s[posTemp] == '$')
                    {
                        zw.Insert(0, s);
                    }
                    else
                    {
                        if (s.Length > 1)
                        {
                            zw.Insert(0, s.Substring(posTemp + 1, s.Length - posTemp - 1));
                        }

                        zw.Insert(0, s[posTemp].ToString());
                    }

                    zw1 = "";
                    es_wurde_schoneine_Methode_erkannt_obwohl_noch_der_Begriff_darin_enthalten_war = true;
                }
                else
                {
                    // "substr" = Teilstring hinter posTemp
                    zw1 = s.Substring(posTemp + 1, s.Length - posTemp - 1);

                    // If the first entry is an opening bracket and the piece is a name from either
                    // table preceded by a dot (spaces ignored), the name and its separator are cut
                    // off unrecorded. The loop then rescans the text to the left.
                    if (isEnthaeltnurVektorMethodenBloecke && zw[0].Length == 1 && GmsManager.Base.KlammerAufHash.Contains(zw[0][0]) &&
                       (LanguageData.GmsLanguageTables.BJPNEKLCHAPPOJCEJLFJNOJCFILBLNNADFFK.Contains(zw1) || LanguageData.GmsLanguageTables.GNJLGNAMKAKPBBKOLKJMKBFBHFGPNFDHNOCD.Contains(zw1))
                       && s.Length > zw1.Length && s.Substring(0, s.Length - zw1.Length).Trim().EndsWith("."))
                    {
                        s = s.Substring(0, s.Length - zw1.Length - 1);
                        isContinue = true;
                    }
                    else
                    {
                        // If a quote followed this piece, it is appended here; the quote case in
                        // VerarbeiteTeilbegriff adds the opening one, so quoted text keeps both
                        // ends.
                        if (trennzeichen == '\'' || trennzeichen == '"')
                            zw1 += trennzeichen;

                        trennzeichen = s[posTemp];
                        s = s.Substring(0, posTemp);

                        // After a dot or bracket, an empty piece before an arithmetic operand
                        // replaces the first entry with that operand.
                        if (zw1 == "" && GmsManager.Base.Rechenoperanden.Contains(trennzeichen) && isEnthaeltnurVektorMethodenBloecke)
                        {
                            zw[0] = trennzeichen.ToString();
                        }
                    }
                }

                // Skipped after the table-name cut, so the shortened text is split again on the
                // next pass without touching the flags.
                if (!isContinue)
                {
                    VerarbeiteTeilbegriff(s, zw1, trennzeichen, ref zw, ref es_wurde_schoneine_Methode_erkannt_obwohl_noch_der_Begriff_darin_enthalten_war, ref isEnthaeltnurVektorMethodenBloecke);
                }
            } while (es_wurde_schoneine_Methode_erkannt_obwohl_noch_der_Begriff_darin_enthalten_war == false && posTemp > 0);

            return zw;
#pragma warning restore S1168 // Empty arrays and collections should be returned instead of null
        }

        /// <summary>
        /// Collects, upper-cased, the set names of every loop in
        /// FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM that encloses (cLauAufPos, cLauZuPos). It also
        /// keeps the latest comma position after any such loop's set list. Both fields are reset
        /// first, so a position in no loop leaves an empty set and (-1, -1).
        /// </summary>
        private void JHMNDBOPCHJBGDINCOHOKFKCJBIJCLOMCJHD(int cLauAufPos, int cLauZuPos)
        {
            HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN = new Tuple<int, int>(-1, -1);

            // The search gives the index range of candidate entries; a first index of -1 or lower
            // means none.
            SearchAndReplace.BinarySearchCompare.CFOBBHPBJEHGBPGNLPBDCNBOEDOJBNMAMOLA(FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM, cLauAufPos, out int ersterLoop, out int letzterLoop, true);

            if (ersterLoop <= -1)
                return;

            for (int i = ersterLoop; i <= letzterLoop; i++)
            {
                GmsManager.LoopInformationenStruct aktIndex = FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM[i];

                int tmpLoopStart = aktIndex.PositionLoopBegriff.Item1;
                int tmpLoopEnde = tmpLoopStart + aktIndex.PositionEndeDesLoops.Item1;
                bool beginntDavor = tmpLoopStart < cLauAufPos || (tmpLoopStart == cLauAufPos && aktIndex.PositionLoopBegriff.Item2 < cLauZuPos);

                // Because && binds tighter than ||, the second alternative accepts a loop that
                // ends on the position's line past its column, whatever its start.
                if ((beginntDavor && tmpLoopEnde > cLauAufPos) ||
                    (tmpLoopEnde == cLauAufPos && aktIndex.PositionEndeDesLoops.Item2 > cLauZuPos))
                {
                    string[] contentLoop = aktIndex.SetNamen;
                    for (int j = 0; j < contentLoop.Length; j++)
                    {
                        string zw = contentLoop[j];
                        HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP.Add(zw.ToUpper());

                        // The comma line is relative to the loop start as well; the largest pair
                        // is kept, comparing first item then second.
                        int kommaPos = aktIndex.PositionLoopBegriff.Item1 + aktIndex.PositionKommaHinterLoopSets.Item1;
                        if (BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1 < kommaPos ||
                            (BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item1 == kommaPos && BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN.Item2 < aktIndex.PositionKommaHinterLoopSets.Item2))
                        {
                            BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN = new Tuple<int, int>(kommaPos, aktIndex.PositionKommaHinterLoopSets.Item2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verarbeitet einen Teilbegriff zusammen mit dem davor stehenden Trennzeichen.
        /// </summary>
        /// <param name="ss"></param>
        /// <param name="teiler"></param>
        /// <param name="zz1"></param>
        /// <param name="zz"></param>
        /// <param name="methodeFEST"></param>
        /// <param name="isEnthaeltnurVektorMethodenBloecke"></param>
        private void VerarbeiteTeilbegriff(string ss, string teiler, char zz1, ref List<string> zz, ref bool methodeFEST, ref bool isEnthaeltnurVektorMethodenBloecke)
        {
            if (teiler != "")
                zz.Insert(0, teiler);

            // A term in the GNMKDDJKPGMCPJJMMEKAJDHDOFDKAENFJFBB table, or any term after the
            // vector flag is set, closes the chain. With the flag set, the switch below is reached
            // only through the reset that follows.
            if (isEnthaeltnurVektorMethodenBloecke || LanguageData.GmsLanguageTables.GNMKDDJKPGMCPJJMMEKAJDHDOFDKAENFJFBB.Contains(teiler))
                methodeFEST = true;

            // Directly adjacent opening brackets such as "((" keep the chain open.
            if (teiler == "" && GmsManager.Base.KlammerAufHash.Contains(zz1) && zz.Count > 0 && zz[0].Length == 1 && GmsManager.Base.KlammerAufHash.Contains(zz[0][0]))
                methodeFEST = false;

            // An empty piece before a space means only whitespace lay between two separators;
            // nothing is recorded and the chain stays open.
            if (teiler == "" && zz1 == ' ')
            {
                methodeFEST = false;
                return;
            }

            if (methodeFEST)
                return;

            switch (zz1)
            {
                // A line break or a semicolon closes the chain without recording the separator.
                case '\n':
                case ';':
                    methodeFEST = true;
                    return;

                case '(':
                case '[':
                case '{':
                    // When the flag is already set, this case is reached only after the "(("
                    // reset, so the first entry is a bracket and this one is prepended too.
                    if (!isEnthaeltnurVektorMethodenBloecke)
                    {
                        zz.Insert(0, zz1.ToString());
                    }
                    else if (zz.Count > 0)
                    {
                        if (zz[0].Length != 1 || GmsManager.Base.KlammerAufHash.Contains(zz[0][0]))
                            zz.Insert(0, zz1.ToString());
                        else
                            methodeFEST = true;
                    }

                    isEnthaeltnurVektorMethodenBloecke = true;
                    return;

                // A closing bracket closes the chain. It is recorded only when the list is empty,
                // or holds a single entry that is not a lone arithmetic operand.
                case ')':
                case ']':
                case '}':
                    methodeFEST = true;

                    if (zz.Count == 0)
                    {
                        zz.Add(zz1.ToString());
                    }
                    else if (zz.Count == 1 && (zz[0].Length != 1 || !GmsManager.Base.Rechenoperanden.Contains(zz[0][0])))
                    {
                        zz.Insert(0, zz1.ToString());
                    }

                    return;

                // A comma is recorded and the chain stays open, so scanning continues leftward.
                case ',':
                    zz.Insert(0, zz1.ToString());
                    return;

                // These separators close the chain; since the vector flag is always clear on
                // reaching here, the separator is prepended.
                case '$':
                case '*':
                case '+':
                case '-':
                case '/':
                case '<':
                case '=':
                case '>':
                    methodeFEST = true;

                    if (!isEnthaeltnurVektorMethodenBloecke)
                        zz.Insert(0, zz1.ToString());

                    return;

                case '"':
                case '\'':
                    // An opening quote is added to the first entry unless that entry already holds
                    // this quote or starts with a separator.
                    if (zz.Count > 0 && !zz[0].Contains(zz1) &&
                        (zz[0].Length == 0 || !GmsManager.Base.TrennzeichenHash.Contains(zz[0][0])))
                    {
                        zz[0] = zz1.ToString() + zz[0];
                    }

                    return;

                case '.':
                    if (zz.Count > 0)
                    {
                        // A digit at the start of the last entry stops the dot from being
                        // recorded. For "3.14", the piece "14" returns here and the next pass adds
                        // "3", giving ["3", "14"] with the flag unchanged.
                        char veryTem = zz[zz.Count - 1][0];

                        if ('0' <= veryTem && veryTem <= '9')
                            return;

                        // If the text left of the dot also ends in '.', the pair is recorded as
                        // the single entry "..".
                        if (ss.Length != 1 && ss[ss.Length - 1] == '.')
                            zz.Insert(0, "..");
                        else
                            zz.Insert(0, ".");
                    }
                    else
                    {
                        // With an empty list, the dot was the final character; the character at
                        // the nearest separator left of it decides whether it is recorded.
                        int posTemp = ss.LastIndexOfAny(GmsManager.Base.Trennzeichen);

                        if (posTemp > -1)
                        {
                            char vorVeryTeml = ss[posTemp];

                            if ('0' <= vorVeryTeml && vorVeryTeml <= '9')
                                return;
                        }

                        zz.Insert(0, ".");
                    }

                    isEnthaeltnurVektorMethodenBloecke = true;
                    return;
            }
        }

        /// <summary>
        /// Returns the first entry, in list order within the searched range, whose name position is
        /// at or after (cSchlZ1, cSchlP1), or (-1, -1) when none is.
        /// </summary>
        internal static void SucheNaechstenSystemNamen(List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe, int cSchlZ1, int cSchlP1, out Tuple<int, int> lZuP2)
        {
            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(DeklarationsSystemNameUndDeklarationenListe, cSchlZ1, out int cccDDi, out int isNeuerLoop, false);

            // The upper index from the search can equal Count; it is clamped so the indexing below
            // stays in range.
            if (isNeuerLoop == DeklarationsSystemNameUndDeklarationenListe.Count)
                isNeuerLoop -= 1;

            if (cccDDi > -1)
            {
                for (int j = cccDDi; j <= isNeuerLoop; j++)
                {
                    GmsManager.DeklarationsSystemNameUndDeklarationenStruct cClsDlkTemp = DeklarationsSystemNameUndDeklarationenListe[j];

                    if (cClsDlkTemp.ZeileSystemNameAbs > cSchlZ1 || (cClsDlkTemp.ZeileSystemNameAbs == cSchlZ1 && cClsDlkTemp.PositionSystemName.Item2 >= cSchlP1))
                    {
                        lZuP2 = new Tuple<int, int>(cClsDlkTemp.ZeileSystemNameAbs, cClsDlkTemp.PositionSystemName.Item2);
                        return;
                    }
                }
            }

            lZuP2 = new Tuple<int, int>(-1, -1);
        }

        /// <summary>
        /// Classifies the position (cSchlZ1, cSchlP1) against the nearest declaration scanning
        /// backward. Kleiner means a declaration ended before it, Gleich means it lies between a
        /// name and its end, and Groesser means none fits. Error is returned for a null list.
        /// </summary>
        internal static GmsManager.KleinerGroesserGleich IDFEOHGHIDENPPAGMMFJFKIJHMPJCLCNNMDD(List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe, int cSchlZ1, int cSchlP1, out Tuple<int, int> fKlaAuf, out GmsManager.DeklarationsSystemNameUndDeklarationenStruct retDlkAkt)
        {
            if (DeklarationsSystemNameUndDeklarationenListe == null)
            {
                fKlaAuf = new Tuple<int, int>(-1, -1);
                retDlkAkt = default(GmsManager.DeklarationsSystemNameUndDeklarationenStruct);

                return GmsManager.KleinerGroesserGleich.Error;
            }

            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(DeklarationsSystemNameUndDeklarationenListe, cSchlZ1, out int cClsDlkEswar, out int jjSchl, true);

            if (jjSchl == DeklarationsSystemNameUndDeklarationenListe.Count)
                jjSchl -= 1;

            if (cClsDlkEswar > -1)
            {
                // The range is scanned from its end downward, so the entry closest to the position
                // is tested first.
                for (int i = jjSchl; i >= cClsDlkEswar; i--)
                {
                    GmsManager.DeklarationsSystemNameUndDeklarationenStruct cClsDlkTemp = DeklarationsSystemNameUndDeklarationenListe[i];

                    if (cClsDlkTemp.ZeileSystemNameAbs + cClsDlkTemp.PositionDeklarationsEnde.Item1 < cSchlZ1 ||
                        (cClsDlkTemp.ZeileSystemNameAbs + cClsDlkTemp.PositionDeklarationsEnde.Item1 == cSchlZ1 && cClsDlkTemp.PositionDeklarationsEnde.Item2 < cSchlP1))
                    {
                        fKlaAuf = new Tuple<int, int>(cClsDlkTemp.ZeileSystemNameAbs + cClsDlkTemp.PositionDeklarationsEnde.Item1, cClsDlkTemp.PositionDeklarationsEnde.Item2);
                        retDlkAkt = cClsDlkTemp;

                        return GmsManager.KleinerGroesserGleich.Kleiner;
                    }

                    if (cClsDlkTemp.ZeileSystemNameAbs < cSchlZ1 || (cClsDlkTemp.ZeileSystemNameAbs == cSchlZ1 && cClsDlkTemp.PositionSystemName.Item2 <= cSchlP1))
                    {
                        fKlaAuf = new Tuple<int, int>(cClsDlkTemp.ZeileSystemNameAbs + cClsDlkTemp.PositionDeklarationsEnde.Item1, cClsDlkTemp.PositionDeklarationsEnde.Item2);
                        retDlkAkt = cClsDlkTemp;

                        return GmsManager.KleinerGroesserGleich.Gleich;
                    }
                }
            }

            // No entry started at or before the position, so the declaration, if any, lies after
            // it.
            fKlaAuf = new Tuple<int, int>(-1, -1);
            retDlkAkt = default(GmsManager.DeklarationsSystemNameUndDeklarationenStruct);

            return GmsManager.KleinerGroesserGleich.Groesser;
        }

        /// <summary>Ersetze im String den Inhalte zwischen doppelt- und einfachen Anführungszeichen durch Abstände.</summary>
        /// <param name="s">Der Eingabestring</param>
        private static void ErsetzeStringInhalte(ref string s)
        {
            char[] ss = new char[] { '\'', '"' };
            int i;
            char c;
            int ij;

            // Each quoted region, quotes included, collapses to one space rather than to spaces of
            // equal length. For example, a "bc" d becomes a followed by three spaces and d, since
            // the spaces around the literal remain.
            while ((i = s.IndexOfAny(ss)) != -1)
            {
                c = s[i];
                ij = s.IndexOf(c, i + 1);

                // An unclosed quote, or a closing quote that is the last character, truncates the
                // string there and appends one space.
                if (ij == -1 || ij >= s.Length - 1)
                {
                    s = s.Substring(0, i) + " ";
                    return;
                }

                s = s.Substring(0, i) + " " + s.Substring(ij + 1, s.Length - ij - 1);
            }
        }

        /// <summary>Diese Methode liest bei multiline-statements die einzelnen Zeilen </summary>
        /// <param name="lz">Die Zeilen des Programmcodes.</param>
        /// <param name="CommentPositionenListe">Die Kommentarpositionen.</param>
        /// <param name="cClsCol">Die ClsFehlerliste.</param>
        /// <param name="lzxDlkEswar">Startzeilennummer.</param>
        /// <param name="lzSchl">Endzeilennummer.</param>
        /// <param name="lzpDlkEswar">Startposition in der Startzeile.</param>
        /// <param name="lzpSchl">Endposition in der Endzeile.</param>
        /// <param name="replaceDoubleApos">Inhalte in Anführungszeichen durch Abstände ersetzen.</param>
        /// <returns>Der zusammengesetzte Text.</returns>
        internal static string KGCCABGLEBIDCMKGLMFOKHBJGOFIBKAIGAHN(object lz, List<GmsManager.CommentPositionenStruct> CommentPositionenListe, object cClsCol, int lzxDlkEswar, int lzSchl, int lzpDlkEswar, int lzpSchl, bool replaceDoubleApos)
        {
            // Joins the slices of lines lzxDlkEswar to lzSchl that are passed through
            // OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP, separating lines with a space so that tokens
            // on adjacent lines do not merge.
            StringBuilder s = new StringBuilder();
            string zw = "";

            // If the start column lies at or past the end of the start line, this block is
            // skipped. A single-line request then falls through to the last-line step, which takes
            // that line from column 0 to lzpSchl.
            if (((TextEditing.ZeilenSpeicher)lz)[lzxDlkEswar].Length > lzpDlkEswar)
            {
                if (lzxDlkEswar == lzSchl)
                {
                    zw = WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(CommentPositionenListe, cClsCol, ((TextEditing.ZeilenSpeicher)lz)[lzxDlkEswar], lzxDlkEswar, lzpDlkEswar, lzpSchl);
                }
                else
                {
                    zw = WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(CommentPositionenListe, cClsCol, ((TextEditing.ZeilenSpeicher)lz)[lzxDlkEswar], lzxDlkEswar, lzpDlkEswar, ((TextEditing.ZeilenSpeicher)lz)[lzxDlkEswar].Length) + ' ';
                }

                // Quotes are blanked per line, so a literal left open on one line truncates the
                // rest of that line only.
                if (replaceDoubleApos)
                    ErsetzeStringInhalte(ref zw);

                // A single-line result returns here untrimmed; only multi-line results get the
                // final TrimStart.
                if (lzxDlkEswar == lzSchl)
                    return zw;

                s.Append(zw);
            }

            // An end line beyond the stored lines is clamped to the last line, taken to its full
            // length.
            if (lzSchl >= ((TextEditing.ZeilenSpeicher)lz).Count)
            {
                lzSchl = ((TextEditing.ZeilenSpeicher)lz).Count - 1;
                lzpSchl = ((TextEditing.ZeilenSpeicher)lz)[lzSchl].Length;
            }

            for (int j = lzxDlkEswar + 1; j < lzSchl; j++)
            {
                zw = WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(CommentPositionenListe, cClsCol, ((TextEditing.ZeilenSpeicher)lz)[j], j, 0, (((TextEditing.ZeilenSpeicher)lz)[j].Length)) + ' ';

                if (replaceDoubleApos)
                    ErsetzeStringInhalte(ref zw);

                s.Append(zw);
            }

            zw = WorkspaceCore.TextPassBase.OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(CommentPositionenListe, cClsCol, ((TextEditing.ZeilenSpeicher)lz)[lzSchl], lzSchl, 0, lzpSchl);

            if (replaceDoubleApos)
                ErsetzeStringInhalte(ref zw);

            s.Append(zw);

            return s.ToString().TrimStart();
        }
    }
}
