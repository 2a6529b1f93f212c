using System.Collections.Generic;
using Eto.Forms;

namespace NavigationModel
{
    // Back/forward navigation between visited places: the buttons of the bar, the visited
    // entries in order and the last entry per file. FileNavigation is the same model one level
    // down, for the places visited inside files.
    internal class NavigationBar
    {
        // One visited place.
        internal class NavigationEntry
        {
        }

        internal Button BackButton = new Button { Enabled = false };
        internal Button ForwardButton = new Button { Enabled = false };
        internal Button OpenButton = new Button();
        internal List<NavigationEntry> History = new List<NavigationEntry>();
        internal Dictionary<string, NavigationEntry> Positions = new Dictionary<string, NavigationEntry>();
        internal NavigationBar FileNavigation;
    }
}
