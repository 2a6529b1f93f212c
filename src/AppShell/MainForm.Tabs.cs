namespace AppShell
{
    using GmsManager;
    using TabStrips;

    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Adds item to the tabs of tabStrip (a page handed over from another strip or newly
        /// opened); the strip's collection tells its listeners.
        /// </summary>
        internal void EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(TabStrip tabStrip, TabStrip.StripTab item)
        {
            tabStrip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(item);
        }

        internal void AddTab(TabStrip tabStrip, TabStrip.StripTab item) => EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(tabStrip, item);
    }
}
