namespace AppShell
{
    using Eto.Forms;
    using GmsManager;

    /// <summary>
    /// The search tool bar, the closing state and the pop-up focus timer of the main form.
    /// </summary>
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// State the handlers read: IsClosing is set while the window closes and cleared again
        /// when the close is cancelled.
        /// </summary>
        internal sealed class MainFormStatus
        {
            internal bool IsClosing;
        }

        internal readonly MainFormStatus Status = new MainFormStatus();

        /// <summary>
        /// Beside the GMS search bar in the symbol bar: cell 0,0 holds the search button while the
        /// search bar is on top (under Windows), else it is empty.
        /// </summary>
        internal TableLayout SearchToolBarLayout = new TableLayout(1, 1);

        // ticks close the pop-ups once none of them holds focus
        UITimer popupFocusTimer;

        /// <summary>
        /// Starts the pop-up focus timer, made on first use.
        /// </summary>
        internal void StartTimer()
        {
            if (popupFocusTimer == null)
            {
                popupFocusTimer = new UITimer { Interval = 1000 };
                popupFocusTimer.Elapsed += FPAJKAABMNDFEEIPIPMDDPMHKMJIAGJJIKMK;
            }
            popupFocusTimer.Enabled = true;
        }

        /// <summary>
        /// Focus back on the form or a switch of editor: the timer runs again, once the start-up
        /// has finished (before that the welcome dialog starts it).
        /// </summary>
        internal void TimerAndSetupsBegin()
        {
            if (ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG)
            {
                StartTimer();
            }
        }
    }
}
