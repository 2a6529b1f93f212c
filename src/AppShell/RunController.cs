namespace AppShell
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using GmsManager;
    using CompileResults;

    /// <summary>
    /// Runs and compiles of the base files with BRATEZA: the run, compile, pause and stop commands
    /// of the menu and symbol bar, and the run pages of the bottom bar by base file.
    /// </summary>
    internal class RunController
    {
        readonly MainForm mainForm;

        /// <summary> Run pages of the bottom bar, by base file. </summary>
        internal Dictionary<string, BottomBarPages.RunLogPage> ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN;

        // processes paused by the pause command, by process id
        readonly HashSet<int> pausedProcesses = new HashSet<int>();

        internal RunController(MainForm mainForm)
        {
            this.mainForm = mainForm;
            ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN = new Dictionary<string, BottomBarPages.RunLogPage>(Base.stringComparer);
        }

        /// <summary> Debug and run (F9). </summary>
        internal void LPOIAHODIMGCJPNOMMLCKHFIKOAKIKMJEFLP(object sender, EventArgs e) => Start(false);

        /// <summary> Compile (F8). </summary>
        internal void LKDBDOLLFGABGBIOFENKLIBCFPBOCHACPJLC(object sender, EventArgs e) => Start(true);

        /// <summary> Pauses the run of the base file in front, or lets a paused one go on. </summary>
        internal void ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB(object sender, EventArgs e)
        {
            CompileFileInfo baseFile = CurrentBaseFile();
            if (baseFile == null || baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA == null || baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited)
            {
                return;
            }
            int id = baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.Id;
            if (pausedProcesses.Remove(id))
            {
                BaseNative.ResumeProcess(id);
            }
            else if (BaseNative.SuspendProcess(id) == ErrorType.none)
            {
                pausedProcesses.Add(id);
            }
        }

        /// <summary> Stops the run of the base file in front (Shift + F9). </summary>
        internal void KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP(object sender, EventArgs e)
        {
            CompileFileInfo baseFile = CurrentBaseFile();
            if (baseFile != null)
            {
                CKBJIFBNMJCHIKIAOLNDANPFJJGLMPLLEJBH(baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
            }
        }

        /// <summary>
        /// Stops the run of the base file tabName: its process and its children are killed and its
        /// run page stops following the log.
        /// </summary>
        internal void CKBJIFBNMJCHIKIAOLNDANPFJJGLMPLLEJBH(string tabName)
        {
            WorkspaceCore.Workspace workspace = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            if (!workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(tabName))
            {
                return;
            }
            Process process = workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[tabName].FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA;
            if (process == null || process.HasExited)
            {
                return;
            }
            // A paused process is let go first so that it can end.
            if (pausedProcesses.Remove(process.Id))
            {
                BaseNative.ResumeProcess(process.Id);
            }
            BaseNative.KillProcessAndChildrens(process.Id);
            if (ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.ContainsKey(tabName))
            {
                ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[tabName].StopProcessRun(process);
            }
        }

        /// <summary> The base file of the file in front of the editor, or null. </summary>
        CompileFileInfo CurrentBaseFile()
        {
            WorkspaceCore.Workspace workspace = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            TabStrips.TabStrip.StripTab tab = workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
            if (tab == null || !workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                return null;
            }
            return workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
        }

        /// <summary>
        /// Runs or compiles the base file in front with the command line of its project options,
        /// its log followed on its run page in the bottom bar; with no valid licence nothing is
        /// run.
        /// </summary>
        void Start(bool compileOnly)
        {
            try
            {
                if (!MainForm.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO
                    || !ZALTARIA.GdxPage.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO
                    || !TextEditing.DocumentTab.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO)
                {
                    IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ();
                    return;
                }
                CompileFileInfo baseFile = CurrentBaseFile();
                if (baseFile == null)
                {
                    return;
                }
                // The command line and the result files come from the project options of the
                // base file; a compile stops after the compilation (action c).
                string key = baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
                WorkspaceCore.Workspace workspace = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                string commandLine;
                if (workspace.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out commandLine) != ErrorType.none)
                {
                    return;
                }
                if (compileOnly)
                {
                    commandLine += " a=c";
                }
                // Each base file has one run page in the bottom bar; the first run adds it.
                TabStrips.TabStrip strip = workspace.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP;
                if (!ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.ContainsKey(key))
                {
                    TabStrips.TabStrip.StripTab tab = new TabStrips.TabStrip.StripTab(strip, key, System.IO.Path.GetFileName(key), baseFile);
                    mainForm.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(strip, tab);
                    ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.Add(key, new BottomBarPages.RunLogPage(mainForm, key, tab));
                }
                strip.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.ItemsByKey[key]);
                Process process = null;
                ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[key].StartProcessRun(ref process, commandLine, baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
                baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = process;
                // Stop (and Pause, where the symbol bar has it) serve the run until it ends.
                mainForm.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = true;
                if (Base.FileSystem == FileSystemEnum.OS)
                {
                    mainForm.BDLDNHEMCDMLHIDLNLKOKOOLCGMIKEGJKBBE.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error starting BRATEZA", Severity.Normal, true);
            }
        }
    }
}
