using System.IO;
using System.Linq;
using GmsManager;
using KGPOGAAJKAEDEBLEHEKNJDEHLEPDKDFPHDOM;

namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    /// <summary>
    /// GDX file access in the shape of the GDX library calls (open, symbol start, domains, done,
    /// close), carried out by the program's own reader/writer MFMHP…; no library is loaded, so
    /// the system folder is not needed. Every call answers 0 on success, nonzero on failure.
    /// </summary>
    internal class KBFPMNCDJFODAJOOPBMBIMNBGCECIIFHNFKD
    {
        private readonly KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE owner;
        // The reader/writer of the open file, and its stream while it is open for writing.
        internal MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD Gdx;
        private FileStream stream;
        // The symbol started by FDECMHIP… and written by BIJJFPBN….
        private BratezaSymbolVereinfachtStruct pending;

        internal KBFPMNCDJFODAJOOPBMBIMNBGCECIIFHNFKD(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm, ref string message)
        {
            owner = mainForm;
        }

        internal KBFPMNCDJFODAJOOPBMBIMNBGCECIIFHNFKD(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm, string systemFolder, ref string message) : this(mainForm, ref message)
        {
        }

        // Open for reading: symbols, domains and labels are read in.
        internal int HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(string path, ref int errNr)
        {
            Gdx = new MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD(owner);
            errNr = (int)Gdx.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, true);
            return errNr;
        }

        // Open a new file for writing; an existing file is replaced.
        internal int BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN(string path, string producer, ref int errNr)
        {
            Gdx = new MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD(owner);
            stream = Gdx.CreateNewFile(path, producer);
            errNr = Gdx.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI ? (int)ErrorType.FileError : 0;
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
        // or equation type, or the aliased symbol's number.
        internal int FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK(string name, string text, int dimension, int type, int userInfo)
        {
            if (stream == null || type < 0 || type >= MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD.EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI.Length)
                return (int)ErrorType.FileError;
            SymbolTypen symbolType = MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD.EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI[type];
            SymbolTypenSpezifizierungen specification = SymbolTypenSpezifizierungen.none;
            if (symbolType == SymbolTypen.BRATEZAVariable || symbolType == SymbolTypen.BRATEZAEquation)
                MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD.LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC.TryGetValue(userInfo, out specification);
            string[] domains = Enumerable.Repeat("*", dimension).ToArray();
            if (symbolType == SymbolTypen.BRATEZAAlias)
                domains = new[] { Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values.First(s => s.SymbolNr == userInfo).SymbolNameNoUpper };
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
                stream.Dispose();
            stream = null;
            pending = null;
        }

        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
            Gdx = null;
        }
    }
}
