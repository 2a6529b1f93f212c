using System.IO;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// True for a path that can be handed to the path functions: not null and free of
        /// characters a path may not hold. Callers test it before Path.IsPathRooted and
        /// File.Exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(string path)
        {
            return path != null && path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }
    }
}
