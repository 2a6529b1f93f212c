using System.IO;
using System.Linq;
using GmsManager;
using GdxFileAccess;

namespace AppShell
{
    /// <summary>
    /// GDX file access in the shape of the GDX library calls (open, symbol start, domains, done,
    /// close), carried out by the program's own reader/writer MFMHP…; no library is loaded, so
    /// the system folder is not needed. Every call answers 0 on success, nonzero on failure.
    /// </summary>
    internal partial class GdxLibraryCalls
    {
        private readonly MainForm owner;
        // The reader/writer of the open file, and its stream while it is open for writing.
        internal GdxReaderWriter Gdx;
        private FileStream stream;
        // The symbol started by FDECMHIP… and written by BIJJFPBN….
        private BratezaSymbolVereinfachtStruct pending;
        // The records being read by DataReadRaw, and the next one.
        private int[][] readKeys;
        private double[][] readValues;
        private int readRecord;

        internal GdxLibraryCalls(MainForm mainForm, ref string message)
        {
            owner = mainForm;
        }

        internal GdxLibraryCalls(MainForm mainForm, string systemFolder, ref string message) : this(mainForm, ref message)
        {
        }

        // Open for reading: symbols, domains and labels are read in.
        internal int HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(string path, ref int errNr)
        {
            Gdx = new GdxReaderWriter(owner);
            errNr = (int)Gdx.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, true);
            return errNr;
        }

        internal int OpenRead(string path, ref int errNr) => HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(path, ref errNr);

        // Symbol number of a name; the universe "*" is number 0.
        internal int FindSymbol(string name, ref int symbolNr, bool ignoreCase)
        {
            if (name == "*")
                symbolNr = 0;
            else if (Gdx != null && Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.TryGetValue(name, out BratezaSymbolVereinfachtStruct symbol))
                symbolNr = symbol.SymbolNr;
            else
                return (int)ErrorType.FileError;
            return 0;
        }

        // Start reading a symbol's records; for the universe the records are the label numbers.
        internal int DataReadRawStart(int symbolNr, ref int recordCount)
        {
            if (Gdx == null || symbolNr < 0 || symbolNr >= Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count)
                return (int)ErrorType.FileError;
            readRecord = 0;
            if (symbolNr == 0)
            {
                readKeys = new[] { Enumerable.Range(1, Gdx.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1).ToArray() };
                readValues = null;
            }
            else if (Gdx.ReadSymbolRecords(Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolNr].SymbolNameNoUpper, out readKeys, out readValues) != ErrorType.none)
                return (int)ErrorType.FileError;
            recordCount = readKeys[0].Length;
            return 0;
        }

        // The next record: its label numbers, values and the first (1-based) key that changed.
        internal int DataReadRaw(ref int[] keys, ref double[] values, ref int dimFirst)
        {
            if (readKeys == null || readRecord >= readKeys[0].Length)
                return (int)ErrorType.FileError;
            if (keys.Length < readKeys.Length)
                keys = new int[readKeys.Length];
            dimFirst = readKeys.Length + 1;
            for (int d = readKeys.Length - 1; d >= 0; d--)
            {
                if (readRecord == 0 || readKeys[d][readRecord - 1] != readKeys[d][readRecord])
                    dimFirst = d + 1;
                keys[d] = readKeys[d][readRecord];
            }
            for (int v = 0; readValues != null && v < readValues.Length && v < values.Length; v++)
                values[v] = readValues[v][readRecord];
            readRecord++;
            return 0;
        }

        internal int DataReadDone()
        {
            readKeys = null;
            readValues = null;
            return 0;
        }

        // Label of a label number (1-based); no user map is kept, so the map is the number itself.
        internal int UmUelGet(int uelNr, ref string uel, ref int uelMap)
        {
            if (Gdx == null || uelNr < 1 || uelNr >= Gdx.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count)
                return (int)ErrorType.FileError;
            uel = Gdx.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[uelNr];
            uelMap = uelNr;
            return 0;
        }

        internal int UMUelGet(int uelNr, ref string uel, ref int uelMap) => UmUelGet(uelNr, ref uel, ref uelMap);

        // Open a new file for writing; an existing file is replaced.
        internal int BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN(string path, string producer, ref int errNr)
        {
            Gdx = new GdxReaderWriter(owner);
            errNr = (int)Gdx.CreateFile(path, path, Base.sysDir, Ionic.Zlib.CompressionLevel.None, producer);
            if (errNr == 0)
                stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read, Gdx.FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
            return errNr;
        }

        // Open an existing file to add symbols to it.
        internal int DFIEBMMLJDOPPPLJAJMHNPGAIHCBNEKGHCMM(string path, string producer, ref int errNr)
        {
            if (HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(path, ref errNr) == 0)
                stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read, Gdx.FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
            return errNr;
        }

        // Start a symbol: type as the file stores it (0 set … 4 alias); userInfo is the variable
        // or equation type, or the aliased symbol's number (0 the universe "*").
        internal int FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK(string name, string text, int dimension, int type, int userInfo)
        {
            if (stream == null || type < 0 || type >= GdxReaderWriter.EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI.Length)
                return (int)ErrorType.FileError;
            SymbolTypen symbolType = GdxReaderWriter.EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI[type];
            SymbolTypenSpezifizierungen specification = SymbolTypenSpezifizierungen.none;
            if (symbolType == SymbolTypen.BRATEZAVariable || symbolType == SymbolTypen.BRATEZAEquation)
                GdxReaderWriter.LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC.TryGetValue(userInfo, out specification);
            string[] domains = Enumerable.Repeat("*", dimension).ToArray();
            if (symbolType == SymbolTypen.BRATEZAAlias)
                domains = new[] { Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values.FirstOrDefault(s => s.SymbolNr == userInfo)?.SymbolNameNoUpper ?? "*" };
            pending = new BratezaSymbolVereinfachtStruct(name, text, 0, symbolType, specification, domains, 0);
            return 0;
        }

        // Domains of the started symbol.
        internal int PBIILFPGDFIJLKBGEMDMHLBKHOEGFGMHPBFN(string[] domains)
        {
            if (pending == null || domains.Length != pending.Domains.Length)
                return (int)ErrorType.FileError;
            pending.Domains = domains;
            return 0;
        }

        // Write the started symbol (without records) into the file.
        internal int BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ()
        {
            if (pending == null)
                return (int)ErrorType.FileError;
            BratezaSymbolVereinfachtStruct symbol = pending;
            pending = null;
            int[][] keys = Enumerable.Range(0, symbol.Domains.Length).Select(d => new int[0]).ToArray();
            return (int)Gdx.AddSymbolData(stream, symbol.SymbolNameNoUpper, symbol.SymbolDescription, symbol.SymbolTyp, symbol.SymbolTypenSpezifizierung,
                symbol.Domains, keys, null, new[] { new double[0] }, true, true);
        }

        internal void KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC()
        {
            if (stream != null)
                WriteDone();
            if (stream != null)
                stream.Dispose();
            stream = null;
            pending = null;
        }

        internal void Close() => KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();

        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
            Gdx = null;
        }
    }
}
