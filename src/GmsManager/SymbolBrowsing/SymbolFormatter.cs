using System.Collections.Generic;

namespace GmsManager
{
    /// <summary>Hint text of a model symbol: its name with the names of its domains in brackets.</summary>
    internal static class SymbolFormatter
    {
        internal static string Describe(Dictionary<string, BratezaSymbolVereinfachtStruct> symbols, BratezaSymbolVereinfachtStruct symbol)
        {
            if (symbol.Domains == null || symbol.Domains.Length == 0)
                return symbol.SymbolNameNoUpper;
            string[] names = new string[symbol.Domains.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = symbols.ContainsKey(symbol.Domains[i]) ? symbols[symbol.Domains[i]].SymbolNameNoUpper : symbol.Domains[i];
            return symbol.SymbolNameNoUpper + "(" + string.Join(",", names) + ")";
        }
    }
}
