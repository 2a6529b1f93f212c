using System;
using Eto.Forms;

namespace TabStrips
{
    internal partial class TabStrip
    {
        // Raised for a selection made from a file list bound to this strip.
        internal event EventHandler<GmsManager.FileListControl.SelectionEventArgs> SelectionChanged;

        /// <summary>
        /// Selects the tab of the index the file list reports.
        /// </summary>
        internal void OnSelectionChanged(object sender, GmsManager.FileListControl.SelectionEventArgs e)
        {
            SelectedIndex = e.Index;
        }

        /// <summary>
        /// Refresh of the workspace views: the tabs are laid out again and redrawn.
        /// </summary>
        internal void JKIAMFPIEGGKOCHFIBMBJOFJCPDFDOBCACBK(object sender, EventArgs e)
        {
            NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
        }

        /// <summary>
        /// Row of the selected tab's file in the project tree; false when the tree has no such
        /// row.
        /// </summary>
        private bool NLKGDPLPCDBHJEFPMNJAMDHIENBCHNMCNHEN(out int selection)
        {
            selection = -1;
            if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                return false;
            selection = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.HMHBHBNFKPELLBCNACOIDBAGNBBBCEAJKLJJ(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            return selection > -1;
        }

        /// <summary>
        /// "Called by files..." for the tab's file.
        /// </summary>
        private void GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(ref ContextMenu menu, string file)
        {
            AppShell.CLJMHGHBKNHMEKPABKGJEHEDMGNNNABLJAH.AddCallerMenu(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, ref menu, file);
        }
    }
}
