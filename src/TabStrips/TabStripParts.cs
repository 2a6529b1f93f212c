using System;
using Eto.Drawing;
using Eto.Forms;

namespace TabStrips
{
    /// <summary>
    /// Event data of FolderSelected; the tab itself is the sender.
    /// </summary>
    internal class SelectedEntryChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The control a tab strip is placed on.
    /// </summary>
    internal class TabStripHost : Panel
    {
    }

    /// <summary>
    /// Shows the control of the selected tab in the content panel of the strip.
    /// </summary>
    internal class TabContentPresenter
    {
        readonly Panel contentPanel;

        internal TabContentPresenter(Panel a)
        {
            contentPanel = a;
        }

        internal void BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(TabStrip.StripTab a)
        {
            if (a != null && a.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE != null)
            {
                contentPanel.Content = a.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE;
            }
        }
    }
}

namespace AppShell
{
    /// <summary>
    /// A small borderless window with a text, shown next to a control (hint below the cursor).
    /// </summary>
    internal class HintWindow
    {
        Form window;

        /// <summary>
        /// Shows text at (x, y) relative to control.
        /// </summary>
        internal void BDODNGNACDPOBOEBBPLBEOFJCEBHBEFLNIHC(Window owner, string text, Control control, int x, int y)
        {
            KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM();
            PointF origin = control.PointToScreen(new PointF(x, y));
            window = new Form
            {
                WindowStyle = WindowStyle.None,
                Topmost = true,
                ShowInTaskbar = false,
                Owner = owner,
                Content = new Label { Text = text, BackgroundColor = SystemColors.ControlBackground },
                Location = new Point((int)origin.X, (int)origin.Y)
            };
            window.Show();
        }

        /// <summary>
        /// Hides the shown text, if any.
        /// </summary>
        internal void KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM()
        {
            if (window != null)
            {
                window.Close();
                window = null;
            }
        }
    }
}
