/*
 * Runs the main window's deferred startup and holds the window's controls, timers and state flags.
 * StartupTimer_Tick turns its own timer off, loads settings and decides whether the welcome dialog
 * is needed. It then checks the BRATEZA folder and the project file and ends in one of three ways:
 * it logs a warning, starts projectLoadTimer, or clears the project file name. Only after that
 * does it select the Folder Structure tab, set initialised, and hook up drag-and-drop,
 * display-change and folder-name handlers. The flags initialised and startupInterrupted record how
 * far startup got, and other members read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Eto;
using Eto.Forms;
using GmsManager;
using Microsoft.Win32;
using Eto.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GmsManagerPrepare
{
    partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Reads straight through to mainPanel, so calling it before mainPanel is assigned throws a
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal string GetProjectTitle() { return mainPanel.ProjectTitle; }
        /// <summary>
        /// Static, so the value is shared by every MainForm instance rather than held per window.
        /// </summary>
        internal static string startFileName;
        ImageAndFontBase imageAndFont = new ImageAndFontBase();
        internal static DateTime startTime;
        ErrorType errorType = ErrorType.MainForm;
        ErrorType lastErrorType = ErrorType.MainForm;
        EventHandler<FolderFileNameUebergebenEventArgs> folderFileNamePassed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(Boolean disposing) {  isDisposed = true; base.Dispose(disposing); }
        UITimer updateTimer;
        UITimer statusTimer;
        /// <summary>
        /// Unlike the other timers, this one is created with the field, so StartupTimer_Tick can
        /// enable it without first checking for null.
        /// </summary>
        UITimer projectLoadTimer = new UITimer();
        UITimer startupTimer;
        UITimer checkTimer;
        UITimer resizeTimer;
        internal Dictionary<String, bool> expandedNodes = new Dictionary<string, bool>();

        TableLayout mainLayout;
        internal Object selectedObject = null;
        /// <summary>
        /// Windows-only P/Invoke into user32; the last argument is passed by reference, so the
        /// callee can write back into the caller's SendMessageData.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr windowHandle, UInt32 message, IntPtr wParam, ref SendMessageData lParam);
        /// <summary>
        /// Suppresses only the project-related reasons for the welcome dialog; an unset or failing
        /// BRATEZA folder still shows it.
        /// </summary>
        bool skipWelcomeDialog = false;
        internal bool isLoading = false;
        internal bool initialised = false;
        /// <summary>
        /// Set together with initialised when startup returns early, either on Restart or because
        /// the form is closing, so startup counts as finished without having completed.
        /// </summary>
        bool startupInterrupted = false;
        internal bool isBusy = false;
        internal bool isClosing = false;
        internal bool isCompiling = false;
        internal bool isDisposed = false;
        internal bool isModified = false;
        /// <summary>
        /// Static, so the flag is shared across all MainForm instances.
        /// </summary>
        internal static bool isRunning = false;

        internal MainPanel mainPanel;
        internal Panel leftPanel;
        internal Panel rightPanel;
        internal ImageButton imageButton1;
        internal ImageButton imageButton2;
        internal ImageButton imageButton3;
        internal ImageButton imageButton4;
        internal ImageButton imageButton5;
        internal ImageButton imageButton6;
        internal ImageButton imageButton7;
        internal ImageButton imageButton8;
        internal ImageButton imageButton9;
        ImageButton imageButton10;
        ImageButton imageButton11;
        ImageButton imageButton12;
        ImageButton imageButton13;
        internal PanelSplitter splitter1;
        internal PanelSplitter splitter2;
        internal PanelSplitter splitter3;
        internal PanelSplitter splitter4;
        internal ContextMenu treeContextMenu;
        internal GdxView.Page documentPage1;
        internal GdxView.Page documentPage2;
        internal List<SetInformationenImPanelSelektiertStruct> selectedSetInformation;
        internal ProjectSettings projectSettings;
        internal BratezaRunner.RunState runState;
        internal List<Form> openForms;
        string currentPath;
        System.ComponentModel.IContainer components;
        internal MainToolBar toolBar;
        internal TableLayout topLayout;
        internal TableLayout centerLayout;
        internal TableLayout bottomLayout;
        TableLayout statusLayout;
        internal ContextMenu listContextMenu;
        internal MessageListView outputList;
        internal Panel bottomPanel;
        internal MessageListView messageList;
        internal MessageListView errorList;
        SelectFolderDialog selectFolderDialog;
        internal ButtonMenuItem menuItem1;
        internal ButtonMenuItem menuItem2;
        internal ButtonMenuItem menuItem3;
        internal ButtonMenuItem menuItem4;
        internal ButtonMenuItem menuItem5;
        internal ButtonMenuItem menuItem6;
        internal ButtonMenuItem menuItem7;
        internal ButtonMenuItem menuItem8;
        internal ButtonMenuItem menuItem9;
        internal ButtonMenuItem menuItem10;
        internal ButtonMenuItem menuItem11;
        internal ButtonMenuItem menuItem12;
        internal ButtonMenuItem menuItem13;
        internal ButtonMenuItem menuItem14;
        internal ButtonMenuItem menuItem15;
        internal ButtonMenuItem menuItem16;
        internal ButtonMenuItem menuItem17;
        internal ButtonMenuItem menuItem18;
        internal ButtonMenuItem menuItem19;
        internal ButtonMenuItem menuItem20;
        internal ButtonMenuItem menuItem21;
        internal ButtonMenuItem menuItem22;
        internal ButtonMenuItem menuItem23;
        internal ButtonMenuItem menuItem24;
        internal ButtonMenuItem menuItem25;
        internal ButtonMenuItem menuItem26;
        internal ButtonMenuItem menuItem27;
        internal ButtonMenuItem menuItem28;
        internal ButtonMenuItem menuItem29;
        internal ButtonMenuItem menuItem30;
        internal ButtonMenuItem menuItem31;
        internal ButtonMenuItem menuItem32;
        ButtonMenuItem menuItem33;
        ButtonMenuItem menuItem34;
        ButtonMenuItem menuItem35;
        ButtonMenuItem menuItem36;
        internal ButtonMenuItem menuItem37;
        internal ButtonMenuItem menuItem38;
        internal ButtonMenuItem menuItem39;
        internal ButtonMenuItem menuItem40;
        internal ButtonMenuItem menuItem41;
        internal ButtonMenuItem menuItem42;
        internal ButtonMenuItem menuItem43;
        internal ButtonMenuItem menuItem44;
        ButtonMenuItem menuItem45;
        ButtonMenuItem menuItem46;
        ButtonMenuItem menuItem47;
        ButtonMenuItem menuItem48;
        ButtonMenuItem menuItem49;
        ButtonMenuItem menuItem50;
        ButtonMenuItem menuItem51;
        ButtonMenuItem menuItem52;
        ButtonMenuItem menuItem53;
        ButtonMenuItem menuItem54;
        ButtonMenuItem menuItem55;
        ButtonMenuItem menuItem56;
        ButtonMenuItem menuItem57;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartupTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // Switched off first so later ticks do not repeat the startup work, including the
                // dialog and the handler subscriptions.
                startupTimer.Enabled = false;
                LoadSettings();
                // The message list is made visible only when it holds more than 10 rows; with 10
                // or fewer it keeps whatever visibility it already had.
                if (messageList.GetRowCount() > 10)
                {
                    messageList.Visible = true;
                }

                // The welcome dialog is needed when the solver folder is unset or fails
                // BratezaDirectory.Check (any nonzero result), or, unless skipWelcomeDialog is set,
                // when the project file or folder is unset or the file counts as a new project.
                bool showWelcomeDialog = false;
                if (GmsManager.Base.sysDir == null || BratezaDirectory.Check(GmsManager.Base.sysDir) != 0)
                {
                    showWelcomeDialog = true;
                }
                else if (skipWelcomeDialog == false)
                {
                    if (projectSettings.ProjectFileName == null || projectSettings.ProjectFolder == null || projectSettings.IsNewProject(projectSettings.ProjectFileName))
                    {
                        showWelcomeDialog = true;
                    }
                }

                if (showWelcomeDialog)
                {
                    // Restart marks startup as initialised but interrupted and returns at once,
                    // skipping the project checks, the tab selection and every event subscription
                    // below.
                    Eto.Forms.DialogResult dialogResult = ShowWelcomeDialog(this, null);
                    if (dialogResult == Eto.Forms.DialogResult.Restart)
                    {
                        initialised = true;
                        startupInterrupted = true;
                        CloseTimerAfterDefaultAssociation_call();
                        return;
                    }

                    bool checkProject = true;
                    // On Ignore the project step runs only if sysDir names an existing folder;
                    // otherwise creating the project file is skipped.
                    if (dialogResult == Eto.Forms.DialogResult.Ignore)
                    {
                        checkProject = GmsManager.Base.sysDir != null && System.IO.Directory.Exists(GmsManager.Base.sysDir);
                    }
                    if (checkProject)
                    {
                        // Leaves without touching any files if closing began while the dialog was
                        // open.
                        if (isClosing)
                        {
                            initialised = true;
                            startupInterrupted = true;
                            return;
                        }
                        if (projectSettings.ProjectFileName != null && System.IO.File.Exists(projectSettings.ProjectFileName) == false)
                        {
                            // Creates an empty file only when none exists and closes the stream at
                            // once so the handle is not left open; an existing file is not
                            // touched. A missing parent folder makes Create throw, and that lands
                            // in the catch below.
                            System.IO.File.Create(projectSettings.ProjectFileName).Close();
                        }
                    }
                }

                // Warns when either value is missing. The folder message wins: with a null project
                // file and a missing folder, only the BRATEZA warning is built, and the
                // project-file warning appears only when the folder exists.
                if (projectSettings.ProjectFileName == null || GmsManager.Base.sysDir == null || System.IO.Directory.Exists(GmsManager.Base.sysDir) == false)
                {
                    StringBuilder message = new System.Text.StringBuilder();
                    if (GmsManager.Base.sysDir == null || System.IO.Directory.Exists(GmsManager.Base.sysDir) == false)
                    {
                        message.AppendLine("Warning: you have not selected a BRATEZA directory.");
                        message.AppendLine("This way you cannot open gdx files or compile your project.");
                        message.AppendLine("In order to select the BRATEZA directory, please select");
                        message.AppendLine("File -> Options -> Show welcome window.");
                    }
                    else
                    {
                        message.AppendLine("Warning: You have not selected any project file.");
                        message.AppendLine("This way you cannot open gdx files or compile your project.");
                        message.AppendLine("In order to open or create a project file, please select");
                        message.AppendLine("File -> Options -> Show welcome window.");
                    }
                    // Logged as critical with true as the last argument; the catch block below
                    // logs its message with false.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, message.ToString(), GmsManager.Severity.critical, true);
                }
                else if (projectSettings.CheckProjectFile(projectSettings.ProjectFileName) == 0)
                {
                    projectLoadTimer.Enabled = true;
                }
                else
                {
                    // Any nonzero result drops the file name, so later code sees no project
                    // instead of one that failed the check.
                    projectSettings.ProjectFileName = null;
                }
                // The tab is looked up by its display name, so renaming the Folder Structure tab
                // breaks this lookup.
                mainPanel.Workspace.Tabs.SelectTab(mainPanel.Workspace.Tabs.TabsByName["Folder Structure"]);
                // Set before the handlers are attached, so they can be raised only after
                // initialised is true.
                initialised = true;

                // Drag-and-drop and these subscriptions are reached only on the normal path. An
                // early return or an exception leaves drop disabled and the handlers unhooked.
                AllowDrop = true;
                // SystemEvents is static, so this subscription keeps a reference to the form until
                // it is removed.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(HandleDisplaySettingsChanged);
                DragEnter += new EventHandler<DragEventArgs>(HandleDragEnter);
                DragDrop += new EventHandler<DragEventArgs>(HandleDragDrop);
                folderFileNamePassed += new EventHandler<FolderFileNameUebergebenEventArgs>(HandleFolderFileNamePassed);
            }
            catch (System.Exception exception)
            {
                // Catches any failure in the sequence above; steps after the failing one do not
                // run, so initialised may stay false.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error completing the GMS-Manager initialisation", GmsManager.Severity.critical, false);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHdmiScreenResolution()
        {
            // Writes static Fonts settings, so every window that reads them afterwards uses a
            // factor of 1 and the hdmi type.
            Fonts.ScreenResolutionFactor = 1;
            Fonts.ScreenResolutionType = ScreenResolutionType.hdmi;
        }
    }
}
