using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GmsManager;

namespace CodeCompletion
{
    internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
    {
        /// <summary>Whether the whole statement is only the last word typed.</summary>
        internal enum StatementWordMatch
        {
            Identisch,
            NichtIdentisch
        }

        // Symbol data of the compiled base file: GDFIBCLE… for the names and elements, ILMODNEF…
        // for the declaration parts.
        private LanguageData.GdxSymbolData GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM;
        private LanguageData.GdxSymbolData ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF;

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
        internal SuggestionProvider(TextEditing.HighlightedDocumentTab quelle)
        {
            EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = quelle;
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM = new Eto.Forms.UITimer();
            HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Elapsed += new EventHandler<EventArgs>(PDFICPBFNOENEDMABNPACBLMECIBEJANINAA);
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA = new Eto.Forms.UITimer();
            FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Elapsed += new EventHandler<EventArgs>(GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK);
        }

        /// <summary>Starts a suggestion pass for the editor: state taken over, the check timer started.</summary>
        internal int EAJMIFPFHLACIGHEPFIMPEIPNMBKOLLFMPCB(TextEditing.HighlightedDocumentTab quelle)
        {
            return VorbereitenUndInitialisieren(quelle);
        }

        /// <summary>
        /// Continues the pass after a further keystroke: the editor's new state is taken over and
        /// the check timer restarted, so the list follows the text typed since.
        /// </summary>
        internal void CCMCHNPHFKOGGECGPONEPOJEMKAJKICLAMKC(TextEditing.HighlightedDocumentTab quelle)
        {
            VorbereitenUndInitialisieren(quelle);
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
    }
}
