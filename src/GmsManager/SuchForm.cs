using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Eto.Forms;
using Eto.Drawing;

namespace GmsManager
{
    partial class SuchForm
    {
        /// <summary>
        /// Decides what the suggestion list does for the text before the cursor: Neu rebuilds it
        /// through WortvorschlaegeVorbereiten, Update refreshes the current list, False leaves it
        /// alone. Every path first disables FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA, so the check runs
        /// once per enabling.
        /// </summary>
        WortVorschlagNeuUpdateFalse CheckText()
        {
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
            // Without a previous match set there is nothing to update, so the list is never
            // rebuilt from here.
            if (skriptTreffer == null)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == null)
            {
                WortvorschlaegeVorbereiten(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }
            // A word that already ends in a separator has been completed, so no suggestions are
            // needed.
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length >= 1
                && Base.Trennzeichen.Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length - 1]))
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            int zeile = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.ZeilenIndex;
            string zeilenText = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.Zeilen[zeile];
            // Column 0 clamps to position 0, so stelle is never negative. At column 5, stelle is 4
            // and the line is cut to its first 5 characters, the text up to the cursor.
            int stelle = MathBase.Max(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpaltenIndex - 1, 0);
            if (stelle < zeilenText.Length)
            {
                zeilenText = zeilenText.Substring(0, stelle + 1);
            }

            if (skriptWoerter == null)
            {
                WortvorschlaegeVorbereiten(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }
            List<string> skriptWortListe = skriptWoerter.ToList();
            List<string> vaterWortListe = vaterWoerter != null ? vaterWoerter.ToList() : new List<string>();
            List<string> schreibWieVaterWortListe = schreibWieVaterWoerter != null ? schreibWieVaterWoerter.ToList() : new List<string>();
            // The match sets are cleared before the early returns below, so a False result still
            // leaves them empty and not null.
            skriptTreffer = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            vaterTreffer = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            schreibWieVaterTreffer = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            if (zeilenText.Length == 0)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpaltenIndex == 0)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }
            // A selection longer than one character blocks suggestions.
            if (KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM != null && KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM.Length > 1)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            // The result is discarded. With SpaltenIndex beyond the line length this indexer
            // throws, and the Tick handler logs the exception.
            _ = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.Zeilen[zeile][EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpaltenIndex - 1];

            // A rebuild is needed when the script text has hits for the selected text, when the
            // cursor left the remembered line, or when it moved before the remembered column.
            if (TrefferSuchen(JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ, KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM, false).Count > 0
                || HBFJKMANFFHKJELOIBOJHCCMDAAJPBKKMFCB != zeile
                || stelle < GCFMAKFDAPGKJHHINEOEMEGIGNANPOHPPCKE - 1)
            {
                WortvorschlaegeVorbereiten(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                return WortVorschlagNeuUpdateFalse.Neu;
            }

            // This check only runs when the line was cut at the cursor: a line break, ';', closing
            // bracket or '$' at that spot ends the word and forces a rebuild.
            if (stelle != zeilenText.Length)
            {
                char zeichen = zeilenText[stelle];
                if (zeichen == '\n' || zeichen == ';' || Base.KlammerZuHash.Contains(zeichen) || zeichen == '$')
                {
                    WortvorschlaegeVorbereiten(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
                    return WortVorschlagNeuUpdateFalse.Neu;
                }
            }

            if (zeilenText[0] == sprachdefinition.CommentFirstPlaceChar)
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            // Upper-cased so that EndsWith below compares the same way as the upper-cased word.
            JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH = zeilenText.ToUpper();
            List<string> woerter = WoerterVorCursorHolen();
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = woerter.Count > 0 ? woerter[woerter.Count - 1].ToUpper() : "";
            skriptTreffer = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            CultureInfo culture = CultureInfo.InvariantCulture;
            float zahl;
            // Numbers such as "3.5", "-2" or "1E3" get no suggestions. The invariant culture makes
            // '.' the decimal point whatever the user's locale.
            if (float.TryParse(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                culture, out zahl))
            {
                return WortVorschlagNeuUpdateFalse.False;
            }

            if (!JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.EndsWith(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.ToUpper()))
            {
                return WortVorschlagNeuUpdateFalse.Update;
            }

            // A leading quote is dropped, so "'abc" matches words containing "ABC".
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length > 0
                && (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0] == '\'' || OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA[0] == '"'))
            {
                OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Substring(1);
            }

            foreach (string wort in skriptWortListe)
            {
                // This is a substring match, not a prefix match, so "ELL" also finds "HELLO".
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    skriptTreffer.Add(wort);
                }
            }
            foreach (string wort in schreibWieVaterWortListe)
            {
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    schreibWieVaterTreffer.Add(wort);
                }
            }
            foreach (string wort in vaterWortListe)
            {
                if (wort.ToUpper().Contains(OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA))
                {
                    vaterTreffer.Add(wort);
                }
            }

            // Matches found only in the inherited list do not count here and fall through to a
            // rebuild.
            if (skriptTreffer.Count != 0 || vaterTreffer.Count != 0)
            {
                return WortVorschlagNeuUpdateFalse.Update;
            }

            WortvorschlaegeVorbereiten(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM);
            return WortVorschlagNeuUpdateFalse.Neu;
        }

        /// <summary>
        /// Timer step: it stops both timers once the editor is finished, and it only checks the
        /// text while the editor has focus and FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA is enabled.
        /// </summary>
        private void WortvorschlageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.Beendet)
                {
                    HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Enabled = false;
                    FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = false;
                }
                else if (EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HatFokus && FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled)
                {
                    WortVorschlagNeuUpdateFalse neu = CheckText();
                    if (neu == WortVorschlagNeuUpdateFalse.Neu)
                    {
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.WortvorschlagsListe().Anzeigen();
                    }
                    else if (neu == WortVorschlagNeuUpdateFalse.Update)
                    {
                        // After the first update, the marking changes from waiting for the first
                        // character to marking right away.
                        if (FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB == WortvorschlagsListeIndexMarkierenTyp.NachDemErstenZeichen)
                        {
                            FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB = WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren;
                        }
                        EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.WortvorschlaegeAktualisieren();
                    }
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdv(ex, "Error 15304", EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, Severity.Normal, false);
            }
        }

        /// <summary>
        /// Copies the editor's text, selection, cursor position, language data and lines into this
        /// form. It must run before CheckText, which reads them.
        /// </summary>
        internal void AuswahlUebernehmen(SuchBase auswahl)
        {
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = auswahl;
            JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = auswahl.SkriptText;
            KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = auswahl.MarkierterText;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.ZeilenIndex;
            OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpaltenIndex;
            sprachdefinition = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpracheHolen().Sprachdefinition;
            schluesselwoerter = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.SpracheHolen().Schluesselwoerter;
            zeilen = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.Zeilen;
        }

        internal void WortVorschlageHolen(SuchBase auswahl)
        {
            AuswahlUebernehmen(auswahl);
            // Enabling this timer is what lets the next Tick call CheckText. CheckText disables it
            // again each time it runs.
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Enabled = true;
        }
    }
}
