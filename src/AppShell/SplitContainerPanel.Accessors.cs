namespace AppShell
{
    using System;
    using Eto.Forms;

    /// <summary>
    /// The splitter under the names its callers use: built for the main form it sits in, its two
    /// panels, distance, fixed panel, collapse switches and move events.
    /// </summary>
    internal partial class SplitContainerPanel
    {
        internal SplitContainerPanel(MainForm ownerForm)
        {
            OwnerForm = ownerForm;
            InitializeLayout();
            // The first layout puts the panels side by side.
            orientation = Orientation.Vertical;
        }

        // The second panel holds the main content (editors, bottom bar, file tree), the first the side beside it.
        internal Panel MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB => Panel2;
        internal Panel FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF => Panel1;

        internal EventHandler<GmsManager.SplitterEventArgs> BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ { get => SplitterMoved; set => SplitterMoved = value; }
        internal EventHandler<GmsManager.SplitterCancelEventArgs> ILGBEFHONCAIDCHPIJHODBHNCHALIONCGPOA { get => SplitterMoving; set => SplitterMoving = value; }

        /// <summary> Size of the fixed panel, kept while the splitter is resized. </summary>
        internal int OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ { get => fixedPanelSize; set => fixedPanelSize = value; }

        internal int OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA() => SplitterDistance;
        internal void AMDAJBIHJMKNEJDDDOINPILEPLEDAIPBCMMD(int distance) => SplitterDistance = distance;
        internal int DAINLACPMEMALOIENKODNOCELPOABHDBFBEC() => SplitterPosition;
        internal void HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(int position) => SplitterPosition = position;

        internal bool OPDBDEHGMCPJJHMBLPCELKPBMFPEPHNNEBKH() => Panel1Collapsed;
        internal void IHKKAPGHOHCBKJDPCPJCKKHECAJHJGDBDAKN(bool collapsed) => Panel1Collapsed = collapsed;
        internal bool LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ() => Panel2Collapsed;
        internal void JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(bool collapsed) => Panel2Collapsed = collapsed;

        internal void OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel fixedPanel) => FixedPanel = fixedPanel;
        internal void AFMPJGBMCOEDDFLBKFOBBAHPBBCDLKNDGDAH(Orientation orientation) => Orientation = orientation;
        internal void DLBLDKJCOIKMDHPNMJEKDBEODHIMMMEKCEAE(int width) => SplitterWidth = width;
    }
}
