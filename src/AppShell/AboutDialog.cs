using Eto.Forms;

namespace AppShell
{
    internal partial class AboutDialog
    {
        /// <summary>
        /// The About box of the main window; the version shown is the main form's.
        /// </summary>
        internal AboutDialog(MainForm mainWindow)
        {
            this.mainWindow = mainWindow;
            InitializeComponent();
            versionValueLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(MainForm.JFGPGCKAHOJPEHDOENPOIFJOOGOLGAJFOPMI);
        }

        /// <summary>
        /// Sets the dialog's content on the UI thread, as ThreadingExtensions.AddControlSync does
        /// for forms and panels.
        /// </summary>
        void AddControlSync(Control content)
        {
            Application.Instance.Invoke(() => Content = content);
        }
    }
}
