using System;
using System.Collections.Generic;

namespace CodeCompletion
{
    internal partial class SuggestionProvider
    {
        // The text marked in the editor when the pass took it over.
        internal string KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = "";

        // The reserved words of the language the editor's text is written in.
        internal HashSet<string> schluesselwoerter;

        /// <summary>
        /// The places where the search text stands in the text, in order; with
        /// grossKleinBeachten false, letters match whatever their case. An empty search text
        /// stands nowhere.
        /// </summary>
        internal List<int> TrefferSuchen(string text, string suchText, bool grossKleinBeachten)
        {
            List<int> treffer = new List<int>();
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(suchText))
                return treffer;
            StringComparison vergleich = grossKleinBeachten ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int stelle = text.IndexOf(suchText, vergleich); stelle >= 0; stelle = text.IndexOf(suchText, stelle + 1, vergleich))
                treffer.Add(stelle);
            return treffer;
        }
    }
}
