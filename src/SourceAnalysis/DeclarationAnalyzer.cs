using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;
using Einstellungen = GmsManager.SteuerungsDateiInformationenStruct;
using AnalyseUebergabe = TextEditing.HighlightedDocumentTab;
using AnalyseDatei = TextEditing.HighlightedDocumentTab;

namespace SourceAnalysis
{
    /// <summary>
    /// Analysiert eine Deklaration (Systemname, Deklarationssymbole, Set-Definitionen, Elemente und Beschreibungen).
    /// </summary>
    internal partial class DeclarationAnalyzer : SourceScanner
    {
        /// <summary>
        /// Control-file settings copied from BaseUni.SteuerungsDateiInformationen at the start of
        /// every main analysis run.
        /// </summary>
        private Einstellungen einstellungen;
        /// <summary>
        /// Symbol type of the declaration word, looked up in Base.SymbolTypJeNameDict or restored
        /// from stored system data; only BRATEZASet keeps element description ranges, and every
        /// other type has them replaced by an empty list.
        /// </summary>
        private SymbolTypen symbolTyp;
        /// <summary>
        /// The caller's list of system-name records, taken over at the start of each main analysis
        /// run.
        /// </summary>
        private List<DeklarationsSystemNameUndDeklarationenStruct> deklarationsListe;
        /// <summary>
        /// Declarations found after one system word, in the order DeklarationHinzufuegen appends
        /// them; Initialisieren starts a new list on every run, and the finished list is handed to
        /// the system-name record.
        /// </summary>
        private List<DeklarationsInformationenStruct> deklarationenInSystemzeile;
        /// <summary>
        /// Per-line comment positions taken from the analysed tab at the start of each main run.
        /// </summary>
        private List<List<Tuple<int, CommentTyp>>> kommentarPositionen;
        /// <summary>
        /// Shared stop flag: once a semicolon, a keyword or the end of the text sets it, the
        /// remaining steps of the main loop are skipped and the loop ends, and most helpers return
        /// early on it.
        /// </summary>
        private bool fertig;
        /// <summary>
        /// Set when a word from BratezaWoerter.DeklarationsWoerter turns up where a symbol was
        /// expected; if no declaration was stored, the main method then reports SystemNameGefunden
        /// instead of Error.
        /// </summary>
        private bool deklarationsWortGefunden;
        /// <summary>
        /// Absolute line of the system word; PositionDeklarationsSymbol, PositionDeklarationsEnde
        /// and PositionLetzteDeklaration store their rows relative to it.
        /// </summary>
        private int zeileSystemNameAbs;
        /// <summary>
        /// Absolute line of the current declaration symbol; set-definition, description and
        /// element-definition rows are stored relative to it, so row 0 is the symbol line itself.
        /// </summary>
        private int zeileDeklarationsSymbol;
        /// <summary>
        /// Absolute line, start column and end column of the system word; the end column grows when
        /// SET and TABLE are merged.
        /// </summary>
        private Tuple<int, int, int> PositionSystemName;
        /// <summary>
        /// Row relative to the system-word line, and start column, of the current symbol.
        /// </summary>
        private Tuple<int, int> PositionDeklarationsSymbol;
        /// <summary>
        /// Row relative to the symbol line, start column and end column of the description on the
        /// symbol line, or (-1, -1, -1) when there is none.
        /// </summary>
        private Tuple<int, int, int> PositionDescriptionStartEnde;
        /// <summary>
        /// Row relative to the symbol line and column of the element block start, or (-1, -1) when
        /// the declaration has none; the main loop sets it to null after each stored declaration,
        /// and DeklarationHinzufuegen resolves that.
        /// </summary>
        private Tuple<int, int> PositionElementeDefinitionsStart;
        /// <summary>
        /// End of the element block, in the same form as its start; in tables it is the column just
        /// before the semicolon or keyword that ends the table.
        /// </summary>
        private Tuple<int, int> PositionElementeDefinitionsEnde;
        /// <summary>
        /// Absolute line and column of the declaration word that ended the statement, used for
        /// PositionLetzteDeklaration and for the length handed back.
        /// </summary>
        private Tuple<int, int> positionDeklarationsWort;
        /// <summary>
        /// End of the whole statement, with its row relative to the system-word line;
        /// DeklarationsEndeSetzen fills it.
        /// </summary>
        private Tuple<int, int> PositionDeklarationsEnde;
        /// <summary>
        /// Length of that declaration word, handed back to the caller through wortLaenge.
        /// </summary>
        private int deklarationsWortLaenge;
        private List<List<int>> ElementDescription;
        /// <summary>
        /// One list per row relative to the symbol line, each holding start and end column pairs of
        /// element descriptions; rows without a description hold empty lists.
        /// </summary>
        private List<List<Tuple<int, int>>> DescriptionZeileStartEnde;
        /// <summary>
        /// Row relative to the system-word line, and column, where the last declaration stopped;
        /// null until the symbol search ends the statement.
        /// </summary>
        internal Tuple<int, int> PositionLetzteDeklaration;
        /// <summary>
        /// Text of the current declaration symbol, empty while none has been read; an empty name
        /// keeps the main loop from storing a declaration.
        /// </summary>
        private string deklarationsSymbolName;
        /// <summary>
        /// Upper-cased system word, or "SET TABLE" once SET is followed by TABLE; TABLE and SET
        /// TABLE switch the element search to table mode.
        /// </summary>
        private string SystemName;

        /// <summary>
        /// Declarations collected by the latest run, the same list that is placed into the
        /// system-name record.
        /// </summary>
        internal List<DeklarationsInformationenStruct> DeklarationenInSystemzeile
        {
            get { return deklarationenInSystemzeile; }
        }

        /// <summary>
        /// Looks for the end of a table in one line and sets fertig when it finds one. A line whose
        /// first word is in BratezaWoerter.ZeilenanfangWoerter ends the table just before that
        /// word. Otherwise the line is searched for a semicolon from CurrentColumn, using this
        /// line's entries of FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI and
        /// AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG. With neither, the cursor and end position stay as
        /// they were, and the keyword result is passed out for callers that adjust the declaration
        /// end by it.
        /// </summary>
        private void SucheSemikolonInZeile(int zeile, out bool zeileBeginntMitSchluesselwort)
        {
            string text = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(zeile);
            int wortStart = 0;
            zeileBeginntMitSchluesselwort = BeginntMitSchluesselwort(text, out wortStart);
            // The semicolon search starts at the current column, not at the line start.
            int position = CurrentColumn;

            if (zeileBeginntMitSchluesselwort)
            {
                CurrentLine = zeile;
                CurrentColumn = wortStart;
                PositionElementeDefinitionsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn - 1);
                fertig = true;
                return;
            }

            int semikolon = -1;
            char gefunden;
            // The column left in position after a successful search is taken as the semicolon
            // column.
            if (KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(text, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[zeile], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[zeile], ref position, out gefunden, new HashSet<char> { ';' }, '\n'))
            {
                semikolon = position;
            }

            if (semikolon > -1)
            {
                if (semikolon <= 0)
                {
                    CurrentLine = zeile - 1;
                    CurrentColumn = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile - 1].Length;
                    PositionElementeDefinitionsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn);
                }
                else
                {
                    CurrentLine = zeile;
                    CurrentColumn = semikolon;
                    PositionElementeDefinitionsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn - 1);
                }
                fertig = true;
            }
        }

        /// <summary>
        /// Finds where a TABLE or SET TABLE body starts and ends. The body starts at column 0 of
        /// the first line after the set definition, or of the current line when there is none.
        /// Lines are then scanned through SucheSemikolonInZeile until one ends the body. A
        /// semicolon on the closing-bracket line, after the bracket, ends the statement with no
        /// body; the description ranges are reset and the table path adds none.
        /// </summary>
        private void TabellenEndeSuchen(ref char trennzeichen)
        {
            DescriptionZeileStartEnde = new List<List<Tuple<int, int>>>();

            // An EndPosition row of -1 means no set definition was found, so the body starts on
            // the current line.
            if (EndPosition.Item1 != -1)
            {
                // EndPosition rows are relative to the symbol line, so adding
                // zeileDeklarationsSymbol gives the absolute line of the closing bracket; when the
                // cursor is on another line, the body starts on the line after that bracket.
                if (CurrentLine != EndPosition.Item1 + zeileDeklarationsSymbol)
                {
                    CurrentLine = EndPosition.Item1 + zeileDeklarationsSymbol + 1;
                }
                else
                {
                    // On the bracket's own line only the text from the cursor on is searched; a
                    // semicolon there ends the statement before any body, and fertig stops the
                    // caller's remaining steps.
                    string text = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
                    int position = CurrentColumn;
                    char gefunden;
                    if (KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(text, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref position, out gefunden, new HashSet<char> { ';' }, '\n'))
                    {
                        fertig = true;
                        return;
                    }
                    CurrentLine++;
                }
            }

            CurrentColumn = 0;
            PositionElementeDefinitionsStart = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, 0);

            // Each line is handed to SucheSemikolonInZeile until it sets fertig, so the first line
            // that starts with a keyword or holds a semicolon ends the table.
            for (int zeile = CurrentLine; zeile < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; zeile++)
            {
                bool beginntMitSchluesselwort;
                SucheSemikolonInZeile(zeile, out beginntMitSchluesselwort);
                if (fertig)
                {
                    return;
                }
            }

            // If no semicolon or keyword line is found, the table runs to the end of the text. The
            // end row HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + 1 - symbol line lies one line past the last real line.
            PositionElementeDefinitionsEnde = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + 1 - zeileDeklarationsSymbol, 0);
            CurrentLine = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
            CurrentColumn = 0;
            fertig = true;
            // The ';' separator tells the main loop that the statement is over.
            trennzeichen = ';';
        }

        private bool IstDateiendeErreicht()
        {
            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return true;
            }
            if (CurrentColumn < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[CurrentLine].Length)
            {
                return false;
            }
            CurrentLine++;
            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return true;
            }
            CurrentColumn = 0;
            return false;
        }

        /// <summary>
        /// Returns the first character from SuchZeichen found on the line at or after the current
        /// column, or '\n' when there is none, which callers treat as end of line. A line
        /// consisting only of ";" yields ';' without a search. A hit before CurrentColumn or past
        /// the line end also counts as none. With positionUebernehmen set, CurrentColumn moves one
        /// past the hit.
        /// </summary>
        private char NaechstesZeichen(string zeile, HashSet<char> SuchZeichen, ref int position, bool positionUebernehmen)
        {
            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return '\n';
            }
            if (CurrentColumn >= zeile.Length)
            {
                return '\n';
            }
            if (zeile == ";")
            {
                return ';';
            }
            char gefunden;
            if (!KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref position, out gefunden, SuchZeichen, '\n'))
            {
                return '\n';
            }
            if (position >= CurrentColumn && position < zeile.Length)
            {
                char zeichen = zeile[position];
                if (positionUebernehmen)
                {
                    CurrentColumn = position + 1;
                }
                return zeichen;
            }
            return '\n';
        }

        /// <summary>
        /// Advances position past plain spaces only, so tabs and other whitespace stop it. Callers
        /// often pass CurrentColumn itself, which moves the cursor too. Nothing moves when
        /// CurrentLine equals the line count.
        /// </summary>
        private void LeerzeichenUeberspringen(string zeile, ref int position)
        {
            if (CurrentLine == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return;
            }
            while (position < zeile.Length && zeile[position] == ' ')
            {
                position++;
            }
        }

        /// <summary>
        /// Records the description that follows the symbol, or the set definition's closing
        /// bracket, on the same line, and returns whether one was found. The stored start is the
        /// column one past the symbol name or bracket. The end is the first ';', ',' or '/' outside
        /// quoted text, or the line end. A semicolon found this way is passed out as the separator.
        /// </summary>
        internal bool BeschreibungSuchen(ref char trennzeichen)
        {
            string zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
            int startPosition = CurrentColumn;

            // Descriptions count only while the statement is open and the cursor is on the symbol
            // line or on the line where the set definition ends.
            bool aufSymbolZeile = !fertig
                && (CurrentLine == zeileDeklarationsSymbol
                    || ((object)EndPosition != null && CurrentLine == zeileDeklarationsSymbol + EndPosition.Item1));

            // Off those lines, or with only spaces left, no description is recorded; the next
            // separator is read from the cursor and the cursor is put back, so trennzeichen
            // changes but CurrentColumn does not.
            if (!aufSymbolZeile || CurrentColumn >= zeile.TrimEnd().Length)
            {
                PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                trennzeichen = NaechstesZeichen(zeile, SuchZeichen, ref CurrentColumn, true);
                CurrentColumn = startPosition;
                return false;
            }

            int beschreibungStart;
            // The description start depends on what precedes it: with no set definition it is one
            // column past the symbol name, so symbol "abc" at column 4 gives 8; otherwise it is
            // one column past the closing bracket.
            if ((object)EndPosition == null || EndPosition.Item1 == -1)
            {
                beschreibungStart = PositionDeklarationsSymbol.Item2 + deklarationsSymbolName.Length + 1;
            }
            else
            {
                beschreibungStart = EndPosition.Item2 + 1;
            }

            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                return false;
            }

            // LeerzeichenUeberspringen moves the cursor itself past the spaces before the text.
            LeerzeichenUeberspringen(zeile, ref CurrentColumn);

            if (CurrentColumn >= zeile.Length)
            {
                PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                return false;
            }

            int textStart = CurrentColumn + FirstNonSpaceIndex(zeile.Substring(CurrentColumn));
            char erstesZeichen = zeile[textStart];

            // Text that starts with a separator from Base.TrennzeichenOhneQuotesHash is not a
            // description, and the cursor stays on it.
            if (textStart >= zeile.Length || Base.TrennzeichenOhneQuotesHash.Contains(zeile[textStart]))
            {
                PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                return false;
            }

            CurrentColumn = textStart;

            char gefunden;
            // For a quoted description the quote characters join the search set, so
            // SucheAusserhalbStrings meets the opening quote, steps past its range and looks for
            // the separator after it.
            if (erstesZeichen == '"' || erstesZeichen == '\'')
            {
                gefunden = SucheAusserhalbStrings(zeile, new HashSet<char> { ';', ',', '/', '\'', '"' }, true, ref CurrentColumn);
            }
            else
            {
                gefunden = SucheAusserhalbStrings(zeile, new HashSet<char> { ';', ',', '/' }, true, ref CurrentColumn);
            }

            // Only a semicolon changes the separator; for a comma or slash the cursor is left on
            // that character, where the element step reads it again.
            if (gefunden == ';')
            {
                trennzeichen = ';';
            }

            // A cursor still at the text start means the search did not move it, and the
            // description is taken to run to the end of the line.
            if (CurrentColumn == textStart)
            {
                CurrentColumn = zeile.Length;
            }

            // The stored start is the column after the symbol or bracket, not the first text
            // column, so spaces before the text are part of the range; for "abc   text," with
            // "abc" at column 0, the range is (0, 4, 10).
            PositionDescriptionStartEnde = new Tuple<int, int, int>(CurrentLine - zeileDeklarationsSymbol, beschreibungStart, CurrentColumn);
            return true;
        }

        /// <summary>
        /// Closes both the element name and the whole statement at the semicolon at position: the
        /// cursor moves onto it and ';' is passed out as the separator.
        /// </summary>
        private void DeklarationAbschliessen(ref bool inElementNamen, ref bool abgeschlossen, int position, ref char trennzeichen)
        {
            inElementNamen = false;
            abgeschlossen = true;
            fertig = true;
            CurrentColumn = position;
            trennzeichen = ';';
        }

        private void DescriptionBereichHinzufuegen(int start, int ende)
        {
            while (CurrentLine - zeileDeklarationsSymbol >= DescriptionZeileStartEnde.Count)
            {
                DescriptionZeileStartEnde.Add(new List<Tuple<int, int>>());
            }
            DescriptionZeileStartEnde[CurrentLine - zeileDeklarationsSymbol].Add(new Tuple<int, int>(start, ende));
        }

        /// <summary>
        /// Parses element entries on one line from the cursor, and stops when the line is used up,
        /// when the statement or element block closes, or when a pass leaves the cursor where it
        /// started. Each pass reads one element name, possibly dotted or with quoted parts, and
        /// then searches outside quoted text for what follows it. For BRATEZASet, text between the
        /// name and that separator is recorded as a description range. A semicolon, or a slash that
        /// closes the block, sets deklarationAbgeschlossen.
        /// </summary>
        internal void ElementZeileAuswerten(string zeile, ref bool deklarationAbgeschlossen, ref char trennzeichen)
        {
            bool punktGefunden = false;
            bool zeileFertig = false;
            int letztePosition = -1;

            // Comparing with the column of the previous pass stops the loop when a pass makes no
            // progress.
            while (!zeileFertig && !deklarationAbgeschlossen && letztePosition != CurrentColumn)
            {
                if (zeile.Trim().Length <= 0)
                {
                    zeileFertig = true;
                    continue;
                }

                letztePosition = CurrentColumn;
                // Position of the first non-space character from the cursor, or the cursor itself
                // once it is past the line end.
                int position = CurrentColumn
                    + (CurrentColumn >= zeile.Length ? 0 : FirstNonSpaceIndex(zeile.Substring(CurrentColumn)));

                bool imElementNamen = false;
                char zeichen = default(char);

                // A slash here does not start a name, so the pass goes straight to the separator
                // search below.
                if (position < zeile.Length && zeile[position] != '/')
                {
                    imElementNamen = true;
                    if (zeile[position] == ';')
                    {
                        DeklarationAbschliessen(ref imElementNamen, ref deklarationAbgeschlossen, position, ref trennzeichen);
                    }
                }

                // Each round reads one name segment; a dot after a segment keeps the loop going
                // for the next part of a dotted name.
                while (imElementNamen)
                {
                    punktGefunden = false;
                    CurrentColumn = position;
                    LeerzeichenUeberspringen(zeile, ref position);
                    // The segment ends at a semicolon, space, slash, dot, comma or quote, and
                    // zeichen receives that stopper.
                    KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref position, out zeichen, new HashSet<char> { ';', ' ', '/', '.', ',', '\'', '"' }, '\n');

                    if (position >= zeile.Length)
                    {
                        break;
                    }

                    // punktGefunden marks a dot directly after the segment; while it is set, no
                    // description range is recorded for the entry.
                    punktGefunden = zeichen == '.';

                    if (zeichen == ';')
                    {
                        DeklarationAbschliessen(ref imElementNamen, ref deklarationAbgeschlossen, position, ref trennzeichen);
                    }
                    else if (zeichen == '\'' || zeichen == '"')
                    {
                        position++;
                        KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref position, out zeichen, new HashSet<char> { zeile[position - 1] }, '\n');
                        if (position < zeile.Length - 1)
                        {
                            position = position + 1 + FirstNonSpaceIndex(zeile.Substring(position + 1));
                        }
                        CurrentColumn = position;
                        if (position >= zeile.Length || zeile[CurrentColumn] != '.')
                        {
                            imElementNamen = false;
                        }
                        else if (zeichen == ';')
                        {
                            DeklarationAbschliessen(ref imElementNamen, ref deklarationAbgeschlossen, position, ref trennzeichen);
                        }
                    }
                    else if (zeile[position] != '/' && position < zeile.Length - 1)
                    {
                        position = position + 1 + FirstNonSpaceIndex(zeile.Substring(position + 1));
                    }

                    // Decides whether the name goes on: a semicolon closes the statement, a slash
                    // ends the name, a dot is stepped over, and any other character ends the name
                    // unless a dot came before it. For "a.b descr, x" the first round stops at the
                    // dot and continues; the second stops at the space and ends with position on
                    // "d" at column 4.
                    if (position >= zeile.Length)
                    {
                        imElementNamen = false;
                    }
                    else if (zeile[position] == ';')
                    {
                        DeklarationAbschliessen(ref imElementNamen, ref deklarationAbgeschlossen, position, ref trennzeichen);
                    }
                    else if (zeichen != '\'' && zeichen != '"')
                    {
                        if (zeile[position] == '/')
                        {
                            imElementNamen = false;
                        }
                        else if (zeile[position] == '.')
                        {
                            position++;
                        }
                        else if (!punktGefunden)
                        {
                            imElementNamen = false;
                        }
                    }
                }

                // When the name reaches the line end, the line is done.
                if (position >= zeile.Length)
                {
                    zeileFertig = true;
                    continue;
                }

                if (deklarationAbgeschlossen)
                {
                    continue;
                }

                // The separator search starts from the cursor, not from position, and skips quoted
                // text. In the example above, a comma at column 9 gives the description range (4,
                // 9) for BRATEZASet, and the next pass starts at column 10.
                char erstesZeichen = zeile[position];
                int suchPosition = CurrentColumn;
                char gefunden = SucheAusserhalbStrings(zeile, new HashSet<char> { '/', ',', ';', '\'', '"' }, false, ref suchPosition);

                // A slash right after the cursor column, or a semicolon, closes the element block;
                // the cursor moves onto that character, and the range end is pulled back to the
                // column before it.
                if ((suchPosition == CurrentColumn + 1 && gefunden == '/') || gefunden == ';')
                {
                    CurrentColumn = suchPosition;
                    suchPosition--;
                    deklarationAbgeschlossen = true;
                    if (symbolTyp == SymbolTypen.BRATEZASet && gefunden == '/' && position < suchPosition && !punktGefunden)
                    {
                        DescriptionBereichHinzufuegen(position, MathBase.Min(suchPosition, zeile.Length));
                    }
                    else if (gefunden == ';')
                    {
                        fertig = true;
                    }
                }
                else if (gefunden == ',' || gefunden == '/' || gefunden == '\n' || gefunden == '"')
                {
                    if (symbolTyp == SymbolTypen.BRATEZASet && position < suchPosition && !punktGefunden)
                    {
                        DescriptionBereichHinzufuegen(position, MathBase.Min(suchPosition, zeile.Length));
                    }
                    CurrentColumn = suchPosition + 1;
                    if (gefunden == '/')
                    {
                        CurrentColumn--;
                        deklarationAbgeschlossen = true;
                    }
                }
                else if (gefunden == '\'')
                {
                    if (erstesZeichen != '"' && erstesZeichen != '\''
                        && symbolTyp == SymbolTypen.BRATEZASet
                        && !punktGefunden
                        && FirstNonSpaceIndex(zeile) != position)
                    {
                        DescriptionBereichHinzufuegen(position, zeile.Length);
                    }
                    zeileFertig = true;
                }
            }
        }

        /// <summary>
        /// Runs ElementZeileAuswerten on each line from the cursor until the block closes,
        /// letzteZeile is passed or the text ends, moving to column 0 of each new line; nothing is
        /// parsed when the starting line is blank. Description ranges survive only for BRATEZASet.
        /// Stopping exactly on letzteZeile sets fertig; ElementDefinitionSuchen passes the line
        /// count, so there this happens only when the text ran out.
        /// </summary>
        private void ElementZeilenAuswerten(int letzteZeile, ref char trennzeichen)
        {
            bool abgeschlossen = false;

            if (this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine).Trim().Length > 0)
            {
                while (!abgeschlossen && CurrentLine <= letzteZeile)
                {
                    string zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
                    ElementZeileAuswerten(zeile, ref abgeschlossen, ref trennzeichen);
                    if (!abgeschlossen)
                    {
                        CurrentLine++;
                        CurrentColumn = 0;
                        if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                        {
                            abgeschlossen = true;
                        }
                    }
                }
            }

            if (symbolTyp != SymbolTypen.BRATEZASet)
            {
                DescriptionZeileStartEnde = new List<List<Tuple<int, int>>>();
            }

            if (CurrentLine == letzteZeile)
            {
                fertig = true;
            }
        }

        /// <summary>
        /// Treats TABLE directly after the system word SET, before any declaration, as part of the
        /// system word: SystemName becomes "SET TABLE", the end column of PositionSystemName moves
        /// to the cursor, and systemNameErsetzt tells the caller to search for the symbol again.
        /// Every other word goes to the general check.
        /// </summary>
        private bool IstDeklarationsWort(string wort, int position, ref char trennzeichen, bool positionZuruecksetzen, out bool systemNameErsetzt)
        {
            systemNameErsetzt = false;
            if (wort.ToUpper() == "TABLE" && SystemName.ToUpper() == "SET" && deklarationenInSystemzeile.Count == 0)
            {
                PositionSystemName = new Tuple<int, int, int>(PositionSystemName.Item1, PositionSystemName.Item2, CurrentColumn);
                SystemName = "SET TABLE";
                systemNameErsetzt = true;
                return true;
            }
            return IstDeklarationsWort(wort, position, ref trennzeichen, positionZuruecksetzen);
        }

        /// <summary>
        /// Reports whether the word is a declaration or statement word from BratezaWoerter; either
        /// one ends the current statement with ';' and fertig. Only a declaration word is recorded
        /// with its absolute position and length. With positionZuruecksetzen the cursor moves back
        /// by the word length, so a cursor just after "SET" at column 5 returns from 8 to 5.
        /// </summary>
        internal bool IstDeklarationsWort(string wort, int position, ref char trennzeichen, bool positionZuruecksetzen)
        {
            if (!BratezaWoerter.DeklarationsWoerter.Contains(wort) && !BratezaWoerter.AnweisungsWoerter.Contains(wort))
            {
                return false;
            }

            if (BratezaWoerter.DeklarationsWoerter.Contains(wort))
            {
                if (positionZuruecksetzen)
                {
                    CurrentColumn -= wort.Length;
                }
                positionDeklarationsWort = new Tuple<int, int>(CurrentLine, position);
                deklarationsWortLaenge = wort.Length;
                deklarationsWortGefunden = true;
            }

            trennzeichen = ';';
            fertig = true;
            return true;
        }

        /// <summary>
        /// Moves the cursor to the next content: it stays put when text other than trailing spaces
        /// follows on the current line, and otherwise goes to column 0 of the next non-blank line.
        /// At the end of the text the statement ends with ';'. After a line change with
        /// deklarationsWortPruefen, the first word of the new line goes through
        /// IstDeklarationsWort, which may end the statement, and the method returns there.
        /// </summary>
        private void NaechsteZeileMitInhalt(out bool zeileGewechselt, ref char trennzeichen, bool deklarationsWortPruefen, out string zeile)
        {
            int startPosition = CurrentColumn;
            int startZeile = CurrentLine;
            zeileGewechselt = false;
            zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
            bool inhaltGefunden = CurrentColumn < zeile.TrimEnd().Length;

            while (!inhaltGefunden)
            {
                CurrentLine = CurrentLine + 1;
                zeileGewechselt = true;
                CurrentColumn = 0;
                if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                {
                    trennzeichen = ';';
                    fertig = true;
                    return;
                }
                zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
                if (zeile.TrimEnd().Length > 0)
                {
                    inhaltGefunden = true;
                }
            }

            char altesTrennzeichen = trennzeichen;
            int wortStart = 1;

            if (!fertig & zeileGewechselt & deklarationsWortPruefen && CurrentLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && zeile.Length > 0)
            {
                wortStart = FirstNonSpaceIndex(zeile);
                int wortEnde = wortStart;
                // When the word's start column is listed for this line in
                // FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, no search runs and the word taken is
                // empty.
                if (!FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine].Contains(wortEnde))
                {
                    char gefunden;
                    KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref wortEnde, out gefunden, new HashSet<char> { ' ', ';' }, '\n');
                }
                // wortEnde is the column of the space or ';' after the word, or the line length
                // when neither follows, so the word is the text between the two columns.
                string wort = wortEnde < zeile.Length ? zeile.Substring(wortStart, wortEnde - wortStart) : zeile.Substring(wortStart);
                IstDeklarationsWort(wort, wortStart, ref trennzeichen, false);
            }

            // The rest runs only without the keyword check, on a line with text, and while the
            // statement is open.
            if (fertig || CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count || zeile.Length <= 0 || deklarationsWortPruefen)
            {
                return;
            }

            // Reads the next separator without moving the cursor, unless a semicolon is already
            // pending.
            int suchPosition = CurrentColumn;
            zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
            if (trennzeichen != ';')
            {
                trennzeichen = NaechstesZeichen(zeile, SuchZeichen, ref suchPosition, false);
            }

            // When the separator before the call was '\n' and the new one is '\n' or '(', the
            // cursor returns to where the call started and the separator is read again from there.
            if (wortStart >= zeile.Length || Base.TrennzeichenHash.Contains(zeile[wortStart]))
            {
                return;
            }
            if (altesTrennzeichen != '\n')
            {
                return;
            }
            if (trennzeichen != '\n' && trennzeichen != '(')
            {
                return;
            }

            // Max keeps the line from falling back before the line the call started on.
            CurrentLine = MathBase.Max(CurrentLine - 1, startZeile);
            CurrentColumn = startPosition;
            zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
            trennzeichen = NaechstesZeichen(zeile, SuchZeichen, ref CurrentColumn, false);
        }

        /// <summary>
        /// Finds the first character of Symbole on the line from position, stepping over the ranges
        /// that start at a quote. When the hit is a quote whose column starts a range in
        /// AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG for the current line, the search resumes one past
        /// the range end; a quote with no such range gives '\n'. For a quote at 5 with range (5,
        /// 12), the search goes on from 13. Stepping over a range moves CurrentColumn as well as
        /// position.
        /// </summary>
        private char SucheAusserhalbStrings(string zeile, HashSet<char> Symbole, bool positionSetzen, ref int position)
        {
            char zeichen = '!';
            bool weiterSuchen = true;
            int suchPosition = position;
            zeichen = NaechstesZeichen(zeile, Symbole, ref suchPosition, false);
            position = suchPosition;

            while (weiterSuchen)
            {
                if (zeichen == '\'' || zeichen == '"')
                {
                    List<Tuple<int, int>> bereiche = AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine];
                    bool bereichGefunden = false;
                    for (int index = 0; index < bereiche.Count; index++)
                    {
                        if (bereiche[index].Item1 == position)
                        {
                            CurrentColumn = bereiche[index].Item2 + 1;
                            suchPosition = CurrentColumn;
                            position = suchPosition;
                            bereichGefunden = true;
                        }
                    }
                    if (!bereichGefunden)
                    {
                        zeichen = '\n';
                        weiterSuchen = false;
                    }
                    else
                    {
                        zeichen = NaechstesZeichen(zeile, Symbole, ref suchPosition, false);
                        position = suchPosition;
                    }
                }
                else
                {
                    weiterSuchen = false;
                }
            }
            return zeichen;
        }

        /// <summary>
        /// Steps over one comma at the cursor, then to the next content and past its spaces, so the
        /// caller can loop over several commas in a row. It returns false when the cursor is not on
        /// a comma or when the move ended the statement.
        /// </summary>
        private bool KommaUeberspringen(ref char trennzeichen, ref string zeile)
        {
            if (CurrentColumn >= zeile.Length || zeile[CurrentColumn] != ',')
            {
                return false;
            }
            CurrentColumn++;
            bool zeileGewechselt;
            NaechsteZeileMitInhalt(out zeileGewechselt, ref trennzeichen, true, out zeile);
            if (fertig)
            {
                return false;
            }
            LeerzeichenUeberspringen(zeile, ref CurrentColumn);
            return true;
        }

        /// <summary>
        /// Reads the next declaration symbol and decides whether it is valid. After moving to
        /// content and skipping commas, the symbol runs from the cursor up to a semicolon, bracket,
        /// comma, slash or space, or to the line end. A slash alone means no symbol. A keyword ends
        /// the statement, except TABLE after SET, which retries. An end or statement word, or a
        /// name holding a separator, is rejected; symbolGueltig and fertig carry the outcome to the
        /// main loop.
        /// </summary>
        private void DeklarationsSymbolSuchen(ref bool symbolGueltig, ref char trennzeichen)
        {
            deklarationsSymbolName = "";
            bool zeileGewechselt;
            string zeile;
            NaechsteZeileMitInhalt(out zeileGewechselt, ref trennzeichen, true, out zeile);

            if (fertig)
            {
                symbolGueltig = false;
                return;
            }

            LeerzeichenUeberspringen(zeile, ref CurrentColumn);
            symbolGueltig = true;

            // With only spaces left, '\n' sends the main loop to the next line on any line but the
            // last; on the last line the statement ends.
            if (CurrentColumn >= zeile.Length)
            {
                if (CurrentLine != HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                {
                    trennzeichen = '\n';
                    symbolGueltig = false;
                    return;
                }
                fertig = true;
                trennzeichen = ';';
                return;
            }

            // Commas between symbols are skipped here, including several in a row.
            while (KommaUeberspringen(ref trennzeichen, ref zeile))
            {
            }

            if (fertig)
            {
                symbolGueltig = false;
                return;
            }

            int symbolStart = CurrentColumn;
            // CurrentColumn is passed as the position, so after the search it stands on the
            // stopper, and the stopper becomes the separator.
            trennzeichen = NaechstesZeichen(zeile, new HashSet<char> { ';', '(', '[', '{', ',', '/', ' ' }, ref CurrentColumn, false);
            // zeilenendeErreicht is true when nothing but spaces lies after that point.
            bool zeilenendeErreicht = CurrentColumn >= zeile.TrimEnd().Length;

            if (symbolStart >= 0)
            {
                if (zeilenendeErreicht)
                {
                    fertig = true;
                    deklarationsSymbolName = zeile.Substring(symbolStart).TrimEnd();
                }
                else
                {
                    // A cursor that did not move past the start means no stopper was found, and
                    // the symbol runs to the line end; for "abc(x" at column 4, the stopper '(' at
                    // 7 gives "abc".
                    if (CurrentColumn <= symbolStart)
                    {
                        CurrentColumn = zeile.Length;
                    }
                    deklarationsSymbolName = zeile.Substring(symbolStart, CurrentColumn - symbolStart);
                }
            }

            if (deklarationsSymbolName == "")
            {
                symbolGueltig = false;
            }
            else if (deklarationsSymbolName == ";")
            {
                symbolGueltig = false;
                fertig = true;
            }
            else
            {
                // The symbol line becomes the base for all later rows of this declaration, while
                // the symbol's own row is stored relative to the system-word line.
                zeileDeklarationsSymbol = CurrentLine;
                PositionDeklarationsSymbol = new Tuple<int, int>(zeileDeklarationsSymbol - zeileSystemNameAbs, symbolStart);
                bool systemNameErsetzt = false;

                // A slash in the symbol place is no symbol: the name is cleared and the cursor
                // moves back one column.
                if (deklarationsSymbolName == "/")
                {
                    deklarationsSymbolName = "";
                    CurrentColumn = CurrentColumn - 1;
                }
                else if (IstDeklarationsWort(deklarationsSymbolName, symbolStart, ref trennzeichen, true, out systemNameErsetzt))
                {
                    if (systemNameErsetzt)
                    {
                        DeklarationsSymbolSuchen(ref symbolGueltig, ref trennzeichen);
                        return;
                    }
                    symbolGueltig = false;
                }
                else if (zeilenendeErreicht)
                {
                    PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                    if (CurrentColumn < zeile.Length && !Base.TrennzeichenHash.Contains(zeile[CurrentColumn]))
                    {
                        CurrentColumn = CurrentColumn + 1;
                    }
                    trennzeichen = SucheAusserhalbStrings(zeile, new HashSet<char> { ';', '(', ',', '/', '\'', '"' }, true, ref CurrentColumn);
                }
            }

            // A semicolon read anywhere above ends the statement.
            if (trennzeichen == ';')
            {
                fertig = true;
            }

            // End and statement words are never symbols; they end the statement.
            if (BratezaWoerter.EndWoerter.Contains(deklarationsSymbolName) || BratezaWoerter.AnweisungsWoerter.Contains(deklarationsSymbolName))
            {
                fertig = true;
                symbolGueltig = false;
                return;
            }

            // A name holding any character of Base.Trennzeichen is rejected, and one holding a
            // semicolon also ends the statement.
            if (deklarationsSymbolName.IndexOfAny(Base.Trennzeichen) > -1)
            {
                if (deklarationsSymbolName.IndexOf(';') > -1)
                {
                    fertig = true;
                }
                symbolGueltig = false;
            }
        }

        /// <summary>
        /// Looks for a bracketed set definition after the symbol. The next character must be an
        /// opening bracket from Base.KlammerAufHash. Its partner from Klammern.Gegenklammer, or a
        /// semicolon, is searched for on the same line, and otherwise on the following lines
        /// through FindNextCharInLines, where a slash also stops the search. Start and end are
        /// stored relative to the symbol line, or as (-1, -1) with no bracket. For "abc(x) d" with
        /// "abc" at column 0, the start is (0, 3), the end (0, 5), and the cursor moves to 6.
        /// </summary>
        internal void SetDefinitionSuchen(ref char trennzeichen)
        {
            string zeile;
            ZeileMitZeichenLesen(ref trennzeichen, out zeile);

            if (!Base.KlammerAufHash.Contains(trennzeichen))
            {
                StartPosition = new Tuple<int, int>(-1, -1);
                EndPosition = new Tuple<int, int>(-1, -1);
                return;
            }

            StartPosition = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn);
            char klammerZu = Klammern.Gegenklammer[trennzeichen];
            char gefunden;

            if (KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[CurrentLine], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[CurrentLine], ref CurrentColumn, out gefunden, new HashSet<char> { klammerZu, ';' }, ';'))
            {
                // A semicolon inside the brackets ends the statement, and its column is still
                // stored as the end.
                if (gefunden == ';')
                {
                    fertig = true;
                }
            }
            else
            {
                // When the bracket is not closed on this line, the search goes on from column 0 of
                // the next line; failing there ends the statement.
                CurrentLine = CurrentLine + 1;
                CurrentColumn = 0;
                if (!FindNextCharInLines(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref CurrentLine, ref CurrentColumn, out gefunden, new HashSet<char> { klammerZu, ';', '/' }, ';'))
                {
                    fertig = true;
                }
            }

            EndPosition = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn);

            // The cursor moves past a closing bracket or a semicolon, but stays on a slash.
            if (gefunden == klammerZu || gefunden == ';')
            {
                CurrentColumn = CurrentColumn + 1;
            }

            // While lines remain, ')' is passed out as the separator, so the main loop does not
            // step to the next line.
            if (CurrentLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                trennzeichen = ')';
                return;
            }

            trennzeichen = ';';
            fertig = true;
        }

        /// <summary>
        /// Checks whether the first word of the line, running from the first non-whitespace
        /// character up to the next space, is in BratezaWoerter.ZeilenanfangWoerter, and gives its
        /// start column or -1. A blank line gives false.
        /// </summary>
        private bool BeginntMitSchluesselwort(string zeile, out int wortStart)
        {
            wortStart = -1;
            int start = zeile.Length - zeile.TrimStart().Length;
            if (start == zeile.Length)
            {
                return false;
            }
            int ende = zeile.IndexOf(' ', start);
            string wort = ende == -1 ? zeile.Substring(start) : zeile.Substring(start, ende - start);
            if (!BratezaWoerter.ZeilenanfangWoerter.Contains(wort))
            {
                return false;
            }
            wortStart = start;
            return true;
        }

        /// <summary>
        /// Finds the element block of the current symbol. Tables go to TabellenEndeSuchen.
        /// Otherwise the block must open with a slash, and the element lines after it are parsed up
        /// to its closing slash or a semicolon. The start is the slash column, and the end is the
        /// column of the closing slash, or the column before the cursor when the statement ended
        /// first. Without an opening slash, both positions become (-1, -1).
        /// </summary>
        internal void ElementDefinitionSuchen(AnalyseDatei datei, ref char trennzeichen)
        {
            string zeile;
            ZeileMitZeichenLesen(ref trennzeichen, out zeile);

            // Tables have no slash-delimited block; their body ends at a semicolon or a keyword
            // line.
            if (SystemName.ToUpper() == "TABLE" || SystemName == "SET TABLE")
            {
                TabellenEndeSuchen(ref trennzeichen);
                return;
            }

            if (trennzeichen != '/')
            {
                PositionElementeDefinitionsStart = new Tuple<int, int>(-1, -1);
                PositionElementeDefinitionsEnde = new Tuple<int, int>(-1, -1);
                return;
            }

            // Otherwise the start is the slash itself, and the cursor steps past it before the
            // lines are parsed.
            if (CurrentColumn >= zeile.Length)
            {
                PositionElementeDefinitionsStart = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn - 1);
            }
            else
            {
                PositionElementeDefinitionsStart = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn);
                CurrentColumn = CurrentColumn + 1;
            }

            DescriptionZeileStartEnde = new List<List<Tuple<int, int>>>();
            // The element lines are parsed with the line count as the last line, so the parse can
            // run through the rest of the text.
            ElementZeilenAuswerten(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, ref trennzeichen);

            if (fertig || CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                // A statement ended by a semicolon, where the element parser left the cursor, puts
                // the end on the column before it.
                if (CurrentLine != HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                {
                    PositionElementeDefinitionsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn - 1);
                }
                else
                {
                    // This value is symbol line + HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + 1, while the relative rows elsewhere
                    // subtract the symbol line. Readers of this end position must accept the form
                    // that is stored here.
                    PositionElementeDefinitionsEnde = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + zeileDeklarationsSymbol + 1, 0);
                    trennzeichen = ';';
                }
                return;
            }

            int position = CurrentColumn;
            zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine);
            // The closing slash that the element parser left under the cursor is found here; the
            // end is its column and the cursor moves past it.
            trennzeichen = NaechstesZeichen(zeile, new HashSet<char> { ';', '/' }, ref position, false);

            if (trennzeichen == '/')
            {
                PositionElementeDefinitionsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, position);
                position = position + 1;
                CurrentColumn = position;
                return;
            }

            // A semicolon instead ends the statement without an end position being set here.
            if (trennzeichen == ';')
            {
                fertig = true;
            }
        }

        /// <summary>
        /// Guards the main loop against repeating a pass: when the cursor is still on the same
        /// line, at or before the column of the previous pass, it is forced one column on, or to
        /// the next line when that column is at the line end. For a previous pass at (7, 3) with
        /// the cursor still at (7, 3), the column becomes 4. Running past the last line ends the
        /// statement.
        /// </summary>
        private void FortschrittSicherstellen(int letzteZeile, int letztePosition)
        {
            if (CurrentLine != letzteZeile || CurrentColumn > letztePosition)
            {
                return;
            }

            if (letztePosition < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[CurrentLine].Length)
            {
                CurrentColumn = letztePosition + 1;
            }
            else
            {
                CurrentLine = letzteZeile + 1;
            }

            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                fertig = true;
            }
        }

        /// <summary>
        /// Skips blank lines after the cursor and records the statement end there, with its row
        /// relative to the system-word line; when the cursor is already on the last line or beyond,
        /// no lines are skipped.
        /// </summary>
        private void DeklarationsEndeSetzen()
        {
            bool ende = CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
            while (!ende)
            {
                if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count || this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine).Trim().Length != 0)
                {
                    ende = true;
                }
                else
                {
                    CurrentLine++;
                }
            }

            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                // Past the end of the text the line is set so that the relative end row becomes
                // HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + 1. For example, with 40 lines and the system name on line 10, the
                // line is 51 and the stored row is 41.
                CurrentLine = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + zeileSystemNameAbs + 1;
            }

            PositionDeklarationsEnde = new Tuple<int, int>(CurrentLine - zeileSystemNameAbs, CurrentColumn);
        }

        /// <summary>
        /// Prepares the cursor and state for a run. For Initialisierung it starts fresh after the
        /// declaration word: all parts are cleared to -1, the symbol type comes from the
        /// upper-cased word, and an unknown word gives WrongName. For a recheck it restores the
        /// stored system data and, unless only the system name is rechecked or no declaration is
        /// given, the stored positions of that declaration. Rechecks of the description or set
        /// definition are widened to a symbol recheck, and the changed pruefung goes back to the
        /// caller through ref.
        /// </summary>
        private AnalyseResultat Initialisieren(ref ErneutUeberpruefEnum pruefung, DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct deklaration, ref int textStart)
        {
            symbolTyp = SymbolTypen.All;
            deklarationenInSystemzeile = new List<DeklarationsInformationenStruct>();

            if (pruefung == ErneutUeberpruefEnum.Initialisierung)
            {
                CurrentColumn = deklaration.DeklarationsPosition.Item2 + deklaration.DeklarationsWort.Length;
                PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                StartPosition = new Tuple<int, int>(-1, -1);
                EndPosition = new Tuple<int, int>(-1, -1);
                PositionElementeDefinitionsStart = new Tuple<int, int>(-1, -1);
                PositionElementeDefinitionsEnde = new Tuple<int, int>(-1, -1);
                DescriptionZeileStartEnde = null;
                zeileSystemNameAbs = deklaration.DeklarationsPosition.Item1;

                string zeile = this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(zeileSystemNameAbs);
                string wort = deklaration.DeklarationsWort.ToUpper();

                if (!Base.SymbolTypJeNameDict.ContainsKey(wort))
                {
                    return AnalyseResultat.WrongName;
                }

                symbolTyp = Base.SymbolTypJeNameDict[wort];
                SystemName = wort;
                PositionSystemName = new Tuple<int, int, int>(zeileSystemNameAbs, deklaration.DeklarationsPosition.Item2, deklaration.DeklarationsPosition.Item2 + deklaration.DeklarationsWort.Length);
                // textStart is the first non-space column after the word, and a dot there gives
                // SystemWordInDefinition; for "SET .x" with SET at column 0, the cursor starts at
                // 3 and textStart is 4.
                textStart = CurrentColumn + FirstNonSpaceIndex(zeile.Substring(CurrentColumn));

                if (textStart < zeile.Length && zeile[textStart] == '.')
                {
                    return AnalyseResultat.SystemWordInDefinition;
                }

                CurrentLine = deklaration.DeklarationsPosition.Item1;
                return AnalyseResultat.BisherKeinFehler;
            }

            DeklarationsSystemNameUndDeklarationenStruct systemDaten = deklaration.DeklarationsSystemNameUndDeklarationen;
            DeklarationsInformationenStruct information = deklaration.DeklarationsInformation;
            zeileSystemNameAbs = systemDaten.ZeileSystemNameAbs;
            int systemZeile = systemDaten.ZeileSystemNameAbs;

            // A declaration's cursor starts on its symbol line at the symbol column; for a
            // system-name recheck, or without a declaration, it starts at the end of the system
            // word.
            CurrentLine = systemZeile + (pruefung == ErneutUeberpruefEnum.SystemName || information == null ? 0 : information.ZeileDeklarationsSymbolRel);
            CurrentColumn = information == null ? systemDaten.PositionSystemName.Item3 : information.PositionDeklarationsSymbol.Item2;
            symbolTyp = systemDaten.symbolTyp;
            SystemName = systemDaten.SystemName;
            PositionSystemName = systemDaten.PositionSystemName;
            PositionDeklarationsEnde = systemDaten.PositionDeklarationsEnde;

            if (pruefung == ErneutUeberpruefEnum.SystemName || information == null)
            {
                CurrentLine = systemZeile;
                CurrentColumn = systemDaten.PositionSystemName.Item3;
            }
            else
            {
                deklarationsSymbolName = information.DeklarationsSymbolName;
                PositionDeklarationsSymbol = information.PositionDeklarationsSymbol;
                zeileDeklarationsSymbol = information.ZeileDeklarationsSymbolRel + zeileSystemNameAbs;
                StartPosition = information.PositionSetDefinitionsStart;
                EndPosition = information.PositionSetDefinitionsEnde;
                DescriptionZeileStartEnde = information.PositionElementDescriptionZeileStartEnde;
                PositionElementeDefinitionsStart = information.PositionElementeDefinitionsStart;
                PositionElementeDefinitionsEnde = information.PositionElementeDefinitionsEnde;
                PositionDescriptionStartEnde = information.PositionDescriptionStartEndeInSymbolZeile;
            }

            // Both rechecks restart at the symbol, since the main loop reads the set definition
            // and description after the symbol in the same pass.
            if (pruefung == ErneutUeberpruefEnum.Description || pruefung == ErneutUeberpruefEnum.SetDefinitionStart)
            {
                pruefung = ErneutUeberpruefEnum.DeklarationsSymbol;
                CurrentLine = systemZeile + PositionDeklarationsSymbol.Item1;
                CurrentColumn = PositionDeklarationsSymbol.Item2;
            }

            return AnalyseResultat.BisherKeinFehler;
        }

        /// <summary>
        /// Copies stored positions back before a declaration is added, by recheck level. A symbol
        /// recheck takes all of them, a set-definition recheck all but the set-definition bounds,
        /// and a description recheck only the element-block bounds and the description. Other
        /// levels copy nothing.
        /// </summary>
        private void ZustandUebernehmen(ErneutUeberpruefEnum pruefung, DeklarationsInformationenStruct information)
        {
            if (pruefung != ErneutUeberpruefEnum.DeklarationsSymbol
                && pruefung != ErneutUeberpruefEnum.SetDefinitionStart
                && pruefung != ErneutUeberpruefEnum.Description)
            {
                return;
            }

            PositionElementeDefinitionsStart = information.PositionElementeDefinitionsStart;
            PositionElementeDefinitionsEnde = information.PositionElementeDefinitionsEnde;
            PositionDescriptionStartEnde = information.PositionDescriptionStartEndeInSymbolZeile;

            if (pruefung == ErneutUeberpruefEnum.Description)
            {
                return;
            }

            DescriptionZeileStartEnde = information.PositionElementDescriptionZeileStartEnde;

            if (pruefung == ErneutUeberpruefEnum.SetDefinitionStart)
            {
                return;
            }

            StartPosition = information.PositionSetDefinitionsStart;
            EndPosition = information.PositionSetDefinitionsEnde;
        }

        /// <summary>
        /// Builds the system-name record from the current state and points each collected
        /// declaration at it. With an uebernahme other than Initialisierung, the stored positions
        /// are first copied back and one more declaration is added; the main run passes
        /// Initialisierung, so it only builds the record.
        /// </summary>
        private void DeklarationsDatenSchreiben(ErneutUeberpruefEnum pruefung, ErneutUeberpruefEnum uebernahme, DeklarationsInformationenStruct information, int zeile, ref DeklarationsSystemNameUndDeklarationenStruct systemDaten, char trennzeichen, AnalyseResultat analyseErgebnis)
        {
            if (uebernahme != ErneutUeberpruefEnum.Initialisierung)
            {
                ZustandUebernehmen(uebernahme, information);
                DeklarationHinzufuegen(trennzeichen);
            }

            systemDaten = new DeklarationsSystemNameUndDeklarationenStruct(zeileSystemNameAbs, PositionSystemName, PositionDeklarationsEnde, symbolTyp, SystemName, deklarationenInSystemzeile, analyseErgebnis);

            foreach (DeklarationsInformationenStruct deklaration in deklarationenInSystemzeile)
            {
                deklaration.DeklarationsSystemNameUndDeklarationen = systemDaten;
            }
        }

        private bool DiesesAnbindungsZeichenIst_ZwischenPositionen(int deklarationswortePositionNummertest, Tuple<int, int> tupleOri, Tuple<int, int> TupleNeu)
        {
            if ((object)tupleOri == null || (object)TupleNeu == null || tupleOri.Item1 == -1
                || deklarationswortePositionNummertest + tupleOri.Item1 != zeileDeklarationsSymbol + TupleNeu.Item1
                || tupleOri.Item2 != TupleNeu.Item2)
            {
                return false;
            }

            return true;
        }

        private bool NeueÜberPrüfungRetrun(ErneutUeberpruefEnum Zugewiesen, ErneutUeberpruefEnum NeuZugewiesen, int deklarationswortePositionNummertest, DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen, char Trennzeichen)
        {
            return false;
        }

        /// <summary>
        /// Moves to the next content with the keyword check, skips spaces, and puts the character
        /// under the cursor into trennzeichen, or '\n' when only spaces were left. The statement
        /// ends when the cursor lands exactly one past the last line.
        /// </summary>
        private void ZeileMitZeichenLesen(ref char trennzeichen, out string zeile)
        {
            bool zeileGewechselt;
            NaechsteZeileMitInhalt(out zeileGewechselt, ref trennzeichen, true, out zeile);

            if (CurrentLine == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                fertig = true;
                return;
            }

            LeerzeichenUeberspringen(zeile, ref CurrentColumn);

            if (CurrentColumn >= zeile.Length)
            {
                trennzeichen = '\n';
            }
            else
            {
                trennzeichen = zeile[CurrentColumn];
            }
        }

        /// <summary>
        /// Stores the current symbol with all positions found for it, then reads the next separator
        /// so the main loop knows whether another symbol follows. Symbols in
        /// BratezaWoerter.SymbolAusnahmen, compared upper-cased, end the statement instead and are
        /// not stored.
        /// </summary>
        private void DeklarationHinzufuegen(char trennzeichen)
        {
            if (BratezaWoerter.SymbolAusnahmen.Contains(deklarationsSymbolName.ToUpper()))
            {
                fertig = true;
                return;
            }

            if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                // Past the end of the text the current line is set to HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + symbol line + 1,
                // so the relative end row works out to HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + 1, which lies beyond every real
                // line.
                CurrentLine = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count + zeileDeklarationsSymbol + 1;
            }

            Tuple<int, int> deklarationsEnde = new Tuple<int, int>(CurrentLine - zeileDeklarationsSymbol, CurrentColumn - (trennzeichen == '/' ? 1 : 0));

            // On the symbol line, the cursor moves forward to the description start when it lies
            // behind it.
            if (deklarationsEnde.Item1 == 0 && PositionDescriptionStartEnde.Item2 > CurrentColumn)
            {
                CurrentColumn = PositionDescriptionStartEnde.Item2;
            }

            // Element bounds left null by the main loop are resolved here: with no usable start
            // both become (-1, -1); otherwise the block ends where the declaration ends.
            if ((object)PositionElementeDefinitionsEnde == null || (object)StartPosition == null)
            {
                if ((object)PositionElementeDefinitionsStart == null || PositionElementeDefinitionsStart.Item1 == -1)
                {
                    PositionElementeDefinitionsStart = new Tuple<int, int>(-1, -1);
                    PositionElementeDefinitionsEnde = new Tuple<int, int>(-1, -1);
                }
                else
                {
                    PositionElementeDefinitionsEnde = deklarationsEnde;
                }
            }

            // The system-name record is a default here; DeklarationsDatenSchreiben fills it in
            // once the statement is done.
            DeklarationsInformationenStruct information = new DeklarationsInformationenStruct(
                default(DeklarationsSystemNameUndDeklarationenStruct),
                zeileDeklarationsSymbol - zeileSystemNameAbs,
                deklarationsSymbolName,
                PositionDeklarationsSymbol,
                PositionDescriptionStartEnde,
                StartPosition,
                EndPosition,
                PositionElementeDefinitionsStart,
                PositionElementeDefinitionsEnde,
                deklarationsEnde,
                DescriptionZeileStartEnde);

            deklarationenInSystemzeile.Add(information);

            // Reading the next separator moves the cursor, and a semicolon there ends the
            // statement.
            if (!fertig)
            {
                string zeile;
                ZeileMitZeichenLesen(ref trennzeichen, out zeile);
            }

            if (trennzeichen == ';')
            {
                fertig = true;
            }
        }

        /// <summary>
        /// Re-parses the element block of a declaration already stored, over lines ersteZeile to
        /// letzteZeile, and writes the new bounds and description ranges back into information. It
        /// restores the line data and positions, and starts one column past the stored block start,
        /// or at column 0 of ersteZeile when that lies later. TABLE and SET TABLE use the table
        /// scan. It returns true when the pass ended exactly after letzteZeile.
        /// </summary>
        internal bool ELDFGFHCNLPPNFDKCJLJHPPAEOMLLPGHELOO(AnalyseUebergabe uebergabe, DeklarationsInformationenStruct information, int ersteZeile, int letzteZeile)
        {
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = uebergabe.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = uebergabe.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
            AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = uebergabe.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;
            DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = uebergabe.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO ?? new CommentsStruct();
            NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = uebergabe.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;
            symbolTyp = information.DeklarationsSystemNameUndDeklarationen.symbolTyp;
            zeileSystemNameAbs = information.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs;
            deklarationsSymbolName = information.DeklarationsSymbolName;
            zeileDeklarationsSymbol = information.ZeileDeklarationsSymbolRel + zeileSystemNameAbs;
            DescriptionZeileStartEnde = information.PositionElementDescriptionZeileStartEnde;
            CurrentLine = zeileDeklarationsSymbol + information.PositionElementeDefinitionsStart.Item1;
            PositionElementeDefinitionsEnde = information.PositionElementeDefinitionsEnde;
            CurrentColumn = information.PositionElementeDefinitionsStart.Item2 + 1;

            if (ersteZeile > CurrentLine)
            {
                CurrentLine = ersteZeile;
                CurrentColumn = 0;
            }

            bool abgeschlossen = false;
            char trennzeichen = '/';
            string systemName = information.DeklarationsSystemNameUndDeklarationen.SystemName;

            if (systemName.ToUpper() == "TABLE" || systemName == "SET TABLE")
            {
                // The old end is kept so that a change made by the table scan can be detected.
                Tuple<int, int> altesEnde = new Tuple<int, int>(PositionElementeDefinitionsEnde.Item1, PositionElementeDefinitionsEnde.Item2);
                bool beginntMitSchluesselwort = false;

                // Lines are scanned until SucheSemikolonInZeile finds the end, and CurrentLine
                // still moves one further after that.
                while (CurrentLine <= letzteZeile && !abgeschlossen)
                {
                    SucheSemikolonInZeile(CurrentLine, out beginntMitSchluesselwort);
                    if (fertig)
                    {
                        abgeschlossen = true;
                    }
                    CurrentLine++;
                }

                // Only a changed end is written back: to the element bounds, the declaration end
                // and the system record. The record's row is rebased onto the system-word line,
                // and its column is one less unless the last scanned line began with a keyword; an
                // end of (2, 6) with the symbol 3 rows below the system word gives (5, 5).
                if (PositionElementeDefinitionsEnde.Item1 != altesEnde.Item1 || PositionElementeDefinitionsEnde.Item2 != altesEnde.Item2)
                {
                    information.PositionElementeDefinitionsEnde = PositionElementeDefinitionsEnde;
                    information.PositionEndeDeklaration = PositionElementeDefinitionsEnde;
                    information.DeklarationsSystemNameUndDeklarationen.PositionDeklarationsEnde = new Tuple<int, int>(
                        PositionElementeDefinitionsEnde.Item1 + information.ZeileDeklarationsSymbolRel,
                        beginntMitSchluesselwort ? PositionElementeDefinitionsEnde.Item2 : PositionElementeDefinitionsEnde.Item2 - 1);
                }
            }
            else
            {
                while (CurrentLine <= letzteZeile && !abgeschlossen)
                {
                    // The current line's old description ranges are cleared before it is parsed
                    // again.
                    if (symbolTyp == SymbolTypen.BRATEZASet && CurrentLine - zeileDeklarationsSymbol < DescriptionZeileStartEnde.Count)
                    {
                        DescriptionZeileStartEnde[CurrentLine - zeileDeklarationsSymbol] = new List<Tuple<int, int>>();
                    }

                    ElementZeileAuswerten(this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine), ref abgeschlossen, ref trennzeichen);
                    CurrentColumn = 0;

                    if (symbolTyp == SymbolTypen.BRATEZASet && abgeschlossen && DescriptionZeileStartEnde.Count > CurrentLine - zeileDeklarationsSymbol)
                    {
                        DescriptionZeileStartEnde.RemoveRange(
                            CurrentLine - zeileDeklarationsSymbol + 1,
                            DescriptionZeileStartEnde.Count - (CurrentLine - zeileDeklarationsSymbol) - 1);
                    }

                    CurrentLine++;
                }
            }

            // As after a fresh parse, only BRATEZASet keeps description ranges.
            if (symbolTyp != SymbolTypen.BRATEZASet)
            {
                DescriptionZeileStartEnde = new List<List<Tuple<int, int>>>();
            }

            information.PositionElementDescriptionZeileStartEnde = DescriptionZeileStartEnde;

            return CurrentLine - 1 == letzteZeile;
        }

        /// <summary>
        /// Analyses the statement that begins at the declaration word in deklaration, or rechecks a
        /// stored one at the level that pruefung gives, and returns the outcome. Each pass of the
        /// loop works on one non-blank line, runs the symbol, set-definition, description and
        /// element steps that PruefReihenfolge allows for pruefung, and stores a valid symbol. The
        /// statement end and the system-name record are written back through deklaration, and
        /// wortLaenge receives the length of a declaration word met on the way. Exceptions in each
        /// step are logged and return Error.
        /// </summary>
        internal AnalyseResultat KHNNMNAJLMGCLJLKBMMPJNGNBEAKOBGDJAAD(ErneutUeberpruefEnum pruefung, AnalyseUebergabe uebergabe, int zeile, ref DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct deklaration, ref int wortLaenge, List<DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListeIntern)
        {
            // The line data comes from the tab on every call, replacing the fields of the previous
            // run.
            deklarationsWortGefunden = false;
            einstellungen = BaseUni.SteuerungsDateiInformationen;
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = uebergabe.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            deklarationsListe = DeklarationsSystemNameUndDeklarationenListeIntern;
            FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = uebergabe.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
            AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = uebergabe.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;
            kommentarPositionen = uebergabe.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON;
            // The comment settings and ranges of the analysed file, read by the comment checks of
            // each line; a file without its own analysis entry has plain settings.
            DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = uebergabe.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO ?? new CommentsStruct();
            NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = uebergabe.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;
            PositionLetzteDeklaration = null;

            bool symbolGueltig = true;
            // The separator starts as ';' and later steps replace it; letzteZeile and
            // letztePosition start at -1, so the first progress check does nothing.
            char trennzeichen = ';';
            int letztePosition = -1;
            int letzteZeile = -1;
            int textStart = 0;

            try
            {
                AnalyseResultat ergebnis = Initialisieren(ref pruefung, deklaration, ref textStart);
                if (ergebnis != AnalyseResultat.BisherKeinFehler)
                {
                    return ergebnis;
                }

                fertig = false;

                // A start past the text skips the loop, but the end and the record are still
                // written.
                if (CurrentLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                {
                    while (!fertig)
                    {
                        try
                        {
                            // Blank lines are skipped, and running past the last one ends the
                            // statement.
                            if (this.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(CurrentLine).Trim().Length > 0)
                            {
                                try
                                {
                                    // The progress guard compares with the previous pass before
                                    // this pass records its own start.
                                    FortschrittSicherstellen(letzteZeile, letztePosition);
                                    letzteZeile = CurrentLine;
                                    letztePosition = CurrentColumn;

                                    // PruefReihenfolge lists the steps that a recheck level runs;
                                    // a step is skipped when it is not listed for pruefung.
                                    if (PruefReihenfolge[pruefung].Contains(ErneutUeberpruefEnum.DeklarationsSymbol))
                                    {
                                        // Each pass starts with no description, so one read for an
                                        // earlier symbol is not carried over.
                                        PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                                        DeklarationsSymbolSuchen(ref symbolGueltig, ref trennzeichen);

                                        if (!fertig && NeueÜberPrüfungRetrun(pruefung, ErneutUeberpruefEnum.DeklarationsSymbol, zeile, deklaration.DeklarationsSystemNameUndDeklarationen, trennzeichen))
                                        {
                                            return AnalyseResultat.UpdatePoint;
                                        }

                                        // When the symbol search ended the statement, all parts
                                        // are cleared and PositionLetzteDeklaration is set
                                        // relative to the system-word line: at the declaration
                                        // word if one was met, otherwise at the cursor.
                                        if (fertig)
                                        {
                                            PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                                            PositionElementeDefinitionsStart = new Tuple<int, int>(-1, -1);
                                            PositionElementeDefinitionsEnde = new Tuple<int, int>(-1, -1);
                                            StartPosition = new Tuple<int, int>(-1, -1);
                                            EndPosition = new Tuple<int, int>(-1, -1);

                                            if (deklarationsWortGefunden)
                                            {
                                                PositionLetzteDeklaration = new Tuple<int, int>(positionDeklarationsWort.Item1 - zeileSystemNameAbs, positionDeklarationsWort.Item2);
                                            }
                                            else
                                            {
                                                PositionLetzteDeklaration = new Tuple<int, int>(CurrentLine - zeileSystemNameAbs, CurrentColumn);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1606a", uebergabe, Severity.Normal, false);
                                    return AnalyseResultat.Error;
                                }

                                try
                                {
                                    // A set definition is looked for only while the cursor is
                                    // still on the symbol line.
                                    if (PruefReihenfolge[pruefung].Contains(ErneutUeberpruefEnum.SetDefinitionStart) && !fertig && CurrentLine == zeileDeklarationsSymbol)
                                    {
                                        SetDefinitionSuchen(ref trennzeichen);
                                        // A statement that ended inside the set definition has no
                                        // description or element block.
                                        if (fertig)
                                        {
                                            PositionDescriptionStartEnde = new Tuple<int, int, int>(-1, -1, -1);
                                            PositionElementeDefinitionsStart = new Tuple<int, int>(-1, -1);
                                            PositionElementeDefinitionsEnde = new Tuple<int, int>(-1, -1);
                                        }
                                    }

                                    if (PruefReihenfolge[pruefung].Contains(ErneutUeberpruefEnum.Description) && !fertig)
                                    {
                                        BeschreibungSuchen(ref trennzeichen);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1606b", uebergabe, Severity.Normal, false);
                                    return AnalyseResultat.Error;
                                }

                                try
                                {
                                    if (!fertig)
                                    {
                                        ElementDefinitionSuchen(uebergabe, ref trennzeichen);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1606c", uebergabe, Severity.Normal, false);
                                    return AnalyseResultat.Error;
                                }

                                // A semicolon from any step ends the statement after this pass.
                                if (trennzeichen == ';')
                                {
                                    fertig = true;
                                }

                                // Only a valid, non-empty symbol is stored; its element bounds are
                                // then nulled for the next symbol, and the remaining passes of a
                                // recheck analyse the whole declaration.
                                if (symbolGueltig && deklarationsSymbolName != "")
                                {
                                    try
                                    {
                                        DeklarationHinzufuegen(trennzeichen);
                                        PositionElementeDefinitionsStart = null;
                                        PositionElementeDefinitionsEnde = null;
                                        if (pruefung != ErneutUeberpruefEnum.Initialisierung)
                                        {
                                            pruefung = ErneutUeberpruefEnum.GanzeDeklaration;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1606e", uebergabe, Severity.Normal, false);
                                        return AnalyseResultat.Error;
                                    }
                                }

                                // After a '(' or '\n' separator, the loop continues at column 0 of
                                // the next line while the statement is open.
                                if (trennzeichen == '(' || trennzeichen == '\n')
                                {
                                    if (CurrentLine <= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && !fertig)
                                    {
                                        CurrentLine++;
                                        CurrentColumn = 0;
                                    }
                                }

                                // Otherwise the cursor stays on this line unless it stands at the
                                // line's end.
                                if (!fertig)
                                {
                                    fertig = IstDateiendeErreicht();
                                }
                            }
                            else
                            {
                                CurrentLine++;
                                CurrentColumn = 0;
                                if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                                {
                                    fertig = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1606", uebergabe, Severity.Normal, false);
                            return AnalyseResultat.Error;
                        }

                        if (CurrentLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                        {
                            fertig = true;
                        }
                    }
                }

                try
                {
                    // After the loop, the end is set past trailing blank lines, and the system
                    // record is built from the collected declarations.
                    DeklarationsEndeSetzen();
                    DeklarationsDatenSchreiben(pruefung, ErneutUeberpruefEnum.Initialisierung, null, zeile, ref deklaration.DeklarationsSystemNameUndDeklarationen, trennzeichen, AnalyseResultat.Semikolon);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1607", uebergabe, Severity.Normal, false);
                    return AnalyseResultat.Error;
                }

                // With no declaration stored, a declaration word met on the way gives
                // SystemNameGefunden, with a new record placed in deklaration; without such a word
                // the run returns Error.
                if (deklarationenInSystemzeile.Count == 0)
                {
                    if ((object)positionDeklarationsWort != null)
                    {
                        wortLaenge = deklarationsWortLaenge;
                    }

                    if (deklarationsWortGefunden)
                    {
                        if (deklarationenInSystemzeile.Count == 0)
                        {
                            DeklarationsEndeSetzen();
                            DeklarationsSystemNameUndDeklarationenStruct systemDaten = new DeklarationsSystemNameUndDeklarationenStruct(zeileSystemNameAbs, PositionSystemName, PositionDeklarationsEnde, symbolTyp, SystemName, deklarationenInSystemzeile, AnalyseResultat.SystemNameGefunden);
                            deklaration = new DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct(systemDaten, deklaration.DeklarationsPosition, deklaration.DeklarationsInformation, SystemName);
                        }
                        return AnalyseResultat.SystemNameGefunden;
                    }

                    return AnalyseResultat.Error;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1608", uebergabe, Severity.Normal, false);
                return AnalyseResultat.Error;
            }

            // For a run that stored declarations, the length of a declaration word, if one was
            // met, is still handed back.
            if ((object)positionDeklarationsWort != null)
            {
                wortLaenge = deklarationsWortLaenge;
            }

            return AnalyseResultat.Semikolon;
        }
    }
}
