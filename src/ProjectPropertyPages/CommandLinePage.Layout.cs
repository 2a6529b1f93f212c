using Eto.Forms;

namespace ProjectPropertyPages
{
    internal partial class CommandLinePage
    {
        /// <summary>
        /// The options box as the search-bar toggle lines it up: 10 past the right edge of its
        /// caption, narrowed by the search button's width while that sits beside it (Windows).
        /// </summary>
        internal ComboBox SearchTextBox => BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP;

        /// <summary> The caption in front of the options box. </summary>
        internal Label SearchLabel = new Label();
    }
}
