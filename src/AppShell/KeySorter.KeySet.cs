using System.Collections.Generic;

namespace AppShell
{
    partial class KeySorter
    {
        /// <summary> The distinct keys in the order first seen; index i matches hasGroup[i] and keyPositions[i]. </summary>
        private HashSet<string> DOLCKJKALHDIGFGCBOPBEHKOEJFPGMCKAFMP;
    }
}
