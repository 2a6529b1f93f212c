using System;
using System.Collections.Generic;

using Eto.Drawing;
using Eto.Forms;

namespace ProjectPropertyPages
{
    /// <summary>
    /// The command line page of a project: the options box of the selected file, the check of its
    /// options and the output file names derived from them.
    /// </summary>
    internal partial class CommandLinePage
    {
        /// <summary>
        /// The four two-character prefixes all mark a double-dash option; the static constructor
        /// fills the set.
        /// </summary>
        internal static HashSet<string> DoubleDashPrefixes;

        /// <summary>
        /// Options the background compile sets itself (listing, log, work folder, output files,
        /// action and save), given in upper case: NAGABBK… drops them from the user's text.
        /// </summary>
        internal static HashSet<string> IgnoredOptions = new HashSet<string>
        {
            "LO", "LOGOPTION", "O", "OUTPUT", "WDIR", "WORKDIR", "SUPPRESS", "RF", "REFERENCE", "DUMPOPT", "GDX",
            "EF", "EXPAND", "FERR", "LF", "LOGFILE", "LXIFILE", "MULTIPASS", "A", "ACTION", "S", "SAVE", "FSAVE"
        };

        /// <summary>
        /// The options box sits in the scaled column of the GMS symbol bar behind its caption, with
        /// the OK button that hands its text to the shown file's base file; the comment panel takes
        /// the column before it.
        /// </summary>
        internal CommandLinePage(AppShell.MainForm mainForm, WorkspaceCore.Workspace project)
        {
            this.mainForm = mainForm;
            this.project = project;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP = new ComboBox();
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextChanged += CommandLineComboBox_TextChanged;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextInput += CommandLineComboBox_TextInput;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.LostFocus += CommandLineComboBox_LostFocus;
            if (mainForm.PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH == null)
                return;

            SearchLabel.Text = "Command line:";
            SearchLabel.VerticalAlignment = VerticalAlignment.Center;
            Button okButton = new Button { Text = "OK" };
            okButton.Click += mainForm.ButtonOk_Click;
            TableLayout commandLineLayout = new TableLayout(3, 1) { Spacing = new Size(4, 0), Padding = new Padding(2) };
            commandLineLayout.SetColumnScale(1, true);
            commandLineLayout.Add(SearchLabel, 0, 0);
            commandLineLayout.Add(BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP, 1, 0);
            commandLineLayout.Add(okButton, 2, 0);
            commandLinePanel = new Panel { BackgroundColor = SystemColors.Control, Content = commandLineLayout };
            mainForm.PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Add(commandLinePanel, 3, 0);
            CreateCommentControls();
        }
    }
}
