/*
 * Runs a program or shows a list in a bottom-bar tab, and displays that run's log file there by
 * re-reading the whole file on each tick of ListTimer. StartProcessRun and ShowListOnly both call
 * PrepareListRun to store the run's file set and reset the tab, then set processRunning and
 * runFinished and enable ListTimer. ProcessExited is raised when the process ends; it marks the
 * run as failed, or copies the run's outputs next to the compiled file, before setting
 * runFinished. On the next ListTimer tick the timer stops itself and, unless runFailed is set,
 * enables ResultTimer. ResultTimer fires once and loads the list and compile outputs into the
 * workspace. StopProcessRun disables both timers, and Dispose detaches the handlers this class
 * attached.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using GmsManager.BaseStatic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace BottomBarPages
{
    internal partial class RunLogPage : IDisposable
    {
        /// <summary>
        /// List template whose inner control shows the log lines and gets the context menu.
        /// Dispose, ListMouseDown, ListTimerElapsed and PrepareListRun dereference it without a
        /// null check.
        /// </summary>
        internal DrawnListBoxes.ListBoxTemplate ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN;

        internal Panel BottomPanel;

        internal CheckBox AutoScrollCheckBox;

        /// <summary>
        /// Polling timer for the log file; it stays enabled until a tick sees the run as over, the
        /// catch in ListTimerElapsed stops it, or StopProcessRun disables it.
        /// </summary>
        internal UITimer ListTimer;

        /// <summary>
        /// One-shot timer: ResultTimerElapsed disables it on its first tick, so it runs once for
        /// each time ListTimer enables it.
        /// </summary>
        internal UITimer ResultTimer;

        /// <summary>
        /// Tab state of this page; its EEJEKF... counter is 0 when no run is tracked and counts
        /// ticks during a run.
        /// </summary>
        private TabStrips.TabStrip.StripTab listState;
        private AppShell.MainForm ownerForm;
        /// <summary>
        /// File set of the current run, stored by PrepareListRun; ProcessExited and
        /// ResultTimerElapsed take the result file paths from it.
        /// </summary>
        private LogListErrStruct currentListInfo;

        /// <summary>
        /// Set by ProcessExited or ShowListOnly and cleared by StartProcessRun; while it is false,
        /// each list tick increments the tab counter.
        /// </summary>
        private bool runFinished;
        /// <summary>
        /// Cleared for each new run in PrepareListRun and set only on the failure branch of
        /// ProcessExited; it keeps ResultTimer off.
        /// </summary>
        private bool runFailed;
        private bool processRunning;
        private bool disposed;

        /// <summary>
        /// Key into MainView's ICCDOD... dictionary; each method that uses the entry first checks
        /// ContainsKey and returns early when the key is absent.
        /// </summary>
        private string listKey;

        private string logFilePath;

        private WorkspaceCore.Workspace MainView
        {
            // Walks two members of ownerForm on every access, with no null check along the chain.
            get { return ownerForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL; }
        }

        /// <summary>
        /// The finalizer passes false, so no handlers are detached during finalization and no
        /// managed object that may already be finalized is touched. The disposed flag makes a
        /// second call harmless.
        /// </summary>
        ~RunLogPage()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // After Dispose(true) the handlers are already detached, so the finalizer has nothing
            // left to do and is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Free the used space.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Guards against a second run of the detach code, whether the call comes from Dispose
            // or from the finalizer.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (ListTimer != null)
                {
                    ListTimer.Elapsed -= ListTimerElapsed;
                }

                if (ResultTimer != null)
                {
                    ResultTimer.Elapsed -= ResultTimerElapsed;
                }

                // ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN itself is dereferenced without a check, so it must be set before
                // Dispose runs.
                if (ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM != null)
                {
                    ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDown -= ListMouseDown;
                    ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseUp -= ListMouseUp;
                }
            }

            disposed = true;
        }

        /// <summary>
        /// Builds a new menu on each mouse press and assigns it to the list control. Only the
        /// Alternate button adds items; any other button assigns an empty menu.
        /// </summary>
        private void ListMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var cMenu = new ContextMenu();
                if (e.Buttons == MouseButtons.Alternate)
                {
                    cMenu.Items.Add(new ButtonMenuItem(MainView.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD) { Text = "Hide bottom bar" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideBottomTab), Image = null });
                    cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP) { Text = "Close tab", Image = null });
                    cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.NIBPIDFJIOOLEHKNGPBDBAIAHHLOHHGLCNCE) { Text = "Open base file", Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.Base] });
                    cMenu.Items.Add(new SeparatorMenuItem());
                    // The counter is 0 when no run is being tracked, so file entries are offered;
                    // otherwise the pause and stop entries are offered.
                    if (listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG == 0)
                    {
                        cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.HMOJKACBKGHLJIOGGAKMHHDBHGDEGKKNKCHI) { Text = "Open log file" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenLogFile), Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.log] });
                        cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.HCIFKEJMEIALLEGLMPIDPMDAINPADDAJNNGP) { Text = "Open lst file" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenListFile), Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.lst] });
                    }
                    else
                    {
                        cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.PGCDGFIBNLCGHMCFMONABDDNFHHAANBMKLKP) { Text = "Pause/resume process", Image = ImageAndFontBase.SymbolLeistenImages["Pause"] });
                        cMenu.Items.Add(new ButtonMenuItem(listState.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.BCIHMCBLGFJAKILGOCGLBDAIICKLPAKPDBIP) { Text = "Stop process" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.StopProjectRun), Image = ImageAndFontBase.SymbolLeistenImages["Stop"] });
                    }
                }

                // Assigned on mouse down so the menu matches the run state at the moment it opens.
                ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ContextMenu = cMenu;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 14200a", Severity.Normal, false);
            }
        }

        private void ListMouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Positioniert das untere Panel rechts unten im Anzeigebereich.
        /// </summary>
        internal void NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE()
        {
            // Returns early until the checkbox exists; BottomPanel is used below without a check
            // of its own.
            if (AutoScrollCheckBox == null)
            {
                return;
            }

            // Right-aligns the panel inside the scroll bar's width. Example: a width of 800, a
            // panel of 200 and a scroll bar value of 17 give Left = 583.
            BottomPanel.Left = listState.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Width - BottomPanel.Width - AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            BottomPanel.Top = listState.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Height - BottomPanel.Height;
        }

        /// <summary>
        /// Wraps the positioning so that any exception is logged as RP1081 instead of escaping the
        /// event.
        /// </summary>
        private void TimerPanelBottomFunktion(object sender, EventArgs e)
        {
            try
            {
                NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error RP1081", Severity.Normal, false);
            }
        }


        /// <summary>
        /// Read the text 
        /// Special file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static List<string> OKHPMEEIKMEGHCGOLHEOJEGNIACDKENIIHBC(object fileName)
        {
            // laden der Datei von Disk
            var sItem1 = new List<string>();
            // Opens read-only with FileShare.ReadWrite, so the log can be read while the running
            // process still has it open for writing. The cast throws if fileName is not a string.
            using (var cFilStreamtmp = File.Open((string) fileName, FileMode.Open, FileAccess.Read,
                       FileShare.ReadWrite))
            {
                using (var cStreamReadertmp = new StreamReader(cFilStreamtmp))
                {
                    while (!cStreamReadertmp.EndOfStream)
                    {
                        sItem1.Add(cStreamReadertmp.ReadLine());
                    }
                }
            }
            return sItem1;
        }

        /// <summary>
        /// Liest die Logdatei des laufenden Prozesses neu ein und scrollt bei Bedarf ans Ende.
        /// Nach dem Prozessende wird der Ergebnis-Timer gestartet.
        /// </summary>
        private void ListTimerElapsed(object sender, EventArgs e)
        {
            try
            {
                // runFinished set and processRunning cleared mean the run is over: ProcessExited
                // clears the one and sets the other. ShowListOnly sets them so too, so a list
                // shown without a process also lands here on the first tick. From here on, the
                // result timer takes over and the list timer stops; after a failed run (see
                // ProcessExited) no result timer follows, so none of its outputs is opened.
                if (runFinished && !processRunning)
                {
                    ListTimer.Enabled = false;
                    listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                    MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    ResultTimer.Enabled = !runFailed;
                }

                // With no log file yet, the tick ends here, so neither the counter nor the enable
                // at the end changes on this tick.
                if (!File.Exists(logFilePath))
                {
                    return;
                }

                // Passes null first and then the freshly read lines, so the whole list is replaced
                // on each tick.
                ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(null);
                ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(OKHPMEEIKMEGHCGOLHEOJEGNIACDKENIIHBC(logFilePath));

                if (AutoScrollCheckBox.Checked == true)
                {
                    var view = ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                    int lineCount = ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count;
                    Size viewSize = ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Size;
                    // Scrolls so that the last full page is visible. Example: 500 lines, a view
                    // 300 high and a font 15 high give min(max(500 - 20, 0), 499) = 480. With 10
                    // lines it gives 0, and with an empty log it gives -1.
                    view.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(MathBase.Min(MathBase.Max(lineCount - viewSize.Height / ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font.Height, 0), ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1));
                }

                ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;

                // Counts ticks only while the run is in progress.
                if (!runFinished)
                {
                    listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG++;
                }

                // Wraps the counter so it stays between 0 and 99.
                if (listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG >= 100)
                {
                    listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                }

                MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
            catch (Exception ex)
            {
                // Resets everything the normal end path resets and also stops ResultTimer, so a
                // failing read is not retried and no results are loaded.
                ListTimer.Enabled = false;
                listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                ResultTimer.Enabled = false;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 14200", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Stoppt die Überwachung des Prozesses und setzt die Anzeige zurück.
        /// </summary>
        /// <param name="process"></param>
        internal void StopProcessRun(Process process)
        {
            // Clears the status text directly, whereas ClearStatus does the same through
            // SyncWithUI.
            ownerForm.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");
            ListTimer.Enabled = false;
            ResultTimer.Enabled = false;
            AppShell.PathTools.ADMCAHBIPPJGIINCNLIIBLIDILNDOFNPMCFH(listKey);
            // Restores the tab title to the bare file name taken from the tab's path.
            listState.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = Path.GetFileName(listState.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
            // Tab and list refresh runs on the UI thread, like all other UI work in this method.
            ThreadingExtensions.SyncWithUI(ownerForm, RefreshAfterStop);

            if (!MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(listKey))
            {
                return;
            }

            var mutterDatei = MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey];
            // Uses the same off-then-on toggle as ProcessExited, so the compiled file's timer is
            // started again even if it was already on.
            ThreadingExtensions.SyncWithUI(ownerForm, () =>
            {
                mutterDatei.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = false;
                mutterDatei.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = true;
            });
        }

        private void EmptyEventHandler(object sender, EventArgs e)
        {
        }

        private void PrepareListRun(LogListErrStruct cStreamTmpklr)
        {
            // The file set and log path are stored before any timer starts, because both timer
            // handlers read them.
            currentListInfo = cStreamTmpklr;
            logFilePath = cStreamTmpklr.LogFolderFile;
            // Reset here so that a failure in an earlier run does not block ResultTimer for this
            // one.
            runFailed = false;
            ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);
            MainView.PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(false);
            listState.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = Path.GetFileName(listState.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            listState.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(listState.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
            listState.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;

            // When the entry is missing, only the dictionary-based refresh below is skipped; the
            // resets above still take effect.
            if (!MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(listKey))
            {
                return;
            }

            MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey].CHHNEKGNILMBCMJMEPNCLIPGLBCDDEJEIELB();
            MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
        }

        /// <summary>
        /// Zeigt die Liste an, ohne einen Prozess zu starten.
        /// </summary>
        internal void ShowListOnly(LogListErrStruct cStreamTmpklr)
        {
            // The flags are set before the timer is enabled, so the first tick already treats the
            // run as over.
            PrepareListRun(cStreamTmpklr);
            processRunning = false;
            runFinished = true;
            ListTimer.Enabled = true;
        }

        /// <summary>
        /// Startet den Prozess und die Überwachung der Logdatei.
        /// </summary>
        internal void StartProcessRun(ref Process process, string programPath, LogListErrStruct cStreamTmpklr)
        {
            PrepareListRun(cStreamTmpklr);
            // The caller's variable is replaced with a new Process through the ref parameter, so
            // it points to the run being tracked here.
            process = new Process();
            // Without EnableRaisingEvents the Exited event never fires, and ProcessExited would
            // not end the run.
            process.EnableRaisingEvents = true;
            process.Exited += ProcessExited;

            if (MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(listKey))
            {
                // The compiled file's timer stays off during the run; ProcessExited or
                // StopProcessRun switches it back on.
                MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey].DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = false;
            }

            // Hands the process, the program path and a path derived from listKey to TextPassBase.
            // If that call throws, the flags and ListTimer below keep their previous values.
            WorkspaceCore.TextPassBase.EDPHDEOBFDCKIHJBALBLKFLBEMNLHJEOPJGH(ref process, programPath, AppShell.PathTools.CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(listKey));
            processRunning = true;
            runFinished = false;
            ListTimer.Enabled = true;
        }


        /// <summary>
        /// Öffnet eine Ergebnisdatei des Laufs
        /// </summary>
        /// <param name="oCP"></param>
        /// <param name="FileName"></param>
        /// <param name="fileappendix"></param>
        private void OpenResultFile(CompileResults.CompileFileInfo oCP, string FileName, string fileappendix)
        {
            string cfileInfo;
            // The target path is the compiled file's folder plus its name and the extension; for
            // example, the name model and .gdx give model.gdx in that folder.
            cfileInfo = Path.Combine(oCP.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), oCP.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + fileappendix);
            // Nothing is done when the source already is the target, or when the source does not
            // exist.
            if (FileName == cfileInfo)
            {
                return;
            }

            if (!File.Exists(FileName))
            {
                return;
            }

            // The first PathTools call gets only the target and the second gets the source and the
            // target, in this order.
            AppShell.PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(ownerForm, cfileInfo);
            AppShell.PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(ownerForm, FileName, cfileInfo);
        }

        /// <summary>
        /// Prozess beendet: Ergebnisdateien anzeigen oder den Fehler melden.
        /// </summary>
        internal void ProcessExited(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so that the list timer's end check can pass once runFinished is
                // set below.
                processRunning = false;
                var process = (Process)sender;
                // Process.Exited is raised on a thread-pool thread, so every UI change in this
                // handler goes through SyncWithUI.
                ThreadingExtensions.SyncWithUI(ownerForm, ClearStatus);
                // Detaches the handler so the process no longer holds a reference to this page.
                process.Exited -= ProcessExited;

                if (!MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(listKey))
                {
                    // Its base file is closed (Close Project ends the run): Stop goes off all the same.
                    ThreadingExtensions.SyncWithUI(ownerForm, () => ownerForm.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = false);
                    return;
                }

                var mutterDatei = MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey];
                ThreadingExtensions.SyncWithUI(ownerForm, () =>
                {
                    // The flag is switched off here and on again once the run's outputs are in the
                    // compile's folder (below), so the compile timer takes them up whole, and fires
                    // even when the value was true already.
                    mutterDatei.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = false;
                    mutterDatei.BGIMFNNDLGDLJIMONLHJNENFIEMIKBDONIMO = false;
                    ownerForm.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = false;
                    if (Base.FileSystem == FileSystemEnum.OS)
                    {
                        ownerForm.BDLDNHEMCDMLHIDLNLKOKOOLCGMIKEGJKBBE.Enabled = false;
                    }
                });

                // With no error file, a non-null message from the run means failure. The tab is
                // then marked dark red and no outputs are opened; the list timer reads the log a
                // last time and stops without handing over to the result timer.
                if (!File.Exists(currentListInfo.ErrFolderFile))
                {
                    string errorText = ProjectPropertyPages.CommandLinePage.FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(mutterDatei.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB);
                    if (errorText != null)
                    {
                        // Logged without an exception object, with critical severity.
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, errorText, Severity.critical, true);
                        MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey].EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Colors.DarkRed;
                        ThreadingExtensions.SyncWithUI(ownerForm, () => mutterDatei.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = true);
                        runFailed = true;
                        runFinished = true;
                        return;
                    }
                }

                // Each output is copied only when it exists and is not already at its target; .err
                // comes first, then .gdx, .ref and .fil.
                OpenResultFile(mutterDatei, currentListInfo.ErrFolderFile, ".err");
                OpenResultFile(mutterDatei, currentListInfo.GdxFolderFile, ".gdx");
                OpenResultFile(mutterDatei, currentListInfo.RefFolderFile, ".ref");
                OpenResultFile(mutterDatei, currentListInfo.FilFolderFile, ".fil");
                ThreadingExtensions.SyncWithUI(ownerForm, () => mutterDatei.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = true);
                MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey].MJOPBPCPLNADPAPFANFGFFFKBCGNMPMEKHHH = true;
                // Set last, so the list timer sees the end only after the outputs are in place.
                runFinished = true;
            }
            catch (Exception ex)
            {
                // If anything above throws, runFinished is not set on this path.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 14201", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Ergebnis des Laufs einlesen und anzeigen.
        /// </summary>
        private void ResultTimerElapsed(object sender, EventArgs e)
        {
            try
            {
                // Disabled before any other work, so this handler runs once for each enable by
                // ListTimer.
                ResultTimer.Enabled = false;
                if (!MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(listKey))
                {
                    return;
                }

                var listFile = MainView.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[listKey];

                // Opens the run's lst file only when the ShowListFileAfterRunGMSTrue setting is
                // on.
                if (BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue)
                {
                    MainView.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(currentListInfo.LstFolderFile, listFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, ErrorType.none);
                }

                // Both compile steps are skipped when this collection is empty.
                if (MainView.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
                {
                    // Throwaway work arguments, passed by ref to the .fil step.
                    var workArgs = new DoWorkEventArgs(new object());

                    if (BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue)
                    {
                        // Reads the .fil file at the same path that OpenResultFile copied it to.
                        listFile.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG(ref workArgs, Path.Combine(listFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), listFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"), listFile.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, listFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), listFile.HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL, false, out listFile.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK);
                    }

                    if (BaseUni.SteuerungsDateiInformationen.CompileCreateErrTrue)
                    {
                        // Reads the .err file at its target path in the same way.
                        listFile.DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM(Path.Combine(listFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), listFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".err"), false);
                    }
                }

                // Hands the compiled file to the workspace as the last step, even when the steps
                // above were skipped.
                MainView.IGAKDBJKCJBKOKCCNEAAEACBNOPBNIHHNBMM(listFile);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 14202", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Runs on the UI thread through StopProcessRun; it passes true where PrepareListRun passes
        /// false for the same title.
        /// </summary>
        private void RefreshAfterStop()
        {
            listState.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(listState.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, true);
            MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            MainView.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
        }

        /// <summary>
        /// UI-thread body that ProcessExited passes to SyncWithUI to clear the status text.
        /// </summary>
        private void ClearStatus()
        {
            ownerForm.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");
        }
    }
}
