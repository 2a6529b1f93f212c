namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ
    {
        /// <summary> The folder whose context menu in the project tree was built last. </summary>
        internal string PEHCIIFPCMEMLLPEEFPKGOFCLOOKEJJDOLOA;

        /// <summary>
        /// Opens a file of no base file with syntax highlighting: it is taken into the project as
        /// a base file of its own (isChild without owner); last as for the other openers.
        /// </summary>
        internal void MECPJNCDEELKBGHNKLIMFLOLLDHEAHBJLLKJ(string filePath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, null, Eto.Drawing.Colors.White, null, true, last, reload, last, errorType, last);
        }
    }
}
