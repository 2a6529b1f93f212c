using System.Collections.Generic;
using System.Linq;
using AppShell;
using GdxFileAccess;

namespace GmsManager
{
    internal partial class OldGdxReader
    {
        internal OldGdxReader(MainForm mainForm)
        {
            context = new ManagerContext(mainForm);
            gdx = new gdxcs(mainForm);
        }
    }

    /// <summary>
    /// What the GDX file access takes from the program: its main form and the producer text
    /// written into new files.
    /// </summary>
    internal class ManagerContext
    {
        internal readonly MainForm MainForm;
        internal readonly ManagerSettings Settings = new ManagerSettings();

        internal ManagerContext(MainForm mainForm)
        {
            MainForm = mainForm;
        }

        internal class ManagerSettings
        {
            internal string Producer => GdxReaderWriter.CCLFGHKGDFJMJECAPODCDDMLLHOKJJKKKCDM;
        }
    }

    /// <summary>
    /// The GDX library calls in their own shape (nonzero on success, the error kept for
    /// gdxGetLastError), carried out by the program's GDX file access.
    /// </summary>
    internal class gdxcs
    {
        private readonly GdxFile file;
        private readonly MainForm owner;
        private int lastError;
        internal bool _disposed;

        internal gdxcs(MainForm mainForm)
        {
            string message = "";
            owner = mainForm;
            file = new GdxFile(mainForm, ref message);
        }

        private int Done(int result)
        {
            if (result != 0)
                lastError = result;
            return result == 0 ? 1 : 0;
        }

        internal void Dispose()
        {
            file.Free();
            _disposed = true;
        }

        internal int gdxGetLastError()
        {
            int error = lastError;
            lastError = 0;
            return error;
        }

        internal int gdxErrorStr(int errNr, ref string errMsg)
        {
            errMsg = errNr == 0 ? "No error" : ((ErrorType)errNr).ToString();
            return 1;
        }

        // The library reports nothing itself: a failed open is only answered, so that the caller
        // may try again and report once.
        internal int gdxOpenRead(string path, ref int errNr)
        {
            file.Gdx = new GdxReaderWriter(owner);
            errNr = (int)file.Gdx.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false);
            return Done(errNr);
        }

        internal int gdxOpenWrite(string path, string producer, ref int errNr) => Done(file.OpenWrite(path, producer, ref errNr));

        internal int gdxOpenAppend(string path, string producer, ref int errNr) => Done(file.DFIEBMMLJDOPPPLJAJMHNPGAIHCBNEKGHCMM(path, producer, ref errNr));

        internal int gdxClose()
        {
            file.Close();
            return 1;
        }

        internal int gdxSystemInfo(ref int symbolCount, ref int uelCount) => Done(file.SystemInfo(ref symbolCount, ref uelCount));

        internal int gdxFindSymbol(string name, ref int symbolNr) => Done(file.FindSymbol(name, ref symbolNr, true));

        internal int gdxSymbolInfo(int symbolNr, ref string name, ref int dimension, ref int type) => Done(file.SymbolInfo(symbolNr, ref name, ref dimension, ref type, false));

        internal int gdxSymbolInfoX(int symbolNr, ref int recordCount, ref int userInfo, ref string text) => Done(file.SymbolInfoX(symbolNr, ref recordCount, ref userInfo, ref text));

        internal int gdxSymbolGetDomainX(int symbolNr, ref string[] domains) => Done(file.SymbolGetDomainX(symbolNr, ref domains, false));

        internal int gdxSymbolSetDomainX(int symbolNr, string[] domains) => Done(file.SymbolSetDomainX(symbolNr, domains));

        // Domains of the symbol started for writing.
        internal int gdxSymbolSetDomain(string[] domains) => Done(file.PBIILFPGDFIJLKBGEMDMHLBKHOEGFGMHPBFN(domains));

        internal int gdxUMUelGet(int uelNr, ref string uel, ref int uelMap) => Done(file.UMUelGet(uelNr, ref uel, ref uelMap));

        internal int gdxDataReadRawStart(int symbolNr, ref int recordCount) => Done(file.DataReadRawStart(symbolNr, ref recordCount));

        internal int gdxDataReadRaw(ref int[] keys, ref double[] values, ref int dimFirst) => Done(file.DataReadRaw(ref keys, ref values, ref dimFirst));

        internal int gdxDataReadDone() => Done(file.DataReadDone());

        // Starts a read like the raw read and gives the number of labels each dimension uses.
        internal int gdxDataReadSliceStart(int symbolNr, ref int[] elementCounts)
        {
            int recordCount = 0;
            if (Done(file.DataReadRawStart(symbolNr, ref recordCount)) == 0)
                return 0;
            if (symbolNr == 0)
            {
                elementCounts = new[] { recordCount };
                return 1;
            }
            if (Done((int)file.Gdx.ReadSymbolRecords(file.Gdx.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolNr].SymbolNameNoUpper, out int[][] keys, out double[][] values)) == 0)
                return 0;
            elementCounts = keys.Select(dimension => dimension.Distinct().Count()).ToArray();
            return 1;
        }

        internal int gdxDataWriteRawStart(string name, string text, int dimension, int type, int userInfo) => Done(file.DataWriteStart(name, text, dimension, type, userInfo));

        internal int gdxDataWriteRaw(int[] keys, double[] values) => Done(file.DataWrite(keys, values));

        // Labels are registered under their own numbers, so a mapped record is a raw one.
        internal int gdxDataWriteMapStart(string name, string text, int dimension, int type, int userInfo) => gdxDataWriteRawStart(name, text, dimension, type, userInfo);

        internal int gdxDataWriteMap(int[] keys, double[] values) => gdxDataWriteRaw(keys, values);

        internal int gdxDataWriteDone() => Done(file.DataWriteDone());

        internal int gdxUELRegisterMapStart() => Done(file.UelRegisterMapStart());

        internal int gdxUELRegisterMap(int uelMap, string uel) => Done(file.UelRegisterMap(uelMap, uel));

        internal int gdxUELRegisterDone() => Done(file.UelRegisterDone());

        internal int gdxAddAlias(string name, string aliasedWith) => Done(file.AddAlias(name, aliasedWith));

        internal int gdxAcronymCount() => file.AcronymCount();

        internal int gdxAcronymAdd(string name, string text, int index) => Done(file.AcronymAdd(name, text, index));

        internal int gdxAcronymGetInfo(int nr, ref string name, ref string text, ref int index) => Done(file.AcronymGetInfo(nr, ref name, ref text, ref index));
    }
}
