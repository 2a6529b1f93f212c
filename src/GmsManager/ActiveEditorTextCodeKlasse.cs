/*
 * Loads a file into this editor and serves its undo state, tab expansion, value scaling, character
 * checks and key handling. LadeDatei resets the view and search state, builds fresh primary and
 * secondary sources, an undo buffer and a helper, then fills TextZeilen. When an error value other
 * than none comes in and the file is not a listing, it reads DateiName, expands tabs and cleans
 * the lines, then compares that file's raw text with `file` and writes any difference through
 * ReplaceAll so it can be undone. Otherwise it reads `file` straight into the lines. The undo
 * properties delegate to StandardUndoBufferInfo, so they are valid only once LadeDatei has created
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace GmsManager
{
    internal partial class ActiveEditorTextCodeKlasse : EditorBasis
    {
        #region get/set-Methoden
        internal bool CanUndo
        {
            get { return StandardUndoBufferInfo.CanUndo(); }
        }

        internal bool CanRedo
        {
            get { return StandardUndoBufferInfo.CanRedo(); }
        }

        internal Stack<List<UndoEintrag>> UndoStack
        {
            get { return StandardUndoBufferInfo.UndoStack; }
        }
        #endregion
        #region Sonstige Methoden

        internal void LadeDatei(string path, string name, string file, ErrorType error)
        {
            string endung;
            FileStream fs;
            StreamReader reader;
            StreamReader reader_out;
            string alterText;
            string neuerText;
            bool dummy;

            DateiName = Info.DateiName;
            EditorGlobals.Reset();
            endung = Path.GetExtension(DateiName);
            // The extension test ignores case, so ".lst" and ".Log" also count as listings. The
            // syntax-highlighting lookup below uses the extension as written.
            IstListingDatei = endung.ToUpper() == ".LST" || endung.ToUpper() == ".LOG";
            Initialisiert = true;
            SyntaxHighlighting = BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(endung);
            InitEditor();
            ToolTipLabel = new ToolTipLabelKlasse();
            ToolTipLabel.Visible = false;
            PrimaereQuelle = new Sources_eigenscharften(bapsProgramm, ProjektPfad, DateiName, PrimaryOrSecondary.Primary);
            SekundaereQuelle = new Sources_eigenscharften(bapsProgramm, ProjektPfad, DateiName, PrimaryOrSecondary.Secondary);
            // Edits start against the primary source, and the secondary one is kept as the other
            // side.
            lesteDateiEin = PrimaereQuelle;
            AndereQuelle = SekundaereQuelle;
            ScrollZeile = 0;
            ScrollSpalte = 0;
            CursorZeile = 0;
            CursorSpalte = 0;
            SuchText = "";
            ErsetzText = "";
            AusgabeText = new StringBuilder();
            _ = Info.Zustand;
            endung = endung.ToUpper();
            // Only ".LST" builds a listing-mode line list. ".LOG" is a listing file too, but gets
            // the ordinary mode.
            TextZeilen = new TextZeilenListe(endung == ".LST");
            EingefuegterText = new EingefuegterUngesicherterTextStruct();
            GeloeschterText = new GeloeschterUngesicherterTextStruct();
            StandardUndoBufferInfo = new UndoBuffer<List<UndoEintrag>>(bapsProgramm, DateiName);
            Helfer = new EditorHilfe(bapsProgramm, this);

            if (error != ErrorType.none && !IstListingDatei)
            {
                if (!LeseDatei(DateiName, out TextZeilen))
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, string.Concat("Error reading file ", DateiName, "."), Severity.critical, true);
                if (ErsetzeTabulatoren(ref TextZeilen) != ErrorType.none)
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, string.Concat("Error interpreting file ", DateiName, "."), Severity.critical, true);
                ZeilenBereinigen(ref TextZeilen);
                // At least one line must exist, because the replace below reads TextZeilen[Count -
                // 1].
                if (TextZeilen.Count == 0)
                    TextZeilen.Add("");

                // FileShare.ReadWrite lets both files be read even while another process has them
                // open for writing.
                fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using (reader = new StreamReader(new FileStream(DateiName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Base.TextFileFormatEncoding))
                {
                    alterText = reader.ReadToEnd();
                }
                using (reader_out = new StreamReader(fs, Base.TextFileFormatEncoding))
                {
                    neuerText = reader_out.ReadToEnd();
                    if (alterText != neuerText)
                    {
                        AenderungsListe = new List<UndoEintrag>();
                        // Replaces the whole buffer, from line 0 column 0 to the end of the last
                        // line, with the working copy minus its trailing line break, if any, so the
                        // difference becomes an undoable change.
                        ReplaceAll(neuerText.EndsWith("\r\n") ? neuerText.Substring(0, neuerText.Length - 2) : (neuerText.EndsWith("\n") ? neuerText.Substring(0, neuerText.Length - 1) : neuerText), 0, TextZeilen.Count - 1, 0, TextZeilen[TextZeilen.Count - 1].Length, false, false, ReplaceType.none, false, out dummy, true);
                        // After the replace, the document's changed flag follows the undo buffer's
                        // own flag.
                        Info.TextChanged = StandardUndoBufferInfo.TextChanged;
                    }
                }

                StartZeile = 0;
                AnzeigeStartZeile = StartZeile;
                StartSpalte = 0;
                SelektionStart = StartSpalte;
                SelektionEnde = StartSpalte;
            }
            else
            {
                // ".LST" files are loaded by the list constructor. Other listing files go through
                // LeseDatei but skip line cleaning below.
                if (endung == ".LST")
                    TextZeilen = new TextZeilenListe(true, file);
                else
                {
                    if (!LeseDatei(file, out TextZeilen))
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, string.Concat("Error reading file ", DateiName, "."), Severity.critical, true);
                    if (TextZeilen.Count == 0)
                        TextZeilen.Add("");
                }
                if (!IstListingDatei)
                    ZeilenBereinigen(ref TextZeilen);
            }

            LetzteMeldung = "";
            MeldungsZaehler = 0;
            FrmBase.Enabled = true;
            // The load ends by clearing the changed state.
            TextChangedProperty(false);
        }  // LadeDatei

        // Tabulatoren auf ein 4er-Raster durch Leerzeichen ersetzen
        private ErrorType ErsetzeTabulatoren(ref TextZeilenListe zeilen)
        {
            List<int> zeilenAnfaenge;
            List<Tuple<int, int>> tabs;
            int letztePos, pos, zeile, spalte, index, zeilenNr, tabSpalte;
            int verschiebung = 0, letzteZeile = -1;
            bool weiter;
            string text;
            string ersatz;

            try
            {
                text = EditorBasis.ZeilenZusammenfuegen(bapsProgramm, zeilen, ReservedSuchTyp.none, 0, zeilen.Count - 1);
                // The offsets come from the joined text, so each tab position found below maps
                // back to a line and column.
                zeilenAnfaenge = EditorBasis.ZeilenAnfaenge(TextZeilen, 0);
                letztePos = -1;
                pos = 0;
                weiter = true;
                tabs = new List<Tuple<int, int>>();
                while (weiter && letztePos != pos)
                {
                    letztePos = pos;
                    pos = text.IndexOf('\t', pos);
                    if (pos == -1)
                        weiter = false;
                    else
                    {
                        zeile = EditorBasis.ZeilenIndex(pos, zeilenAnfaenge);
                        spalte = pos - zeilenAnfaenge[zeile];
                        tabs.Add(new Tuple<int, int>(zeile, spalte));
                    }
                    // Searching resumes just past the last tab. When no tab is left, IndexOf gives
                    // -1 and the loop stops.
                    pos++;
                }

                // Tabs are replaced from the first one to the last, and each later tab in the
                // same line is shifted by the padding already inserted before it.
                for (index = 0; index < tabs.Count; index++)
                {
                    zeilenNr = tabs[index].Item1;
                    if (zeilenNr != letzteZeile)
                    {
                        verschiebung = 0;
                        letzteZeile = zeilenNr;
                    }
                    tabSpalte = tabs[index].Item2 + verschiebung;
                    // Each tab pads up to the next multiple of four. For example, a tab at column
                    // 5 gives 5 % 4 = 1, so three spaces are used and the following text starts at
                    // column 8. A tab at column 8 gets four spaces.
                    switch (tabSpalte % 4)
                    {
                        case 1: ersatz = "   "; break;
                        case 2: ersatz = "  "; break;
                        case 3: ersatz = " "; break;
                        default: ersatz = "    "; break;
                    }
                    // A tab that is the last character of its line has nothing after it, so only
                    // the padding is appended.
                    zeilen[zeilenNr] = zeilen[zeilenNr].Substring(0, tabSpalte) + ersatz + (tabSpalte < zeilen[zeilenNr].Length - 1 ? zeilen[zeilenNr].Substring(tabSpalte + 1) : "");
                    // For example, three spaces replacing one tab shift later tabs in this line
                    // right by 2.
                    verschiebung += ersatz.Length - 1;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error S1002", this, Severity.Normal);
                return ErrorType.EventError;
            }
            return ErrorType.none;
        }

        internal int SkaliereAufBereich(int wert, int bereich, int groesse)
        {
            // Computes wert * groesse / bereich in doubles and rounds. For example, wert 50,
            // bereich 200 and groesse 1000 give 250.
            return (int)Math.Round((double)wert * (double)groesse / bereich);
        }

        internal int SkaliereVonBereich(int wert, int groesse, int bereich)
        {
            // Uses the same formula as SkaliereAufBereich, with the parameters in a different
            // order. For example, wert 250, groesse 200 and bereich 1000 give 50.
            return (int)Math.Round((double)wert * (double)groesse / bereich);
        }

        internal static bool IstGueltigesZeichen(char zeichen)
        {
            // Accepts carriage return, tab, the codes from space through 167, and every code from
            // 192 up. Other control codes such as '\n' (10), and 168 through 191, are rejected.
            if (zeichen == '\r')
                return true;
            if (zeichen >= ' ' && zeichen <= 167)
                return true;
            if (zeichen >= 192)
                return true;
            return zeichen == '\t';
        }

        internal virtual ErrorType KeyDownVerarbeiten(Eto.Forms.KeyEventArgs e, bool nurPruefen, ref bool handled)
        {
            // A key counts as handled only when MoveContent is 0 and the relation is neither Shift
            // nor Select.
            if (e.MoveContent == 0
                && e.KeyEventRel != Eto.Forms.KeyEventRelEnum.Shift
                && e.KeyEventRel != Eto.Forms.KeyEventRelEnum.Select)
                handled = true;

            // Presses with Alt or Shift held are not recorded on the current source. The method
            // returns none in every case.
            if (!e.Alt && !e.Shift)
                lesteDateiEin.TasteGedrueckt = true;
            return ErrorType.none;
        }
        #endregion     // Sonstige Methoden
    }
}
