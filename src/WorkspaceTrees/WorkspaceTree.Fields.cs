using Eto.Forms;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree : Drawable
    {
        // The linked tree that follows this one's row range and scrolling, or null.
        internal WorkspaceTree FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA;
        // The context menu chosen for the node clicked last.
        internal ContextMenu MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM;
        // Names of the nodes whose toggle is switched off; removed again when switched on.
        private System.Collections.Generic.List<string> EKCELPFJIIHHEEGCMAAEFOGDOEFGLFNLCDGO;
        // Ticks since the last file was queued for the include lists.
        private int IGEAJJLHEFCEDGNPOLEDHHAPLDMECEAPLBNK;
    }
}
