using System.Runtime.CompilerServices;

namespace IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH
{
    /// <summary>
    /// Start-up hook called first in many constructors and type initialisers. There is nothing
    /// to prepare before those run, so the call only returns.
    /// </summary>
    internal static class HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP()
        {
            // Some callers discard the result, so the hook yields a value; it reports that the
            // caller may go on.
            return true;
        }
    }
}
