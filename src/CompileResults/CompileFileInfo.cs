/*
 * Drives background compiles of one base file and turns the compiler's outputs into error lists
 * and reference data for the workspace. A restart tick deletes old outputs and starts mainProcess;
 * a compile tick polls until that process exits and a .fil appears, copies .err and .fil, and
 * starts referenceWorker, whose result ShowCompilationResult loads. compileWorker takes a second
 * path through ProcessCompilationResult, which loads errors and arms the restart tick again.
 * Errors are read in two passes: the first saves fixed errors into errorListCopy, and the
 * correction pass merges them back in overall-line order and may offer a multipass fix.
 */
namespace CompileResults
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using GmsManager.BaseStatic;

    internal partial class CompileFileInfo : IDisposable
    {
        /// <summary>
        /// Errors whose numbers are in MGHPFHIOFLNMIMADDNKOCGEFMOGFFELPOFKJ, taken from the first
        /// pass of ReadErrorFile. CompareErrorLists checks them against newErrors, and both lists
        /// are set to null afterwards. A later correction pass without a new first pass therefore
        /// compares nothing.
        /// </summary>
        private List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> previousErrors;
        /// <summary>
        /// Errors with the same numbers from the correction pass. RemoveFromNewErrors strips the
        /// ones also found in previousErrors before ApplyMultipassFix acts on the rest.
        /// </summary>
        private List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> newErrors;
        internal AppShell.MainForm mainForm;
        private WorkspaceCore.Workspace owner;
        internal Prepare.LstFileAnalyzer CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB;
        /// <summary>
        /// Its DoWork handler is CompileWorkerDoWork and its completion handler is
        /// CompileWorkerCompleted; Dispose unhooks both.
        /// </summary>
        internal AppShell.TimedWorker compileWorker;
        /// <summary>
        /// Its DoWork handler is ReferenceWorkerDoWork and its completion handler is
        /// ReferenceWorkerCompleted. CompileTimerElapsed starts it with
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD as the argument.
        /// </summary>
        internal AppShell.TimedWorker referenceWorker;
        /// <summary>
        /// Its Elapsed handler is CompileTimerElapsed, which polls the compile started in
        /// mainProcess. RestartTimerElapsed turns it on and the poll turns it off again.
        /// </summary>
        internal Eto.Forms.UITimer DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK;
        /// <summary>
        /// Its Elapsed handler is RestartTimerElapsed. DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM arms it
        /// after errors load.
        /// </summary>
        internal Eto.Forms.UITimer EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL;
        /// <summary>
        /// StartTimerElapsed advances progress on each tick. CompileWorkerCompleted and
        /// CHHNEKGNILMBCMJMEPNCLIPGLBCDDEJEIELB turn it off.
        /// </summary>
        internal Eto.Forms.UITimer startTimer;
        internal Eto.Forms.UITimer gdxDiffTimer;
        internal Process mainProcess;
        internal Process gdxDiffProcess;
        internal List<GmsManager.MutterDateiUndDateiName> parentFiles;
        /// <summary>
        /// Every loaded error across all files, in overall-line order. LoadErrors and
        /// ProcessCompilationResult replace it with a new list, and its Count is the figure
        /// UpdateErrorCount shows.
        /// </summary>
        internal List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;
        /// <summary>
        /// Fixed errors saved on the first pass, in the order the error file lists them. On the
        /// correction pass InsertCopiedErrors reads it front to back by FehlerZeileInsgesamt and
        /// removes entries whose file is no longer known.
        /// </summary>
        internal List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> errorListCopy;
        /// <summary>
        /// Per-file error lists keyed with Base.stringComparer. LoadErrors seeds one empty list for
        /// each name in the name set, and ReadErrorFile drops any error whose resolved file is not
        /// a key.
        /// </summary>
        internal Dictionary<string, List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> errorsByFile;
        /// <summary>
        /// Per-file lists of the fixed errors copied on the first pass. It is handed to the .fil
        /// parser in ProcessCompilationResult and ReadReferenceFiles, and it is rebuilt only when
        /// LoadErrors runs a first pass or has no copy yet.
        /// </summary>
        internal Dictionary<string, List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL;
        internal GmsManager.CommentsStruct DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
        /// <summary>
        /// Reference data from the last read. ReadReferenceFiles creates it, both completion
        /// handlers may replace it, and Dispose disposes it.
        /// </summary>
        internal ReferenceData AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
        internal GmsManager.LogListErrStruct AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG;
        internal Eto.Drawing.Color HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
        internal Eto.Drawing.Color badCompilationColor;
        /// <summary>
        /// Result colour of the last compile: Red after a failure, Black after a processed result,
        /// and the default value before any result. DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM loads
        /// errors only when it is Black or still the default.
        /// </summary>
        internal Eto.Drawing.Color EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF;
        internal bool isDisposing;
        private bool disposed;
        private bool compileLinkBool;
        internal bool endQuickErrorSearchBool;
        /// <summary>
        /// Set when ShowCompilationResult finds no reference data, so the workspace call there runs
        /// once per run of such misses. It is cleared as soon as data is present.
        /// </summary>
        internal bool quickErrorSearchRestartBool;
        /// <summary>
        /// While set, StartTimerElapsed and CompileWorkerCompleted push the base file's .log into
        /// the run log page. CompileWorkerCompleted clears it.
        /// </summary>
        internal bool multipassErrors;
        internal bool ignoreAbortErrorDebugModeBool;
        internal bool compileTimerBool;
        /// <summary>
        /// Passed to the start helper in StartCompilation. When ReferenceWorkerCompleted sees it
        /// set, it clears it and hands the compile's .dmp on next to the main file.
        /// </summary>
        internal bool returnMultipassAbortError;
        /// <summary>
        /// Counts ticks of CompileTimerElapsed after the process exited while no .fil had appeared.
        /// More than 10 such ticks end the wait.
        /// </summary>
        private int compileWaitCount;
        internal int bratezaReturnCode;
        internal int startCounter;
        /// <summary>
        /// Progress kept as a double that grows by 0.5 per tick. Only its integer part is written
        /// out, so the shown value rises every second tick.
        /// </summary>
        private double progressValue;
        private string noCompileBecauseChangedShortBecomesLongAbsoluteDirectoryToIndexPList;
        internal string pfadCompileGdxRefBefehl;
        /// <summary>
        /// Name that the compileWorker path runs under. ProcessCompilationResult and
        /// ShowCompilationResult read .gdx, .fil and .err under this name.
        /// </summary>
        internal string pfadCompileGdxRefBefehlName;
        /// <summary>
        /// Base name under which CompileTimerElapsed waits for .fil and copies .err and .fil to
        /// pfadCompileGdxRefBefehlName. RestartTimerElapsed deletes the files under this name, and
        /// ReferenceWorkerDoWork reads them.
        /// </summary>
        internal string KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN;
        internal string CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN;
        internal string KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
        /// <summary>
        /// File name that GetGdxDiffOutputFilePath joins to CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN
        /// for the command builder.
        /// </summary>
        internal string gdxDiffOutputFileName;
        /// <summary>
        /// Source passed to StartCompilation on every restart tick.
        /// </summary>
        internal string restartMainFile;
        internal string buildTasksAfterMainCompilationPath;

        /// <summary>
        /// Turns an include argument into a full path. Leading spaces are removed, and a value that
        /// opens with a single quote is cut to the text up to the next quote. Anything whose second
        /// character is not ':' is then joined to the base directory from
        /// PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM. An empty or all-space string throws at a[0], and a
        /// single character left after trimming throws at a[1].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string NormalizeIncludePath(string a)
        {
            while (a[0] == ' ')
            {
                a = a.Substring(1);
            }
            if (a.StartsWith("'"))
            {
                // Splitting on the quote puts the empty text before the first quote at index 0 and
                // the quoted text at index 1; with no closing quote, index 1 holds the rest of the
                // string. Example: "  'sub\a.inc' x" becomes "sub\a.inc".
                a = a.Split('\'')[1];
            }
            // A drive-letter path such as C:\data\x.inc has ':' at index 1 and is kept as given.
            // Path.Combine also returns the second part unchanged when that part is rooted.
            if (a[1] != ':')
            {
                a = Path.Combine(PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), a);
            }
            return a;
        }

        /// <summary>
        /// Moves an error's start, and for some error numbers its end, so the marked range covers
        /// the token before the reported end in line. The end is first clamped into the line and
        /// stepped back over one trailing space. The character there then picks the search: quotes
        /// look back for their partner, while brackets, commas and everything else look back to a
        /// separator from GmsManager.Base.Trennzeichen. The error object is changed in place and
        /// returned. Null means the end lay past the line and nothing was changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.LstFileFehlerStartEndeZeileNummerKlasse AdjustErrorPosition(string line, GmsManager.LstFileFehlerStartEndeZeileNummerKlasse error)
        {
            int errPositionEnd = error.FehlerPositionenEnde;
            char lastChar;
            int cPos = -1;
            try
            {
                // Example: for a line of length 10, an end of 11 returns null, an end of 10
                // becomes 9, and an end of 9 that points at a space becomes 8.
                if (errPositionEnd > line.Length) { return null; }
                if (errPositionEnd == line.Length) { errPositionEnd -= 1; }
                if (errPositionEnd >= 0 && line[errPositionEnd] == ' ') { errPositionEnd -= 1; }
                // Reached when the reported end was negative, or when it was 0 and pointed at a
                // space.
                if (errPositionEnd < 0) { errPositionEnd = 0; }
                lastChar = line[errPositionEnd];
                // cPos is the index just before the end character. The value -1 means the end sits
                // at index 0, so the error starts at the line start.
                cPos = errPositionEnd - 1;
                if (cPos == -1) { error.FehlerPositionenStart = 0; }
                else
                {
                    // reserveCindex keeps the index before the end character for the separator
                    // scans, which compute a new cPos from it.
                    int reserveCindex = cPos;
                    try
                    {
                        switch (lastChar)
                        {
                            case '"':
                            case '\'':
                                {
                                    // The helper searches the text before cPos with the quote
                                    // character. A non-negative result r gives a start of r + 1; a
                                    // negative result leaves the start as reported.
                                    cPos = WorkspaceCore.TextPassBase.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML(line.Substring(0, cPos), lastChar);
                                    if (cPos >= 0) { error.FehlerPositionenStart = cPos + 1; }
                                    break;
                                }
                            case ')':
                            case ']':
                            case '}':
                                {
                                    // For error numbers in JLNAHJPENJFLLBLDLGNKCNJNBPNBGICEGPAG,
                                    // the range is pulled back off the closing bracket. The start
                                    // moves after the last separator before the bracket, and the
                                    // stored end drops by one.
                                    if (JLNAHJPENJFLLBLDLGNKCNJNBPNBGICEGPAG.Contains(error.BratezaFehlerNummer))
                                    {
                                        if (cPos > 0)
                                        {
                                            // LastIndexOfAny with start reserveCindex - 1 and
                                            // count reserveCindex scans backward from that index
                                            // down to 0. Example: an end of 8 on ')' gives
                                            // reserveCindex 7, so indices 6 to 0 are scanned, and
                                            // a separator at 3 gives a start of 4. With cPos 0 no
                                            // scan runs and the start becomes 1.
                                            cPos = reserveCindex < line.Length ? line.LastIndexOfAny(GmsManager.Base.Trennzeichen, reserveCindex - 1, reserveCindex) : line.LastIndexOfAny(GmsManager.Base.Trennzeichen);
                                        }
                                        // This lowers the error's own end, not the local
                                        // errPositionEnd used above.
                                        error.FehlerPositionenEnde -= 1;
                                        if (cPos >= 0) { error.FehlerPositionenStart = cPos + 1; }
                                    }
                                    else if (line.Length > cPos + 2)
                                    {
                                        // Other numbers use the helper on the prefix up to and
                                        // including the bracket (cPos + 2 characters), floored at
                                        // 0 by MathBase.Max. This runs only when the line has at
                                        // least one character after the bracket.
                                        error.FehlerPositionenStart = GmsManager.MathBase.Max(WorkspaceCore.TextPassBase.HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI(line.Substring(0, cPos + 2), out _, out _, out _, out _, out _), 0);
                                    }
                                    break;
                                }
                            case ',':
                                {
                                    if (cPos > 0)
                                    {
                                        // Here the backward scan starts at reserveCindex itself
                                        // and covers reserveCindex + 1 characters, so indices cPos
                                        // down to 0 are searched.
                                        cPos = reserveCindex < line.Length ? line.LastIndexOfAny(GmsManager.Base.Trennzeichen, reserveCindex, reserveCindex + 1) : line.LastIndexOfAny(GmsManager.Base.Trennzeichen);
                                    }
                                    if (JLNAHJPENJFLLBLDLGNKCNJNBPNBGICEGPAG.Contains(error.BratezaFehlerNummer)) { error.FehlerPositionenEnde -= 1; }
                                    if (cPos >= 0) { error.FehlerPositionenStart = cPos + 1; }
                                    break;
                                }
                            default:
                                {
                                    // The default case uses the same scan from the character
                                    // before the end back to index 0. When no separator is found,
                                    // the start stays as reported.
                                    cPos = reserveCindex < line.Length ? line.LastIndexOfAny(GmsManager.Base.Trennzeichen, reserveCindex, reserveCindex + 1) : line.LastIndexOfAny(GmsManager.Base.Trennzeichen);
                                    if (cPos >= 0) { error.FehlerPositionenStart = cPos + 1; }
                                    break;
                                }
                        }
                    }
                    catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error 1253", GmsManager.Severity.Normal, false); }
                }
            }
            catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error 1254", GmsManager.Severity.Normal, false); }
            // Returned even after a caught exception, so callers store whatever fields were set
            // before it.
            return error;
        }

        /// <summary>
        /// Runs AdjustErrorPosition over the errors stored for dateiName1 against the text lines in
        /// lst, and writes each result back into the same slot. Errors whose FehlerZeile lies
        /// outside lst or points at an empty line are left as they are. So is any error for which
        /// AdjustErrorPosition returns null. Nothing happens when errorsByFile is null or has no
        /// list for the name. An exception is logged and ends the loop, leaving later errors
        /// unadjusted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AdjustErrorPositionsOfFile(string dateiName1, TextEditing.ZeilenSpeicher lst)
        {
            List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> indexErrorList;
            if (errorsByFile == null) { return; }
            if (!errorsByFile.ContainsKey(dateiName1)) { return; }
            indexErrorList = errorsByFile[dateiName1];
            for (int i = 0; i < indexErrorList.Count; i++)
            {
                try
                {
                    int iZeile = indexErrorList[i].FehlerZeile;
                    GmsManager.LstFileFehlerStartEndeZeileNummerKlasse lstFileFehlerStartEndeZeileNummer = null;
                    if (iZeile > -1 && iZeile < lst.Count) { if (lst[iZeile].Length > 0) { lstFileFehlerStartEndeZeileNummer = AdjustErrorPosition(lst[iZeile], indexErrorList[i]); } }
                    if (lstFileFehlerStartEndeZeileNummer != null) { indexErrorList[i] = lstFileFehlerStartEndeZeileNummer; }
                }
                catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error P0009", GmsManager.Severity.Normal, false); return; }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertCopiedErrors(ref int errorIndex, ref int copyIndex, int fehlerZeileInserted, ref int nextCopyLine, ref Dictionary<string, int> fehlerCount, ref Dictionary<string, int> fehlerCountSecondCopy)
        {
            while (nextCopyLine < fehlerZeileInserted && copyIndex < errorListCopy.Count)
            {
                try
                {
                    string dateiNameAckt = errorListCopy[copyIndex].VerzeichnisDateiName;
                    if (errorsByFile.ContainsKey(dateiNameAckt))
                    {
                        AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Add(errorListCopy[copyIndex]);
                        errorsByFile[dateiNameAckt].Add(errorListCopy[copyIndex]);
                        copyIndex = copyIndex + 1;
                        nextCopyLine = (copyIndex < errorListCopy.Count) ? errorListCopy[copyIndex].FehlerZeileInsgesamt : int.MaxValue;
                        // Both counts need a key for dateiNameAckt. LoadErrors seeds them from the
                        // same names as errorsByFile.
                        fehlerCount[dateiNameAckt]++;
                        fehlerCountSecondCopy[dateiNameAckt]++;
                        // FehlerReihenfolgeNummer is the entry's position in AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL. For that
                        // to hold, errorIndex has to advance in step with every Add to AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.
                        AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[errorIndex].FehlerReihenfolgeNummer = errorIndex;
                        errorIndex = errorIndex + 1;
                    }
                    else
                    {
                        // An entry whose file is not among the current file names is dropped: it is
                        // not added to AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL, its file's list leaves
                        // HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL and the entry leaves errorListCopy.
                        // copyIndex stays put because RemoveAt moves the next entry into that
                        // slot.
                        HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL.Remove(dateiNameAckt);
                        errorListCopy.RemoveAt(copyIndex);
                    }
                }
                catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error 1207", GmsManager.Severity.Normal, false); return; }
            }
        }

        /// <summary>
        /// Decides whether a multipass abort error is fixed in the code. A stored decision of
        /// ResultTrue or ResultFalse answers Yes or No without a dialog; otherwise the modal
        /// DontAskAgainMessageBox asks. With the remember box checked and any answer but Cancel,
        /// Yes and No are stored as ResultTrue and ResultFalse, and All is stored as ResultError.
        /// ResultError matches neither early return, so the dialog still shows next time. The raw
        /// answer is returned, including values the switch does not store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.YesNoAllCancel AskFixMultipassProblem()
        {
            GmsManagerPrepare.DontAskAgainMessageBox giveMultipassDecision;
            GmsManager.ResultTrueFalseError decision = GmsManager.BaseUni.SteuerungsDateiInformationen.FixMultipassProblemAutomaticallyDecision;
            if (decision == GmsManager.ResultTrueFalseError.ResultTrue) { return GmsManager.YesNoAllCancel.Yes; }
            if (decision == GmsManager.ResultTrueFalseError.ResultFalse) { return GmsManager.YesNoAllCancel.No; }
            giveMultipassDecision = new GmsManagerPrepare.DontAskAgainMessageBox(mainForm, "The multipass-option of GMS-Manager fast error search found an abort-error,\r\nwhich is not produced in debug mode. This can happen because of multipass-specifications.\r\nDo you want GMS-Manager to fix this problem automatically in your code?", "Abort-Error");
            giveMultipassDecision.ShowModal(mainForm);
            if (giveMultipassDecision.RememberDecisionCheckBox.Checked == true && giveMultipassDecision.Answer != GmsManager.YesNoAllCancel.Cancel)
            {
                switch (giveMultipassDecision.Answer)
                {
                    case GmsManager.YesNoAllCancel.Yes:
                        {
                            GmsManager.BaseUni.SteuerungsDateiInformationen.FixMultipassProblemAutomaticallyDecision = GmsManager.ResultTrueFalseError.ResultTrue;
                            break;
                        }
                    case GmsManager.YesNoAllCancel.No:
                        {
                            GmsManager.BaseUni.SteuerungsDateiInformationen.FixMultipassProblemAutomaticallyDecision = GmsManager.ResultTrueFalseError.ResultFalse;
                            break;
                        }
                    case GmsManager.YesNoAllCancel.All:
                        {
                            GmsManager.BaseUni.SteuerungsDateiInformationen.FixMultipassProblemAutomaticallyDecision = GmsManager.ResultTrueFalseError.ResultError;
                            break;
                        }
                }
            }
            return giveMultipassDecision.Answer;
        }

        /// <summary>
        /// Removes from newErrors each entry equal to a in end position, line, error number and
        /// file name. Start position and order number are not compared, so an error whose start was
        /// adjusted still matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveFromNewErrors(GmsManager.LstFileFehlerStartEndeZeileNummerKlasse a)
        {
            int h;
            GmsManager.LstFileFehlerStartEndeZeileNummerKlasse b;
            for (h = 0; h < newErrors.Count; h++)
            {
                b = newErrors[h];
                if (a.FehlerPositionenEnde == b.FehlerPositionenEnde)
                {
                    if (a.FehlerZeile == b.FehlerZeile)
                    {
                        if (a.BratezaFehlerNummer == b.BratezaFehlerNummer)
                        {
                            if (a.VerzeichnisDateiName == b.VerzeichnisDateiName)
                            {
                                newErrors.RemoveAt(h);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps in newErrors only the errors the correction pass reported and the first pass did
        /// not. Each remaining error is then passed to a mainForm call and to
        /// InsertAbortOrExitGuard on the document of its file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyMultipassFix()
        {
            for (int i = 0; i < previousErrors.Count; i++)
            {
                RemoveFromNewErrors(previousErrors[i]);
            }
            // Walks from the last entry back. Entries arrive in error-file order, so if
            // InsertAbortOrExitGuard adds text, later insertions come first and do not shift the
            // positions of earlier entries. The i1 == 0 flags are true only for the final call.
            for (int i1 = newErrors.Count - 1; i1 >= 0; i1--)
            {
                GmsManager.LstFileFehlerStartEndeZeileNummerKlasse a = newErrors[i1];
                mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(a.VerzeichnisDateiName, KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, i1 == 0, false, i1 == 0, GmsManager.ErrorType.none, true);
                mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[a.VerzeichnisDateiName].InsertAbortOrExitGuard(a);
            }
        }

        /// <summary>
        /// Brings up the "Compile options" entry. It first calls
        /// OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH when PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO is set.
        /// It clicks LNCFKPNOAKLPKJGIBMFNENLKDDOJCIDABPFA only when the collection has no key of
        /// that name, and then passes the entry under that key to
        /// ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL, whose indexer needs the key present by then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenCompileOptions()
        {
            if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) { mainForm.OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); }
            if (!mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL("Compile options"))
            {
                mainForm.LNCFKPNOAKLPKJGIBMFNENLKDDOJCIDABPFA.PerformClick();
            }
            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE["Compile options"]);
        }

        /// <summary>
        /// Compares previousErrors with newErrors position by position on end, line, error number
        /// and file name. Equal counts with no difference return No at once, with no dialog. Any
        /// difference, including a different count, goes to AskFixMultipassProblem. Yes applies the
        /// fix and returns Yes, AllYes opens the compile options and returns No, and every other
        /// answer returns No. Example: two first-pass entries against three correction-pass entries
        /// skip the loop and go straight to the question.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.YesNoAllCancel CompareErrorLists()
        {
            GmsManager.YesNoAllCancel checkCancelAll;
            GmsManager.LstFileFehlerStartEndeZeileNummerKlasse lstFileList, lstFileListCount;
            if (previousErrors.Count == newErrors.Count)
            {
                bool changed = false;
                for (int i = 0; i < previousErrors.Count && i < newErrors.Count; i++)
                {
                    lstFileList = previousErrors[i];
                    lstFileListCount = newErrors[i];
                    if (lstFileList.FehlerPositionenEnde != lstFileListCount.FehlerPositionenEnde
                        || lstFileList.FehlerZeile != lstFileListCount.FehlerZeile
                        || lstFileList.BratezaFehlerNummer != lstFileListCount.BratezaFehlerNummer
                        || lstFileList.VerzeichnisDateiName != lstFileListCount.VerzeichnisDateiName)
                    {
                        changed = true;
                        break;
                    }
                }
                if (!changed) { return GmsManager.YesNoAllCancel.No; }
            }
            checkCancelAll = AskFixMultipassProblem();
            if (checkCancelAll == GmsManager.YesNoAllCancel.Yes)
            {
                ApplyMultipassFix();
                return GmsManager.YesNoAllCancel.Yes;
            }
            if (checkCancelAll == GmsManager.YesNoAllCancel.AllYes)
            {
                OpenCompileOptions();
            }
            return GmsManager.YesNoAllCancel.No;
        }

        /// <summary>
        /// Parses the compiler's error listing into error objects. The first pass (CorrectErrorBool
        /// false) starts new previousErrors and newErrors lists and saves fixed errors into
        /// errorListCopy and HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL. The correction pass skips the
        /// numbers in GAPMEFDEBGOJPAEKFPKJJNNBIKLMNIJJMHOD, merges the saved copies back in by
        /// overall line, and then compares the two passes. Counts per file run in fehlerCount, and
        /// counts of copied fixed errors also run in fehlerCountSecondCopy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadErrorFile(string fileName, bool CorrectErrorBool, ref Dictionary<string, int> fehlerCount, ref Dictionary<string, int> fehlerCountSecondCopy)
        {
            string[] printOutputs;
            int copyIndex, errorIndex, nextCopyLine;
            GmsManager.LstFileFehlerStartEndeZeileNummerKlasse c;
            if (!CorrectErrorBool)
            {
                previousErrors = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
                newErrors = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
            }
            if (!TextEditing.DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(fileName, out printOutputs))
            {
                // When the file cannot be read, AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL stays empty as LoadErrors left it.
                owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI();
                return;
            }
            copyIndex = 0;
            errorIndex = 0;
            // nextCopyLine is the overall line of the next saved copy. It is int.MaxValue when
            // there is none, so InsertCopiedErrors adds nothing.
            nextCopyLine = (errorListCopy != null && errorListCopy.Count > 0) ? errorListCopy[0].FehlerZeileInsgesamt : int.MaxValue;
            for (int lineIndex = 1; lineIndex < GmsManager.MathBase.Min(printOutputs.Length, 100); lineIndex++)
            {
                try
                {
                    string line1 = printOutputs[lineIndex];
                    // The fields are fixed columns: characters 0-6 hold the overall line x, 8-13
                    // hold u, 14-20 hold the error number z, 21-27 hold w, and the file name
                    // starts at 28; character 7 is not read. int.Parse accepts the leading spaces
                    // of right-aligned fields. A line too short or not numeric in these fields
                    // throws, is logged and is skipped.
                    int x = int.Parse(line1.Substring(0, 7));
                    int u = int.Parse(line1.Substring(8, 6));
                    int z = int.Parse(line1.Substring(14, 7));
                    int w = int.Parse(line1.Substring(21, 7));
                    if (!GAPMEFDEBGOJPAEKFPKJJNNBIKLMNIJJMHOD.Contains(z) || !CorrectErrorBool)
                    {
                        // The name from column 28 is resolved against
                        // CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN and the base directory. A null
                        // result, or a name that is not a key of errorsByFile, drops the line.
                        string tmp = AppShell.PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(mainForm, CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), line1.Substring(28));
                        if (tmp != null && errorsByFile.ContainsKey(tmp))
                        {
                            // The resolved name is converted once more before storing, which is
                            // why errorsByFile is checked again below with the converted name.
                            tmp = AppShell.PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), tmp);
                            // u and w are stored minus one, so a listed 12 and 5 become 11 and 4.
                            c = new GmsManager.LstFileFehlerStartEndeZeileNummerKlasse(tmp, u - 1, w - 1, z);
                            // Copies with a smaller overall line are inserted before c, which
                            // keeps AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL in overall-line order.
                            if (CorrectErrorBool) { InsertCopiedErrors(ref errorIndex, ref copyIndex, x, ref nextCopyLine, ref fehlerCount, ref fehlerCountSecondCopy); }
                            try
                            {
                                // The order number is the index c takes in
                                // AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL, set after the copies with
                                // smaller overall lines were inserted ahead of it.
                                c.FehlerReihenfolgeNummer = errorIndex;
                                if (errorsByFile.ContainsKey(tmp)) { errorsByFile[tmp].Add(c); }
                                AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Add(c);
                                c.fixedNormalErrorType = GmsManager.FixedNormalErrorType.normalError;
                                // Only numbers in MGHPFHIOFLNMIMADDNKOCGEFMOGFFELPOFKJ take part
                                // in the multipass comparison. previousErrors is null on a
                                // correction pass after an earlier comparison, which keeps
                                // newErrors, also null then, untouched.
                                if (MGHPFHIOFLNMIMADDNKOCGEFMOGFFELPOFKJ.Contains(z) && previousErrors != null)
                                {
                                    if (CorrectErrorBool) { newErrors.Add(c); }
                                    else { previousErrors.Add(c); }
                                }
                                // On the first pass no copies are merged, so AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[errorIndex]
                                // is c itself. The fixed errors copied here are what
                                // InsertCopiedErrors replays on the correction pass.
                                // HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL[tmp] exists because LoadErrors seeds it from
                                // the same names on every first pass.
                                if (!CorrectErrorBool && CLLFBJABKBFEKLHMBKCNLGOJIOAHADMAIKNP.Contains(z))
                                {
                                    c.fixedNormalErrorType = GmsManager.FixedNormalErrorType.fixedError;
                                    errorListCopy.Add(AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[errorIndex]);
                                    HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL[tmp].Add(AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[errorIndex]);
                                    fehlerCountSecondCopy[tmp]++;
                                }
                                // errorIndex and the per-file count advance only for lines that
                                // were stored, so skipped lines leave no gap in the order numbers.
                                errorIndex++;
                                fehlerCount[tmp]++;
                            }
                            catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error 1258", GmsManager.Severity.Normal, false); }
                        }
                    }
                }
                catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error 1255", GmsManager.Severity.Normal, false); }
            }
            if (CorrectErrorBool)
            {
                // Copies whose overall line lies beyond the last listed error are flushed here.
                InsertCopiedErrors(ref errorIndex, ref copyIndex, int.MaxValue, ref nextCopyLine, ref fehlerCount, ref fehlerCountSecondCopy);
                if (previousErrors != null)
                {
                    // The returned answer is not used here; what counts is any fix or dialog
                    // CompareErrorLists triggered. Nulling both lists afterwards means only one
                    // comparison follows each first pass.
                    CompareErrorLists();
                    newErrors = null;
                    previousErrors = null;
                }
            }
        }

        /// <summary>
        /// Resets the per-file error state for the names in DateiNamenHash and reads error file a.
        /// Each call gets a fresh errorsByFile and fresh counts, and
        /// AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL is emptied. errorListCopy and
        /// HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL are rebuilt only on a first pass or when no copy
        /// exists yet, so a correction pass keeps what the first pass saved. If Base.stringComparer
        /// treats two names in the set as equal, Add throws, the empty catch ends the seeding, and
        /// later names get no entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadErrors(string a, bool CorrectErrorBool, HashSet<string> DateiNamenHash)
        {
            Dictionary<string, int> fehlerCount = new Dictionary<string, int>(GmsManager.Base.stringComparer);
            Dictionary<string, int> fehlerCountSecondCopy = new Dictionary<string, int>(GmsManager.Base.stringComparer);
            errorsByFile = new Dictionary<string, List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>>(GmsManager.Base.stringComparer);
            try
            {
                foreach (string d in DateiNamenHash)
                {
                    errorsByFile.Add(d, new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>());
                    fehlerCount.Add(d, 0);
                    fehlerCountSecondCopy.Add(d, 0);
                }
                AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
                if (!CorrectErrorBool || errorListCopy == null)
                {
                    errorListCopy = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
                    HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL = new Dictionary<string, List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>>(GmsManager.Base.stringComparer);
                    foreach (string d in DateiNamenHash)
                    {
                        HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL.Add(d, new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>());
                    }
                }
            }
            catch (Exception) { }
            // Runs even when seeding stopped early; lines for names without a key are then dropped
            // in ReadErrorFile.
            ReadErrorFile(a, CorrectErrorBool, ref fehlerCount, ref fehlerCountSecondCopy);
        }

        /// <summary>
        /// Directory part of the file path reached through the owner. It serves as the base for
        /// relative include paths and as a working folder for compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM()
        {
            return Path.GetDirectoryName(owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);
        }

        /// <summary>
        /// Read from the owner on every access, so a change there is seen by the next compile
        /// start.
        /// </summary>
        internal string WorkDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.EILLKEKKMMOLCCJPFHGIIEGEPIHIIMKDKAHM; }
        }

        /// <summary>
        /// Folder that the compile output paths (.err, .fil, .gdx, .ref, and the files
        /// RestartTimerElapsed deletes) are built under.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC()
        {
            return Path.Combine(owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.DCLOODBAPPEKBAPNHFJDNLBPDAKALCGAGFPA);
        }

        /// <summary>
        /// Finalizer path: Dispose(false) only marks the object disposed, because the processes,
        /// timers and other objects it references may already be finalized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~CompileFileInfo()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes once and tells the garbage collector the finalizer need not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its work only once, guarded by disposed. With disposing true it sets isDisposing,
        /// kills the running processes along with their children, and unhooks its handlers from the
        /// workers and timers. It then clears the owner's reference data when that data belongs to
        /// this KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, and disposes its own reference data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Dispose(bool disposing)
        {
            if (disposed) { return; }
            if (disposing)
            {
                isDisposing = disposing;
                // Each process has its own try, because HasExited throws for a null process or one
                // never started. Without that, one such process would stop the other steps.
                try
                {
                    if (!mainProcess.HasExited) { GmsManager.BaseNative.KillProcessAndChildrens(mainProcess.Id); }
                    mainProcess = null;
                }
                catch (Exception) { }
                try
                {
                    // The run of this base file, kept apart from the instant compile's process,
                    // ends with it too.
                    if (!FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited) { GmsManager.BaseNative.KillProcessAndChildrens(FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.Id); }
                    FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = null;
                }
                catch (Exception) { }
                try
                {
                    if (!gdxDiffProcess.HasExited) { GmsManager.BaseNative.KillProcessAndChildrens(gdxDiffProcess.Id); }
                    gdxDiffProcess = null;
                }
                catch (Exception) { }
                if (compileWorker != null)
                {
                    // Removing a newly built delegate works because delegates compare equal by
                    // target and method.
                    compileWorker.DoWork -= new DoWorkEventHandler(CompileWorkerDoWork);
                    compileWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(CompileWorkerCompleted);
                }
                if (EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL != null) { EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Elapsed -= new EventHandler<EventArgs>(RestartTimerElapsed); }
                if (DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK != null) { DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Elapsed -= new EventHandler<EventArgs>(CompileTimerElapsed); }
                if (startTimer != null) { startTimer.Elapsed -= new EventHandler<EventArgs>(StartTimerElapsed); }
                if (gdxDiffTimer != null) { gdxDiffTimer.Elapsed -= new EventHandler<EventArgs>(GdxDiffTimerElapsed); }
                if (referenceWorker != null)
                {
                    referenceWorker.DoWork -= new DoWorkEventHandler(ReferenceWorkerDoWork);
                    referenceWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ReferenceWorkerCompleted);
                }
                // The owner's data is cleared only when it belongs to this KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, so another
                // file's data stays.
                if (owner.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null
                    && owner.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null
                    && owner.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                {
                    owner.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
                    owner.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = null;
                }
                if (AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null) { AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.Dispose(); }
            }
            disposed = true;
        }

        /// <summary>
        /// Turns gdxDiffTimer off on its first tick, so each time it is enabled elsewhere yields a
        /// single tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GdxDiffTimerElapsed(object a, EventArgs b)
        {
            try
            {
                gdxDiffTimer.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Advances the progress value shown through the owner by half a step per tick, restarting
        /// from 1 whenever the value read through mainForm is 0. While multipassErrors is set, it
        /// also pushes the base file's .log into the run log page. That needs mainForm to list
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD and the owner's collection to contain the log path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartTimerElapsed(object a, EventArgs b)
        {
            string dateiNameAct1;
            try
            {
                if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG == 0) { progressValue = 1d; }
                progressValue += 0.5d;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = (int)progressValue;
                if (multipassErrors)
                {
                    dateiNameAct1 = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".log");
                    if (mainForm.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.ContainsKey(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                        && owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(dateiNameAct1))
                    {
                        mainForm.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(BottomBarPages.RunLogPage.OKHPMEEIKMEGHCGOLHEOJEGNIACDKENIIHBC(dateiNameAct1));
                    }
                }
                owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
            catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error MD1081", GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// Same path that CompileWorkerDoWork builds inline for the command builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetGdxDiffOutputFilePath()
        {
            return CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN + Path.DirectorySeparatorChar.ToString() + gdxDiffOutputFileName;
        }

        /// <summary>
        /// Stops all compile activity for this file. It returns true when the compile timer or
        /// restart timer was running, or the reference worker was busy. Stopping only startTimer or
        /// a busy compileWorker returns false. Stopping the compile timer also resets
        /// compileWaitCount and the shown progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CHHNEKGNILMBCMJMEPNCLIPGLBCDDEJEIELB()
        {
            bool stopped = false;
            if (DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled)
            {
                DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = false;
                compileWaitCount = 0;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                stopped = true;
            }
            if (startTimer.Enabled) { startTimer.Enabled = false; }
            if (EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled)
            {
                EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = false;
                stopped = true;
            }
            if (compileWorker.IsBusy) { compileWorker.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII(); }
            if (referenceWorker.IsBusy)
            {
                referenceWorker.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
                stopped = true;
            }
            return stopped;
        }

        /// <summary>
        /// Starts one compile of quelltextdatei in mainProcess. The error count is refreshed first,
        /// even when instant compile is off and nothing starts. The command comes from the
        /// workspace builder with the gdx diff output path. The start helper gets a new Process by
        /// ref, WorkDirectory as both folders, KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN as the name,
        /// and returnMultipassAbortError. CompileTimerElapsed then polls the process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartCompilation(string quelltextdatei)
        {
            UpdateErrorCount(true);
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == GmsManager.InstantCompileMode.NoInstantCompile) { return; }
            try
            {
                string pfad;
                pfad = owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO(quelltextdatei, GetGdxDiffOutputFilePath(), this);
                mainProcess = new Process();
                WorkspaceCore.TextPassBase.LBIDEHKBPJGIDFGAGHOPAIEBKOJLILGFDOEN(mainForm, ref mainProcess, WorkDirectory, WorkDirectory, KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN, pfad, returnMultipassAbortError);
            }
            catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1016", this, GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// b.Result tells CompileWorkerCompleted what happened: a string message, the loaded gdx
        /// object, the InstantCompileResult wrapper with reference data, or the
        /// exception. A non-zero return from a start helper leaves b.Result unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CompileWorkerDoWork(object a, DoWorkEventArgs b)
        {
            try
            {
                // b.Argument must be a FolderFileUndCommandoZeileInStruct; any other value throws,
                // and the exception becomes the result.
                string folderFile = ((GmsManager.FolderFileUndCommandoZeileInStruct)b.Argument).FolderFile;
                string commandoZeile = ((GmsManager.FolderFileUndCommandoZeileInStruct)b.Argument).CommandoZeileIn;
                bool lxiErstellenTrue = ((GmsManager.FolderFileUndCommandoZeileInStruct)b.Argument).LxiErstellenTrue;
                Process compileProcess = new Process();
                string pfad = owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO(commandoZeile, CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN + Path.DirectorySeparatorChar.ToString() + gdxDiffOutputFileName, this);
                // With LxiErstellenTrue the compile runs in the base directory under the file name
                // of folderFile. Otherwise it runs with WorkDirectory as the second folder, under
                // pfadCompileGdxRefBefehlName.
                if (lxiErstellenTrue)
                {
                    if (WorkspaceCore.TextPassBase.BADLCBBFHGGIHMFILGDGPOJFKPAMNAIFLHJE(mainForm, ref compileProcess, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), Path.GetFileName(folderFile), pfad) != 0) { return; }
                }
                else
                {
                    if (WorkspaceCore.TextPassBase.KLGMEPPAFBEJPCCJOMHLBDBOLFPIBIOOLPFA(mainForm, ref compileProcess, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), WorkDirectory, pfadCompileGdxRefBefehlName, pfad) != 0) { return; }
                }
                // Blocks this worker thread until the compile exits.
                compileProcess.WaitForExit();
                compileProcess.Dispose();
                // The .gdx is looked for under pfadCompileGdxRefBefehlName in either branch.
                string gdxPath = Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".gdx");
                GmsManager.ErrorType errorType;
                if (File.Exists(gdxPath))
                {
                    JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM = new LanguageData.GdxSymbolData(mainForm, gdxPath, true, false, out errorType);
                    // A load error ends the work with b.Result unset.
                    if (errorType != GmsManager.ErrorType.none) { return; }
                }
                else
                {
                    // A missing .gdx is reported as text. Any problem found in the command line
                    // comes first; otherwise a generic message is used, which quotes the command
                    // line when it is not empty.
                    string commandLineError = ProjectPropertyPages.CommandLinePage.FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(commandoZeile);
                    if (commandLineError != null)
                    {
                        b.Result = commandLineError;
                        return;
                    }
                    if (commandoZeile != "")
                    {
                        b.Result = "Error compiling the file " + folderFile + ".\r\nMaybe there is a problem in the command line:\r\n" + commandoZeile;
                    }
                    else
                    {
                        b.Result = "Error compiling the file " + folderFile + ".";
                    }
                    return;
                }
                // Reference files are read only when instant compile is on and all three
                // CompileCreate flags are set. Otherwise the loaded gdx object alone is the
                // result.
                if (GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode != GmsManager.InstantCompileMode.NoInstantCompile
                    && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue
                    && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue
                    && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue)
                {
                    // They are read under the name this pass wrote them: the compile's own name in
                    // the working folder, or the base file's own name for the compile with logs.
                    string kopierPfadString = lxiErstellenTrue ? ProjectPropertyPages.CommandLinePage.AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(this, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, "") : pfadCompileGdxRefBefehlName;
                    if (ReadReferenceFiles(ref b, kopierPfadString))
                    {
                        b.Result = new InstantCompileResult(JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM, KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM);
                    }
                    else
                    {
                        // A failed reference read still returns the gdx data, with no reference
                        // data.
                        b.Result = new InstantCompileResult(JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM, KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, null);
                    }
                    return;
                }
                b.Result = JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM;
            }
            catch (Exception err)
            {
                b.Result = err;
            }
        }

        /// <summary>
        /// The .fil file is parsed first because it fills ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK, the
        /// name set that LoadErrors keys its dictionaries on, and, read in full, the include
        /// positions that F4 and the error order map lines with. DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM returns at
        /// once unless EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF is already Black or still unset. So errors load here only
        /// when the previous result also ended Black or this is the first result, and the
        /// assignment at the end of this method governs the next run, not this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessCompilationResult(LanguageData.GdxSymbolData compileResult)
        {
            // A fresh DoWorkEventArgs fills the by-ref argument the .fil parser expects, since no
            // worker's arguments are at hand here.
            DoWorkEventArgs b = new DoWorkEventArgs(new object());
            CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG(ref b, Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".fil"), CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL, true, out ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK);
            AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
            // Errors load only when the owner's collection has entries. They come from the .err
            // under pfadCompileGdxRefBefehlName, read as a correction pass.
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
            {
                DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".err"), true);
            }
            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IGAKDBJKCJBKOKCCNEAAEACBNOPBNIHHNBMM(this);
            EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Eto.Drawing.Colors.Black;
        }

        /// <summary>
        /// Handles the end of a compileWorker run. After reporting an exception result, it finishes
        /// a pending multipass log, stops startTimer, and resets progress and the status text. It
        /// then branches on the result. Cancellation, an error or a string message gives Red, and a
        /// gdx object goes to ProcessCompilationResult. An InstantCompileResult also goes there,
        /// then its reference data is stored and ShowCompilationResult runs. Finally the colour is
        /// applied to the label for the owner's current entry and the owner's counter is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CompileWorkerCompleted(object a, RunWorkerCompletedEventArgs b)
        {
            string logFile;
            try
            {
                // An exception result turns the colour red and, if the owner's current entry
                // belongs to KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, recolours the label before the error is reported. No type
                // branch below matches it.
                if (!b.Cancelled && AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(b.Result))
                {
                    EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Eto.Drawing.Colors.Red;
                    if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                    {
                        owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF;
                        owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Invalidate();
                    }
                    AppShell.ErrorLog.bdw((Exception)b.Result, "Error 1702", this, GmsManager.Severity.harmless, false);
                }
                if (multipassErrors)
                {
                    multipassErrors = false;
                    logFile = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".log");
                    if (mainForm.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.ContainsKey(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                        && owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(logFile))
                    {
                        mainForm.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].HPOFLDPNCNCAJIEADNNIGBMGPFACOLJELANA.Enabled = true;
                        mainForm.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(BottomBarPages.RunLogPage.OKHPMEEIKMEGHCGOLHEOJEGNIACDKENIIHBC(logFile));
                    }
                }
                startTimer.Enabled = false;
                progressValue = 0d;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                mainForm.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");
                if (b.Cancelled || b.Error != null)
                {
                    EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Eto.Drawing.Colors.Red;
                }
                else if (b.Result.GetType() == typeof(string))
                {
                    // A string result is the message from CompileWorkerDoWork and is logged as it
                    // stands.
                    AppShell.ErrorLog.bdw(null, b.Result.ToString(), this, GmsManager.Severity.harmless, false);
                    EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Eto.Drawing.Colors.Red;
                }
                else if (b.Result.GetType() == typeof(LanguageData.GdxSymbolData))
                {
                    ProcessCompilationResult((LanguageData.GdxSymbolData)b.Result);
                }
                else if (b.Result.GetType() == typeof(InstantCompileResult))
                {
                    ProcessCompilationResult(((InstantCompileResult)b.Result).JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM);
                    // The reference data is replaced only after ProcessCompilationResult, so
                    // ShowCompilationResult sees this run's data. It is null when the reference
                    // read failed.
                    AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = ((InstantCompileResult)b.Result).AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
                    ShowCompilationResult();
                }
                if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                {
                    owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF;
                    owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Invalidate();
                }
                // Raised on every completion that gets this far, whatever the outcome.
                owner.IPDKDHJPGIHKDMKCLPNMGMJHDBKADPJMFBLE += 1;
            }
            catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1703", this, GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// Acts only on a file of this KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD that is known to CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB and listed by the owner,
        /// and a DifferentHardDrive status is never overwritten. The first call position whose line
        /// contains ":\" marks the file AbsolutePathNamesInFile and ends the check. If no line
        /// does, any earlier warning is reset to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAbsolutePathsInFile(TextEditing.DocumentTab a)
        {
            if (!owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) return;
            if (owner.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD != KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD) return;
            if (!CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) return;
            if (!owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) return;
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL == GmsManager.WarningNoUpdateBecauseOfPathNameEnum.DifferentHardDrive) return;
            List<int> libList = CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].PositionenCallsInDateiStartListe;
            for (int i = 0; i < libList.Count; i++)
            {
                // Call positions beyond the document's line count are skipped rather than read.
                if (a.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count <= libList[i]) { continue; }
                if (!a.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[libList[i]].Contains(@":\")) { continue; }
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.AbsolutePathNamesInFile;
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                return;
            }
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL != GmsManager.WarningNoUpdateBecauseOfPathNameEnum.None)
            {
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[a.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.None;
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
        }

        /// <summary>
        /// Runs only when Base.FileSystem is 0, and checks each document the owner holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAbsolutePaths()
        {
            if (GmsManager.Base.FileSystem != 0) { return; }
            foreach (TextEditing.DocumentTab a in owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values) { CheckAbsolutePathsInFile(a); }
        }

        /// <summary>
        /// Returns false only when the .fil file is missing, its parse fails, or an exception
        /// occurs. It returns true when cancelled, when loading the gdx fails (Cancel is set) and
        /// when no .gdx exists; in the last case AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM keeps its earlier contents.
        /// AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM is created once and reused across runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ReadReferenceFiles(ref DoWorkEventArgs b, string d)
        {
            try
            {
                string pfadFILEWIN = Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), d + ".fil");
                if (!File.Exists(pfadFILEWIN)) { return false; }
                if (AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == null) { AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = new ReferenceData(mainForm); }
                // Parsing the .fil also sets ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK, the name set
                // later passed to LoadErrors.
                if (!CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG(ref b, pfadFILEWIN, CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), HJKJDAAFNJIDAJBAMDHCKLKFOEENNLGNEICL, true, out ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK)) { return false; }
                if (b.Cancel) { return true; }
                string pfadGDXWIN = Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), d + ".gdx");
                if (File.Exists(pfadGDXWIN))
                {
                    GmsManager.ErrorType errorType;
                    JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM = new LanguageData.GdxSymbolData(mainForm, pfadGDXWIN, true, false, out errorType);
                    if (errorType != GmsManager.ErrorType.none) { b.Cancel = true; }
                    if (b.Cancel) { return true; }
                    // Reads d + ".ref" into the reference data together with the gdx just loaded,
                    // then copies CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG from it onto this object.
                    AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.IIOHIKACAEOCEBAADOLNILDGKPDFFIKONLDM(ref b, this, JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM, Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), d + ".ref"));
                    CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG = AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG;
                }
            }
            catch (Exception err)
            {
                AppShell.ErrorLog.bdw(err, "Error 1703a", this, GmsManager.Severity.harmless, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads error file fileName for this KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD and schedules
        /// the next restart. The follow-up runs only when the owner holds a document under
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD. On a first pass the positions of the base file's
        /// errors are adjusted to that document's text. A flag on the document's
        /// DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM is then enabled, compileTimerBool is set and the
        /// restart timer is armed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DDOONFBEIPFHBKLMBJHIHGMJJOOOCCILDPDM(string fileName, bool CorrectErrorBool)
        {
            try
            {
                // Skipped unless the last result ended Black or none has come yet (the colour is
                // still unset), and while the gdx diff process is still running. A process that
                // cannot be queried does not block loading.
                if (EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF != Eto.Drawing.Colors.Black && EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF != default(Eto.Drawing.Color)) return;
                try { if (gdxDiffProcess != null) { if (gdxDiffProcess.HasExited == false) return; } } catch (Exception) { }
                LoadErrors(fileName, CorrectErrorBool, ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK);
                if (owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                {
                    TextEditing.DocumentTab ctime = null;
                    ctime = owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD];
                    if (ctime != null && CorrectErrorBool == false)
                    {
                        AdjustErrorPositionsOfFile(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ctime.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC);
                    }
                    ctime.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                    compileTimerBool = true;
                    // Arming EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL schedules the next cycle: RestartTimerElapsed deletes
                    // the old outputs and compiles again.
                    EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true;
                }
            }
            catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1704", this, GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// Does nothing unless AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL exists and the owner's current entry belongs to KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD,
        /// so another file's compile cannot overwrite the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateErrorCount(bool minimalReaction)
        {
            if (AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL == null) return;
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null) return;
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == null) return;
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD != KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD) return;
            // Progress is reset to 0 first. Example: with four loaded errors the text becomes
            // "Errors: 4".
            owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
            owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Errors: " + AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count;
            owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
            owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            GmsManager.ThreadingExtensions.SyncWithUI(mainForm, new Action(InvalidateErrorView));
        }

        /// <summary>
        /// Polls the running compile. Each tick advances progress. Once mainProcess has exited or
        /// cannot be queried, the tick waits for the .fil under
        /// KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN, giving up after more than 10 empty ticks. The
        /// timer then stops, and .err and .fil are copied to the pfadCompileGdxRefBefehlName names
        /// when the .err exists. referenceWorker starts when the owner's collection is not empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CompileTimerElapsed(object a, EventArgs b)
        {
            try
            {
                if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG == 0) { progressValue = 1d; }
                progressValue += 0.5d;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = (int)progressValue;
                // Example: from a shown 0 the value becomes 1.5 and shows 1. Each tick adds 0.5,
                // so the shown value reaches 100 after 198 ticks and is set back to 0, and the
                // next tick starts again at 1.
                if (owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG == 100) { owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0; }
                mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                bool isXZero = true;
                // If HasExited throws, as it does for a null process, isXZero stays true and the
                // process counts as finished.
                try { isXZero = mainProcess.HasExited; } catch (Exception) { }
                if (isXZero == true)
                {
                    try
                    {
                        // Each empty tick raises the counter, so with no .fil the wait ends on the
                        // twelfth tick after exit, when the count is 11.
                        if (compileWaitCount > 10 || File.Exists(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil")))
                        {
                            DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = false;
                            compileWaitCount = 0;
                            owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                            owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                            if (File.Exists(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".err")))
                            {
                                // Overwrites the previous copies, so ShowCompilationResult reads
                                // this run's .err.
                                File.Copy(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".err"), Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".err"), true);
                                File.Copy(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"), Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".fil"), true);
                            }
                            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
                            {
                                referenceWorker.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
                            }
                        }
                        else
                        {
                            compileWaitCount++;
                        }
                    }
                    catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1705", this, GmsManager.Severity.harmless, false); }
                }
            }
            catch (Exception err) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(err, "Error MD1082", GmsManager.Severity.Normal, false); }
        }

        /// <summary>
        /// Starts the next compile cycle. It turns itself off, clears the old outputs under
        /// KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN, arms the compile timer and calls StartCompilation
        /// with restartMainFile. With instant compile off it returns and stays enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestartTimerElapsed(object a, EventArgs b)
        {
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == GmsManager.InstantCompileMode.NoInstantCompile) return;
            // While the compile started as the file opened is still at work, the timer is left
            // enabled and the next tick tries again, so the two never read their results into the
            // one reference data at once.
            if (compileWorker.IsBusy) return;
            try
            {
                EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = false;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                try
                {
                    // The old outputs go first so that CompileTimerElapsed, which waits for the
                    // .fil to exist, cannot take a stale file for this run's result. File.Delete
                    // does not throw for a missing file, so only a file that cannot be removed
                    // re-arms the timer for another try.
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".err"));
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"));
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".lst"));
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".gdx"));
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".sym"));
                    File.Delete(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".dmp"));
                }
                catch (Exception) { EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true; return; }
                compileWaitCount = 0;
                DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled = true;
                owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
                owner.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                // DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK was just enabled, so this block always runs: a previous process
                // still running is killed before the new start.
                if (DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled)
                {
                    try { if (!mainProcess.HasExited) { GmsManager.BaseNative.KillProcessAndChildrens(mainProcess.Id); } } catch (Exception) { }
                }
                StartCompilation(restartMainFile);
            }
            catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1706", this, GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// Reads the reference files written under KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN and wraps
        /// them with the file name passed as the argument, which must be a string. A failed read
        /// wraps null, and an exception becomes the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReferenceWorkerDoWork(object noUse, DoWorkEventArgs b)
        {
            try
            {
                string d = (string)b.Argument;
                if (ReadReferenceFiles(ref b, KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN))
                {
                    b.Result = new ReferenceWorkResult(d, AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM);
                }
                else
                {
                    b.Result = new ReferenceWorkResult(d, null);
                }
            }
            catch (Exception err) { b.Result = err; }
        }

        /// <summary>
        /// a is the owner's current name only when that entry belongs to KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD. Otherwise error
        /// loading and the owner refresh below are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCompilationResult()
        {
            string a = "";
            TextEditing.DocumentTab c = null;
            TextEditing.DocumentTab e;
            if (owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
                && owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null
                && owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
            {
                a = owner.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }
            if (a != "")
            {
                if (AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == null)
                {
                    // On a miss, the workspace call runs only on the first one in a row, and the
                    // method stops before errors or paths are touched.
                    if (!quickErrorSearchRestartBool) { owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI(); }
                    quickErrorSearchRestartBool = true;
                    return;
                }
                quickErrorSearchRestartBool = false;
                owner.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.BackgroundColor = Eto.Drawing.Colors.White;
                if (owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(a))
                {
                    c = owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[a];
                    AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK(this, c);
                }
                // Errors load as a correction pass from the .err copied under
                // pfadCompileGdxRefBefehlName, keyed on the name set the .fil parse produced.
                LoadErrors(Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), pfadCompileGdxRefBefehlName + ".err"), true, ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK);
                AdjustErrorPositionsOfFile(a, c.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC);
                // The list goes to the owner by ref, so the owner may replace the field.
                owner.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL);
            }
            CheckAbsolutePaths();
            if (a != "") { owner.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(true, true); }
            AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
            owner.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
            var fileEntry = owner.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD];
            owner.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD] = fileEntry;
            owner.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.PFPJFCCOAEFCKDAGDAIILKJJJEKFNMFEMMNI(fileEntry);
            owner.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
            owner.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ = true;
            owner.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ = false;
            if (a != "" && owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(a))
            {
                e = owner.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[a];
                e.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                if (e != null)
                {
                    e.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Handles the end of a referenceWorker run. A normal result stores the reference data
        /// (null after a failed read) and calls ShowCompilationResult. An exception result is
        /// logged and nothing else happens. After an error or cancellation, only the error count is
        /// refreshed. When returnMultipassAbortError is set, the compile's .dmp is handed on next
        /// to the main file first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReferenceWorkerCompleted(object a, RunWorkerCompletedEventArgs b)
        {
            string dumpFile, mainDumpFile;
            try
            {
                if (b.Error == null && !b.Cancelled)
                {
                    if (AppShell.ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(b.Result))
                    {
                        AppShell.ErrorLog.bdw((Exception)b.Result, "Error 1707", this, GmsManager.Severity.harmless, false);
                        return;
                    }
                    if (returnMultipassAbortError)
                    {
                        returnMultipassAbortError = false;
                        dumpFile = Path.Combine(PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".dmp");
                        // The target is the main file's folder plus the name of
                        // KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD with a .dmp extension. A document
                        // already held under that path is passed to
                        // KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC before the PathTools call on
                        // dumpFile and mainDumpFile.
                        mainDumpFile = Path.Combine(Path.GetDirectoryName(mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), Path.GetFileNameWithoutExtension(KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD) + ".dmp");
                        if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(mainDumpFile))
                        {
                            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(mainDumpFile, this, false, false, false);
                        }
                        if (AppShell.PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(mainForm, dumpFile, mainDumpFile))
                        {
                            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(mainDumpFile, KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                        }
                    }
                    AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = ((ReferenceWorkResult)b.Result).ReferenceData;
                    ShowCompilationResult();
                    return;
                }
                // Reached only when the run failed or was cancelled.
                UpdateErrorCount(false);
            }
            catch (Exception err) { AppShell.ErrorLog.bdw(err, "Error 1708", this, GmsManager.Severity.harmless, false); }
        }

        /// <summary>
        /// Invalidates the owner's error view control; UpdateErrorCount passes it to SyncWithUI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvalidateErrorView()
        {
            owner.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
        }

        /// <summary>
        /// Result of ReferenceWorkerDoWork: the file name argument and the reference data, which is
        /// null when the read failed.
        /// </summary>
        private struct ReferenceWorkResult
        {
            internal string FileName;
            internal ReferenceData ReferenceData;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReferenceWorkResult(string fileName, ReferenceData AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM)
            {
                IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
                FileName = fileName;
                ReferenceData = AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
            }
        }
    }
}
