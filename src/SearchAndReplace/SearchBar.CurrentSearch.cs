namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// The current search, read from the engine's search state.
        /// </summary>
        private SuchKonfiguration AktuelleSuche
        {
            get
            {
                return new SuchKonfiguration
                {
                    SuchEinstellungen = new SuchKonfiguration.Einstellungen
                    {
                        Suchbegriff = LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB,
                        Ersetzen = IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF,
                        Suchart = GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC,
                        Ersetzungsart = HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH,
                        GrossKleinschreibung = LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC,
                        GanzesWort = BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF
                    }
                };
            }
        }
    }
}
