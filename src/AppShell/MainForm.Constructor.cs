namespace AppShell
{
    using System;
    using System.IO;
    using System.Text;
    using Eto.Drawing;
    using Eto.Forms;
    using GmsManager;

    /// <summary>
    /// Construction of the main form: the running system, the settings, the layout of symbol bar,
    /// tabs, splitters and status bar, and the start-up sequence that runs once the loop is going.
    /// </summary>
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// The command line as Environment.GetCommandLineArgs() gives it: the program first, then
        /// the files to open.
        /// </summary>
        internal string[] KommandozeilenArgumente;
        internal TableLayout OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM;
        // runs and compiles of the base files
        internal RunController JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI;
        UITimer startupTimer, projectLoadTimer;
        // read by the closing handler: leave the project open, restart for the default association
        internal bool skipProjectClose, restartForDefaultAssociation;

        internal MainForm(string[] arguments)
        {
            KommandozeilenArgumente = arguments;
            // The program started is named by its file (GmsManager, or GDXEditor for the GDX editor).
            if (arguments != null && arguments.Length > 0)
            {
                BaseUni.ProgrammStarten = Path.GetFileNameWithoutExtension(arguments[0]);
            }
            // Off Windows the system is Linux, or OS on macOS.
            Base.FileSystem = Eto.EtoEnvironment.Platform.IsWindows ? FileSystemEnum.Windows : Eto.EtoEnvironment.Platform.IsMac ? FileSystemEnum.OS : FileSystemEnum.Linux;
            Base.LinuxType = Base.FileSystem;
            AHGGCLELMDNJKIDNDOEGCLCBCKIADLAFOLDJ();
            // The font families and their styles, which the fonts of the settings are made from.
            new GmsManagerPrepare.FontManager().LoadAvailableFonts();
            FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO = new ProjectFileManager(this);
            FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.LoadControlFile();
            if (Base.bratezaSystemPfad != null)
            {
                Base.sysDir = Path.GetDirectoryName(Base.bratezaSystemPfad);
            }
            // The symbol bar stands ready before the layout (off Linux the layout makes it anew
            // and places it).
            SymbolBarPanel = new Panel();
            SymbolLeistenLayout = new TableLayout(2, 1);
            MenuUndSymbolLayout = new TableLayout(1, 2);
            MenuUndSymbolLayout.Add(SearchToolBarLayout, 0, 0);
            MenuUndSymbolLayout.Add(SymbolBarPanel, 0, 1);
            SymbolLeistenLayout.Add(MenuUndSymbolLayout, 0, 0);
            // IsClosing holds while the closing handler runs and stays set unless it cancels.
            Closing += (sender, e) => Status.IsClosing = true;
            InitializeComponent();
            Closing += (sender, e) => Status.IsClosing = !e.Cancel;
            LDFDDJAOJGBJGPIKOJCCBDGIMNLJCLMGNOOO.Elapsed += LayoutTimer_Tick;
            PIGGBBAMFNJGMFCMJLGLDKMDDGCMKJGCGDMN();

            projectLoadTimer = new UITimer { Interval = 1 };
            projectLoadTimer.Elapsed += ProjectLoadTimer_Tick;
            startupTimer = new UITimer { Interval = 1 };
            startupTimer.Elapsed += StartupTimer_Tick;
            startupTimer.Enabled = true;
        }

        /// <summary>
        /// The controllers the form works through: files and projects (with its workspace) and
        /// runs; the tree of the local folders beside the project's. Made once: a new font size
        /// or View / Refresh lays the view out again around them, the open project and files kept.
        /// </summary>
        void FLDBFGAAHHGDPDGNMLJJICONEHKEFPEFNGNF()
        {
            if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
            {
                return;
            }
            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH = new FileController(this);
            // The program's name heads the title the project's name is added to.
            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KMNBEJBFLGNLDKNABGFHAHIDHDJINOMBJAJP = "GMS-Manager";
            JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI = new RunController(this);
            AddFolderStructure();
        }

        /// <summary>
        /// Runs once: the welcome dialog when the system folder or the project is missing, then the
        /// project load, then the saved window layout.
        /// </summary>
        void StartupTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Disabled first so this handler runs once only.
                startupTimer.Enabled = false;
                bool commandLineFiles = KommandozeilenArgumente != null && KommandozeilenArgumente.Length > 1;
                if (!commandLineFiles && BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Count > 0)
                {
                    FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[0];
                }

                bool showWelcomeDialog = Base.sysDir == null || GmsManagerPrepare.WelcomeDialog.CheckBratezaFolder(Base.sysDir) != ResultTrueFalseError.ResultTrue
                    || (FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE == null && !commandLineFiles);
                if (showWelcomeDialog)
                {
                    DialogResult dialogResult = ShowStartDialog(this, EventArgs.Empty);
                    // Restart ends startup here; the start counts as finished but interrupted.
                    if (dialogResult == DialogResult.Restart)
                    {
                        ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG = true;
                        DEEIJACIIDFIJEHKFCKBEDLNDGOJJABDNEHE = true;
                        CloseTimerAfterDefaultAssociation_call();
                        return;
                    }
                    // An empty project file is created at the chosen path so the checks below
                    // find it.
                    if (FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE != null && !File.Exists(FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE))
                    {
                        File.Create(FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE).Close();
                    }
                }

                // Files named on the command line make a new project of their own, which is the
                // one loaded; it is made after the welcome dialog, which switches to the project
                // chosen there.
                if (commandLineFiles)
                {
                    FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(KommandozeilenArgumente);
                }

                // The licence is checked once at start; without a valid one, saving and runs
                // stay refused.
                bool licenceMessageShown = false;
                IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.CheckLicense(false, false, ref licenceMessageShown);

                // One warning covers one cause; the missing system folder wins.
                if (FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE == null || Base.sysDir == null || !Directory.Exists(Base.sysDir))
                {
                    // The project named (the last one, or the one made from the command line) is
                    // not loaded, so it is no project's name: nothing is saved into it, and the
                    // welcome window loads it when it is chosen there.
                    FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = null;
                    StringBuilder message = new StringBuilder();
                    if (Base.sysDir == null || !Directory.Exists(Base.sysDir))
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
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, message.ToString(), Severity.critical, true);
                }
                else if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF != FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE)
                {
                    // A project the welcome dialog has loaded already is not loaded a second time
                    // (its recovery folder would then look like a crash's).
                    projectLoadTimer.Enabled = true;
                }
                // The "Folder Structure" tab comes to the front.
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.ItemsByKey["Folder Structure"]);
                ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG = true;
                HHCCIJFGNGIMCGBIMKFFGABEDJBKOMMHGNDP();
                // Drag and drop is wired only after a normal start; the restart path returns
                // before this.
                AllowDrop = true;
                DragOver += KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL;
                DragDrop += BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH;
                // SystemEvents is static: the closing handler detaches this again.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
            }
            catch (Exception exception)
            {
                // Any failure above leaves the start unfinished.
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error completing the GMS-Manager initialisation", Severity.critical, false);
            }
        }

        /// <summary>
        /// A new screen size or resolution lays the splitters out again from the saved settings.
        /// </summary>
        void OnDisplaySettingsChanged(object sender, EventArgs e)
        {
            LDFDDJAOJGBJGPIKOJCCBDGIMNLJCLMGNOOO.Enabled = true;
        }

        /// <summary>
        /// Loads the project chosen at start; a project the controller rejects is cleared there.
        /// </summary>
        void ProjectLoadTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                projectLoadTimer.Enabled = false;
                string projectFile = FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref projectFile);
            }
            catch (Exception exception)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error loading the project", Severity.critical, false);
            }
        }
    }
}
