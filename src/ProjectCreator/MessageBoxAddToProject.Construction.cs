using Eto.Forms;
using GmsManager;

namespace ProjectCreator
{
    internal partial class MessageBoxAddToProject
    {
        /// <summary>
        /// Asks whether fileName joins the project; "Yes to all" and "No to all" are offered only
        /// when several files are being opened.
        /// </summary>
        internal MessageBoxAddToProject(AppShell.MainForm owner, string fileName, bool severalFiles)
        {
            this.owner = owner;
            InitializeComponent();
            Owner = owner;
            textBox1.Text = "Do you want to add\r\n" + fileName + "\r\nto the project?";
            YesAllButton.Visible = severalFiles;
            NoAllButton.Visible = severalFiles;
        }
    }
}
