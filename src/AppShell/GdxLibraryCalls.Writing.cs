using System.Collections.Generic;
using System.Linq;
using GmsManager;
using GdxFileAccess;

namespace AppShell
{
    // The calls a symbol is copied or rewritten with (symbol information, label registration,
    // record writing, domains, aliases), in the shape of the GDX library.
    internal partial class GdxLibraryCalls
    {
        // Labels registered for the file being written, by label number (entry 0 the value slot).
        private List<string> registered;
        // Records given to DataWrite for the started symbol; the symbol itself is written at
        // DataWriteDone, once its records are complete.
        private List<int[]> writeKeys;
        private List<double[]> writeValues;
        private BratezaSymbolVereinfachtStruct done;
        private int[][] doneKeys;
        private double[][] doneValues;

        // Symbol count and label count of the file read.
        internal int SystemInfo(ref int symbolCount, ref int uelCount)
        {
            if (Gdx == null)
                return (int)ErrorType.FileError;
            symbolCount = Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count - 1;
            uelCount = Gdx.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1;
            return 0;
        }

        // Name, dimension and type (as the file stores it: 0 set … 4 alias) of a symbol number.
        internal int SymbolInfo(int symbolNr, ref string name, ref int dimension, ref int type, bool upper)
        {
            if (Gdx == null || symbolNr < 0 || symbolNr >= Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count)
                return (int)ErrorType.FileError;
            BratezaSymbolVereinfachtStruct symbol = Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolNr];
            name = symbol.SymbolNameNoUpper;
            dimension = symbol.SymbolTyp == SymbolTypen.BRATEZAAlias ? 0 : symbol.Domains.Length;
            type = GdxReaderWriter.PHKAOBAIJKCJDJMHOCLOCCGIOEOFOOGAMAPF[symbol.SymbolTyp];
            return 0;
        }

        // Record count, user info (variable or equation type) and text of a symbol number; an
        // alias's text names the symbol it stands for last, as the library gives it.
        internal int SymbolInfoX(int symbolNr, ref int recordCount, ref int userInfo, ref string text)
        {
            if (Gdx == null || symbolNr < 0 || symbolNr >= Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count)
                return (int)ErrorType.FileError;
            BratezaSymbolVereinfachtStruct symbol = Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolNr];
            recordCount = symbol.NrRecs;
            userInfo = GdxReaderWriter.LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC.FirstOrDefault(p => p.Value == symbol.SymbolTypenSpezifizierung).Key;
            text = symbol.SymbolTyp == SymbolTypen.BRATEZAAlias ? "Aliased with " + symbol.Domains[0] : symbol.SymbolDescription;
            return 0;
        }

        // Domains of a symbol number.
        internal int SymbolGetDomainX(int symbolNr, ref string[] domains, bool upper)
        {
            if (Gdx == null || symbolNr < 0 || symbolNr >= Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count)
                return (int)ErrorType.FileError;
            domains = (string[])Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolNr].Domains.Clone();
            return 0;
        }

        // Domains of the symbol whose records are done; the file keeps them with the symbol, so
        // it is written now. A symbol written before keeps the domains it has.
        internal int SymbolSetDomainX(int symbolNr, string[] domains)
        {
            if (Gdx == null || symbolNr < 1)
                return (int)ErrorType.FileError;
            if (done != null && symbolNr == Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count + 1 && domains.Length == done.Domains.Length)
            {
                done.Domains = domains;
                return WriteDone();
            }
            BratezaSymbolVereinfachtStruct symbol = Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values.FirstOrDefault(s => s.SymbolNr == symbolNr);
            return symbol != null && domains.SequenceEqual(symbol.Domains) ? 0 : (int)ErrorType.FileError;
        }

        // Writes the symbol whose records are done, if one waits for its domains.
        private int WriteDone()
        {
            if (done == null)
                return 0;
            BratezaSymbolVereinfachtStruct symbol = done;
            done = null;
            return (int)Gdx.AddSymbolData(stream, symbol.SymbolNameNoUpper, symbol.SymbolDescription, symbol.SymbolTyp, symbol.SymbolTypenSpezifizierung,
                symbol.Domains, doneKeys, null, doneValues, true, true);
        }

        // The reader does not take in the acronym section, so a file read here has none to copy.
        internal int AcronymCount() => 0;

        internal int AcronymGetInfo(int nr, ref string name, ref string text, ref int index) => (int)ErrorType.FileError;

        internal int AcronymAdd(string name, string text, int index) => (int)ErrorType.FileError;

        // Label registration: the labels are numbered as given and written together when done.
        internal int UelRegisterMapStart()
        {
            if (stream == null)
                return (int)ErrorType.FileError;
            registered = new List<string> { Base.ValueName };
            return 0;
        }

        internal int UelRegisterMap(int uelNr, string uel)
        {
            if (registered == null || uelNr < 1)
                return (int)ErrorType.FileError;
            while (registered.Count <= uelNr)
                registered.Add(null);
            registered[uelNr] = uel;
            return 0;
        }

        // The labels move the sections behind them; the header with the moved pointers is
        // written last.
        internal int UelRegisterDone()
        {
            if (registered == null || registered.Skip(1).Any(uel => uel == null))
                return (int)ErrorType.FileError;
            List<string> labels = registered.Skip(1).ToList();
            registered = null;
            ErrorType result = Gdx.UpdateUels(stream, labels, true, true);
            return (int)(result != ErrorType.none ? result : Gdx.UpdatePointers(stream, PointerPositionEnum.DataPointer, 0L, true));
        }

        // Start a symbol whose records follow through DataWrite.
        internal int DataWriteStart(string name, string text, int dimension, int type, int userInfo)
        {
            if (WriteDone() != 0)
                return (int)ErrorType.FileError;
            writeKeys = new List<int[]>();
            writeValues = new List<double[]>();
            return FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK(name, text, dimension, type, userInfo);
        }

        // One record: its label numbers and values.
        internal int DataWrite(int[] keys, double[] values)
        {
            if (pending == null || writeKeys == null)
                return (int)ErrorType.FileError;
            writeKeys.Add((int[])keys.Clone());
            writeValues.Add((double[])values.Clone());
            return 0;
        }

        // The records of the started symbol are complete: ordered by their labels as the file keeps
        // them, the symbol waits for its domains (SymbolSetDomainX), the next symbol or the close.
        internal int DataWriteDone()
        {
            if (pending == null || writeKeys == null)
                return (int)ErrorType.FileError;
            BratezaSymbolVereinfachtStruct symbol = pending;
            pending = null;
            int dimension = symbol.Domains.Length;
            int[] order = Enumerable.Range(0, writeKeys.Count).ToArray();
            System.Array.Sort(order, (x, y) =>
            {
                for (int d = 0; d < dimension; d++)
                    if (writeKeys[x][d] != writeKeys[y][d])
                        return writeKeys[x][d].CompareTo(writeKeys[y][d]);
                return x.CompareTo(y);
            });
            int valueCount = symbol.SymbolTyp == SymbolTypen.BRATEZAVariable || symbol.SymbolTyp == SymbolTypen.BRATEZAEquation ? 5 : 1;
            // A scalar keeps one key row, as the reader gives it.
            int[][] keys = Enumerable.Range(0, System.Math.Max(dimension, 1)).Select(d => order.Select(r => writeKeys[r][d]).ToArray()).ToArray();
            double[][] values = Enumerable.Range(0, valueCount).Select(v => order.Select(r => writeValues[r][v]).ToArray()).ToArray();
            writeKeys = null;
            writeValues = null;
            done = symbol;
            doneKeys = keys;
            doneValues = values;
            return 0;
        }

        // An alias of a symbol already written.
        internal int AddAlias(string name, string aliasedWith)
        {
            if (stream == null || WriteDone() != 0 || !Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.TryGetValue(aliasedWith, out BratezaSymbolVereinfachtStruct aliased))
                return (int)ErrorType.FileError;
            if (FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK(name, "Aliased with " + aliasedWith, 0, GdxReaderWriter.PHKAOBAIJKCJDJMHOCLOCCGIOEOFOOGAMAPF[SymbolTypen.BRATEZAAlias], aliased.SymbolNr) != 0)
                return (int)ErrorType.FileError;
            return BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ();
        }

        internal void Free() => PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();

        internal int OpenWrite(string path, string producer, ref int errNr) => BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN(path, producer, ref errNr);
    }
}
