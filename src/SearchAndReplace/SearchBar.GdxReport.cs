/*
 * Background-worker steps of SearchBar that build report tables from symbol data and hand them to
 * shared formatting and output helpers. A column report fetches index arrays from a grid, builds
 * header cells, a title and widths, then outputs them. A value report walks a grid column by
 * column in row chunks and turns each fetched row into Y/N cells for sets or formatted numbers
 * otherwise. A symbol report builds symbol, domain and element columns for each requested name,
 * either from a cached page or by reading through a GdxReaderWriter. Every step returns false as
 * soon as a helper fails or cancellation is seen, and the callers shown here pass that false
 * straight up.
 */
using SearchAndReplace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GdxFileAccess;
using SymbolValues;
using AppShell;
using ZALTARIA;
using SymbolViews;
using LanguageData;
using VALDAREN;
using GmsManager;

namespace SearchAndReplace
{
    // Code to Background-Worker
    // Code nachdem der Background-Worker im eigenenen Task laeuft, kann hier alles abgearbeitet werden (es entfaellt die Invoke-Kontruktionen).

    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Builds a column report for startColumn to endColumn: the grid supplies per-column index
        /// arrays, JGPC... turns them into header cells, a title and widths, and the output helper
        /// gets the label "Column", startColumn as line number and -1 as row index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AMHMOAICKIEDKLJFFKOJJLPMNKNCPJBCBBHM(TimedWorker worker, ref DoWorkEventArgs args, SymbolValueTable grid, int startColumn, int endColumn, int visibleCount)
        {
            int[][] columnIndices = grid.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, startColumn, endColumn, visibleCount, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            string[] headerCells;
            string title;
            List<int> columnWidths;
            if (!JGPCBGLHFIKDILIFHPCEPELLLNFEHLFJJNDI(worker, ref args, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, columnIndices, out headerCells, out title, out columnWidths))
            {
                return false;
            }
            // Unlike ReportValueRow, no real row index exists here, so -1 is passed in its place.
            return DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, "Column", title, headerCells, columnWidths, startColumn, -1);
        }

        /// <summary>
        /// Picks one of three format fields by magnitude and applies the shared composite format
        /// string with that field as argument 0 and the value as argument 1. Example: 999.5 uses
        /// the first, -1500 uses the second because the test is on the absolute value, and 2e11
        /// uses the third. The fields are assigned at the start of the value report, so values
        /// formatted before that see whatever the fields held earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FormatNumericValue(double value)
        {
            if (GmsManager.MathBase.Abs(value) < 1000d)
            {
                return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, value);
            }
            if (GmsManager.MathBase.Abs(value) < 1e+11)
            {
                return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, value);
            }
            return string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC, value);
        }

        /// <summary>
        /// Turns one fetched row of values into text cells, wraps them as a single-column jagged
        /// array for HHDP... to size and title, then outputs them with an empty label. Returns
        /// false if either helper fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReportValueRow(TimedWorker worker, ref DoWorkEventArgs args, double[] values, int rowIndex, int lineNumber)
        {
            string[] cells = new string[values.Length];
            if (FDGOALBEGMLBBLOPLFMNAHGOFLECBPKOOMEE.SymbolTyp == GmsManager.SymbolTypen.Set)
            {
                for (int index = 0; index < values.Length; index++)
                {
                    // Exact comparison with zero: [0, 2.5, 1e-20] becomes N, Y, Y, so any nonzero
                    // value, however small, counts as a member.
                    cells[index] = values[index] == 0d ? "N" : "Y";
                }
            }
            else
            {
                for (int index = 0; index < values.Length; index++)
                {
                    cells[index] = FormatNumericValue(values[index]);
                }
            }
            string[] formattedCells;
            string title;
            List<int> columnWidths;
            if (!HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(worker, ref args, new string[][] { cells }, out formattedCells, out title, out columnWidths))
            {
                return false;
            }
            return DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, "", title, formattedCells, columnWidths, lineNumber, rowIndex);
        }

        /// <summary>
        /// Value report for columns startColumn up to but excluding columnEnd, each over rows 0 to
        /// lastRow. The visible area is read first, the number formats are set next, and the
        /// combination position is worked out before the loop, since every chunk fetch takes and
        /// updates these values by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EKCENNAKGPMOCAIBCHOBOFDNKHIHNKIMOPOK(TimedWorker worker, ref DoWorkEventArgs args, SymbolValueTable grid, int startColumn, int startRow, int lastRow, int columnEnd)
        {
            bool rowFlag = false;
            // True when the grid's key is absent from ShowCombinationsHash. The same test at the
            // if below decides whether position is computed from combination indices or stays at
            // startColumn.
            bool skipCombinations = !GmsManager.Base.ShowCombinationsHash.Contains(grid.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
            bool combinationFlag = false;
            int[] visibleColumns;
            int[] combinationIndices = null;
            List<int[]> rowIndices = new List<int[]>();
            List<double[]> rowValues = new List<double[]>();
            int position = startColumn;
            int areaIndex = -1;
            int areaStart;
            int areaCount;
            int areaOffset;
            int areaEnd;
            grid.NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.SichtbarerBereich, out areaStart, out areaCount, out areaOffset, out areaEnd, ref areaIndex, out visibleColumns);
            // Fills the three format fields that FormatNumericValue reads, so it has to run before
            // the first ReportValueRow call below.
            GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN(), false, out JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, out EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, out DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC);
            if (GmsManager.Base.ShowCombinationsHash.Contains(grid.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                position = grid.MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(startColumn, visibleColumns, ref combinationIndices, ref combinationFlag);
            }
            for (int column = startColumn; column < columnEnd; column++)
            {
                int row = 0;
                // FIIE... is the chunk size and must be positive for row to advance. Example with
                // chunk size 100 and lastRow 250: the chunks are rows 0 to 100, 101 to 200 and 201
                // to 250, and the loop then stops at row 301.
                int chunkEnd = lastRow < FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG ? lastRow : FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;
                while (row <= lastRow)
                {
                    // A new list for each chunk, so each progress report carries only the items
                    // gathered during that chunk.
                    CGGNMFLJCKPKJAPBGOBHENGDPOIBKKCOBNDE = new List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse>();
                    int rowEnd = GmsManager.MathBase.Min(chunkEnd, lastRow);
                    // Fetches rows row to rowEnd of this column. Area values, position and the
                    // combination state are passed by reference and carry over from chunk to
                    // chunk.
                    grid.CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref visibleColumns, column, areaOffset, areaStart, row, rowEnd, false, null, areaCount, ref position, ref skipCombinations, ref rowFlag, ref combinationFlag, ref combinationIndices, ref rowIndices, ref rowValues);
                    // rowValues is indexed by the column number here. The column is passed as the
                    // row index and the chunk's first row as the line number.
                    if (!ReportValueRow(worker, ref args, rowValues[column], column, row))
                    {
                        return false;
                    }
                    row = chunkEnd + 1;
                    if (row <= lastRow)
                    {
                        // When another chunk follows for this column, the entry added last is
                        // removed before the next fetch appends again.
                        rowValues.RemoveAt(rowValues.Count - 1);
                    }
                    // Progress is the chunk end, which can exceed lastRow on the final chunk (300
                    // in the example). ToList hands the worker a copy of the list.
                    worker.ReportProgress(chunkEnd, CGGNMFLJCKPKJAPBGOBHENGDPOIBKKCOBNDE.ToList());
                    chunkEnd += FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns every entry of the reader's list after the first. Example: [a, b, c] gives [b,
        /// c]. An empty list makes GetRange throw, because the count becomes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetElementNames(GdxReaderWriter reader, string symbolName, out string[] elementNames)
        {
            elementNames = reader.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.GetRange(1, reader.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1).ToArray();
        }

        /// <summary>
        /// Symbol report. The worker argument is an object array whose element 2 is the list of
        /// symbol names. For each name it sets the current-name field and a new result list, builds
        /// the three columns, formats and outputs each one, then reports 100 with that list and
        /// checks for cancellation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ICILHOPGJOLOFJEAJPKDMEGNOAABPGHHJBAD(TimedWorker worker, ref DoWorkEventArgs args)
        {
            List<string> symbolNames = (List<string>)((object[])args.Argument)[2];
            for (int symbolIndex = 0; symbolIndex < symbolNames.Count; symbolIndex++)
            {
                string symbolName = symbolNames[symbolIndex];
                MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM = symbolName;
                PNOOEHGGLFHMIAHJIEKFDOHAOFFMBBGNKOLJ = new List<GmsManager.GDXSymbolLstSuchWortStartEndeZeileNummerKlasse>();
                string[] symbolColumn;
                string[] domainColumn;
                string[] elementColumn;
                // A page already held in the dictionary under this name is used directly, and the
                // file is not read.
                if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(symbolName))
                {
                    GdxPage symbolData = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[symbolName];
                    GdxSymbolData symbolInfo = symbolData.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
                    symbolColumn = new string[symbolInfo.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count];
                    domainColumn = new string[symbolInfo.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count];
                    elementColumn = symbolData.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.GetRange(1, symbolData.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1).ToArray();
                    int row = 0;
                    // Both arrays are sized by this dictionary's count, so the row counter fills
                    // them in enumeration order and matches exactly.
                    foreach (GmsManager.BratezaSymbolVereinfachtStruct symbol in symbolInfo.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
                    {
                        symbolColumn[row] = symbol.SymbolNameNoUpper;
                        if (symbol.Domains != null)
                        {
                            StringBuilder domains = new StringBuilder();
                            for (int domainIndex = 0; domainIndex < symbol.Domains.Length; domainIndex++)
                            {
                                string domain = symbol.Domains[domainIndex];
                                domains.Append(symbolInfo.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(domain) ? symbolInfo.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[domain].SymbolNameNoUpper : domain);
                                if (domainIndex < symbol.Domains.Length - 1)
                                {
                                    domains.Append(",");
                                }
                            }
                            domainColumn[row] = domains.ToString();
                        }
                        else
                        {
                            domainColumn[row] = "";
                        }
                        row++;
                    }
                }
                else
                {
                    // Without a cached page the name is read through a new reader on the stored
                    // path, and any error other than none aborts the whole report.
                    GdxReaderWriter reader = new GdxReaderWriter(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
                    if (reader.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(symbolName, symbolName, true) != GmsManager.ErrorType.none)
                    {
                        return false;
                    }
                    // The element column skips the first entry of the reader's list, the same way
                    // the cached path does.
                    GetElementNames(reader, symbolName, out elementColumn);
                    if (worker.CancellationPending)
                    {
                        return false;
                    }
                    symbolColumn = new string[reader.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count];
                    domainColumn = new string[reader.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count];
                    for (int row = 0; row < reader.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count; row++)
                    {
                        GmsManager.BratezaSymbolVereinfachtStruct symbol = reader.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[row];
                        symbolColumn[row] = symbol.SymbolNameNoUpper;
                        // On this path the domains are joined as they stand, with no lookup of
                        // symbol names.
                        domainColumn[row] = symbol.Domains == null ? "" : string.Join(",", symbol.Domains);
                        if (worker.CancellationPending)
                        {
                            return false;
                        }
                    }
                }

                string[] cells;
                string title;
                List<int> columnWidths;
                if (!HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(worker, ref args, new string[][] { symbolColumn }, out cells, out title, out columnWidths))
                {
                    return false;
                }
                if (!DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, symbolName, "Symbol", title, cells, symbolColumn, columnWidths, 0, symbolColumn.Length))
                {
                    return false;
                }
                if (!HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(worker, ref args, new string[][] { domainColumn }, out cells, out title, out columnWidths))
                {
                    return false;
                }
                // The domain table is also output with symbolColumn as its second array, not
                // domainColumn.
                if (!DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, symbolName, "Domains", title, cells, symbolColumn, columnWidths, 0, domainColumn.Length))
                {
                    return false;
                }
                if (!HHDPEFOOOAADIDGCILNIHDCBKGAGPBIKDFBK(worker, ref args, new string[][] { elementColumn }, out cells, out title, out columnWidths))
                {
                    return false;
                }
                if (!DBPCNBEKLIJGIFMCGPOJFCAJKMMBDBPFPOFP(worker, ref args, symbolName, "Element", title, cells, elementColumn, columnWidths, 0, elementColumn.Length))
                {
                    return false;
                }
                // 100 is reported once for every symbol and carries the list that was started for
                // that symbol.
                worker.ReportProgress(100, PNOOEHGGLFHMIAHJIEKFDOHAOFFMBBGNKOLJ);
                if (worker.CancellationPending)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
