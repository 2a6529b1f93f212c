namespace LanguageData
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Symbol data of one gdx file (symbols, sets with their main domains and subsets, aliases,
    /// the element labels and the elements of each one-dimensional set), read at construction by
    /// the program's own gdx reader.
    /// </summary>
    internal class GdxSymbolData : GdxFileAccess.GdxReaderWriter
    {
        /// <summary>Element labels of the file; label number n is at index n - 1.</summary>
        internal string[] BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG = new string[0];

        /// <summary>Per one-dimensional set, the indexes of its elements in the label array.</summary>
        internal Dictionary<string, int[]> ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD = new Dictionary<string, int[]>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>An empty copy, filled by the caller (the visible part of another one).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GdxSymbolData() : base(null)
        {
        }

        /// <summary>
        /// Reads filePath; messages are shown only with showMessages, and errorType tells whether
        /// the read succeeded. The compile callers pass true for fromCompile, the symbol view
        /// false; the same sections are read for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GdxSymbolData(AppShell.MainForm mainForm, string filePath, bool fromCompile, bool showMessages, out GmsManager.ErrorType errorType) : base(mainForm)
        {
            errorType = FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(filePath, filePath, showMessages);
            if (errorType != GmsManager.ErrorType.none) { return; }
            BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG = MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.GetRange(1, MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1).ToArray();
            foreach (GmsManager.BratezaSymbolVereinfachtStruct symbol in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
            {
                if (symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZASet || symbol.Domains == null || symbol.Domains.Length != 1) { continue; }
                int[][] keys;
                errorType = ReadSymbolRecords(symbol.SymbolNameNoUpper, out keys, out _);
                if (errorType != GmsManager.ErrorType.none) { return; }
                int[] indexes = new int[keys[0].Length];
                for (int i = 0; i < indexes.Length; i++) { indexes[i] = keys[0][i] - 1; }
                ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD[symbol.SymbolNameNoUpper] = indexes;
            }
        }
    }
}
