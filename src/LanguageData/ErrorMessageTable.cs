namespace LanguageData
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Error-message table of BRATEZA error numbers: entry n is the text for number n, null where
    /// none is known. Callers treat a number at or past the end as having no text. The program
    /// carries no catalogue of the system's messages, so the table holds no entries.
    /// </summary>
    internal static class ErrorMessageTable
    {
        private static readonly string[] messages = new string[0];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB()
        {
            return messages;
        }
    }
}
