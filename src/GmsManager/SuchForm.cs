/*
 * Decides, for the document tab it was last given, whether code-completion suggestions should be
 * rebuilt, updated or left alone, and runs that decision from an event handler.
 * WortVorschlageHolen binds the tab through OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP and sets
 * FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled. The handler GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK
 * calls CheckText only while that flag is on, and CheckText clears it first. CheckText reads the
 * line up to the caret, takes its last word and fills three case-insensitive sets with matching
 * entries from the script and parent word lists. A Neu result re-initialises the provider before
 * the tab refreshes, while Update refreshes with the sets as they are.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace CodeCompletion
{
    internal partial class SuggestionProvider
    {
        /// <summary>
        /// Returns False when no suggestions should show, Neu after VorbereitenUndInitialisieren
        /// has started over, and Update when the newly filled match sets can be shown. The checks
        /// run in order, and the first one that applies decides the result.
        /// </summary>
        WortVorschlagNeuUpdateFalse CheckText()
        {
            // Cleared before any early return, so the handler does not call this again until
            // WortVorschlageHolen sets it back.
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
            if (HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN == null)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == null)
            {
                VorbereitenUndInitialisieren(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }
            // A word that already ends in a separator character from Base.Trennzeichen is
            // finished, so nothing is offered.
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length >= 1
                && Base.Trennzeichen.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length - 1]))
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            int zeile = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            string zeilenText = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile];
            // The caret column is one past the last typed character, so stelle is that character's
            // index, clamped at 0. For example, column 5 gives stelle 4, and a longer line is cut
            // to its first 5 characters so the text after the caret is ignored.
            int stelle = MathBase.Max(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM - 1, 0);
            if (stelle < zeilenText.Length)
            {
                zeilenText = zeilenText.Substring(0, stelle + 1);
            }

            if (GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE == null)
            {
                VorbereitenUndInitialisieren(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }
            List<string> skriptWortListe = GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
            // The two parent lists are optional and fall back to empty lists, while a missing
            // script list has already forced a restart above.
            List<string> vaterWortListe = LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH != null ? LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.ToList() : new List<string>();
            List<string> schreibWieVaterWortListe = OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN != null ? OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.ToList() : new List<string>();
            // All three result sets are replaced before the guards below, so an early False leaves
            // them empty rather than holding old matches.
            HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            if (zeilenText.Length == 0)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM == 0)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            if (KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM != null && KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM.Length > 1)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            _ = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile][EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM - 1];

            // Starts over when TrefferSuchen finds hits, when the caret is on a different line
            // than HBFJKMANFFHKJELOIBOJHCCMDAAJPBKKMFCB, or when it has moved left of the column
            // stored in GCFMAKFDAPGKJHHINEOEMEGIGNANPOHPPCKE.
            if (TrefferSuchen(JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ, KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM, false).Count > 0
                || HBFJKMANFFHKJELOIBOJHCCMDAAJPBKKMFCB != zeile
                || stelle < GCFMAKFDAPGKJHHINEOEMEGIGNANPOHPPCKE - 1)
            {
                VorbereitenUndInitialisieren(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }

            // When the line was cut above, zeilenText[stelle] is the character just typed. A line
            // break, ';', a closing bracket or '$' ends the current word, so the suggestions are
            // rebuilt.
            if (stelle != zeilenText.Length)
            {
                char zeichen = zeilenText[stelle];
                if (zeichen == '\n' || zeichen == ';' || Base.KlammerZuHash.Contains(zeichen) || zeichen == '$')
                {
                    VorbereitenUndInitialisieren(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                    return WortVorschlagNeuUpdateFalse.Neu;
                }
            }

            // Lines that start with the language's comment character get no suggestions.
            if (zeilenText[0] == DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH = zeilenText.ToUpper();
            List<string> woerter = HALKOIFFOMMMBPJMEPFHCLMEGKGDBCKBDCIK();
            // The last word, upper-cased, becomes the search term; it is an empty string if the
            // line yields no words.
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = woerter.Count > 0 ? woerter[woerter.Count - 1].ToUpper() : "";
            HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            CultureInfo culture = CultureInfo.InvariantCulture;
            float zahl;
            // Numbers get no suggestions: with the invariant culture, terms such as "-2", "1.5" or
            // "1E3" parse, and the method returns False.
            if (float.TryParse(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                culture, out zahl))
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            // If the text no longer ends with the term, Update is returned while the sets are
            // still empty.
            if (!JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.ToUpper()))
            {
                return WortVorschlagNeuUpdateFalse.Update;
            }

            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length > 0
                && (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0] == '\'' || OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0] == '"'))
            {
                // A leading quote is dropped so that a word typed inside a string literal still
                // matches.
                OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(1);
            }

            // Matching is by substring, not by prefix: the term "POS" matches "SetPosition"
            // because its upper-case form contains "POS". The sets ignore case, so entries that
            // differ only in case are stored once.
            foreach (string wort in skriptWortListe)
            {
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN.Add(wort);
                }
            }
            foreach (string wort in schreibWieVaterWortListe)
            {
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD.Add(wort);
                }
            }
            foreach (string wort in vaterWortListe)
            {
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD.Add(wort);
                }
            }

            // Only the script and parent matches decide the result. Matches in
            // OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD alone do not keep the list, and no match at all
            // leads to a full restart.
            if (HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN.Count != 0 || NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD.Count != 0)
            {
                return WortVorschlagNeuUpdateFalse.Update;
            }

            VorbereitenUndInitialisieren(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
            return WortVorschlagNeuUpdateFalse.Neu;
        }

        /// <summary>
        /// While the tab's DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI flag is set, both HHAG and FHK
        /// controls are disabled. Otherwise, when NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC is set and a
        /// check is pending, the CheckText result decides whether
        /// HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ is called on the tab, and False changes nothing.
        /// </summary>
        private void GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK(object sender, EventArgs e)
        {
            try
            {
                if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI)
                {
                    HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;
                    FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
                }
                else if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC && FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled)
                {
                    WortVorschlagNeuUpdateFalse neu = CheckText();
                    if (neu == WortVorschlagNeuUpdateFalse.Neu)
                    {
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ();
                    }
                    else if (neu == WortVorschlagNeuUpdateFalse.Update)
                    {
                        // On an update, the NachDemErstenZeichen marking mode is switched to
                        // SofortMarkieren before the refresh, and any other mode is kept.
                        if (FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB == WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen)
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                        }
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the error log with code 15304 and is not rethrown,
                // so one failed check does not stop later events.
                AppShell.ErrorLog.bdv(ex, "Error 15304", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal, false);
            }
        }

        /// <summary>
        /// Binds the provider to a tab and copies the tab's caret line and column into
        /// GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA and OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA. These
        /// copies do not follow later caret moves until the next call.
        /// </summary>
        internal void OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(TextEditing.HighlightedDocumentTab auswahl)
        {
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = auswahl;
            JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = auswahl.JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ;
            KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = auswahl.KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
            schluesselwoerter = LanguageData.GmsLanguageTables.JMHEDAHBAFAOOJAMFKDGDJHPFIOMHELCBHOF;
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
        }

        /// <summary>
        /// Rebinds the tab and turns the pending flag back on, so the handler's next run can call
        /// CheckText again.
        /// </summary>
        internal void WortVorschlageHolen(TextEditing.HighlightedDocumentTab auswahl)
        {
            OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(auswahl);
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = true;
        }
    }
}
