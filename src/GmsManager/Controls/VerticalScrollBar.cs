using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// The vertical scroll bar; a scroll event coming from it moves the first row shown.
    /// </summary>
    internal class VerticalScrollBarControl : CustomScrollBar
    {
        internal VerticalScrollBarControl(Control a) : base(a)
        {
            ScrollOrientation = Orientation.Vertical;
        }
    }
}
