namespace AppShell
{
    internal partial class FileController
    {
        /// <summary> The folder whose context menu in the project tree was built last. </summary>
        internal string PEHCIIFPCMEMLLPEEFPKGOFCLOOKEJJDOLOA;

        /// <summary> The GDX view of this controller; null until it is created. </summary>
        internal ZALTARIA.GdxWorkspace Document => IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;

        /// <summary>
        /// Opens a file of no base file with syntax highlighting: it is taken into the project as
        /// a base file of its own (isChild without owner); last as for the other openers.
        /// </summary>
        internal void MECPJNCDEELKBGHNKLIMFLOLLDHEAHBJLLKJ(string filePath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, null, Eto.Drawing.Colors.White, null, true, last, reload, last, errorType, last);
        }

        /// <summary>
        /// New File (menu, symbol bar, folder context menu): creates the first free NewFile*.gms in
        /// the folder whose context menu was built last, else in the project folder, and opens it
        /// as a base file of the project.
        /// </summary>
        internal void KKKOOADNBDMAJEDLLIPAIJDPGCOJBEOHDFEA(object sender, System.EventArgs e)
        {
            try
            {
                string uniqueName;
                string filePath = NHOELJIHIKILOJBOODKMDMOGACADODJEALNJ(PEHCIIFPCMEMLLPEEFPKGOFCLOOKEJJDOLOA ?? PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI, "NewFile", ".gms", out uniqueName);
                if (filePath == null)
                    return;
                System.IO.File.Create(filePath).Close();
                MECPJNCDEELKBGHNKLIMFLOLLDHEAHBJLLKJ(filePath, true, false, GmsManager.ErrorType.none);
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to create the new file", GmsManager.Severity.critical, true);
            }
        }
    }
}
