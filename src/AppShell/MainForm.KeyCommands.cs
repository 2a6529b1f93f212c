using Eto.Forms;

namespace AppShell
{
    internal partial class MainForm
    {
        // The file controller under the name the key commands use.
        internal FileController Manager => KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;

        UITimer emacsXTimer;

        /// <summary>
        /// The wait of the Emacs prefix: the key handler restarts it with every further key, and
        /// when it runs out the prefix is no longer armed. (The 2 s wait is chosen; the code gives
        /// no value.)
        /// </summary>
        internal UITimer EmacsXTimer
        {
            get
            {
                if (emacsXTimer == null)
                {
                    emacsXTimer = new UITimer { Interval = 2000 };
                    emacsXTimer.Elapsed += (sender, e) =>
                    {
                        emacsXTimer.Enabled = false;
                        GmsManager.Base.EmacsXPressed = false;
                    };
                }
                return emacsXTimer;
            }
        }
    }
}
