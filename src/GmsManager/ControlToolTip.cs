using System.Linq;



namespace GmsManager
{
    /// <summary>
    /// Tooltip helper whose methods only set Control.ToolTip; nothing is timed or positioned.
    /// </summary>
    public class ControlToolTip
    {
        // Parameters:
        //    control:
        //      The Eto.Forms.Control for which to display a tooltip.
        //
        //    text:
        //      The text to display in the tooltip.
        public void SetToolTip(Eto.Forms.Control control, string text)
        {
            control.ToolTip = text;
        }

        //
        // Zusammenfassung:
        //     Hides the tool tip.
        //
        // Parameter:
        //   control:
        //     The Eto.Forms.Control to remove the tooltip from.
        public void Hide(Eto.Forms.Control control)
        {
            // Hiding sets an empty string rather than null.
            control.ToolTip = "";
        }

        //
        // Zusammenfassung:
        //     Sets the tooltip text of the specified Eto.Forms.Control; x and y are not used.
        //
        // Parameter:
        //   text:
        //     The text to display in the tooltip.
        //
        //   control:
        //     The Eto.Forms.Control to associate the tooltip with.
        public void Show(string text, Eto.Forms.Control control, int x, int y)
        {
            control.ToolTip = text;
        }

        private Eto.Forms.Control shownOn;

        // Shows the title above the text on the control; Hide() clears it again.
        public void Show(string title, string text, Eto.Forms.Control control, int x, int y)
        {
            shownOn = control;
            Show(string.IsNullOrEmpty(title) ? text : title + "\n" + text, control, x, y);
        }

        public void Hide()
        {
            if (shownOn != null)
            {
                Hide(shownOn);
            }
        }
    }
}
