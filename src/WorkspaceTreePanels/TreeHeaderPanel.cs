using Eto.Forms;

namespace WorkspaceTreePanels
{
    /// <summary>
    /// Header strip of the project tree; one tree row high at the screen's resolution.
    /// </summary>
    internal class TreeHeaderPanel : Panel
    {
        internal void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
        {
            Height = (int)(20f * Eto.Drawing.Fonts.ScreenResolutionFactor);
        }
    }

    /// <summary>
    /// Details panel below the project tree; released together with the tree.
    /// </summary>
    internal class TreeDetailsPanel : Panel
    {
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB() => Dispose();
    }
}
