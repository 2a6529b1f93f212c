using System.Collections.Generic;
using System.IO;
using GmsManager;
using AppShell;
using GdxFileAccess;

namespace GdxFiles
{
    /// <summary>
    /// The program's GDX reader/writer MFMHP… under the readable names the merge uses.
    /// </summary>
    internal class GdxFile : GdxReaderWriter
    {
        internal GdxFile(MainForm mainForm) : base(mainForm) { }

        internal string FilePath => JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
        internal int BufferSize => FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
        internal List<string> UelList => MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        internal Dictionary<string, BratezaSymbolVereinfachtStruct> SymbolDict => BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
        internal List<BratezaSymbolVereinfachtStruct> SymbolList => GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO;
        internal bool HasDomainInfo { get => DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA; set => DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA = value; }
        internal HashSet<string> DomainNames { get => CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ; set => CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ = value; }
        internal string[] ElementTexts { get => PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ; set => PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ = value; }
        internal bool WriteFailed { get => LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI; set => LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = value; }
        internal int[] RecordTextIndices { get => OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC; set => OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC = value; }
        internal long ElementTextPosition => ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD;
        internal long DomainData => DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG;
        internal long SymbolInfoData => BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;

        internal ErrorType ReadFile(string filePath, string label, bool showMessages) => FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(filePath, label, showMessages);
        internal ErrorType ReadSymbolValues(string symbolName, out int[][] records, out double[][] values) => ReadSymbolRecords(symbolName, out records, out values);
        internal ErrorType ReadElementTexts(FileStream stream, long position) => ReadUelTable(stream, position);
        // The merge's label list holds the value slot at 0, which UpdateUels puts in itself.
        internal ErrorType WriteUels(FileStream stream, List<string> uels, bool checkDuplicates, bool insertData) => UpdateUels(stream, uels.GetRange(1, uels.Count - 1), checkDuplicates, insertData);
        internal ErrorType WriteSymbol(FileStream stream, string symbolName, string symbolText, SymbolTypen symbolType, SymbolTypenSpezifizierungen typeSpecification, string[] domains,
            int[][] firstIndices, int[][] secondIndices, double[][] values, bool insertData, bool updatePointers)
            => AddSymbolData(stream, symbolName, symbolText, symbolType, typeSpecification, domains, firstIndices, secondIndices, values, insertData, updatePointers);
        internal ErrorType WriteDomains(FileStream stream, long position) => IJMGMKOAJBNFIKNENKPLJNGNGMHHOLAFFLKA(stream, position);
        internal ErrorType WriteSymbolInfo(FileStream stream, long position, bool insertIntoExisting) => WriteSymbolSection(stream, position, insertIntoExisting);
    }
}
