/*
 * Builds and runs a welcome dialog (Eto.Forms) where the user picks the BRATEZA system folder, the
 * project files and the licence files before work starts in the main form. The constructor fills
 * the project and licence lists from GmsManager.BaseUni.SteuerungsDateiInformationen and falls
 * back to a gamslice.txt in the system folder. The button handlers edit the lists and the fields
 * bratezaSystemFolder, alternativeBratezaFolder, ConfigFile and CurrentLicenceFile. OK runs
 * ApplySelection, which checks the folder with CheckBratezaFolder and writes the lists back to the
 * stored settings. It then hands the licence and project file to the main form and sets the
 * dialog's result. After the dialog first gets a real size, OnDialogSizeChanged grows the panels
 * once to fit enlarged fonts.
 */
using Eto.Forms;
using Eto.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GmsManagerPrepare
{
    /// <summary>
    /// The internal fields Result, StartParameter, ConfigFile and CurrentLicenceFile carry the
    /// dialog's outcome to the code that created it.
    /// </summary>
    internal class WelcomeDialog : Dialog
    {
        /// <summary>
        /// Owner passed to the file and folder choosers and the About dialog; it also receives the
        /// chosen licence and project file in ApplySelection.
        /// </summary>
        AppShell.MainForm mainForm;
        /// <summary>
        /// Set to Restart when file associations were just defined, or to OK otherwise, at the end
        /// of a successful ApplySelection.
        /// </summary>
        internal DialogResult Result;
        /// <summary>
        /// Guard so that OnDialogSizeChanged adds the font delta only once; without it every later
        /// resize would grow the panels again.
        /// </summary>
        bool sizeAdjusted;

        /// <summary>
        /// Holds the project file passed to the constructor, unchanged afterwards.
        /// </summary>
        internal string StartParameter;
        /// <summary>
        /// Starts as the constructor's project file and is replaced by a newly added project or by
        /// the list selection in ApplySelection.
        /// </summary>
        internal string ConfigFile;
        /// <summary>
        /// The file most recently accepted by AddLicenceFile, which is the top entry of the licence
        /// list; ApplySelection passes it to the main form.
        /// </summary>
        internal string CurrentLicenceFile;

        /// <summary>
        /// Start folder offered by the folder chooser; it follows each accepted change of the
        /// system folder.
        /// </summary>
        string lastBratezaFolder;

        /// <summary>
        /// May be null when GmsManager.Base.sysDir is null; ApplySelection validates it and
        /// publishes it to Base.sysDir when opening a project.
        /// </summary>
        string bratezaSystemFolder;
        /// <summary>
        /// Null until a folder passes CheckBratezaFolder with ResultTrue in
        /// ChooseAlternativeBratezaFolderClick.
        /// </summary>
        string alternativeBratezaFolder;

        Button okButton;
        WrappingLabel welcomeLabel;

        System.ComponentModel.IContainer components;
        WrappingLabel bratezaFolderCaptionLabel;
        WrappingLabel bratezaSystemFolderLabel;
        Button changeBratezaFolderButton;
        WrappingLabel projectFilesLabel;
        Button newProjectButton;
        Button addExistingProjectButton;
        Button aboutButton;
        TableLayout mainLayout;
        Panel contentPanel;
        TableLayout contentLayout;
        TableLayout bottomButtonLayout;
        Button addLicenceButton;
        ListBoxes.FileListBox licenceListBox;
        WrappingLabel licenceLabel;
        Panel licenceListPanel;
        ListBoxes.FileListBox projectListBox;
        CheckBox defaultApplicationCheckBox;
        WrappingLabel pleaseNoteLabel;
        WrappingLabel commentInfoLabel;
        TableLayout licenceLayout;
        Panel licencePanel;
        TableLayout projectListLayout;
        Panel projectListPanel;
        Panel projectListBoxPanel;
        Panel bratezaSystemFolderPanel;
        TableLayout bratezaSystemFolderLayout;
        Button cancelButton;

        /// <summary>
        /// Shows the current system folder, the recent project files (projectFile selected) and
        /// the licence files; Result stays Cancel unless a choice is applied.
        /// </summary>
        internal WelcomeDialog(AppShell.MainForm form, string projectFile)
        {
            mainForm = form;
            StartParameter = projectFile;
            ConfigFile = projectFile;
            Result = DialogResult.Cancel;
            // When sysDir is null, the folder label keeps the placeholder text set in
            // InitializeComponent.
            bratezaSystemFolder = GmsManager.Base.sysDir;
            lastBratezaFolder = bratezaSystemFolder;
            // Must run before the button, list and label setup below, because it creates those
            // controls and bottomButtonLayout.
            InitializeComponent();

            okButton = new Button { Text = "OK" };
            okButton.Click += new EventHandler<EventArgs>(OkButtonClick);
            cancelButton = new Button { Text = "Cancel" };
            cancelButton.Click += new EventHandler<EventArgs>(CancelButtonClick);
            // Columns 0 and 3 of bottomButtonLayout stretch, so OK and Cancel sit between them and
            // About stays in column 4 at the right.
            bottomButtonLayout.Add(okButton, 1, 0);
            bottomButtonLayout.Add(cancelButton, 2, 0);
            DefaultButton = okButton;
            AbortButton = cancelButton;

            if (bratezaSystemFolder != null)
                bratezaSystemFolderLabel.SetText(bratezaSystemFolder);
            // Copies the stored list, with null treated as empty, so edits in the dialog do not
            // touch the stored list before OK.
            List<string> projectFiles = new List<string>(GmsManager.BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien ?? new List<string>());
            projectListBox.SetItems(projectFiles);
            if (projectFiles.Count > 0)
            {
                projectFilesLabel.SetText("Project files:");
                // Selects the given file if it is listed, otherwise the first entry; e.g. list [a,
                // b, c] with projectFile b gives index 1, and null or an unlisted file gives 0.
                // With no projects the "No project files" text stays.
                projectListBox.ListBox.SelectIndex(projectFile != null && projectFiles.Contains(projectFile) ? projectFiles.IndexOf(projectFile) : 0);
                projectListBox.ListBox.ActionButton.Enabled = true;
            }
            licenceListBox.SetItems(new List<string>());
            List<string> licenceFiles = GmsManager.BaseUni.SteuerungsDateiInformationen.LicenceFiles ?? new List<string>();
            // Added last to first, as each goes to the top, so the list keeps the stored order.
            for (int index = licenceFiles.Count - 1; index >= 0; index--)
                AddLicenceFile(licenceFiles[index]);
            // Only takes effect when no stored licence was added above.
            AddLicenceFileFromBratezaFolder();
            // Attached last, so the handler runs only after every control it resizes exists.
            SizeChanged += new EventHandler<EventArgs>(OnDialogSizeChanged);
        }

        protected override void OnLoadComplete(EventArgs a)
        {
            try
            {
                base.OnLoadComplete(a);
                // Grows the dialog by one label row per extra font step; e.g. a label 17 high,
                // spacing 5 and FontSizePlus 2 give 44 more pixels. FontSizePlus 0 leaves the
                // height as it is.
                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
                {
                    this.Height = this.Height + (pleaseNoteLabel.Height + mainLayout.Spacing.Height) * Fonts.FontSizePlus;
                }
                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
                {
                    // If the associations already exist, the box is disabled and shown checked;
                    // otherwise it is enabled and unchecked for the user to decide.
                    bool associationsDefined = GmsManager.DefineAssociationsKlasse.AssociationsSindDefiniertErmitteln();
                    defaultApplicationCheckBox.Enabled = !associationsDefined;
                    defaultApplicationCheckBox.Checked = !defaultApplicationCheckBox.Enabled;
                }
                else
                {
                    defaultApplicationCheckBox.Enabled = false;
                    // With the check box unusable on other platforms, the note label takes its
                    // place.
                    pleaseNoteLabel.Top = defaultApplicationCheckBox.Top;
                }
            }
            catch (Exception e)
            {
                // Only the error code text reaches the user; the same pattern is used by every
                // handler below with its own code.
                ShowMessage(e, "Error EF1081");
            }
        }

        void OnDialogSizeChanged(object a, EventArgs b)
        {
            try
            {
                // Waits until the dialog has a positive size and the constructor has created
                // okButton, then runs once.
                if (sizeAdjusted)
                    return;
                if (Height <= 0)
                    return;
                if (Width <= 0)
                    return;
                if (okButton == null)
                    return;

                sizeAdjusted = true;
                int delta;
                // delta is the extra font height per text line; e.g. heights 18 and 12 give delta
                // 6, so licencePanel grows by 42 and contentPanel by 108. contentPanel's factor 18
                // is the sum 7 + 4 + 7 of the three panels it holds; the inner list panels grow by
                // 3 lines each.
                if (Fonts.FontSizePlus == 0)
                    delta = 0;
                else
                    delta = commentInfoLabel.Font.Height - new Font(GmsManager.Base.StandardFontName, 8f - Fonts.FontSizePlus, FontStyle.None, FontDecoration.None).Height;

                licencePanel.Height = licencePanel.Height + delta * 7;
                bratezaSystemFolderPanel.Height = bratezaSystemFolderPanel.Height + delta * 4;
                projectListPanel.Height = projectListPanel.Height + delta * 7;
                licenceListPanel.Height = licenceListPanel.Height + delta * 3;
                projectListBoxPanel.Height = projectListBoxPanel.Height + delta * 3;
                contentPanel.Height = contentPanel.Height + delta * 18;
                Invalidate();
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1082");
            }
        }

        void AddLicenceFileFromBratezaFolder()
        {
            // Fallback used only while the licence list is empty; it runs from the constructor and
            // after each folder change.
            if (licenceListBox.GetItems().Count != 0)
                return;
            if (bratezaSystemFolder == null)
                return;
            if (!Directory.Exists(bratezaSystemFolder))
                return;
            if (File.Exists(Path.Combine(bratezaSystemFolder, "gamslice.txt")))
            {
                AddLicenceFile(Path.Combine(bratezaSystemFolder, "gamslice.txt"));
            }
        }

        /// <summary>
        /// Returns ResultError when the folder is empty, missing or lacks the BRATEZA executable,
        /// and ResultFalse when the executable exists but the library for this process's bitness
        /// does not. Only if both exist does it return ResultTrue. E.g. a 64-bit process on Linux
        /// looks for libgdxdclib64.so, while a 32-bit one on Windows looks for gdxdclib.dll.
        /// </summary>
        internal static GmsManager.ResultTrueFalseError CheckBratezaFolder(object a)
        {
            // A null folder passes the empty-string test, but Directory.Exists(null) is false, so
            // it still yields ResultError.
            string folder = (string)a;
            if (folder == "")
                return GmsManager.ResultTrueFalseError.ResultError;
            if (!Directory.Exists(folder))
                return GmsManager.ResultTrueFalseError.ResultError;
            if (!File.Exists(Path.Combine(folder, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "brateza.exe" : "brateza")))
                return GmsManager.ResultTrueFalseError.ResultError;

            string libraryName = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "gdxdclib" : "libgdxdclib";
            GmsManager.FileSystemEnum fileSystem = GmsManager.Base.FileSystem;
            string extension;
            // Linux uses .so, the OS file system .dylib, and every other value, Windows included,
            // .dll.
            if (fileSystem == GmsManager.FileSystemEnum.Linux)
                extension = ".so";
            else if (fileSystem != GmsManager.FileSystemEnum.OS)
                extension = ".dll";
            else
                extension = ".dylib";

            string bitness = string.Empty;
            // IntPtr.Size is 8 in a 64-bit process; 32-bit library names carry no suffix.
            if (8 == IntPtr.Size)
                bitness = "64";

            if (!File.Exists(Path.Combine(folder, string.Concat(libraryName, bitness, extension))))
                return GmsManager.ResultTrueFalseError.ResultFalse;
            return GmsManager.ResultTrueFalseError.ResultTrue;
        }

        internal void ShowMessage(Exception exception, string text)
        {
            // Shown on the UI thread through SyncWithUI as an information box; only the text is
            // displayed.
            GmsManager.ThreadingExtensions.SyncWithUI(this, () => MessageBox.Show(this, text, MessageBoxType.Information));
        }

        void ApplySelection(bool openProject)
        {
            // The stored lists are emptied first and refilled only after validation passes, so a
            // failed check leaves them empty.
            GmsManager.BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien = new List<string>();
            GmsManager.BaseUni.SteuerungsDateiInformationen.LicenceFiles = new List<string>();
            GmsManager.ResultTrueFalseError bratezaFolderResult = CheckBratezaFolder(bratezaSystemFolder);

            // Stops if the folder check is not ResultTrue or the project list is empty; both
            // problems can be reported in one message.
            if (bratezaFolderResult != GmsManager.ResultTrueFalseError.ResultTrue || projectListBox.GetItems().Count <= 0)
            {
                StringBuilder message = new StringBuilder();
                if (bratezaFolderResult == GmsManager.ResultTrueFalseError.ResultError)
                {
                    message.AppendLine("A valid BRATEZA installation is required. Please indicate a valid Brateza Folder.");
                    // The red background stays until ChangeBratezaFolderButtonClick resets it to
                    // SystemColors.Control.
                    bratezaSystemFolderPanel.BackgroundColor = Colors.Red;
                }
                else if (bratezaFolderResult == GmsManager.ResultTrueFalseError.ResultFalse)
                {
                    // This branch is reached only when the executable exists but the
                    // bitness-matched library is missing, so the installed BRATEZA is taken to be the
                    // other bitness. The process bitness is taken from IntPtr.Size.
                    message.AppendLine("You have installed the " + ((IntPtr.Size == 8) ? "64" : "32") + " bit version of GMS-Manager, but a " + ((IntPtr.Size == 8) ? "32" : "64") + " bit version of BRATEZA.\r\nIt is recommended to install the 64 bit vesion of both programs. \r\nAlternatively, you can also install a 32 bit version of both programs.");
                    bratezaSystemFolderPanel.BackgroundColor = Colors.Red;
                }
                if (projectListBox.GetItems().Count == 0)
                {
                    message.AppendLine("No existing project file found: please indicate an existing project file or create a new one.");
                    // Reset to SystemColors.Control when a project is added.
                    projectListPanel.BackgroundColor = Colors.Red;
                }
                ShowMessage(null, message.ToString());
                return;
            }

            // Stored in display order, newest added first.
            foreach (string projectFile in projectListBox.GetItems())
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Add(projectFile);
            }
            foreach (string licenceFile in licenceListBox.GetItems())
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.LicenceFiles.Add(licenceFile);
            }

            if (projectListBox.GetItems().Count > 0)
            {
                ConfigFile = projectListBox.ListBox.GetSelectedItem().ToString();
                if (openProject)
                {
                    if (ConfigFile == null)
                        return;
                    // If loading fails, the method returns with the dialog still open and Result
                    // unchanged, although the stored lists were already rewritten.
                    if (mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(ConfigFile) != GmsManager.ErrorType.no)
                        return;
                }
            }

            mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM = CurrentLicenceFile;
            // The project file is handed over only when the command line has at most one argument.
            if (!(mainForm.KommandozeilenArgumente != null && mainForm.KommandozeilenArgumente.Length > 1))
            {
                mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = ConfigFile;
            }

            // Starts as Cancel, so when the check box is not used the flow takes the OK branch
            // below.
            DialogResult associationResult = DialogResult.Cancel;
            if (defaultApplicationCheckBox.Enabled && defaultApplicationCheckBox.Checked == true)
            {
                string associationMessage;
                associationResult = GmsManager.DefineAssociationsKlasse.DefineAssociations(mainForm, out associationMessage);
                // Cancelling the association step leaves the dialog open.
                if (associationResult == DialogResult.Cancel)
                    return;
            }

            if (associationResult == DialogResult.Yes)
            {
                Result = DialogResult.Restart;
                mainForm.HIEONDKANEJHGBCGDOFECCBGJBAMECFHHGCC = true;
            }
            else
            {
                // The main form's recent-file handling is refreshed on its UI thread before Result
                // becomes OK.
                GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () =>
                {
                    mainForm.CEGMADJMCCLGHDIBGECGEFMEIBFKNICKHAAE(GmsManager.BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien, new EventHandler<EventArgs>(mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.APJECLINFEFAJJPLOMAMGAFEJNKMHNOHBFEG));
                    mainForm.FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC();
                });
                Result = DialogResult.OK;
            }

            if (openProject)
            {
                // The system paths are published only when a project is being opened; the
                // executable name must match the one CheckBratezaFolder tested.
                GmsManager.Base.sysDir = bratezaSystemFolder;
                // The executable name must match the one CheckBratezaFolder tested for this
                // platform.
                GmsManager.Base.bratezaSystemPfad = Path.Combine(bratezaSystemFolder, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "brateza.exe" : "brateza");
                GmsManager.Base.AlternativerBratezaSystemPfadFuerGdx = alternativeBratezaFolder;
                if (ConfigFile != null)
                {
                    mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.AddToRecentProjectFiles(ConfigFile);
                }
            }
            Close();
        }

        void OkButtonClick(object a, EventArgs b)
        {
            try
            {
                ApplySelection(true);
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1083");
            }
        }

        void HelpButtonClick(object sender, EventArgs e)
        {
            try
            {
                GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () => mainForm.FOKBNEFGLDHGNHFPOMAEGPOPMHAGMDDGLOMN(sender, e));
                okButton.Focus();
            }
            catch (Exception exception)
            {
                ShowMessage(exception, "Error EF1084");
            }
        }

        void CancelButtonClick(object a, EventArgs b)
        {
            Close();
        }

        void ChangeBratezaFolderButtonClick(object a, EventArgs b)
        {
            try
            {
                Dialogs.FolderChooser chooser = new Dialogs.FolderChooser();
                string folder = lastBratezaFolder;
                // ChooseFolder returns the choice through the ref argument; null means the user
                // cancelled.
                chooser.ChooseFolder(mainForm, ref folder, true);
                if (folder == null)
                    return;

                bratezaSystemFolder = folder;
                lastBratezaFolder = folder;
                bratezaSystemFolderLabel.SetText(folder);
                // Two text lines high, so a long path can wrap.
                bratezaSystemFolderLabel.Size = new Size(821, bratezaSystemFolderLabel.Font.Height * 2);
                okButton.Focus();
                bratezaSystemFolderPanel.BackgroundColor = SystemColors.Control;
                // May add the new folder's gamslice.txt if the licence list is still empty.
                AddLicenceFileFromBratezaFolder();
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1085");
            }
        }

        void NewProjectButtonClick(object a, EventArgs b)
        {
            try
            {
                string projectFile = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ShowProjectFileDialog(true, true);
                BringToFront();
                // Duplicates are ignored; a new file goes to the top, is selected and becomes
                // ConfigFile.
                if (projectFile != null && !projectListBox.GetItems().Contains(projectFile))
                {
                    if (projectListBox.GetItems().Count == 0)
                        projectListBox.GetItems().Add(projectFile);
                    else
                        projectListBox.GetItems().Insert(0, projectFile);
                    // Passes the list back in so the control shows the inserted entry.
                    projectListBox.SetItems(projectListBox.GetItems());
                    projectListBox.ListBox.SelectIndex(projectListBox.GetItems().IndexOf(projectFile));
                    ConfigFile = projectFile;
                    projectListPanel.BackgroundColor = SystemColors.Control;
                }
                // The list's action button is enabled even when the user cancelled the file
                // dialog.
                GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () =>
                {
                    projectListBox.ListBox.ActionButton.Enabled = true;
                });
                okButton.Focus();
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1086");
            }
        }

        /// <summary>
        /// Works like NewProjectButtonClick, except that it passes false as the first argument to
        /// ShowProjectFileDialog and does not call BringToFront.
        /// </summary>
        void AddExistingProjectButtonClick(object a, EventArgs b)
        {
            try
            {
                string projectFile = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ShowProjectFileDialog(false, true);
                if (projectFile != null && !projectListBox.GetItems().Contains(projectFile))
                {
                    if (projectListBox.GetItems().Count == 0)
                        projectListBox.GetItems().Add(projectFile);
                    else
                        projectListBox.GetItems().Insert(0, projectFile);
                    projectListBox.SetItems(projectListBox.GetItems());
                    projectListBox.ListBox.SelectIndex(projectListBox.GetItems().IndexOf(projectFile));
                    ConfigFile = projectFile;
                    projectListPanel.BackgroundColor = SystemColors.Control;
                }
                GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () =>
                {
                    projectListBox.ListBox.ActionButton.Enabled = true;
                });
                okButton.Focus();
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1087");
            }
        }

        /// <summary>
        /// A null or already listed file leaves the list as it is, but the label and action button
        /// are still updated. A new file goes to the top, is selected and becomes
        /// CurrentLicenceFile.
        /// </summary>
        void AddLicenceFile(string licenceFile)
        {
            if (licenceFile != null)
            {
                if (licenceListBox.GetItems().ToList().Contains(licenceFile) == false)
                {
                    if (licenceListBox.GetItems().Count == 0)
                        licenceListBox.GetItems().Add(licenceFile);
                    else
                        licenceListBox.GetItems().Insert(0, licenceFile);
                    licenceListBox.SetItems(licenceListBox.GetItems());
                    licenceListBox.ListBox.SelectIndex(licenceListBox.GetItems().IndexOf(licenceFile));
                    CurrentLicenceFile = licenceFile;
                }
            }
            licenceLabel.SetText("Current license file:");
            licenceListBox.ListBox.ActionButton.Enabled = true;
            if (okButton != null)
            {
                okButton.Focus();
            }
        }

        void AddLicenceButtonClick(object sender, EventArgs e)
        {
            try
            {
                string licenceFile = LicenceFileChooser.ChooseLicenceFile(mainForm);
                AddLicenceFile(licenceFile);
            }
            catch (Exception exception)
            {
                ShowMessage(exception, "Error EF1088");
            }
        }

        void AboutButtonClick(object a, EventArgs b)
        {
            try
            {
                AppShell.AboutDialog aboutForm = new AppShell.AboutDialog(mainForm);
                GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () => aboutForm.ShowModal());
                okButton.Focus();
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1089");
            }
        }

        void ChooseAlternativeBratezaFolderClick(object a, EventArgs b)
        {
            try
            {
                Dialogs.FolderChooser chooser = new Dialogs.FolderChooser();
                string folder = alternativeBratezaFolder;
                chooser.ChooseFolder(mainForm, ref folder, true);
                if (folder == null)
                    return;

                // Only a ResultTrue folder is kept; ResultFalse, a bitness mismatch, is rejected
                // like ResultError.
                if (CheckBratezaFolder(folder) == GmsManager.ResultTrueFalseError.ResultTrue)
                {
                    alternativeBratezaFolder = folder;
                    okButton.Focus();
                }
                else
                {
                    ShowMessage(null, "Sorry, but no valid " + ((IntPtr.Size == 8) ? "64" : "32") + " bit version of BRATEZA was found in the selected folder.");
                }
            }
            catch (Exception e)
            {
                ShowMessage(e, "Error EF1090");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. mainLayout has three rows: the welcome label, contentPanel (the
        /// stretching row) and the bottom buttons. contentLayout holds licence, project and folder
        /// panels in rows 0 to 2, the test-licence note in row 3 (only with a test licence), then
        /// the note label and check box. Sizes scale with Fonts.ScreenResolutionFactor. On Windows
        /// the dialog is 790 scaled units wide plus the frame, and one font line shorter without a
        /// test licence.
        /// </summary>
        void InitializeComponent()
        {
            bratezaFolderCaptionLabel = new WrappingLabel();
            bratezaSystemFolderLabel = new WrappingLabel();
            changeBratezaFolderButton = new Button();
            projectFilesLabel = new WrappingLabel();
            newProjectButton = new Button();
            addExistingProjectButton = new Button();
            aboutButton = new Button();
            mainLayout = new TableLayout(1, 3);
            mainLayout.SetRowScale(1, true);
            mainLayout.Padding = new Padding(5, 0, 5, 5);
            mainLayout.Spacing = new Size(0, 5);
            float scale = Fonts.ScreenResolutionFactor;

            welcomeLabel = new WrappingLabel();
            welcomeLabel.Font = new Font(GmsManager.Base.StandardFontName, 14f, FontStyle.Bold, FontDecoration.None);
            welcomeLabel.SetText("Welcome to GMS-Manager " + AppShell.MainForm.JFGPGCKAHOJPEHDOENPOIFJOOGOLGAJFOPMI);
            welcomeLabel.Top = (int)(10f * scale);
            welcomeLabel.Alignment = TextAlignment.Center;
            welcomeLabel.Width = Width;
            welcomeLabel.Height = (int)(30f * scale);
            mainLayout.Add(welcomeLabel, 0, 0);

            contentLayout = new TableLayout(1, 6);
            contentLayout.Padding = new Padding(5, 5);
            contentLayout.Spacing = new Size(0, 5);

            // bottomButtonLayout holds the buttons in one row
            bottomButtonLayout = new TableLayout(5, 1);
            bottomButtonLayout.Padding = new Padding(10, 0);
            bottomButtonLayout.Spacing = new Size(10, 0);
            bottomButtonLayout.SetColumnScale(0, true);
            bottomButtonLayout.SetColumnScale(3, true);

            licenceLayout = new TableLayout(1, 3);
            licenceLayout.Padding = new Padding(5, 5);
            licenceLayout.Spacing = new Size(0, 3);
            licenceLayout.SetRowScale(1, true);
            licencePanel = new Panel();
            licenceLabel = new WrappingLabel();
            licenceListPanel = new Panel();
            addLicenceButton = new Button();
            projectListPanel = new Panel();
            projectListBoxPanel = new Panel();

            projectListLayout = new TableLayout(1, 3);
            projectListLayout.Padding = new Padding(5, 5);
            projectListLayout.Spacing = new Size(0, 3);
            projectListLayout.SetRowScale(1, true);

            bratezaSystemFolderLayout = new TableLayout(1, 3);
            bratezaSystemFolderLayout.Padding = new Padding(5, 3);
            bratezaSystemFolderLayout.SetRowScale(1, true);
            bratezaSystemFolderLayout.Spacing = new Size(0, 0);

            contentLayout.Padding = new Padding(5, 7);
            bratezaSystemFolderPanel = new Panel();
            commentInfoLabel = new WrappingLabel();
            pleaseNoteLabel = new WrappingLabel();
            defaultApplicationCheckBox = new CheckBox();

            mainLayout.SuspendLayout();
            licencePanel.SuspendLayout();
            projectListPanel.SuspendLayout();
            bratezaSystemFolderPanel.SuspendLayout();
            this.SuspendLayout();

            bratezaFolderCaptionLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            bratezaFolderCaptionLabel.Location = new Point((int)(10f * scale), (int)(5f * scale));
            bratezaFolderCaptionLabel.ID = "label2";
            bratezaFolderCaptionLabel.SetText("The following BRATEZA system folder will be used to run your BRATEZA programs:");
            bratezaFolderCaptionLabel.Height = bratezaFolderCaptionLabel.Font.Height + 4;

            bratezaSystemFolderLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
            bratezaSystemFolderLabel.Location = new Point((int)(40f * scale), (int)(19f * scale));
            bratezaSystemFolderLabel.ID = "BratezaSystemFolderLabel";
            bratezaSystemFolderLabel.SetText("C:\\BRATEZA");
            bratezaSystemFolderLabel.Height = bratezaSystemFolderLabel.Font.Height + 4;

            changeBratezaFolderButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            changeBratezaFolderButton.MoveTo(new Point((int)(43f * scale), (int)(36f * scale)));
            changeBratezaFolderButton.ID = "ChangeBratezaFolderButton";
            changeBratezaFolderButton.Text = "Change BRATEZA system folder...";
            changeBratezaFolderButton.Click += new EventHandler<EventArgs>(ChangeBratezaFolderButtonClick);
            changeBratezaFolderButton.BackgroundColor = SystemColors.Control;

            projectFilesLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            projectFilesLabel.Location = new Point((int)(10f * scale), (int)(5f * scale));
            projectFilesLabel.ID = "label4";
            projectFilesLabel.SetText("No project files have been found. Please choose or create your first project file.");
            projectFilesLabel.Height = projectFilesLabel.Font.Height + 4;

            newProjectButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            newProjectButton.MoveTo(new Point((int)(43f * scale), (int)(74f * scale)));
            newProjectButton.ID = "New project";
            newProjectButton.Text = "Create new project file...";
            newProjectButton.Click += new EventHandler<EventArgs>(NewProjectButtonClick);
            newProjectButton.BackgroundColor = SystemColors.Control;

            addExistingProjectButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            addExistingProjectButton.MoveTo(new Point((int)(260f * scale), (int)(74f * scale)));
            addExistingProjectButton.ID = "Open project";
            addExistingProjectButton.Text = "Add existing project file...";
            addExistingProjectButton.Click += new EventHandler<EventArgs>(AddExistingProjectButtonClick);
            addExistingProjectButton.BackgroundColor = SystemColors.Control;

            aboutButton.Font = new Font(GmsManager.Base.StandardFontName, 12f, FontStyle.Bold, FontDecoration.None);
            aboutButton.MoveTo(new Point((int)(641f * scale), (int)(4f * scale)));
            aboutButton.ID = "ButtonHelp";
            aboutButton.Text = "About...";
            aboutButton.Click += new EventHandler<EventArgs>(AboutButtonClick);
            bottomButtonLayout.Add(aboutButton, 4, 0);

            licencePanel.Content = licenceLayout;
            licenceLayout.Add(licenceListPanel, 0, 1);
            licencePanel.BorderType = BorderType.Line;
            licenceLayout.Add(licenceLabel, 0, 0);
            licenceListBox = new ListBoxes.FileListBox(mainForm, true, GmsManager.ListBoxTyp.Default);
            licenceListPanel.BorderType = BorderType.Line;
            licenceListPanel.MoveTo(new Point((int)(43f * scale), (int)(22f * scale)));
            licenceListPanel.ID = "LicenceListBox";
            projectListBox = new ListBoxes.FileListBox(mainForm, true, GmsManager.ListBoxTyp.Default);
            GmsManager.ThreadingExtensions.AddControlSync(licenceListPanel, licenceListBox.Control);

            TableLayout licenceButtonLayout = new TableLayout(2, 1);
            licenceButtonLayout.Spacing = new Size(7, 0);
            licenceButtonLayout.Padding = new Padding(7, 0);
            licenceButtonLayout.SetColumnScale(1, true);
            licenceButtonLayout.Add(addLicenceButton, 0, 0);
            licenceLayout.Add(licenceButtonLayout, 0, 2);

            licencePanel.MoveTo(new Point((int)(3f * scale), (int)(250f * scale)));
            licencePanel.ID = "LicencePanel";
            licencePanel.Height = (int)(106f * scale);

            licenceLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            licenceLabel.Location = new Point((int)(10f * scale), (int)(4f * scale));
            licenceLabel.ID = "LicenceLabel";
            licenceLabel.SetText("No BRATEZA license file was found. Please indicate a BRATEZA license file (if available).");
            licenceLabel.Height = licenceLabel.Font.Height + 4;

            licenceListBox.ListBox.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
            licenceListBox.ListBox.ID = "LicenceListBox";

            addLicenceButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            addLicenceButton.MoveTo(new Point((int)(43f * scale), (int)(75f * scale)));
            addLicenceButton.ID = "LicenceButton";
            addLicenceButton.Text = "Add license file...";
            addLicenceButton.Click += new EventHandler<EventArgs>(AddLicenceButtonClick);

            projectListPanel.BorderType = BorderType.Line;
            projectListBoxPanel.BorderType = BorderType.Line;

            TableLayout projectButtonLayout = new TableLayout(3, 1);
            projectButtonLayout.Spacing = new Size(7, 0);
            projectButtonLayout.Padding = new Padding(7, 0);
            projectButtonLayout.SetColumnScale(2, true);

            projectListPanel.Content = projectListLayout;
            projectListLayout.Add(projectFilesLabel, 0, 0);
            projectListLayout.Add(projectListBoxPanel, 0, 1);
            projectListLayout.Add(projectButtonLayout, 0, 2);
            projectButtonLayout.Add(newProjectButton, 0, 0);
            projectButtonLayout.Add(addExistingProjectButton, 1, 0);

            projectListPanel.MoveTo(new Point((int)(3f * scale), (int)(141f * scale)));
            projectListPanel.ID = "ProjectListPanel";
            projectListPanel.Height = (int)(106f * scale);

            projectListBox.ListBox.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
            projectListBoxPanel.MoveTo(new Point((int)(43f * scale), (int)(22f * scale)));
            projectListBox.ListBox.ID = "ProjectFilesListBox";
            projectListBoxPanel.Height = projectListBox.ListBox.Font.Height * 3 + 2;
            GmsManager.ThreadingExtensions.AddControlSync(projectListBoxPanel, projectListBox.Control);

            bratezaSystemFolderPanel.BorderType = BorderType.Line;
            bratezaSystemFolderPanel.Content = bratezaSystemFolderLayout;
            bratezaSystemFolderLayout.Add(bratezaFolderCaptionLabel, 0, 0);
            bratezaSystemFolderLayout.Add(bratezaSystemFolderLabel, 0, 1);

            TableLayout bratezaFolderButtonLayout = new TableLayout(2, 1);
            bratezaFolderButtonLayout.Spacing = new Size(7, 0);
            bratezaFolderButtonLayout.Padding = new Padding(7, 0);
            bratezaFolderButtonLayout.SetColumnScale(1, true);
            bratezaFolderButtonLayout.Add(changeBratezaFolderButton, 0, 0);
            bratezaSystemFolderLayout.Add(bratezaFolderButtonLayout, 0, 2);

            bratezaSystemFolderPanel.MoveTo(new Point(3, 3));
            bratezaSystemFolderPanel.ID = "BratezaSystemFolderPanel";
            bratezaSystemFolderPanel.Height = (int)((GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? 96 : 86) * scale);

            commentInfoLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            commentInfoLabel.Location = new Point((int)(14f * scale), (int)(398f * scale));
            commentInfoLabel.ID = "CommentInfoLabel";
            commentInfoLabel.Height = commentInfoLabel.Font.Height + 4;
            if (Licensing.Current.GetLicenseType() == QLicense.LicenseTypes.BratezaTestLicense)
            {
                commentInfoLabel.SetText("This test version of GMS-Manager is valid until " + TestVersion.Current.GetExpiryDate().ToShortDateString());
            }

            pleaseNoteLabel.BackgroundColor = Colors.LightGreen;
            pleaseNoteLabel.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            pleaseNoteLabel.Location = new Point((int)(14f * scale), (int)(380f * scale));
            pleaseNoteLabel.ID = "PleaseNoteLabel";
            pleaseNoteLabel.SetText("! Please use relative paths in your project if possible. Some GMS-Manager tools like automatic error update require these !");
            pleaseNoteLabel.Height = pleaseNoteLabel.Font.Height + 4;

            defaultApplicationCheckBox.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
            defaultApplicationCheckBox.MoveTo(new Point((int)(17f * scale), (int)(359f * scale)));
            defaultApplicationCheckBox.ID = "DefaultApplicationCheckBox";
            defaultApplicationCheckBox.Text = "Declare GMS-Manager to be the default application for *.gmp, *.gms and *.gdx  files";
            defaultApplicationCheckBox.Height = defaultApplicationCheckBox.Font.Height + 4;

            contentPanel = new Panel();
            GmsManager.ThreadingExtensions.AddControlSync(contentPanel, contentLayout);
            contentLayout.Add(pleaseNoteLabel, 0, 4);
            contentLayout.Add(defaultApplicationCheckBox, 0, 5);
            contentLayout.Add(licencePanel, 0, 0);
            contentLayout.Add(projectListPanel, 0, 1);
            contentLayout.Add(bratezaSystemFolderPanel, 0, 2);

            Panel commentPanel = new Panel();
            GmsManager.ThreadingExtensions.AddControlSync(commentPanel, commentInfoLabel);
            if (Licensing.Current.GetLicenseType() == QLicense.LicenseTypes.BratezaTestLicense)
            {
                contentLayout.Add(commentPanel, 0, 3);
            }

            mainLayout.Add(contentPanel, 0, 1);
            mainLayout.Add(bottomButtonLayout, 0, 2);
            mainLayout.SetColumnScale(0, true);
            Content = mainLayout;

            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
            {
                this.Size = new Size((int)(790f * scale) + Width - ClientSize.Width, (int)(522f * scale - (Licensing.Current.GetLicenseType() == QLicense.LicenseTypes.BratezaTestLicense ? 0 : pleaseNoteLabel.Font.Height)));
            }
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
            {
                defaultApplicationCheckBox.Visible = false;
            }

            ID = "EmpfangsForm";
            Title = "Welcome to GMS-Manager";
            mainLayout.ResumeLayout();
            licencePanel.ResumeLayout();
            projectListPanel.ResumeLayout();
            bratezaSystemFolderPanel.ResumeLayout();
            this.ResumeLayout();
        }
    }
}
