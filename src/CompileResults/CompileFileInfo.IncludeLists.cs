namespace CompileResults
{
    using System.Collections.Generic;

    internal partial class CompileFileInfo
    {
        /// <summary>
        /// Names of the files the include summary (.fil) of the last compile lists for this base
        /// file; filled by the listing analyser and used as the key set of the error tables.
        /// </summary>
        internal HashSet<string> ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK;

        /// <summary>
        /// Names of the files included by this base file, as the project tree and the project
        /// file list them.
        /// </summary>
        internal HashSet<string> FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO = new HashSet<string>(GmsManager.Base.stringComparer);

        /// <summary>
        /// One-dimensional sets assigned somewhere in the model, taken over from the reference
        /// data after each reference read.
        /// </summary>
        internal HashSet<string> CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG;

        /// <summary>Set once a run of this base file has finished and its outputs were opened.</summary>
        internal bool MJOPBPCPLNADPAPFANFGFFFKBCGNMPMEKHHH;

        /// <summary>Cleared when a run of this base file has exited.</summary>
        internal bool BGIMFNNDLGDLJIMONLHJNENFIEMIKBDONIMO;

        /// <summary>
        /// The process of the latest run or compile of this base file from the menu; the instant
        /// compile keeps its own process apart, so it neither stops nor replaces this one.
        /// </summary>
        internal System.Diagnostics.Process FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA;

        /// <summary>Set when the user asks for a compile of this base file from the menu.</summary>
        internal bool BGBFDACBIJAGADMJKPEMCPLAKJEKAMILCGBJ;

        /// <summary>Selected row of the error view for this base file.</summary>
        internal int NNDIPDHFMFNINNNAMLELNPLHCICGBPDDJECI;

        /// <summary>Scroll position of the error view for this base file.</summary>
        internal int LBDCLBLBCMFCJGINFFGDOOFCOFHPHGMAIAMN;
            /// <summary>Symbol data of the gdx file the last compile of this base file wrote.</summary>
        internal LanguageData.GdxSymbolData JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM;

        /// <summary>
        /// The visible part of that symbol data (the symbols declared before the current symbol
        /// call), published by the reference data.
        /// </summary>
        internal LanguageData.GdxSymbolData OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON;

        /// <summary>The command-line options of this base file, as the project file stores them.</summary>
        internal string MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB;

        /// <summary>The unit name the project gives this base file.</summary>
        internal string JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;

        /// <summary>Second colour of the base file, set together with its colour.</summary>
        internal Eto.Drawing.Color MPOCGABICMDELJKIEDMEAAGNDHMIKLPNHEDB;

        /// <summary>
        /// BRATEZA error numbers that steer the error handling: errors whose mark includes a
        /// closing bracket or comma (JLNAHJPEN…), numbers left out on a correction pass
        /// (GAPMEFDE…), numbers compared between the two passes (MGHPFHIO…) and numbers kept as
        /// fixed copies (CLLFBJAB…). The program holds no catalogue of the system's numbers, so
        /// the sets start empty and every error takes the plain path.
        /// </summary>
        internal static readonly HashSet<int> JLNAHJPENJFLLBLDLGNKCNJNBPNBGICEGPAG = new HashSet<int>();
        internal static readonly HashSet<int> GAPMEFDEBGOJPAEKFPKJJNNBIKLMNIJJMHOD = new HashSet<int>();
        internal static readonly HashSet<int> MGHPFHIOFLNMIMADDNKOCGEFMOGFFELPOFKJ = new HashSet<int>();
        internal static readonly HashSet<int> CLLFBJABKBFEKLHMBKCNLGOJIOAHADMAIKNP = new HashSet<int>();

        // Names other parts use for members of this class.
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA => mainForm;
        internal bool DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN => isDisposing;
        internal Eto.Forms.UITimer IAHEPKIEBOPHEAEDDACKPKIBIDKNBOAJEFCN => EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL;
        internal Dictionary<string, List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ { get => errorsByFile; set => errorsByFile = value; }
        internal List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> OAINMDHEJGDNJJLPPNIHMDCGEICAMBDFNMBG { get => errorListCopy; set => errorListCopy = value; }
        internal void NIFNDAHEFCBDBMLPAELGDAJIKLGGKIAHAGGL(string dateiName1, TextEditing.ZeilenSpeicher lst) => AdjustErrorPositionsOfFile(dateiName1, lst);

        /// <summary>
        /// A base file of the project: file is its full path, motherUnit the unit name the project
        /// gives it, compareString the root its include names are resolved against, motherText
        /// its command-line options. The timers and workers are created stopped; the restart
        /// timer starts the instant-compile cycle when it is enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CompileFileInfo(string file, string motherUnit, string longDir, AppShell.MainForm mainForm, string compareString, string shortDir, bool inBackground, string motherText, Eto.Drawing.Color color, GmsManager.CommentsStruct comments)
        {
            this.mainForm = mainForm;
            owner = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD = file;
            KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN = System.IO.Path.GetFileNameWithoutExtension(file);
            restartMainFile = file;
            // The instant compile compiles the copy of the file under compareString (motherUnit)
            // and names its outputs apart from those of a run of the file.
            gdxDiffOutputFileName = motherUnit;
            pfadCompileGdxRefBefehlName = "_" + KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN;
            JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = motherUnit;
            CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN = compareString;
            MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = motherText;
            HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA = color;
            MPOCGABICMDELJKIEDMEAAGNDHMIKLPNHEDB = color;
            DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = comments;
            parentFiles = new List<GmsManager.MutterDateiUndDateiName>();
            CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB = new Prepare.LstFileAnalyzer(mainForm);
            compileWorker = new AppShell.TimedWorker { WorkerSupportsCancellation = true };
            compileWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(CompileWorkerDoWork);
            compileWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CompileWorkerCompleted);
            referenceWorker = new AppShell.TimedWorker { WorkerSupportsCancellation = true };
            referenceWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ReferenceWorkerDoWork);
            referenceWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(ReferenceWorkerCompleted);
            EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL = new Eto.Forms.UITimer { Interval = GmsManager.BaseUni.SteuerungsDateiInformationen.CompileWaitMillisecs };
            EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Elapsed += new System.EventHandler<System.EventArgs>(RestartTimerElapsed);
            DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK = new Eto.Forms.UITimer();
            DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Elapsed += new System.EventHandler<System.EventArgs>(CompileTimerElapsed);
            startTimer = new Eto.Forms.UITimer();
            startTimer.Elapsed += new System.EventHandler<System.EventArgs>(StartTimerElapsed);
            gdxDiffTimer = new Eto.Forms.UITimer();
            gdxDiffTimer.Elapsed += new System.EventHandler<System.EventArgs>(GdxDiffTimerElapsed);
        }
    }
}
