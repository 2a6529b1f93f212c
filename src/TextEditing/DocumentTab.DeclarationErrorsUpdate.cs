namespace TextEditing {
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;

    using GmsManager;
    #endregion

    internal partial class DocumentTab : WorkspaceCore.TextPassBase {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ENACKKFNIHNHBJMGNDJNMFFKMHGADOIPHEEL(bool modus, int zeilenNummer, int wert1, int wert2, int wert3, int wert4, int wert5, string[] alteZeilen, string[] neueZeilen, int versatz) {
            List<LstFileFehlerStartEndeZeileNummerKlasse> fehlerListe, aktuelleListe, dateiListe, rundungsListe;
            int bereich1, bereich2, bereich3, bereich4, untereGrenze, index;
            // Each guard leaves without changes when the analysis data or this key's error list is
            // missing.
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null) return; //Für Unit Testing ohne Analyzestart
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ == null) return;
            if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) return;
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL == null) return; //Damit alte Seiten noch aufrufbar sind (dieser Null-Check muss auch im Templates/Excel-Analysis zurückgebaut werden. Bei den Simulationsstruktur ist er nicht nötig, ausser bei PCD)
            fehlerListe = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
            aktuelleListe = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL; //Liste wird oft kopiert da die Liste dauernd neu zugewiesen wird!
            dateiListe = null;
            rundungsListe = null;
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) { //Für Fileabfragen
                dateiListe = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
                rundungsListe = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().OAINMDHEJGDNJJLPPNIHMDCGEICAMBDFNMBG; //Für Rundungsberechnungen abfüllen
            }
            // The four range values are worked out once from the old and new lines, and every
            // entry reuses them.
            DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(alteZeilen, neueZeilen, out bereich1, out bereich2, out bereich3, out bereich4);
            int anzahl = fehlerListe.Count;
            // The start index is held at 0 or above, so a negative result from the search cannot
            // push the loop below the list start.
            untereGrenze = GmsManager.MathBase.Max(SearchAndReplace.BinarySearchCompare.MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), fehlerListe, zeilenNummer, 0, 0, fehlerListe.Count - 1, true), 0);
            // Goes from the end of the list down to the lower bound, so entries from the edited
            // line onwards are updated and entries before it are left alone.
            for (index = anzahl - 1; index >= untereGrenze; index--) {
                OGDFIBOOBMEACCPNFAJPBGFFKDJBCBKILFLA(modus, ref aktuelleListe, ref rundungsListe, ref fehlerListe, ref dateiListe, index, zeilenNummer, wert1, wert2, wert3, wert4, wert5, bereich1, bereich2, bereich3, bereich4, versatz);
            }
            // The file and rounding lists are only written back when the key was there at the
            // start; otherwise both stay null and nothing is stored.
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) { //Für Fileabfragen
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = dateiListe;
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().OAINMDHEJGDNJJLPPNIHMDCGEICAMBDFNMBG = rundungsListe;
            }
            // The current list may be reassigned through ref inside the loop, so the result is
            // stored back here instead of relying on the first reference.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = aktuelleListe;
        }
        /// <summary>
        /// Daten auf Suchwort mit Trennzeichen prüfen. Im Gegensatz zur Ersetzroutine ist da zuerst der TrennzeichenHash auf Wo wortbegrenzt Trenner/int.Max und wo unbegrenzt int.Max.
        /// In der Suchroutine kommt es aber auf die Trenner an, und Unterschiede zwischen unbegrenzt und int.max gibt es keine. erst bei Trennern wird geprüft.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static GmsManager.GanzesWortTrueEnum PruefeGanzesWort(object text, int position, int wortLaenge, bool pluralErlaubt) {
            string zeile = (string)text;
            bool vorneBegrenzt;
            // A hit at column 0 needs no separator in front of it.
            if (position == 0) vorneBegrenzt = true;
            else vorneBegrenzt = GmsManager.Base.TrennzeichenHash.Contains(zeile[position - 1]);
            if (!vorneBegrenzt) return GmsManager.GanzesWortTrueEnum.falsch;
            // A word ending exactly at the line end counts as bounded on the right.
            if (position + wortLaenge == zeile.Length) {
                return GmsManager.GanzesWortTrueEnum.GanzSingular;
            }
            // Past the line end was ruled out just above, so this index is inside the string.
            if (GmsManager.Base.TrennzeichenHash.Contains(zeile[position + wortLaenge])) { //Die Trennzeichnliste ist Case insensitive
                return GmsManager.GanzesWortTrueEnum.GanzSingular;
            }
            if (pluralErlaubt == false) return GmsManager.GanzesWortTrueEnum.falsch;
            // Not reachable with a valid hit: equality was handled above and a larger sum would
            // already have thrown on the indexer before this line.
            if (position + wortLaenge > zeile.Length) return GmsManager.GanzesWortTrueEnum.falsch;
            // A plural is the word followed by exactly one 's' or 'S' and then a separator or the
            // line end, e.g. "SET" at 0 in "SETS x" gives GanzPlural, but "SETSA" gives falsch.
            if (zeile[position + wortLaenge] != 'S' && zeile[position + wortLaenge] != 's') return GmsManager.GanzesWortTrueEnum.falsch; //Plural
            if (position + wortLaenge + 1 == zeile.Length || GmsManager.Base.TrennzeichenHash.Contains(zeile[position + wortLaenge + 1])) {
                return GmsManager.GanzesWortTrueEnum.GanzPlural;
            }
            return GmsManager.GanzesWortTrueEnum.falsch;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private HashSet<string> ErstelleKommentarSchluessel(CommentsStruct kommentare) {
            // The type map is rebuilt on every call, so markers from an earlier CommentsStruct do
            // not remain.
            JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM = new Dictionary<string, CommentTyp>(StringComparer.InvariantCultureIgnoreCase);
            // Region markers are the comment start character followed by the upper-cased region
            // text; both the set and the map ignore case, so the upper-casing changes nothing when
            // matching.
            List<string> schluessel = new List<string>() { "$ONTEXT", "$OFFTEXT", kommentare.CommentFirstPlaceChar.ToString() + kommentare.RegionStartString.ToUpper(), kommentare.CommentFirstPlaceChar.ToString() + kommentare.RegionEndString.ToUpper() };
            JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add("$Ontext", CommentTyp.Ontext);
            JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add("$Offtext", CommentTyp.Offtext);
            JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add(kommentare.CommentFirstPlaceChar.ToString() + kommentare.RegionStartString.ToUpper(), CommentTyp.RegionStart);
            JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add(kommentare.CommentFirstPlaceChar.ToString() + kommentare.RegionEndString.ToUpper(), CommentTyp.RegionEnde);
            // Dictionary.Add throws on a duplicate key, so an end-of-line or inline marker that
            // equals another marker, ignoring case, makes this call throw.
            if (kommentare.CommentEOLTrue) {
                schluessel.Add(kommentare.CommentEOLString);
                JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add(kommentare.CommentEOLString, CommentTyp.EOL);
            }
            if (kommentare.CommentILTrue) {
                schluessel.Add(kommentare.CommentILStartString);
                schluessel.Add(kommentare.CommentILEndeString);
                JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add(kommentare.CommentILStartString, CommentTyp.InlineStart);
                JHADJADBAIAHMOHCDFPJEEAECAIJBKCIOCCM.Add(kommentare.CommentILEndeString, CommentTyp.InlineEnde);
            }
            return new HashSet<string>(schluessel, StringComparer.InvariantCultureIgnoreCase);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PruefeDeklarationsKontext(string zeile, int position, string schluesselwort, ref GmsManager.GanzesWortTrueEnum ergebnis) {
            // Only the text before the keyword on the same line is looked at; a semicolon at its
            // end marks the start of a new statement.
            string vorText = zeile.Substring(0, position).Trim();
            if (schluesselwort == "VARIABLE") {
                System.Collections.Generic.HashSet<string> variablenTypen = new System.Collections.Generic.HashSet<string>();
                variablenTypen.Add("BINARY"); variablenTypen.Add("FREE"); variablenTypen.Add("INTEGER"); variablenTypen.Add("NEGATIVE"); variablenTypen.Add("NONNEGATIVE"); variablenTypen.Add("POSITIVE"); variablenTypen.Add("SEMICONT"); variablenTypen.Add("SEMIINT"); variablenTypen.Add("SOS1"); variablenTypen.Add("SOS2");
                // Only the part after the last semicolon counts, so "x;  BINARY VARIABLE" is
                // tested as "BINARY".
                if (vorText.Contains(";")) vorText = vorText.Substring(vorText.LastIndexOf(';') + 1);
                vorText = vorText.Trim().ToUpper();
                if (variablenTypen.Contains(vorText)) return;
                // Nothing before the keyword means it opens the statement, so the match is kept.
                if (vorText.Length <= 0) return;
                // This is not reached with a trailing semicolon, because the text after the last
                // semicolon was already cut off above.
                if (vorText[vorText.Length - 1] == ';') return;
                ergebnis = GmsManager.GanzesWortTrueEnum.falsch;
                return;
            }
            if (schluesselwort == "SET") {
                if (vorText.Contains(";")) {
                    vorText = vorText.Substring(vorText.LastIndexOf(';') + 1);
                }
                vorText = vorText.Trim().ToUpper();
                // "SINGLETON SET" is kept; for any other text the SET case goes on to the general
                // check below.
                if (vorText == "SINGLETON") return;
            }
            if (vorText.Length <= 0) return;
            if (vorText[vorText.Length - 1] == ';') return;
            // Any other text in front means the keyword is not in a declaration position, so the
            // match is discarded.
            ergebnis = GmsManager.GanzesWortTrueEnum.falsch;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorType PruefeTreffer(int zeilenStart, string suchWort, int wortLaenge, List<int> AnzahlZeichenKumuliert, ReservedSuchTyp suchTyp, CommentsStruct kommentare, string zusatzText, bool pluralErlaubt, int[] zeilenIndex, int zeilenOffset, int position, int wortIndex, ref int laufIndex, int kennung, ref ConcurrentQueue<ConcurrentPositionAndWordStruct> ergebnisse) {
            int zeile = -1;
            // Turns the position in the joined text into a line number using the cumulative
            // character counts; the column is the offset from the start of that line.
            zeile = zeilenStart + WorkspaceCore.TextPassBase.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(position, AnzahlZeichenKumuliert);
            int spalte = position - AnzahlZeichenKumuliert[zeile - zeilenStart];
            //Damit man nicht im ReservedWords[w] oder NonReservedWords[w] nachschauen muss:
            if (zeilenIndex != null) zeile = zeilenIndex[zeile];
            else zeile += zeilenOffset;
            string zeilenText = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile];
            if (suchTyp == ReservedSuchTyp.CommentSuche) {
                // For a comment search, a line that does not start with the comment character, or
                // that passes the check, is recorded straight away without the whole-word test.
                if (WorkspaceCore.TextPassBase.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(kommentare, zeilenText) || zeilenText[0] != kommentare.CommentFirstPlaceChar) { //Test, ob weitersuchen
                    if (OCGMPCJJAJGALOLALDBEHIIGHGBMDDMJBCFK(zeilenText, zeile, spalte, suchWort, suchWort, zusatzText, suchTyp, ref laufIndex, ref ergebnisse) != ErrorType.none)
                        return ErrorType.CalculationError;
                    return ErrorType.none;
                }
            }

            if (WorkspaceCore.TextPassBase.GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, kommentare, zeilenText, zeile, out bool Istresult, wortIndex, kennung, suchWort)) {
                // These two search types record every hit, with no whole-word test.
                if (suchTyp == ReservedSuchTyp.AllesSuchenWennNochNieAnalysiertUpdate || suchTyp == ReservedSuchTyp.AktuellesWort) {
                    if (OCGMPCJJAJGALOLALDBEHIIGHGBMDDMJBCFK(zeilenText, zeile, spalte, suchWort, suchWort, zusatzText, suchTyp, ref laufIndex, ref ergebnisse) != ErrorType.none)
                        return ErrorType.CalculationError;
                }
                else {
                    GmsManager.GanzesWortTrueEnum ReservedParent = PruefeGanzesWort(zeilenText, spalte, wortLaenge, pluralErlaubt);
                    if (ReservedParent != GanzesWortTrueEnum.falsch)
                        if (suchTyp == ReservedSuchTyp.LoopDefinitionNeuSuchenInZeilen || suchTyp == ReservedSuchTyp.Immediate)
                            PruefeDeklarationsKontext(zeilenText, spalte, suchWort, ref ReservedParent);
                    switch (ReservedParent) {
                        case GanzesWortTrueEnum.GanzSingular:
                            if (OCGMPCJJAJGALOLALDBEHIIGHGBMDDMJBCFK(zeilenText, zeile, spalte, suchWort, suchWort, zusatzText, suchTyp, ref laufIndex, ref ergebnisse) != ErrorType.none)
                                return ErrorType.CalculationError;
                            break;
                        case GanzesWortTrueEnum.GanzPlural:
                            // A plural hit is recorded with the trailing "s", so the stored word
                            // covers the full match length.
                            if (OCGMPCJJAJGALOLALDBEHIIGHGBMDDMJBCFK(zeilenText, zeile, spalte, suchWort, suchWort + "s", zusatzText, suchTyp, ref laufIndex, ref ergebnisse) != ErrorType.none)
                                return ErrorType.CalculationError;
                            break;
                    }
                }
            }
            return ErrorType.none;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorType SucheWortInText(int wortIndex, int zeilenStart, string suchWort, string text, List<int> AnzahlZeichenKumuliert, ReservedSuchTyp suchTyp, CommentsStruct kommentare, string zusatzText, int kennung, int[] zeilenIndex, int zeilenOffset, ref ConcurrentQueue<ConcurrentPositionAndWordStruct> ergebnisse) {
            int laufIndex = wortIndex;
            // Whether a plural is allowed is looked up once per word and not once per hit.
            bool pluralErlaubt = LanguageData.GmsLanguageTables.OKBCCNEMKGENDHKOKLNDPIOCACAKNHOONIHM.Contains(suchWort); //Performatthalber lieber hier machen, es sind Hunderttausend oder mehr Male gewesen
            int wortLaenge = suchWort.Length; //Splittet man in ein eigenes Feld, das wird durchgehender Hunderttausent Male durchlaufen.
            int letzterStart = -1; int position = 0;
            bool weiterSuchen = true;
            WorkspaceCore.TextPassBase.IEDEMCEDJNBJDKPMNOKKCMAOIAGOGHGAJBMD(suchWort);
            for (; weiterSuchen && letzterStart != position; position++) {
                // IndexOf starts at the position after the previous hit, so overlapping matches
                // are found; when it returns -1 the loop ends, and the letzterStart check stops it
                // if the position stops moving.
                letzterStart = position; position = text.IndexOf(suchWort, position, StringComparison.InvariantCultureIgnoreCase);
                // The result of PruefeTreffer is ignored, so an error on one hit does not stop the
                // search and this method always returns none.
                if (position == -1) weiterSuchen = false;
                else PruefeTreffer(zeilenStart, suchWort, wortLaenge, AnzahlZeichenKumuliert, suchTyp, kommentare, zusatzText, pluralErlaubt, zeilenIndex, zeilenOffset, position, wortIndex, ref laufIndex, kennung, ref ergebnisse);
            }
            return ErrorType.none;
        }
    }
}
