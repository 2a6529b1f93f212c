namespace ZALTARIA {
    using System.ComponentModel;
    using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;

    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD {

        /// <summary>
        /// Work of the save: the argument holds the view, the target file, the "~" file and the
        /// kind of save. The view's working copy is copied to the "~" file; only when that works
        /// the argument becomes the result the completion takes over.
        /// </summary>
        internal void APMPLMNLNGFPGLKFKAEMIEBOBKBFEDPNJJLJ(object sender, DoWorkEventArgs e) {
            object[] values = (object[])e.Argument;
            PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD instance = (PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD)values[0];
            if (FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, (string)values[2]))
                e.Result = values;
        }
    }
}
