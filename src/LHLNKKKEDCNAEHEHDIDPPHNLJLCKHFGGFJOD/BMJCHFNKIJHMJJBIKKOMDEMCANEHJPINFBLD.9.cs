using Eto.Forms;

namespace LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD
{
    internal partial class BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD : Drawable
    {
        // The linked tree that follows this one's row range and scrolling, or null.
        internal BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA;
        // The context menu chosen for the node clicked last.
        internal ContextMenu MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM;
    }
}
