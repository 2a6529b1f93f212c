using System;
using System.Collections.Generic;

namespace GmsManager
{
    /// <summary>
    /// Description texts of the BRATEZA keywords and functions the completion hint shows. No file
    /// of the program holds these texts, so the tables start empty and a keyword gets no hint.
    /// </summary>
    internal static class BratezaKeywords
    {
        internal static readonly Dictionary<string, string> Descriptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, string> FunctionDescriptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
