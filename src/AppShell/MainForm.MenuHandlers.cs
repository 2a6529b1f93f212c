namespace AppShell
{
    using System;
    using System.Runtime.CompilerServices;
    using Eto.Forms;
    using GmsManager;

    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Error flags of the drag-over and drop handlers: only the first failure after a reset
        /// is reported.
        /// </summary>
        internal ErrorType FGMCEMELCMICBNACGOGHAIPEDNMEDAENLGEI, PGNIDNFIMHLJANDIBPBAFCJOGOAJOLIGHPLC;

        /// <summary>
        /// HIEONDKAN…: a restart asked for in the welcome dialog closes the window directly
        /// instead of through the close timer. FIOHNKHHL…: exit is held back.
        /// </summary>
        internal bool HIEONDKANEJHGBCGDOFECCBGJBAMECFHHGCC, FIOHNKHHLANIGAANAGEGEPGPNMGALNLKGDCL;

        /// <summary>
        /// Undo of the Edit menu and toolbar: the GDX side when it is active, else the workspace,
        /// as the redo handler does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO(object a, EventArgs b)
        {
            try
            {
                if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO();
                }
                else
                {
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0227a", Severity.Normal, true);
            }
        }

        /// <summary>
        /// A licence file chosen in the licence menu: the item's text is the full path. It becomes
        /// the current licence, is checked, and the menu marks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AIBIHDOBNPDIGHOOPMKLIKABAFOEDNLNFGAH(object a, EventArgs b)
        {
            try
            {
                string licenceFile = ((MenuItem)a).Text;
                FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM = licenceFile;
                BaseUni.SteuerungsDateiInformationen.GmsManagerLicense = licenceFile;
                bool alreadyDone = false;
                IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.CheckLicense(true, false, ref alreadyDone);
                CDHIIFPADOIPOACAAHPKIDKPCNANBMNMBCHH();
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error choosing the license file", Severity.Normal, true);
            }
        }

        /// <summary>
        /// The "Merge gdx files" button opens the merge window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CKKBPOCPDLKIBIKFDEPLNAKLIOPNENOCCAEA(object a, EventArgs b)
        {
            try
            {
                new ZALTARIA.MergeForm(this).Show();
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening the merge window", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Copy, cut and paste of the Edit menu: to the grid of the selected GDX file while the GDX
        /// view is in front, else to the selected text document; with no selected tab nothing
        /// happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CopyCutPaste(CopyCutPasteEnum copyCutPasteEnum)
        {
            if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                GmsGdx.GdxFileManager gdxSide = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
                if (gdxSide.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    return;
                }
                VALDAREN.GdxTableGrid grid = gdxSide.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[gdxSide.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                switch (copyCutPasteEnum)
                {
                    case CopyCutPasteEnum.copy:
                        grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(this, null);
                        break;
                    case CopyCutPasteEnum.paste:
                        grid.NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(this, null);
                        break;
                    case CopyCutPasteEnum.cut:
                        grid.PMHCAGBPIFCIBEFKMDKGLIKEBNDMHLEKBKED(this, null);
                        break;
                }
                return;
            }

            WorkspaceCore.Workspace workspace = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            if (workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                return;
            }
            TextEditing.DocumentTab document = workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
            switch (copyCutPasteEnum)
            {
                case CopyCutPasteEnum.copy:
                    document.PDOMGGNPOOBHEAPKFEIDAJDIMGPHAFMIKJJH(this, null);
                    break;
                case CopyCutPasteEnum.paste:
                    document.EKEMADNBIDNKJBDNPGCDJHEHMHIMBFDFBAGN(this, null);
                    break;
                case CopyCutPasteEnum.cut:
                    document.PGCFBHBJHAENFHOIMOMHHOIGFKNMHDLGHGKA(this, null);
                    break;
            }
        }
    }
}
