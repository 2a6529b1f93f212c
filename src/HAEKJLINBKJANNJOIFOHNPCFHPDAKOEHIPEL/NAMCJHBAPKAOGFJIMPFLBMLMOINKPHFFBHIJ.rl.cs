namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ
    {
        /// <summary>
        /// Opens a file of no base file (white, no comments) as a project load does for such files;
        /// only the last of a series (last) refreshes the form and comes to the front.
        /// </summary>
        internal void OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(string filePath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, null, Eto.Drawing.Colors.White, null, false, last, reload, last, errorType, last);
        }

        /// <summary>
        /// Opens a file included by the base file ownerPath, in that base file's colour and with
        /// its comment settings; last as above.
        /// </summary>
        internal void INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(string filePath, string ownerPath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG baseFile;
            if (ownerPath == null || !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.TryGetValue(ownerPath, out baseFile))
            {
                OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(filePath, last, reload, errorType);
                return;
            }
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, ownerPath, baseFile.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, last, reload, last, errorType, last);
        }
    }
}
