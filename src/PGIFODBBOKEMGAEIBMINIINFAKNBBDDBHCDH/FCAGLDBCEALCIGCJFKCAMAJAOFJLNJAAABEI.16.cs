using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB;
using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;
using GmsManager;

namespace PGIFODBBOKEMGAEIBMINIINFAKNBBDDBHCDH
{
    internal partial class FCAGLDBCEALCIGCJFKCAMAJAOFJLNJAAABEI : GmsManager.Base
    {
        // Numbers in the GDX reports are formatted with the invariant culture, so the decimal
        // point and the group separator of the format strings are '.' and ','.
        private static readonly System.Globalization.CultureInfo KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP = System.Globalization.CultureInfo.InvariantCulture;
        // Lines above and below a key-term hit that are looked at for the other terms.
        private const int JOEKKBFPMKIKBEPEPALJFLENKDKCCFOGLOFD = 2;
        // Whole-word matches a term needs in the joined block before its lines are looked at.
        private const int GEKDFHDKEMFJFNDCBICMPPBEPDLAMIFGFOHD = 1;
        // Files of the project folder left out of the text search: data, binaries and images.
        private static readonly HashSet<string> AuszuschliessendeExtensionsGetFiles = new HashSet<string> { ".gdx", ".g00", ".exe", ".dll", ".zip", ".gz", ".pdf", ".png", ".jpg", ".bmp", ".gif", ".ico", ".xls", ".xlsx", ".doc", ".docx", ".db" };

        // The GDX symbol data being searched, the panel holding the search bar.
        internal CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        internal Eto.Forms.Panel LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO;

        // The GDX editor of the main form with its open files, and its view holding the tabs,
        // the "Search Results" page and the GDX results panel.
        private ZALTARIA.DAPJFMNGIEOBGAPENPIBNJMMCEFEIMKKAPGF IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
        private ZALTARIA.JPFDCFJIKOIKIFNCGGGGEBMIKPIDIBFKENAE HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK() => IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FCAGLDBCEALCIGCJFKCAMAJAOFJLNJAAABEI(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG = 1000;
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.DoWork += HGMIIJGMMEOCBILOIDMHMCIECMKHCOPMJCDI;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.DoWork += StartSearch;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.ProgressChanged += MHCCIICJIJEFIOADEFEHKPHKIDMMCLIJBFHH;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.RunWorkerCompleted += PAAMCNCBLCOFNNFFGHEHIONEJDEEPBMOJHHC;
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP = new Eto.Forms.UITimer { Interval = 0.3 };
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP.Elapsed += OBJMFONIEBHHAODLOEMOAHPDBAMCJDNLIMBC;
            NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA = new Eto.Forms.UITimer { Interval = 1.0 };
            NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA.Elapsed += ANDJNFEGOIKCLAIKGOEDHGFLHPHEALLKPNEL;
            FOECDHCCOCLNECKDJJCDJENEPJJDAHOONLDI = new Eto.Forms.UITimer { Interval = 0.1 };
        }

        /// <summary>
        /// A symbol-bar button: the image named imageKey, placed in the layout at (column, row),
        /// column moved on by one; marked when it starts as the current choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE AIFMLNIDGLDIJFLAKICDECKINDKHFPHIKKBM(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE owner, Eto.Forms.TableLayout layout, int row, ref int column, int height, int width, string imageKey, string toolTip, bool marked, EventHandler<EventArgs> clickHandler)
        {
            JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE button = new JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE { Image = ImageAndFontBase.SymbolLeistenImages[imageKey], Height = height, Width = width, ToolTip = toolTip, BackgroundColor = Eto.Drawing.SystemColors.ControlLight };
            button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(marked);
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += clickHandler;
            layout.Add(button, column++, row);
            return button;
        }

        /// <summary>
        /// Splits the search text into key words, all of which a line must hold, and value words
        /// ("-word"), which exclude a line; terms are separated by blanks and a quoted phrase
        /// stays one term. A text of one plain term gives that term as the only key word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IJJNALKFFLIBABPPIMFOEECFGKJKFHIBLCPK(string searchText)
        {
            EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string>();
            JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE = new List<string>();
            foreach (Match term in Regex.Matches(searchText, "(-?)\"([^\"]+)\"|(-?)(\\S+)"))
            {
                bool excluded = term.Groups[1].Value == "-" || term.Groups[3].Value == "-";
                string word = term.Groups[2].Success ? term.Groups[2].Value : term.Groups[4].Value;
                if (word.Length == 0)
                    continue;
                (excluded ? JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE : EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO).Add(word);
            }
        }

        /// <summary> Whether a GDX cell holds the search text, with the case and whole-word options. </summary>
        private bool IsGdxHit(string cell)
        {
            if (string.IsNullOrEmpty(cell) || LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length == 0)
                return false;
            if (BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF)
                return Regex.IsMatch(cell, "(?<=^|\\W)" + Regex.Escape(LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB) + "(?=\\W|$)", LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC ? RegexOptions.None : RegexOptions.IgnoreCase);
            return cell.IndexOf(LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        /// <summary> Stops the report when the worker is cancelled. </summary>
        private static bool NotCancelled(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args)
        {
            if (!worker.CancellationPending)
                return true;
            args.Cancel = true;
            return false;
        }

        /// <summary>
        /// Row headers of one block: the row keys of rows startRow..endRow, each with the hits
        /// reported like the column headers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FMFACFPJCAONLNADPLHAAOMJAALIJIGONMPK(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args, DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO grid, int startRow, int endRow, int visibleCount)
        {
            int[][] rowIndices = grid.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Row, startRow, endRow, visibleCount, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            string[] headerCells;
            string title;
            List<int> columnWidths;
            if (!JGPCBGLHFIKDILIFHPCEPELLLNFEHLFJJNDI(worker, ref args, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, rowIndices, out headerCells, out title, out columnWidths))
            {
                return false;
            }
            return DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, "Row", title, headerCells, columnWidths, startRow, -1);
        }

        /// <summary>
        /// Header texts of the rows or columns given by their key indices: per entry the element
        /// names of its dimensions joined by '.', the value dimension shown by its attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool JGPCBGLHFIKDILIFHPCEPELLLNFEHLFJJNDI(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args, List<string> elementNames, int[] dimensions, int valueDimension, int[][] keyIndices, out string[] headerCells, out string title, out List<int> columnWidths)
        {
            int count = keyIndices.Length == 0 ? 0 : keyIndices[0].Length;
            string[] headers = new string[count];
            for (int entry = 0; entry < count; entry++)
            {
                string[] parts = new string[dimensions.Length];
                for (int dimension = 0; dimension < dimensions.Length; dimension++)
                {
                    int key = keyIndices[dimension][entry];
                    parts[dimension] = dimensions[dimension] == valueDimension ? ((GmsManager.bratezaLMUpLoEnum)key).ToString() : elementNames[key];
                }
                headers[entry] = string.Join(".", parts);
                if (worker.CancellationPending)
                {
                    headerCells = null; title = null; columnWidths = null;
                    return NotCancelled(worker, ref args);
                }
            }
            return HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(worker, ref args, new string[][] { headers }, out headerCells, out title, out columnWidths);
        }

        /// <summary>
        /// Lines of the given columns: each cell padded to its column's widest entry, columns
        /// parted by two blanks. The title is the name of what is searched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args, string[][] columns, out string[] cells, out string title, out List<int> columnWidths)
        {
            int rows = columns.Length == 0 ? 0 : columns.Max(column => column.Length);
            columnWidths = columns.Select(column => column.Length == 0 ? 0 : column.Max(cell => (cell ?? "").Length)).ToList();
            cells = new string[rows];
            title = MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM;
            for (int row = 0; row < rows; row++)
            {
                string[] parts = new string[columns.Length];
                for (int column = 0; column < columns.Length; column++)
                {
                    parts[column] = (row < columns[column].Length ? columns[column][row] ?? "" : "").PadRight(columnWidths[column]);
                }
                cells[row] = string.Join("  ", parts).TrimEnd();
            }
            return NotCancelled(worker, ref args);
        }

        /// <summary>
        /// Reports the hits among row/column headers (rowIndex -1; kind "Row" or "Column",
        /// numbered from first) or among the values of column rowIndex from row first on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args, string kind, string title, string[] cells, List<int> columnWidths, int first, int rowIndex)
        {
            for (int index = 0; index < cells.Length; index++)
            {
                if (!IsGdxHit(cells[index]))
                    continue;
                if (rowIndex == -1)
                    MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC.Add(new GDXColRowLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN++, kind, first + index, cells[index]));
                else
                    CGGNMFLJCKPKJAPBGOBHENGDPOIBKKCOBNDE.Add(new GDXValueLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN++, rowIndex, first + index, cells[index]));
                if (!NotCancelled(worker, ref args))
                    return false;
            }
            return NotCancelled(worker, ref args);
        }

        /// <summary>
        /// Reports the hits among entries first..count-1 of a symbol list column of file
        /// folderFile; the hit names the symbol (or element) of its row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH worker, ref DoWorkEventArgs args, string folderFile, string kind, string title, string[] cells, string[] names, List<int> columnWidths, int first, int count)
        {
            for (int index = first; index < count && index < cells.Length; index++)
            {
                if (!IsGdxHit(cells[index]))
                    continue;
                PNOOEHGGLFHMIAHJIEKFDOHAOFFMBBGNKOLJ.Add(new GDXSymbolLstSuchWortStartEndeZeileNummerKlasse(MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN++, folderFile, index, names[index], kind, cells[index]));
                if (!NotCancelled(worker, ref args))
                    return false;
            }
            return NotCancelled(worker, ref args);
        }
    }
}
