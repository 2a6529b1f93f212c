namespace ZALTARIA {
    using System.ComponentModel;
    using AppShell;

    internal partial class GdxPage {

        /// <summary>
        /// Work of the save: the argument holds the view, the target file, the "~" file and the
        /// kind of save. The working copy is written to the "~" file with the element names, the
        /// records of the symbol shown as the view holds them now and those of the symbols left
        /// with edits (a view with neither is copied as it is); only when that works the argument
        /// becomes the result the completion takes over.
        /// </summary>
        internal void APMPLMNLNGFPGLKFKAEMIEBOBKBFEDPNJJLJ(object sender, DoWorkEventArgs e) {
            object[] values = (object[])e.Argument;
            GdxPage instance = (GdxPage)values[0];
            if (instance.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && (instance.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO != null || instance.EditedSymbols.Count != 0)
                ? new GdxSymbolPreparer().Prepare(instance, (string)values[2]) == GmsManager.ErrorType.none
                : PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, (string)values[2]))
            {
                // A save without a new name and the run backup take the working copy on, so it
                // gets the written data, and the symbols are read from it anew.
                GmsManager.GdxSpeicherArt kind = (GmsManager.GdxSpeicherArt)values[3];
                if (kind == GmsManager.GdxSpeicherArt.SaveOhneSaveAs || kind == GmsManager.GdxSpeicherArt.ProjectRunSicherung)
                {
                    if (!PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, (string)values[2], instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM))
                        return;
                    lock (instance.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE)
                        instance.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE = new LanguageData.GdxSymbolData(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, false, true, out GmsManager.ErrorType _);
                }
                e.Result = values;
            }
        }
    }
}
