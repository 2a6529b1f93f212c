namespace VALDAREN
{
    internal partial class ValuesGrid
    {
        /// <summary>Every combination of the elements of the domains is shown as a row.</summary>
        internal void ExpandAll()
        {
            ShowCombinations(GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain);
        }

        /// <summary>Only the rows that hold values are shown.</summary>
        internal void CollapseAll()
        {
            ShowCombinations(GmsManager.ShowHideEnum.ShowNormal);
        }

        // The data of the view shows its rows in mode and the whole view is prepared again.
        private void ShowCombinations(GmsManager.ShowHideEnum mode)
        {
            SymbolViews.SymbolViewData data = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null ? null : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            if (data == null || data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ == mode)
            {
                return;
            }
            data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ = mode;
            data.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, System.EventArgs.Empty);
        }
    }
}
