namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// True while the key input processor still has queued events or an unfinished
        /// insertion, so a preview must wait (same test as the canvas timer's guard).
        /// </summary>
        internal bool AEEDHGPHGIMCAIICKPPHNLBMHENCKKLOBEEI()
        {
            return NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN != 0 || NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG != 0 || NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL != 0;
        }
    }
}
