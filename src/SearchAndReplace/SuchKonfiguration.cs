using GmsManager;

namespace SearchAndReplace
{
    /// <summary>
    /// One search as the engine runs it: the settings it was started with.
    /// </summary>
    internal class SuchKonfiguration
    {
        /// <summary>
        /// Search and replace text, search type, replace mode, and the case and whole-word options.
        /// </summary>
        internal class Einstellungen
        {
            internal string Suchbegriff;
            internal string Ersetzen;
            internal SearchType Suchart;
            internal ReplaceType Ersetzungsart;
            internal bool GrossKleinschreibung;
            internal bool GanzesWort;
        }

        internal Einstellungen SuchEinstellungen;
    }
}
