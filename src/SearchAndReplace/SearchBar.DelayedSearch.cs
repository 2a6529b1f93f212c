using System;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        // The file shown when the search text last changed; the delayed search runs on it.
        internal string BADHJGMMJABJGNIGOPEAMHDFIGMBJPHFPKNI;

        /// <summary> The wait after a change of the search text is over: the search runs on the file taken then. </summary>
        private void OnSearchDelayElapsed(object sender, EventArgs e)
        {
            ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG(BADHJGMMJABJGNIGOPEAMHDFIGMBJPHFPKNI, GmsManager.ReplaceType.none, false);
        }
    }
}
