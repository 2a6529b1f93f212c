/*
 * Lets the user build a list of gdx files and merge them into one new gdx file. Each file is shown
 * as a MergeFilePanel that carries an element name. AddFilesButton_Click adds one panel per chosen
 * file to filePanels, and the save, merge, resize and remove paths all walk that list in order.
 * MergeButton_Click checks that the element names are unique, asks for a target path and passes
 * parallel arrays of paths and names to TalroDor.MergeStatusForm. That form gets this form as
 * well, so it can call FinishMerge back. SaveListButton_Click writes the same list to an .mdx text
 * file instead.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using System.IO;

namespace ZALTARIA
{
    internal class MergeForm : Form
    {
        /// <summary>
        /// Supplies the default folder for the file dialogs and, in FinishMerge, is asked to open
        /// the merged result.
        /// </summary>
        private AppShell.MainForm manager;
        internal TableLayout mainLayout;
        /// <summary>
        /// The order of this list is the order in which paths and element names go to the merge and
        /// into the .mdx file.
        /// </summary>
        internal List<MergeFilePanel> filePanels; //Collection of all Panels for Gms-Files to merge
        internal bool keepFormOpen;
        /// <summary>
        /// Set once Dispose has run, so later calls to Dispose return at once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Kept after a merge target is chosen, so the next merge dialog offers the same folder and
        /// name, and FinishMerge opens this file.
        /// </summary>
        internal string mergedFileName;

        private System.ComponentModel.IContainer components;
        internal CheckBox compressCheckBox;
        private Button addFilesButton;
        private Button cancelButton;
        private Button mergeButton;
        private Button saveListButton;
        internal Label headlineLabel;

        internal MergeForm(AppShell.MainForm manager)
        {
            this.manager = manager;
            filePanels = new List<MergeFilePanel>();
            InitializeComponent();
        }

        ~MergeForm()
        {
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                Dispose(false);
        }

        /// <summary>
        /// Explicit disposal, which also suppresses the finalizer so Dispose(false) does not run a
        /// second time.
        /// </summary>
        public void DisposeForm()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only a call with disposing true removes the Click handlers and disposes components. A
        /// call from the finalizer passes false and touches none of them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (addFilesButton != null)
                {
                    addFilesButton.Click -= new EventHandler<EventArgs>(AddFilesButton_Click);
                }
                if (mergeButton != null)
                {
                    mergeButton.Click -= new EventHandler<EventArgs>(MergeButton_Click);
                }
                if (saveListButton != null)
                {
                    saveListButton.Click -= new EventHandler<EventArgs>(SaveListButton_Click);
                }
                if (filePanels != null)
                {
                    foreach (var panel in filePanels)
                    {
                        // Panels whose control is null have no handler to remove and are skipped.
                        if (panel.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE == null)
                        {
                            continue;
                        }
                        panel.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Click -= new EventHandler<EventArgs>(panel.PMLCIAFPJIKLHPLALCJAIDHJFCGMCEPAEHBL);
                    }
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Runs the resize placement once after loading, so the buttons are placed against the real
        /// client size even if no resize ever happens.
        /// </summary>
        protected override void OnLoadComplete(EventArgs a)
        {
            base.OnLoadComplete(a);
            OnSizeChanged(a);
        }

        protected override void OnSizeChanged(EventArgs a)
        {
            // Returns early while the buttons do not exist yet.
            if (addFilesButton == null)
            {
                return;
            }

            try
            {
                // All margins scale by c. At c=1 with ClientSize 898x581, addFiles (176x33) goes
                // to (12,536) and cancel to (898-176-12=710,536). Merge (276 wide) goes to
                // (710-276-12=422,536), and the checkbox to (452,506).
                var c = Fonts.ScreenResolutionFactor;
                addFilesButton.MoveTo(new Point((int)(12 * c), ClientSize.Height - (int)(12 * c) - addFilesButton.Height));
                cancelButton.MoveTo(new Point(
                    ClientSize.Width - cancelButton.Width - addFilesButton.Left,
                    addFilesButton.Top));
                mergeButton.MoveTo(new Point(cancelButton.Left - mergeButton.Width - addFilesButton.Left, addFilesButton.Top));
                compressCheckBox.MoveTo(new Point(mergeButton.Left + (int)(30 * c), mergeButton.Top - (int)(30 * c)));
                if (filePanels != null)
                {
                    foreach (var panel in filePanels)
                    {
                        // After the buttons move, each panel updates itself through its own
                        // method.
                        panel.BJHPHNILGFGMMMNEEBGPHKIJADFMIAPLDIPK();
                    }
                }
            }
            catch (Exception ex)
            {
                // Layout errors are logged and not rethrown, so a resize never fails out of the
                // event.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 23002", Severity.Normal, false);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveListButton_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new SaveFileDialog();
                // The start folder comes from the manager's value or, if that is null, a
                // GMS-Manager folder under Documents.
                var tempDir = manager.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GMS-Manager");
                var currentDir = tempDir;
                // Saves the working directory so it can be restored. If reading it fails, tempDir
                // is used as the restore value.
                try
                {
                    currentDir = Directory.GetCurrentDirectory();
                }
                catch (Exception) { }
                // On Linux only, the working directory is switched to tempDir while the dialog is
                // open and is set back right after the dialog closes.
                if (Base.FileSystem == FileSystemEnum.Linux) Directory.SetCurrentDirectory(tempDir);

                dialog.Filters.Add(new FileFilter("*.mdx", new string[] { "mdx" }));
                dialog.Title = "Save merge file information";
                var result = dialog.ShowDialog(this);

                if (Base.FileSystem == FileSystemEnum.Linux) Directory.SetCurrentDirectory(currentDir);
                // A cancelled dialog writes nothing.
                if (result != DialogResult.Ok)
                {
                    return;
                }

                // One line per panel holds the path, then the separator space, backslash, tab,
                // backslash, space, then the element name. For example, a.gdx with name e1 becomes
                // "a.gdx", separator, "e1".
                var dataToSave = new string[filePanels.Count];
                var i = 0;
                foreach (var panel in filePanels)
                {
                    dataToSave[i++] = panel.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK() + " \\\t\\ " + panel.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Text;
                }

                // Any existing file at the chosen path is replaced.
                File.WriteAllLines(dialog.FileName, dataToSave);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 23004", Severity.Normal, true);
            }
        }

        private void MergeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Base.stringComparer decides whether names that differ only in case count as
                // equal. The first repeated name logs a critical error and stops before any dialog
                // opens.
                var names = new HashSet<string>(Base.stringComparer);
                foreach (var panel in filePanels)
                {
                    if (names.Add(panel.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Text))
                    {
                        continue;
                    }

                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "The element name \"" + panel.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Text + "\" is entered more than one time. Please change the second element name.", Severity.critical, true);
                    return;
                }

                var dialog = new SaveFileDialog();
                dialog.Filters.Add(new FileFilter("*.gdx", new string[] { "gdx" }));
                dialog.Title = "Name of merged gdx file";
                // A previous target is offered again. Otherwise the dialog starts in the folder of
                // the last panel's file. AppShell.FileController is asked for a name in that
                // folder built from "Merge_" and ".gdx", and that name comes back through id.
                if (mergedFileName != null)
                {
                    dialog.Directory = new Uri(Path.GetDirectoryName(mergedFileName));
                    dialog.FileName = Path.GetFileName(mergedFileName);
                }
                else
                {
                    dialog.Directory = new Uri(Path.GetDirectoryName(filePanels[filePanels.Count - 1].PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK()));
                    var id = "";
                    AppShell.FileController.NHOELJIHIKILOJBOODKMDMOGACADODJEALNJ(Path.GetDirectoryName(filePanels[filePanels.Count - 1].PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK()), "Merge_", ".gdx", out id);
                    dialog.FileName = id;
                }
                if (dialog.ShowDialog(this) != DialogResult.Ok)
                {
                    return;
                }

                // Parallel arrays: the file name and element name at each index belong to the same
                // panel.
                var fileNames = new string[filePanels.Count];
                var elementNames = new string[filePanels.Count];
                var index = 0;
                foreach (var panel in filePanels)
                {
                    elementNames[index] = panel.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Text;
                    fileNames[index++] = panel.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK();
                }

                // Stored before the status form opens, so FinishMerge can open this path later.
                mergedFileName = dialog.FileName;

                // The merge runs in a separate form that is shown without blocking. This form
                // stays open and waits for FinishMerge.
                var form = new TalroDor.MergeStatusForm(manager, this, fileNames, elementNames, dialog.FileName);
                form.Show();
                form.BringToFront();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 23003", Severity.Normal, true);
            }
        }

        /// <summary>
        /// With keepOpen true, the form and its list stay open. Otherwise the form closes and the
        /// manager is asked to open mergedFileName with a fixed set of arguments.
        /// </summary>
        internal void FinishMerge(bool keepOpen)
        {
            keepFormOpen = keepOpen;
            if (keepOpen)
            {
                return;
            }

            Close();
            manager.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(mergedFileName, null, Colors.White, null, true, true, false, false, ErrorType.none, true);
        }

        private void AddFilesButton_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new OpenFileDialog();
                var tempDir = manager.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GMS-Manager");
                var currentDir = tempDir;
                try
                {
                    currentDir = Directory.GetCurrentDirectory();
                }
                catch (Exception) { }
                if (Base.FileSystem == FileSystemEnum.Linux) Directory.SetCurrentDirectory(tempDir);

                dialog.Directory = new Uri(tempDir);
                dialog.Filters.Add(new FileFilter("*.gdx", new string[] { "gdx" }));
                // Several files can be chosen at once, and each one gets its own panel.
                dialog.CheckFileExists = true;
                dialog.MultiSelect = true;
                dialog.Title = "Open gdx files for merging";
                if (dialog.ShowDialog(this) == DialogResult.Ok)
                {
                    foreach (var fileName in dialog.FileNames)
                    {
                        var panel = new MergeFilePanel(manager);
                        // The panel is given this form and the path. A nonzero result ends the
                        // loop, so files before it stay in the list and later ones are not added.
                        if ((int)panel.CJLOJDJGMFEGGENAFHLKHOFGHBMPHMCFMDHD(this, fileName) != 0)
                        {
                            return;
                        }
                        filePanels.Add(panel);
                    }
                    // Reached only after the whole batch is added.
                    mergeButton.Enabled = true;
                    saveListButton.Enabled = true;
                }
                if (Base.FileSystem == FileSystemEnum.Linux) Directory.SetCurrentDirectory(currentDir);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error adding gdx file", Severity.critical, true);
            }
        }

        /// <summary>
        /// Finds the panel by comparing path strings and removes that control from mainLayout.
        /// Every later panel then moves up by its own height plus 10, so panels 40 high move up 50.
        /// Last, the instance is removed from filePanels by reference.
        /// </summary>
        internal void RemoveFilePanel(MergeFilePanel filePanel)
        {
            var found = false;
            foreach (var panel in filePanels)
            {
                if (found)
                {
                    panel.Top -= panel.Height + 10;
                    continue;
                }
                if (panel.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK() == filePanel.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK())
                {
                    found = true;
                    mainLayout.Remove(filePanel);
                }
            }
            filePanels.Remove(filePanel);
        }

        /// <summary>
        /// mainLayout has 1 column and 22 rows. Row 0 holds the headline, row 19 takes the spare
        /// height, row 20 holds the checkbox and row 21 holds the buttons. In the five-column
        /// button row, columns 1 and 2 stretch and column 2 stays empty. Sizes scale by g, so
        /// g=1.25 gives a 1122x726 form. The first MoveTo positions use Width and Height from
        /// before Size is set, and OnSizeChanged places the buttons again later.
        /// </summary>
        private void InitializeComponent()
        {
            mainLayout = new TableLayout(1, 22);
            mainLayout.BackgroundColor = SystemColors.Control;
            ThreadingExtensions.AddControlSync(this, mainLayout);
            addFilesButton = new Button();
            cancelButton = new Button();
            mergeButton = new Button();
            saveListButton = new Button();
            headlineLabel = new Label();
            compressCheckBox = new CheckBox();
            SuspendLayout();
            var g = Fonts.ScreenResolutionFactor;

            addFilesButton.Font = new Font(Base.StandardFontName, 9.75f, FontStyle.None, FontDecoration.None);
            addFilesButton.ID = "AddFilesButton";
            addFilesButton.Size = new Size((int)(176 * g), (int)(33 * g));
            addFilesButton.MoveTo(new Point((int)(12 * g), Height - (int)(12 * g) - addFilesButton.Height));
            addFilesButton.Text = "Add File(s)...";
            addFilesButton.Click += new EventHandler<EventArgs>(AddFilesButton_Click);

            cancelButton.Font = new Font(Base.StandardFontName, 9.75f, FontStyle.None, FontDecoration.None);
            cancelButton.ID = "CancelButton";
            cancelButton.Size = new Size((int)(176 * g), (int)(33 * g));
            cancelButton.MoveTo(new Point(Width - cancelButton.Width - addFilesButton.Left, addFilesButton.Top));
            cancelButton.Text = "Cancel";
            cancelButton.Click += new EventHandler<EventArgs>(CancelButton_Click);

            mergeButton.Font = new Font(Base.StandardFontName, 9.75f, FontStyle.None, FontDecoration.None);
            mergeButton.ID = "OKButton";
            mergeButton.Size = new Size((int)(276 * g), (int)(33 * g));
            mergeButton.MoveTo(new Point(cancelButton.Left - mergeButton.Width - addFilesButton.Left, addFilesButton.Top));
            mergeButton.Text = "Merge and save as new gdx file...";
            mergeButton.Click += new EventHandler<EventArgs>(MergeButton_Click);

            compressCheckBox.Font = new Font(Base.StandardFontName, 9.75f, FontStyle.None, FontDecoration.None);
            compressCheckBox.MoveTo(new Point(mergeButton.Left + (int)(30 * g), mergeButton.Top - (int)(30 * g)));
            compressCheckBox.Width = mergeButton.Width;
            compressCheckBox.Height = (int)(33 * g);
            compressCheckBox.Text = "Compress merged gdx file";
            compressCheckBox.Checked = true;

            saveListButton.Font = new Font(Base.StandardFontName, 9.75f, FontStyle.None, FontDecoration.None);
            saveListButton.MoveTo(new Point((int)(12 * g), (int)(523 * g)));
            saveListButton.ID = "saveButton";
            saveListButton.Size = new Size((int)(176 * g), (int)(33 * g));
            saveListButton.Text = "Save Merge List (.mdx)";
            saveListButton.Click += new EventHandler<EventArgs>(SaveListButton_Click);

            headlineLabel.Font = new Font(Base.StandardFontName, 12f, FontStyle.Bold, FontDecoration.None);
            headlineLabel.MoveTo(new Point((int)(214 * g), (int)(18 * g)));
            headlineLabel.ID = "headline";
            headlineLabel.Size = new Size((int)(354 * g), (int)(30 * g));
            headlineLabel.TextAlignment = TextAlignment.Center;
            headlineLabel.Text = "List of merged Files and their element names";

            Size = new Size((int)(898 * g), (int)(581 * g));

            var checkBoxLayout = new TableLayout(2, 1);
            checkBoxLayout.Padding = new Padding(7, 0);
            checkBoxLayout.SetColumnScale(1, true);
            checkBoxLayout.Add(compressCheckBox, 0, 0);

            var buttonLayout = new TableLayout(5, 1);
            buttonLayout.Padding = new Padding(7);
            buttonLayout.Spacing = new Size(7, 0);
            buttonLayout.SetColumnScale(1, true);
            buttonLayout.SetColumnScale(2, true);

            mainLayout.SetRowScale(mainLayout.Rows.Count - 3, true);
            mainLayout.Add(headlineLabel, 0, 0);
            mainLayout.Add(checkBoxLayout, 0, mainLayout.Rows.Count - 2);
            buttonLayout.Add(addFilesButton, 0, 0);
            buttonLayout.Add(saveListButton, 1, 0);
            buttonLayout.Add(mergeButton, 3, 0);
            buttonLayout.Add(cancelButton, 4, 0);
            mainLayout.Add(buttonLayout, 0, mainLayout.Rows.Count - 1);

            ID = "MergeForm";
            Title = "Merge gdx files";
            ResumeLayout();
        }
    }
}
