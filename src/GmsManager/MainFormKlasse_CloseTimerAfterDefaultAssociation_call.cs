/*
 * Minimizes the main form, then closes it on the first tick of a one-shot timer.
 */
using System;
using Eto.Forms;

namespace GmsManager
{
    public partial class MainFormKlasse : Form
    {
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer before Close makes any later tick return early, so Close runs at
            // most once per timer.
            if (closeTimer.Enabled == false)
            {
                return;
            }
            closeTimer.Enabled = false;
            Close();
        }

        public void CloseTimerAfterDefaultAssociation_call()
        {
            WindowState = WindowState.Minimized;
            closeTimer = new TimerKlasse();
            // The interval is 30, in whatever unit TimerKlasse uses.
            closeTimer.Interval = 30;
            closeTimer.Tick += new EventHandler<EventArgs>(CloseTimer_Tick);
            closeTimer.Enabled = true;
        }
        public EventHandler<DragEventArgs> DragEnterEventHandler;
        private TimerKlasse closeTimer;
    }
}
