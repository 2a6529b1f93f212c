using System.Runtime.InteropServices;

namespace AppShell
{
    internal partial class MainForm : GmsManager.MainFormKlasse
    {
        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            // Always false.
            return false;
        }

        internal struct BJBCIEFKJKPDMEBKNDNAHEPAJNFHKFDPNNGE
        {
            internal nint CCFKNJALAADFGCLHICKBOCNNCJKJKNBFECCH;
            internal int ADEMINFJIJBANBJCHDMJACJDKIMHOJEPJELL;
            /// <summary>
            /// The string is marshaled as a pointer to a null-terminated ANSI string, and the nint
            /// field is pointer-sized, so the native layout differs between 32-bit and 64-bit
            /// processes.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            internal string JNIAGAGMHKFJHGBFODPOIBKPJJGNHJNMCHEG;
        }
    }
}
