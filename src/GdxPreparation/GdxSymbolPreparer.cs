/*
 * Copies a GDX container from a project's source file into a new file, replacing the records of
 * edited symbols with in-memory data, or writes one edited symbol on its own. Prepare opens a
 * reader on the source and a writer on the target, then PrepareKeys finds the current symbol,
 * reads the symbol count and registers the key strings on the writer; after that CopyAcronyms and
 * CopySymbols transfer content in that order. CopySymbols sends each symbol number either to
 * WriteSymbolData, which builds records from index tables, or to CopySymbol, which streams stored
 * records and may read them from a side file. WriteSymbol runs the same key step with handles from
 * its caller and writes only the current symbol. The two handle fields and the environment field
 * are shared by all steps and are reset by each entry method.
 */
using System;
using GmsManager;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

using System.Xml.Serialization;

namespace ZALTARIA
{
    internal class GdxSymbolPreparer
    {

        #region Init-State-Block
        /// <summary>
        /// Taken from the page by Prepare and WriteSymbol; passed to every handle constructor and
        /// to the PathTools calls on side files.
        /// </summary>
        private AppShell.MainForm environment;
        /// <summary>
        /// Read side: every private copy step reads symbol metadata, records and domains through
        /// it, so Prepare or WriteSymbol must set it first.
        /// </summary>
        internal AppShell.GdxLibraryCalls SourceGdx;

        /// <summary>
        /// Write side: receives keys, acronyms, aliases, records and domains. Prepare creates and
        /// opens it itself, WriteSymbol takes it from its caller, and CloseFiles closes and frees
        /// it.
        /// </summary>
        internal AppShell.GdxLibraryCalls HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL;
        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetSymbolBasePath(Object a, Object b)
        {
            // This produces WorkingDirectory\ModelName\SymbolName, without an extension. Example:
            // working dir C:\w and model m.gms give C:\w\m\sym. Only the extension is cut off; an
            // earlier dot stays, also one of a folder in the working copy's flat name: m.v2.gms
            // gives C:\w\m.v2\sym.
            String str = Path.Combine(Path.GetDirectoryName(((GdxPage)a).JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM), System.IO.Path.GetFileNameWithoutExtension(((GdxPage)a).JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM));
            // Splitting str and joining its parts again gives str back as the folder, so the
            // result is str with the symbol name appended.
            str = Path.Combine(Path.GetDirectoryName(str), Path.GetFileName(str), ((BratezaSymbolVereinfachtStruct)b).SymbolNameNoUpper);
            return str;
        }

        /// <summary>
        /// Builds the same path as GetSymbolBasePath, but the last part is a plain string used
        /// exactly as passed; CopySymbol passes the name as read from the source file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static string bdy(Object a, Object b)
        {
            String str = Path.Combine(Path.GetDirectoryName(((GdxPage)a).JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM), System.IO.Path.GetFileNameWithoutExtension(((GdxPage)a).JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM));
            str = Path.Combine(Path.GetDirectoryName(str), Path.GetFileName(str), (string)b);
            return str;
        }

        /// <summary>
        /// Side file of a symbol: its base path plus "~2.gdx", the same name CopySymbol checks to
        /// decide where records come from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSymbolGdxPath(GdxPage a, BratezaSymbolVereinfachtStruct b)
        {
            return GetSymbolBasePath(a, b) + "~2.gdx";
        }

        /// <summary>
        /// Copies one source symbol into the target under the same number, returning FileError at
        /// the first failing write or record read and none on success or for the "*" symbol.
        /// Records come from the symbol's ~2.gdx side file when it exists and opens, otherwise from
        /// SourceGdx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType CopySymbol(GdxPage project, int symbolNr)
        {
            String symbolName = "";
            Int32 dimension = 0;
            Int32 symbolType = 0;
            SourceGdx.SymbolInfo(symbolNr, ref symbolName, ref dimension, ref symbolType, true);
            Int32 recordCount = 0;
            Int32 userInfo = 0;
            String explanatoryText = "";
            SourceGdx.SymbolInfoX(symbolNr, ref recordCount, ref userInfo, ref explanatoryText);
            // The symbol named "*" is not written; returning none lets CopySymbols go on with the
            // next number.
            if (symbolName == "*")
            {
                return ErrorType.none;
            }

            String basePath = bdy(project, symbolName);
            AppShell.GdxLibraryCalls reader = null;
            // Example: model m.gms in C:\w and symbol x give C:\w\m\x~2.gdx; if that file exists,
            // its records are copied instead of the stored ones.
            Boolean useSource = !File.Exists(basePath + "~2.gdx");
            Int32 readSymbolNr = symbolNr;
            if (!useSource)
            {
                String message = "";
                // A separate handle is made for the side file; a non-empty message means it could
                // not be created, and the stored records are used instead.
                reader = new AppShell.GdxLibraryCalls(environment, ref message);
                if (message != "")
                {
                    useSource = true;
                }
                else
                {
                    Int32 errorNr = 0;
                    if (reader.OpenRead(basePath + "~2.gdx", ref errorNr) != 0)
                    {
                        useSource = true;
                    }
                    else
                    {
                        // Reads from the side file use symbol number 1, while writes to the target
                        // keep symbolNr.
                        readSymbolNr = 1;
                    }
                }
            }
            if (useSource)
            {
                reader = SourceGdx;
            }

            // type 4: alias
            if (symbolType == 4)
            {
                // The aliased name is the last space-separated word of the explanatory text; with
                // no space, LastIndexOf gives -1 and the whole text is used. Example: "a b c"
                // gives "c".
                Int32 blank = explanatoryText.LastIndexOf(' ');
                String aliasedWith = explanatoryText.Substring(blank + 1);
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.AddAlias(symbolName, aliasedWith) != 0)
                {
                    return ErrorType.FileError;
                }
            }
            else
            {
                // recordCount is overwritten with the count reported by the chosen reader, which
                // for a side file can differ from the source's count.
                if (reader.DataReadRawStart(readSymbolNr, ref recordCount) != 0)
                {
                    return ErrorType.FileError;
                }
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWriteStart(symbolName, explanatoryText, dimension, symbolType, userInfo) != 0)
                {
                    return ErrorType.FileError;
                }
                // A scalar has zero dimensions but still gets one key slot, as in WriteSymbolData.
                if (dimension == 0)
                {
                    dimension = 1;
                }
                // writeKeys lives across records: only positions from firstChanged on are taken
                // from each read, so earlier positions keep the previous record's keys.
                int[] writeKeys = new int[dimension];
                for (int record = 0; record < recordCount; record++)
                {
                    int[] readKeys = new int[dimension];
                    double[] values = new double[5];
                    int firstChanged = 0;
                    if (reader.DataReadRaw(ref readKeys, ref values, ref firstChanged) != 0)
                    {
                        return ErrorType.FileError;
                    }
                    /// <summary>
                    /// firstChanged is 1-based. With dimension 3, firstChanged 3 copies only k = 2,
                    /// while 0 or 1 copies all three positions; Max keeps the start at 0.
                    /// </summary>
                    for (int k = MathBase.Max(firstChanged - 1, 0); k < dimension; k++)
                    {
                        writeKeys[k] = readKeys[k];
                    }
                    if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWrite(writeKeys, values) != 0)
                    {
                        return ErrorType.FileError;
                    }
                }
                reader.DataReadDone();
                HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWriteDone();
            }

            String[] domains = new String[dimension];
            // Domains come from the same reader and number as the records, so a side file supplies
            // its own; aliases get no domain set below.
            reader.SymbolGetDomainX(readSymbolNr, ref domains, false);
            if (domains != null && symbolType != 4)
            {
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.SymbolSetDomainX(symbolNr, domains) != 0)
                {
                    return ErrorType.FileError;
                }
            }

            // Only a side-file handle is closed and freed here; SourceGdx stays open for the next
            // symbol. Then PathTools is called on both side files of this symbol.
            if (!useSource)
            {
                reader.Close();
                reader.Free();
                AppShell.PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(environment, basePath + "~1.gdx");
                AppShell.PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(environment, basePath + "~2.gdx");
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Writes source symbol e to the target, taking name, text, dimension, type and user info
        /// from the source but records from index tables: a[d] maps positions to key numbers,
        /// b[d][record] is the record's position in dimension d, and c[v][record] is value column
        /// v. Example: a[0] = {7, 9} and b[0][2] = 1 give key 9 for record 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType WriteSymbolData(int[][] a, int[][] b, double[][] c, int e, bool f)
        {
            String symbolName = "";
            Int32 dimension = 0;
            Int32 symbolType = 0;
            if (SourceGdx.SymbolInfo(e, ref symbolName, ref dimension, ref symbolType, true) != 0)
            {
                return ErrorType.FileError;
            }
            Int32 recordCount = 0;
            Int32 userInfo = 0;
            String explanatoryText = "";
            if (SourceGdx.SymbolInfoX(e, ref recordCount, ref userInfo, ref explanatoryText) != 0)
            {
                return ErrorType.FileError;
            }
            if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWriteStart(symbolName, explanatoryText, dimension, symbolType, userInfo) != 0)
            {
                return ErrorType.FileError;
            }

            // The record count is the length of the first value column; with c null the symbol is
            // still started and finished, just with no records.
            recordCount = c == null ? 0 : c[0].Length;
            for (int record = 0; record < recordCount; record++)
            {
                Int32[] keys = new int[dimension];
                for (int d = 0; d < dimension; d++)
                {
                    keys[d] = a[d][b[d][record]];
                }
                // Wenn da gar nichts ist, nehme ein Dummy
                if (keys.Length == 0)
                {
                    keys = new int[1];
                }
                Double[] values = new Double[5];
                /// <summary>
                /// One value per column of c goes into the five-slot array; slots with no column
                /// stay 0.
                /// </summary>
                for (int v = 0; v < c.Length; v++)
                {
                    values[v] = c[v][record];
                }
                // type 0: set
                if (symbolType == 0)
                {
                    // A set record is written only when column 0 is above zero, and that slot is
                    // then reset to 0. Example: 1 is written as 0, while 0, negative values and
                    // NaN are dropped.
                    if (!(values[0] > 0d))
                    {
                        continue;
                    }
                    values[0] = 0d;
                }
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWrite(keys, values) != 0)
                {
                    return ErrorType.FileError;
                }
            }
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.DataWriteDone();

            String[] domains = new String[dimension];
            SourceGdx.SymbolGetDomainX(e, ref domains, false);
            // Without a domain the symbol stays as written and the call still succeeds.
            if (domains == null)
            {
                return ErrorType.none;
            }
            // With f the domain goes to target symbol 1, since WriteSymbol writes only this one
            // symbol; otherwise the target number equals the source number e.
            if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.SymbolSetDomainX(f ? 1 : e, domains) != 0)
            {
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Copies acronyms 1 through AcronymCount in order with name, text and index unchanged,
        /// stopping at the first failure; a count of zero copies nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType CopyAcronyms()
        {
            Int32 acronymCount = SourceGdx.AcronymCount();
            for (int nr = 1; nr <= acronymCount; nr++)
            {
                String name = "";
                String text = "";
                Int32 index = 0;
                if (SourceGdx.AcronymGetInfo(nr, ref name, ref text, ref index) != 0)
                {
                    return ErrorType.FileError;
                }
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.AcronymAdd(name, text, index) != 0)
                {
                    return ErrorType.FileError;
                }
            }
            return ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType CopySymbols(GdxPage a, int[][] b, int[][] c, double[][] e, int f, int g)
        {
            // g is inclusive. Symbol f receives the edited records shown (when they are read), a
            // symbol left with edits the records kept for it, and every other symbol is copied as
            // stored. Ascending order keeps target numbering equal to source numbering.
            for (int h = 0; h <= g; h++)
            {
                String symbolName = "";
                Int32 dimension = 0;
                Int32 symbolType = 0;
                SourceGdx.SymbolInfo(h, ref symbolName, ref dimension, ref symbolType, true);
                SymbolViews.SymbolViewData edited;
                // The current symbol uses the passed tables only when value columns exist; with e
                // null it falls through to the edited-symbols lookup or a plain copy.
                if (h == f && e != null)
                {
                    if (WriteSymbolData(b, c, e, h, false) != ErrorType.none)
                    {
                        return ErrorType.FileError;
                    }
                }
                else if (a.EditedSymbols.TryGetValue(symbolName, out edited))
                {
                    if (WriteSymbolData(edited.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH, edited.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, edited.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO, h, false) != ErrorType.none)
                    {
                        return ErrorType.FileError;
                    }
                }
                else if (CopySymbol(a, h) != ErrorType.none)
                {
                    return ErrorType.FileError;
                }
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Registers key strings on the writer, numbering each by its list position, so index 0 of
        /// AlleStarKeysString is skipped; added names continue after the list. Example: a list of 4
        /// registers numbers 1 to 3, and two added names become 4 and 5. UelRegisterDone runs only
        /// when every registration succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType ADDAFJJALKOCBKAEPIAEOGFEBPDEBGDLNBIA(List<String> AlleStarKeysString, List<String> HinzugefuegteKeyNamen)
        {
            if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.UelRegisterMapStart() != 0)
            {
                return ErrorType.FileError;
            }
            for (int j = 1; j < AlleStarKeysString.Count; j++)
            {
                if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.UelRegisterMap(j, AlleStarKeysString[j]) != 0)
                {
                    return ErrorType.FileError;
                }
            }
            if (HinzugefuegteKeyNamen != null)
            {
                for (int j = 0; j < HinzugefuegteKeyNamen.Count; j++)
                {
                    if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.UelRegisterMap(AlleStarKeysString.Count + j, HinzugefuegteKeyNamen[j]) != 0)
                    {
                        return ErrorType.FileError;
                    }
                }
            }
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.UelRegisterDone();
            return ErrorType.none;
        }

        /// <summary>
        /// Sets b to the number of the symbol named in a and c to the first SystemInfo output,
        /// discarding the second. A failed lookup returns before any key is registered, with c
        /// still 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType PrepareKeys(BratezaSymbolVereinfachtStruct a, List<String> AlleStarKeysString, List<String> HinzugefuegteKeyNamen, out int b, out int c)
        {
            int d;
            b = 0;
            c = 0;
            if (SourceGdx.FindSymbol(a.SymbolNameNoUpper, ref b, true) != 0)
            {
                return ErrorType.FileError;
            }
            d = 0;
            SourceGdx.SystemInfo(ref c, ref d);
            if (ADDAFJJALKOCBKAEPIAEOGFEBPDEBGDLNBIA(AlleStarKeysString, HinzugefuegteKeyNamen) != ErrorType.none)
            {
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Closes both handles, then frees both; every exit from PrepareKeys onward goes through
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseFiles()
        {
            SourceGdx.Close();
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.Close();
            SourceGdx.Free();
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.Free();
        }

        /// <summary>
        /// Writes the page's current symbol alone into c, reading its metadata and domain from b.
        /// Both handles are closed and freed before any return, so the caller cannot use them
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType WriteSymbol(GdxPage a, AppShell.GdxLibraryCalls b, AppShell.GdxLibraryCalls c)
        {
            SymbolViews.SymbolViewData symbolData;
            BratezaSymbolVereinfachtStruct bratezaSymbolStruct;
            List<String> ls;
            List<String> ls2;
            int symbolNr;
            int symbolCount;

            environment = a.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            symbolData = a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            bratezaSymbolStruct = symbolData.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
            ls = a.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            ls2 = symbolData.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
            SourceGdx = b;
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL = c;

            // Keys are registered before any record is written; symbolCount is not used on this
            // path.
            if (PrepareKeys(bratezaSymbolStruct, ls, ls2, out symbolNr, out symbolCount) != ErrorType.none)
            {
                CloseFiles();
                return ErrorType.FileError;
            }
            if (WriteSymbolData(symbolData.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH, symbolData.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, symbolData.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO, symbolNr, true) != ErrorType.none)
            {
                CloseFiles();
                return ErrorType.FileError;
            }
            CloseFiles();
            return ErrorType.none;
        }

        /// <summary>
        /// Builds a full target file at path b from the page's source file. From PrepareKeys
        /// onward, every exit closes and frees both handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType Prepare(GdxPage a, String b)
        {
            List<String> ls;
            String s;
            int errorNr;
            int symbolNr;
            int symbolCount;

            environment = a.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            ls = a.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            s = "";
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL = new AppShell.GdxLibraryCalls(environment, Base.sysDir, ref s);
            if (!string.IsNullOrEmpty(s))
            {
                return ErrorType.FileError;
            }
            // s is still empty after the first constructor succeeded, so a non-empty value here
            // can only come from this second one.
            SourceGdx = new AppShell.GdxLibraryCalls(environment, Base.sysDir, ref s);
            if (!string.IsNullOrEmpty(s))
            {
                return ErrorType.FileError;
            }
            errorNr = 0;
            if (SourceGdx.OpenRead(a.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, ref errorNr) != 0)
            {
                return ErrorType.FileError;
            }
            // The target is opened at b; the second argument comes from the environment.
            if (HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.OpenWrite(b, environment.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.DBJFFLAFEPOCDPBFCOBNOEPDKIMIPBJEADID, ref errorNr) != 0)
            {
                return ErrorType.FileError;
            }
            if (PrepareKeys(a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK, ls, a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, out symbolNr, out symbolCount) != ErrorType.none)
            {
                CloseFiles();
                return ErrorType.FileError;
            }
            // Keys must be registered first, then acronyms are copied, then symbols; CopySymbols
            // treats symbolNr as the edited symbol and symbolCount as the last number, inclusive.
            if (CopyAcronyms() != ErrorType.none)
            {
                CloseFiles();
                return ErrorType.FileError;
            }
            if (CopySymbols(a, a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH, a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, a.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO, symbolNr, symbolCount) != ErrorType.none)
            {
                CloseFiles();
                return ErrorType.FileError;
            }
            CloseFiles();
            return ErrorType.none;
        }

        #endregion

        /// <summary>
        /// Constant results that read no state.
        /// </summary>
        internal static bool ReturnsTrue()
        {
            return true;
        }

        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
}
