using System.Collections.Generic;

namespace GmsManager
{
    public partial class PollingFileWatcher
    {
        /// <summary>Last listing of the watched folder's subfolders (or of the drives).</summary>
        private HashSet<string> NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB;

        /// <summary>Last listing of the watched folder's files.</summary>
        private HashSet<string> GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH;
    }
}
