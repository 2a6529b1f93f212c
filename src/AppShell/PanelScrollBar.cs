using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// The slider of the editor and the grids: a scroll bar whose width the panels leave free
    /// beside their content.
    /// </summary>
    internal class PanelScrollBar : CustomScrollBar
    {
        /// <summary>Width of a scroll bar in pixels, 17 at the standard resolution.</summary>
        internal static int OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD => (int)(17 * Eto.Drawing.Fonts.ScreenResolutionFactor);

        internal PanelScrollBar(Control a) : base(a)
        {
        }
    }
}
