namespace ZALTARIA {
    using System;

    internal partial class GdxPage {

        /// <summary>
        /// The wait after the view was updated is over: the timer stops (it runs once a change)
        /// and the values grid and the Sum/Min/Max grid are drawn anew.
        /// </summary>
        private void FELOHDEBBPCBIKJGAHEDNPPLDLBAPFGKJHDM(object sender, EventArgs e) {
            KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB.Enabled = false;
            AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF?.Invalidate();
            JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB?.Invalidate();
        }
    }
}
