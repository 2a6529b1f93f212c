using System;

using Eto;
using Eto.Forms;
using Eto.Drawing;
using AlraVo;
using System.ComponentModel;

namespace AppShell
{
    /// <summary>
    /// UITimer
    /// </summary>
    class TimedWorker : BackgroundWorker
    {
        private UITimer timer;
        private object argument;
        private bool disposed;

        public TimedWorker()
        {
            timer = new UITimer();
            timer.Interval = 1;
            timer.Elapsed += Timer_Elapsed;
        }

        ~TimedWorker()
        {
            PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(false);
        }

        public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls do nothing once disposed is set. The finalizer passes false, so the timer
        /// is only unhooked and disposed on the explicit path.
        /// </summary>
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing && timer != null)
            {
                timer.Elapsed -= Timer_Elapsed;
                timer.Enabled = false;
                timer.Dispose();
            }
            disposed = true;
        }

        private void Timer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                // A tick while the worker is busy is skipped; the timer stays enabled, so a later
                // tick starts the work once it is idle.
                if (!base.IsBusy)
                {
                    if (timer.Enabled)
                    {
                        // Disabled before starting so each Start or Restart runs the work only
                        // once.
                        timer.Enabled = false;
                        base.RunWorkerAsync(argument);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        internal void HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII()
        {
            timer.Enabled = false;
            CancelAsync();
        }

        internal void JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(object value)
        {
            argument = value;
            timer.Enabled = true;
        }

        internal void OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(object value)
        {
            argument = value;
            // Running work is cancelled only when cancellation is supported; the timer then starts
            // the next run with the new argument.
            if (WorkerSupportsCancellation && IsBusy)
            {
                HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
            }
            timer.Enabled = true;
        }
    }
}
