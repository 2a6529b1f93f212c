using GmsManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace TextEditing
{
    internal class KeyInputProcessor
    {
        #region Properties
        private AppShell.MainForm _mainForm;

        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;

        internal AppShell.TimedWorker Worker;
        private Eto.Forms.UITimer _timer;
        internal List<EventPositionUndKeyOderChar> NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
        private List<DocumentTab.UndoRecord> _items;
        private bool _disposed;
        internal int MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN;
        internal int IOCIDCKLJOKKDPNDPMODOOOEKLAGPPANIAAA;
        internal int GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG;
        internal int MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL;
        private string _lineSnapshot;
        private int _previewLength;

        private DocumentTab Document
        {
            get
            {
                if (!_mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                    return null;
                return _mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
            }
        }

        internal EditorViews.EditorCanvas Editor
        {
            get { return Document != null ? Document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM : null; }
        }
        #endregion

        internal KeyInputProcessor(AppShell.MainForm mainForm, DocumentTab document)
        {
            _mainForm = mainForm;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = document.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE = new List<EventPositionUndKeyOderChar>();
            _items = new List<DocumentTab.UndoRecord>();
            Worker = new AppShell.TimedWorker();
            Worker.WorkerReportsProgress = true;
            Worker.DoWork += OnDoWork;
            Worker.ProgressChanged += OnProgressChanged;
            Worker.RunWorkerCompleted += OnRunWorkerCompleted;
            _timer = new Eto.Forms.UITimer();
            _timer.Interval = 20d;
            _timer.Elapsed += OnTimerElapsed;
        }

        ~KeyInputProcessor() { Dispose(false); }

        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB() { Dispose(true); GC.SuppressFinalize(this); }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (Worker != null)
                    {
                        Worker.DoWork -= OnDoWork;
                        Worker.ProgressChanged -= OnProgressChanged;
                        Worker.RunWorkerCompleted -= OnRunWorkerCompleted;
                        Worker.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                    }
                    if (_timer != null)
                        _timer.Elapsed -= OnTimerElapsed;
                }
                _disposed = true;
            }
        }

        #region Methods

        internal ErrorType PGDGIGBFJGJDBOCGGIIOOEHONHKIBEBMEAAK(int[] lineNumbers, ref List<string> lines, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] highlights, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] secondaryHighlights, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorMarkers, bool justLoadJsonNotPicFile)
        {
            try
            {
                if (Document.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
                    return ErrorType.none;

                MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = 0;
                int eventIndex = GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG;
                string snapshot = _lineSnapshot;
                int lineNumber = Editor.HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP();
                int cursor = IOCIDCKLJOKKDPNDPMODOOOEKLAGPPANIAAA;
                // The current line number is searched over the whole lineNumbers range. A result
                // outside the array, or a line number that does not match, means the line is not
                // among those given, and the edit is cancelled.
                int lineIndex = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, lineNumber, 0, lineNumbers.Length - 1);
                if (lineIndex < 0 || lineIndex >= lineNumbers.Length || lineNumbers[lineIndex] != lineNumber)
                    return ErrorType.CancelError;

                string line = lines[lineIndex];
                int originalLength = line.Length;
                // Outside of preview, the line is rebuilt from the snapshot taken in
                // OnProgressChanged, so typing the worker has already applied is not applied a
                // second time.
                if (!justLoadJsonNotPicFile && !string.IsNullOrEmpty(snapshot))
                    line = snapshot;
                // Outside of preview, the preview is abandoned while this count is positive. The
                // same check is made again after the new line is built, because the value can
                // change in the meantime.
                if (!justLoadJsonNotPicFile && Editor.NLDLONLEBDFPKDAJBBEPPEDFAALBHLHDLKPB > 0)
                    return ErrorType.CancelError;

                // Every queued event has been consumed, so only the snapshot line is written back,
                // without any added text.
                if (eventIndex >= NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count)
                {
                    MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = 0;
                    lines[lineIndex] = line;
                    return ErrorType.none;
                }
                // Only a keystroke at the start can begin a text run. Mouse events and key-up
                // events leave the lines unchanged.
                if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[eventIndex].EventType != EventType.KeyPress && NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[eventIndex].EventType != EventType.KeyDown)
                    return ErrorType.none;

                int consumed = 1;
                int removedBefore, removedAfter;
                // CollectTypedText starts at the first unapplied event and folds the following run
                // of typed characters, Delete and BackSpace presses into one edit. Backspaces
                // first cancel characters typed in the same run and only then count toward
                // removedBefore.
                string inserted = CollectTypedText(ref consumed, eventIndex, true, true, out removedBefore, out removedAfter);
                // Nothing was typed and nothing was deleted, so there is nothing to preview.
                if (string.IsNullOrEmpty(inserted) && removedBefore == 0 && removedAfter == 0)
                    return ErrorType.none;
                if (inserted == null)
                    inserted = "";

                // The length of the inserted text is corrected by how much the snapshot line
                // differs from the displayed line. For example, 3 typed characters on a snapshot 2
                // characters longer than the displayed line give 5.
                int insertedLength = inserted.Length + line.Length - originalLength;
                // The start of the cut is clamped at 0, so deleting more characters than lie
                // before the cursor leaves an empty prefix instead of a negative Substring start.
                string before = line.Substring(0, MathBase.Max(cursor - removedBefore, 0));
                // When the cursor plus the forward deletions reaches or passes the end of the
                // line, nothing remains after the edit.
                string after = cursor + removedAfter < line.Length ? line.Substring(cursor + removedAfter) : "";
                string newLine = new StringBuilder(before + inserted + after).ToString();
                _previewLength = newLine.Length;

                // MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN is updated only while this editor flag is set. Without the flag
                // the method returns CancelError before anything is written to lines.
                if (Editor.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE)
                    MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = insertedLength - removedBefore;
                if (!justLoadJsonNotPicFile && Editor.NLDLONLEBDFPKDAJBBEPPEDFAALBHLHDLKPB > 0)
                    return ErrorType.CancelError;
                if (!Editor.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE)
                    return ErrorType.CancelError;

                lines[lineIndex] = newLine;

                // Forward deletions first drop the highlight and error marker ranges after the
                // cursor. The count is capped at the characters left on the original line past the
                // cursor.
                if (removedAfter > 0)
                {
                    int count = MathBase.Min(originalLength - cursor - 1, removedAfter);
                    highlights[lineIndex].ShiftForRemoval(cursor, cursor + count);
                    secondaryHighlights[lineIndex].ShiftForRemoval(cursor, cursor + count);
                    errorMarkers[lineIndex].ShiftForRemoval(cursor, cursor + count);
                }
                // Inserted text shifts the ranges, and the width is extended when the edited line
                // becomes longer than the current width.
                if (insertedLength > 0)
                {
                    highlights[lineIndex].ShiftForInsertion(cursor, cursor + insertedLength);
                    secondaryHighlights[lineIndex].ShiftForInsertion(cursor, cursor + insertedLength);
                    errorMarkers[lineIndex].ShiftForInsertion(cursor, cursor + insertedLength);
                    if (cursor + insertedLength > Editor.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN())
                        Editor.HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(cursor + insertedLength);
                }
                // Backward deletions are capped at the cursor column, so the removed range never
                // starts before column 0.
                if (removedBefore > 0)
                {
                    int count = MathBase.Min(cursor, removedBefore);
                    highlights[lineIndex].ShiftForRemoval(cursor - count, cursor);
                    secondaryHighlights[lineIndex].ShiftForRemoval(cursor - count, cursor);
                    errorMarkers[lineIndex].ShiftForRemoval(cursor - count, cursor);
                }
                // The last highlight span is stretched, or cut, so that it ends on the final
                // character of the new line.
                if (highlights[lineIndex].Count > 0 && highlights[lineIndex][highlights[lineIndex].Count - 1].Max != newLine.Length - 1)
                    highlights[lineIndex][highlights[lineIndex].Count - 1].Max = newLine.Length - 1;

                // Only a real application of the input moves these two line indices to the edited
                // line. A preview leaves them as they are.
                if (!justLoadJsonNotPicFile)
                {
                    Editor.CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA = lineIndex;
                    Editor.NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN = lineIndex;
                }
            }
            catch (Exception)
            {
                // Any failure cancels the edit. The caller treats a result other than none as "do
                // not show".
                return ErrorType.CancelError;
            }
            return ErrorType.none;
        }

        /// <summary>
        /// The timer works from copies of the editor's line, highlight and marker collections, so a
        /// cancelled preview never touches the live data. The same three guards are checked again
        /// after PGDGIGBFJGJDBOCGGIIOOEHONHKIBEBMEAAK, because the state can change while it runs.
        /// Until the view is first prepared for painting there are no lines to copy, and the
        /// preview waits for them, as the editor's own preview does.
        /// </summary>
        private void OnTimerElapsed(object sender, EventArgs e)
        {
            try
            {
                if (!Editor.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE)
                    return;
                if (Editor.NLDLONLEBDFPKDAJBBEPPEDFAALBHLHDLKPB > 0)
                    return;
                if (Editor.EKFNHKAELKKHNGEIFKEMDBOKOJLNJELHFAPJ == null)
                    return;
                if (Document.AEEDHGPHGIMCAIICKPPHNLBMHENCKKLOBEEI())
                    return;

                // The timer is switched off before any preview attempt, so each time it is enabled
                // it fires at most one preview.
                _timer.Enabled = false;
                Editor.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO = Editor.EKFNHKAELKKHNGEIFKEMDBOKOJLNJELHFAPJ.ToList();
                Editor.FEPCOHGGBNAFGBJAJPBKFCMBCMLEENOMONIH = Editor.DLFPEGAMAJJKMGKCKCKANGMOHHLBABFONBOL.ToArray();
                Editor.EBJPKMNOCFOHFDIFHBEHFIBPGJGBNHJIGKLH = Editor.OAEPPHOIONBFMCJIFJPHHCLLEJDIOJHCDKCH.ToArray();
                Editor.DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA = Editor.CPJLMFBNIGLHBFLBIDGLDKEJDOPKNCMKECEP.ToArray();

                if (PGDGIGBFJGJDBOCGGIIOOEHONHKIBEBMEAAK(Editor.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, ref Editor.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO, ref Editor.FEPCOHGGBNAFGBJAJPBKFCMBCMLEENOMONIH, ref Editor.EBJPKMNOCFOHFDIFHBEHFIBPGJGBNHJIGKLH, ref Editor.DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA, false) != ErrorType.none)
                    return;

                if (!Editor.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE)
                    return;
                if (Editor.NLDLONLEBDFPKDAJBBEPPEDFAALBHLHDLKPB > 0)
                    return;
                if (Document.AEEDHGPHGIMCAIICKPPHNLBMHENCKKLOBEEI())
                    return;

                Editor.CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA = Editor.HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP();
                Editor.NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN = Editor.HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP();
                Editor.PDOANFKICAGNEEHMLAONPMLIALEBIHOGPIIP();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error EA1083", Severity.Normal, false);
            }
        }

        /// <summary>
        /// These are the characters that end a word while autocomplete is shown. Such a character
        /// is returned on its own so that the popup can act on it.
        /// </summary>
        private bool IsSeparator(char letter)
        {
            switch (letter)
            {
                case ' ':
                case '"':
                case '$':
                case '\'':
                case '(':
                case ')':
                case '*':
                case '+':
                case ',':
                case '-':
                case '.':
                case '/':
                case ';':
                case '=':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This method returns the text typed from startIndex onward. consumed counts the queue
        /// events the run covers, starting at 1 for the first event. On any exception it returns an
        /// empty string with consumed set to 0, and ProcessEvent then removes nothing from the
        /// queue.
        /// </summary>
        private string CollectTypedText(ref int consumed, int startIndex, bool includeChars, bool includeKeys, out int removedBefore, out int removedAfter)
        {
            removedBefore = 0;
            removedAfter = 0;
            string result;
            try
            {
                bool autoCompleteActive = Document.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC
                    && Editor.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null
                    && Editor.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Visible
                    && Editor.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() != null;
                int index = startIndex;
                if (index >= NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count)
                    return "";

                char letter = NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].Letter;
                bool altPressed = Document.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].AltPressed;
                // A tab is always returned on its own and is never merged with other input.
                if (letter == '\t')
                    return letter.ToString();
                if (autoCompleteActive && IsSeparator(letter))
                    return letter.ToString();

                StringBuilder text = new StringBuilder();
                if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].EventType == EventType.KeyPress)
                {
                    if (!includeChars)
                        return text.ToString();
                    text.Append(letter.ToString());
                }
                else
                {
                    if (!includeKeys)
                        return text.ToString();
                    Eto.Forms.KeyEventArgs firstArgs = (Eto.Forms.KeyEventArgs)NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].EventArgs;
                    // The first event is checked for KeyDown again. This is always true here,
                    // because a KeyPress was handled in the branch above.
                    if (firstArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Delete)
                    {
                        if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].EventType == EventType.KeyDown)
                            removedAfter++;
                    }
                    else if (firstArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.BackSpace)
                    {
                        if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[index].EventType == EventType.KeyDown)
                        {
                            if (text.Length != 0)
                                text.Remove(text.Length - 1, 1);
                            else
                                removedBefore++;
                        }
                    }
                    else
                    {
                        // Any other key as the first event ends the run before it starts.
                        return text.ToString();
                    }
                }

                for (int next = index + 1; next < NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count; next++)
                {
                    EventPositionUndKeyOderChar current = NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[next];
                    if (current.EventType == EventType.KeyPress)
                    {
                        if (!includeChars)
                            return text.ToString();
                        // A character typed with a different Alt state belongs to another run, so
                        // it ends this run and stays in the queue.
                        if (current.AltPressed != altPressed)
                            return text.ToString();
                        letter = current.Letter;
                        consumed++;
                        // A character with code 127, or one the document's check rejects, ends the
                        // run. consumed is decremented so that this event stays in the queue.
                        if (letter == 127 || !DocumentTab.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD(letter))
                        {
                            consumed--;
                            return text.ToString();
                        }
                        if (letter == '\t' || (autoCompleteActive && IsSeparator(letter)))
                        {
                            consumed--;
                            return text.ToString();
                        }
                        text.Append(letter.ToString());
                        continue;
                    }

                    // A key-up event counts toward the run only when includeKeys is set. Any other
                    // event that is not a KeyDown ends the run.
                    if (!(includeKeys && current.EventType == EventType.KeyUp) && current.EventType != EventType.KeyDown)
                        return text.ToString();

                    Eto.Forms.KeyEventArgs args = (Eto.Forms.KeyEventArgs)current.EventArgs;
                    if (args.KeyEventRel == Eto.Forms.KeyEventRelEnum.Delete)
                    {
                        if (current.EventType == EventType.KeyDown)
                            removedAfter++;
                        consumed++;
                    }
                    else if (args.KeyEventRel == Eto.Forms.KeyEventRelEnum.BackSpace)
                    {
                        if (current.EventType == EventType.KeyDown)
                        {
                            if (text.Length != 0)
                                text.Remove(text.Length - 1, 1);
                            else
                                removedBefore++;
                        }
                        consumed++;
                    }
                    else
                    {
                        // A key other than Delete or BackSpace continues the run only when its Alt
                        // state matches and its MoveContent value is 0. Otherwise the run ends.
                        if (current.AltPressed != altPressed || args.MoveContent != Eto.Forms.KeyEventRelEnum.None)
                            return text.ToString();
                        consumed++;
                    }
                }
                result = text.ToString();
            }
            catch (Exception)
            {
                consumed = 0;
                result = "";
            }
            return result;
        }

        /// <summary>
        /// When the queue is not empty after a run, the worker is started again right away. The
        /// enqueueing code only starts it when it is not busy, so without this restart, events
        /// added during the final iteration would wait for the next keystroke.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    AppShell.ErrorLog.bdt(((ExceptionAndMessageStruct)e.Result).exc, ((ExceptionAndMessageStruct)e.Result).Message, Document, Severity.Normal);
                }
                Editor.EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP = Editor.PointToScreen(default(Eto.Drawing.Point));
                if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0)
                {
                    Worker.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(new object[] { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value });
                }
                else
                {
                    // When the queue is empty, the preview offset is cleared and the counter is
                    // set to its maximum before being enabled.
                    MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = 0;
                    Editor.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = Editor.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
                    Editor.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                    // Key-ups stay out of the queue, so the key-up step never sees an edit that
                    // took hits out of the search results or put them in; the results page and
                    // its title are renewed here instead.
                    if (Document.DFFJHKFKHIJEIEAJGCBBPCHFIAKIGFGOLPIO)
                    {
                        Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, true, SearchReplaceNoneEnum.None);
                        Document.DFFJHKFKHIJEIEAJGCBBPCHFIAKIGFGOLPIO = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error EA21001a", Document, Severity.Normal);
            }
        }

        /// <summary>
        /// The bracket position in the first entry is read before and after the document
        /// recalculates it. A redraw is requested when either the bracket line or that position
        /// changes. -1 stands for "no bracket".
        /// </summary>
        private void CheckBracketChange(ref InputReport report)
        {
            int bracketLineBefore = Document.MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL;
            int bracketBefore;
            if (bracketLineBefore != -1 && Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Count != 0 && Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ[0].Count != 0)
                bracketBefore = Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ[0][0].KlammerPositionInZeile;
            else
                bracketBefore = -1;

            Document.KDHKDEBHHMHFHPOHAMIHDDOPEMEPFEILAPPI();

            int bracketAfter;
            if (bracketLineBefore != -1 && Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Count != 0 && Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ[0].Count != 0)
            {
                // The second read is guarded because the recalculation can leave the collection in
                // a shape whose first entry cannot be read.
                try
                {
                    bracketAfter = Document.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ[0][0].KlammerPositionInZeile;
                }
                catch (Exception)
                {
                    bracketAfter = -1;
                }
            }
            else
            {
                bracketAfter = -1;
            }

            if (bracketLineBefore != Document.MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL || bracketBefore != bracketAfter)
                report.NeedsRedraw = true;
        }

        /// <summary>
        /// These run on the UI thread before each worker step. They record the cursor column, the
        /// queue index already applied, and the current line, which PGDGIGBFJGJDBOCGGIIOOEHONHKIBEBMEAAK later uses as
        /// its base.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                IOCIDCKLJOKKDPNDPMODOOOEKLAGPPANIAAA = Document.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() ? Document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : Document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG = MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL;
                _lineSnapshot = Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Document.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA];
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error EA1084", Severity.Normal, false);
            }
        }

        private void ReportResult(InputReport report)
        {
            try
            {
                if (Document == null)
                    return;

                // The two calls switch depending on whether the document's line count crosses this
                // threshold. Each one requires that the reported count and the current count lie
                // on opposite sides of it.
                if (Document.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && report.LineCount < Document.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > Document.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                    ((HighlightedDocumentTab)Document).CFAHMHOOIAONMOKJGMLKBHFADIIPBHIOKMFJ();
                else if (report.LineCount > Document.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count < Document.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                    ((HighlightedDocumentTab)Document).LDBMKGMDMAFDHLOLOHHCPKIHEOLEAKKMMFNE();

                // All control changes here are made on the UI thread, because ReportResult runs on
                // the worker thread.
                ThreadingExtensions.SyncWithUI(_mainForm, () =>
                {
                    if (Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum != WorkspaceCore.TextPassBase.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(Editor.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, Editor.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, Editor.KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count))
                    {
                        Document.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
                        Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(Editor.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1);
                    }
                    if (report.ResetSelection)
                        Document.IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = null;
                    if (Document.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK != null)
                    {
                        // Switching this off and then on again restarts the component.
                        Document.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled = false;
                        Document.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled = true;
                    }
                    if ((report.SelectionChanged || report.LineChanged || report.TextChanged) && Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                    {
                        Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CHHNEKGNILMBCMJMEPNCLIPGLBCDDEJEIELB();
                        Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true;
                    }
                    if (Document.HNFFHNBIDIAFAFAPACAPFIGJPMGBOHDBPEKP)
                        Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false, true);
                    else if (report.KeyReleased)
                        Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = true;
                    if (report.LineChanged)
                    {
                        // The same off-then-on restart is used here, and only when the line
                        // changed.
                        Document.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;
                        Document.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = true;
                    }
                    Editor.MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ();
                    if (Document.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM != Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value)
                        Document.GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(Document.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM);
                    if (Document.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL != Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value)
                    {
                        int value = Document.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL;
                        Editor.LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(value, ref value, true);
                    }
                    Document.GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
                });

                switch (report.Event.EventType)
                {
                    case EventType.KeyPress:
                        if (Document.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && report.Event.Letter != '\t')
                            ThreadingExtensions.SyncWithUI(_mainForm, () => { ((HighlightedDocumentTab)Document).BHIDGPMLNJJKLFCFLGMNAIGNBOGFCPNNNAOB(); });
                        // After a typed character, the bracket check runs only for characters
                        // found in Base.KlammernHash.
                        if (Base.KlammernHash.Contains(report.Event.Letter))
                            CheckBracketChange(ref report);
                        ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true; });
                        break;

                    case EventType.KeyUp:
                        if (Document.HNFFHNBIDIAFAFAPACAPFIGJPMGBOHDBPEKP || BaseUni.MoveKeysUpDownAndEnterBack.Contains(((Eto.Forms.KeyEventArgs)report.Event.EventArgs).KeyEventRel))
                        {
                            if (Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
                            {
                                Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK(Document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), Document);
                                ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(true, false); });
                            }
                        }
                        ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true; });
                        if (Document.DFFJHKFKHIJEIEAJGCBBPCHFIAKIGFGOLPIO)
                        {
                            Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, true, SearchReplaceNoneEnum.None);
                        }
                        else
                        {
                            Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;
                            Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                            ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true; });
                        }
                        // The flag is reset on every key-up, whichever branch ran.
                        Document.DFFJHKFKHIJEIEAJGCBBPCHFIAKIGFGOLPIO = false;
                        break;

                    case EventType.KeyDown:
                        CheckBracketChange(ref report);
                        ThreadingExtensions.SyncWithUI(_mainForm, () => { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true; });
                        // The Select key records the editor's origin on screen, taken in HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN
                        // or in OnRunWorkerCompleted. It then passes the mouse position relative
                        // to that origin.
                        if (((Eto.Forms.KeyEventArgs)report.Event.EventArgs).KeyEventRel == Eto.Forms.KeyEventRelEnum.Select)
                        {
                            Editor.NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI = true;
                            Eto.Drawing.Point cursorPosition = CursorKlasse.Position;
                            Eto.Drawing.PointF origin = Editor.EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP;
                            Document.AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO = (int)origin.X;
                            Document.CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG = (int)origin.Y;
                            ThreadingExtensions.SyncWithUI(_mainForm, () =>
                            {
                                Editor.GFOFDILMDJBHOFIAOBHBONBCLFCEFAHHJBFJ(new Eto.Drawing.Point(cursorPosition.X - Document.AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO, cursorPosition.Y - Document.CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG));
                            });
                        }
                        break;

                    case EventType.KeyDownBinding:
                        CheckBracketChange(ref report);
                        ThreadingExtensions.SyncWithUI(_mainForm, () => { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true; });
                        break;
                }

                if (report.NeedsRedraw)
                {
                    Editor.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
                    Document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Counter = Document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.MaximumCounter;
                    ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true; });
                    // Setting Counter to 0 here, and to its maximum in the block above, sets up
                    // the pending redraw.
                    Editor.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = 0;
                }

                ThreadingExtensions.SyncWithUI(_mainForm, () => { Document.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI(); });
            }
            catch (Exception ex)
            {
                if (Document != null)
                    AppShell.ErrorLog.bdt(ex, "Error EA21001", Document, Severity.Normal);
            }
        }

        /// <summary>
        /// ProcessEvent applies the event at the front of the queue together with any run merged
        /// into it, removes the consumed events, and then reports the result. GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG and
        /// MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL are reset to 0 to match the shortened queue.
        /// </summary>
        private void ProcessEvent(EventPositionUndKeyOderChar inputEvent, int verticalScroll, int horizontalScroll, int lineCount)
        {
            MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = 0;
            Document.IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = null;
            int consumed = 1;
            bool altPressed = Document.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || inputEvent.AltPressed;
            string message = "";
            bool textChanged = false;
            bool needsRedraw = false;
            bool resetSelection = false;
            bool selectionChanged = false;
            bool keyReleased = false;
            bool lineChanged = false;
            ErrorType error = ErrorType.none;
            Exception exception = null;
            string text;
            int removedBefore, removedAfter;

            if (Document == null)
                return;

            switch (inputEvent.EventType)
            {
                case EventType.KeyPress:
                    text = CollectTypedText(ref consumed, 0, true, false, out removedBefore, out removedAfter);
                    MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL = consumed;
                    Document.MDANGKGDKAIMCNLNGBIAEFJJOFMIFJKKIBMH(text, Document.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || Editor.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, inputEvent.ShiftPressed, ref needsRedraw, ref lineChanged, ref verticalScroll, ref horizontalScroll, false, ref message);
                    break;

                case EventType.KeyDown:
                    text = CollectTypedText(ref consumed, 0, false, true, out removedBefore, out removedAfter);
                    // More than one deletion in a single run moves the cursor directly. Backward
                    // moves step back across earlier lines until column 0 of the first line.
                    // Forward moves step ahead across later lines until the last line is reached.
                    if (removedBefore > 1 || removedAfter > 1)
                    {
                        bool moved = false;
                        if (removedBefore > 1)
                        {
                            while (!moved)
                            {
                                // Worked example: with 5 characters to remove at column 3, the
                                // 3 characters and the line break before them use up 4, and the
                                // cursor moves to the end of the line above and tries again there
                                // with 1.
                                if (Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM >= removedBefore)
                                {
                                    Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM -= removedBefore;
                                    moved = true;
                                }
                                else if (Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK == 0)
                                {
                                    moved = true;
                                }
                                else
                                {
                                    removedBefore -= Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + 1;
                                    Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK--;
                                    Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length;
                                }
                            }
                        }
                        else
                        {
                            while (!moved)
                            {
                                if (Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length - Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM >= removedAfter)
                                {
                                    Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM += removedAfter;
                                    moved = true;
                                }
                                else if (Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK == Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                                {
                                    moved = true;
                                }
                                else
                                {
                                    removedAfter -= Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length - Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + 1;
                                    Document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK++;
                                    Document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                                }
                            }
                        }
                        MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL = consumed;
                        Document.MDANGKGDKAIMCNLNGBIAEFJJOFMIFJKKIBMH(text, Document.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || Editor.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, inputEvent.ShiftPressed, ref needsRedraw, ref lineChanged, ref verticalScroll, ref horizontalScroll, false, ref message);
                    }
                    else
                    {
                        // A single key is handed to the document's own key handler as one event,
                        // and only that event leaves the queue.
                        consumed = 1;
                        MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL = 1;
                        error = Document.CMIMNDNCKLFGPFNLPFDCDNEHELJHGDEMHKEP(inputEvent, ref textChanged, ref message, ref lineChanged, ref needsRedraw, ref selectionChanged, ref verticalScroll, ref horizontalScroll, false, out exception);
                    }
                    break;

                case EventType.KeyDownBinding:
                    error = Document.CMIMNDNCKLFGPFNLPFDCDNEHELJHGDEMHKEP(inputEvent, ref textChanged, ref message, ref lineChanged, ref needsRedraw, ref selectionChanged, ref verticalScroll, ref horizontalScroll, false, out exception);
                    break;

                case EventType.KeyUp:
                    if (altPressed != Editor.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || ((Eto.Forms.KeyEventArgs)inputEvent.EventArgs).MoveContent != Eto.Forms.KeyEventRelEnum.None)
                        needsRedraw = true;
                    Document.CBFMINOLPBCCDPJLPKCBMDCAOHBKJGHOLPEC(inputEvent, ref selectionChanged);
                    keyReleased = true;
                    resetSelection = true;
                    break;
            }

            // A single event is removed with RemoveAt, and any exception from that is ignored.
            // With consumed at 0, the event stays at the front of the queue.
            if (consumed == 1)
            {
                try
                {
                    lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                        NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.RemoveAt(0);
                }
                catch (Exception)
                {
                }
            }
            else if (consumed > 0)
            {
                lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                    NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.RemoveRange(0, consumed);
            }

            GIPFGIEHOMBKBDEKABLPMNDLJBMEONPEMPGG = 0;
            MLKNJFHCBALJLFHJMGHHLBLEGANIMJGCFINL = 0;
            ReportResult(new InputReport(inputEvent, textChanged, needsRedraw, resetSelection, selectionChanged, keyReleased, lineChanged, verticalScroll, horizontalScroll, lineCount, error, exception, message));
            _lineSnapshot = null;
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The line count and scroll values are captured once per worker run. Every event
                // in the run is reported against these values.
                int lineCount = Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
                int verticalScroll = (int)((object[])e.Argument)[0];
                int horizontalScroll = (int)((object[])e.Argument)[1];
                while (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0)
                    ProcessEvent(NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE[0], verticalScroll, horizontalScroll, lineCount);
            }
            catch (Exception ex)
            {
                e.Result = new ExceptionAndMessageStruct(ex, "Error EA2001");
            }
        }

        internal void HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(EventPositionUndKeyOderChar inputEvent)
        {
            try
            {
                switch (inputEvent.EventType)
                {
                    case EventType.KeyDownBinding:
                        lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                            NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(inputEvent);
                        Editor.EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP = Editor.PointToScreen(default(Eto.Drawing.Point));
                        if (!Worker.IsBusy)
                            Worker.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(new object[] { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value });
                        break;

                    case EventType.KeyDown:
                    case EventType.KeyUp:
                        Eto.Forms.KeyEventArgs keyArgs = (Eto.Forms.KeyEventArgs)inputEvent.EventArgs;
                        // Keys whose value is 0 are dropped before they reach the queue.
                        if (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.None)
                            return;
                        if (inputEvent.EventType == EventType.KeyDown)
                        {
                            Document.IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = null;
                            Editor.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                            // The cursor column is captured only when the queue is empty. A
                            // non-empty queue already holds a starting column for the pending run.
                            if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count == 0)
                                IOCIDCKLJOKKDPNDPMODOOOEKLAGPPANIAAA = Document.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() ? Document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : Document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            Eto.Forms.KeyEventRelEnum key = keyArgs.KeyEventRel;
                            // Enter queues a carriage-return KeyPress in place of the key, unless
                            // the key event already carries '\r'.
                            if ((int)key > 60 && key == Eto.Forms.KeyEventRelEnum.Enter)
                            {
                                if (keyArgs.KeyChar != '\r')
                                    lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                                        NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(new EventPositionUndKeyOderChar(EventType.KeyPress, new Eto.Forms.TextInputEventArgs("\r")));
                            }
                            else if ((int)key >= 56 && (int)key <= 57)
                            {
                                lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                                    NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(inputEvent);
                                _timer.Enabled = true;
                            }
                            else if (((int)key >= 58 && (int)key <= 60) || ((int)key > 60 && key == Eto.Forms.KeyEventRelEnum.CutLine))
                            {
                                // On Linux these keys are processed at once on the calling thread,
                                // outside the worker, when no earlier key is waiting in the queue;
                                // otherwise they queue behind it.
                                if (Base.FileSystem == FileSystemEnum.Linux && NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count == 0)
                                {
                                    ProcessEvent(inputEvent, Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, Document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count);
                                    return;
                                }
                                lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                                    NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(inputEvent);
                            }
                            else
                            {
                                lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                                    NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(inputEvent);
                            }
                        }
                        Editor.EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP = Editor.PointToScreen(default(Eto.Drawing.Point));
                        if (!Worker.IsBusy)
                            Worker.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(new object[] { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value });
                        break;

                    case EventType.KeyPress:
                        if (Base.FileSystem == FileSystemEnum.Linux)
                        {
                            Editor.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
                            Editor.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = false;
                        }
                        // A keystroke that arrives while the queue is not empty triggers the
                        // document call below instead of recapturing the cursor column.
                        if (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count == 0)
                            IOCIDCKLJOKKDPNDPMODOOOEKLAGPPANIAAA = Document.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() ? Document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC : Document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                        else
                            Document.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                        Document.DJHKPDBOAINBCJFJACOKOAAEDIIGADOPBEBG = System.Diagnostics.Stopwatch.StartNew();
                        // Each typed character starts the preview timer, so the pending text is
                        // shown before the worker applies it.
                        _timer.Enabled = true;
                        lock (NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE)
                            NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(inputEvent);
                        Editor.EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP = Editor.PointToScreen(default(Eto.Drawing.Point));
                        if (!Worker.IsBusy)
                            Worker.OLLBLLOIBKDIDIDEFHLCHPGHMJFKOCKEKJJN(new object[] { Editor.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, Editor.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value });
                        break;

                    case EventType.MouseUp:
                        MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN = 0;
                        break;

                    case EventType.MouseDown:
                        Document.AHCBOJALDCCAOMLMBEBENBPPEKHOALDMADGO(inputEvent);
                        break;

                    case EventType.MouseMove:
                        Document.LLOACLLIOLAAJEAKBIOFNIMBHHJBIJFCJIDA(inputEvent);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error EA21001b", Document, Severity.Normal);
            }
        }

        #endregion

        /// <summary>
        /// InputReport holds everything ReportResult needs about one processed event, including the
        /// run merged into it. It is passed by value and changed only by CheckBracketChange through
        /// ref.
        /// </summary>
        private struct InputReport
        {
            internal EventPositionUndKeyOderChar Event;
            internal bool TextChanged;
            internal bool NeedsRedraw;
            internal bool ResetSelection;
            internal bool SelectionChanged;
            internal bool KeyReleased;
            internal bool LineChanged;
            internal int VerticalScroll;
            internal int HorizontalScroll;
            internal int LineCount;
            internal ErrorType Error;
            internal Exception Exception;
            internal string Message;

            internal InputReport(EventPositionUndKeyOderChar inputEvent, bool textChanged, bool needsRedraw, bool resetSelection, bool selectionChanged, bool keyReleased, bool lineChanged, int verticalScroll, int horizontalScroll, int lineCount, ErrorType error, Exception exception, string message)
            {
                Event = inputEvent;
                TextChanged = textChanged;
                NeedsRedraw = needsRedraw;
                ResetSelection = resetSelection;
                SelectionChanged = selectionChanged;
                KeyReleased = keyReleased;
                LineChanged = lineChanged;
                VerticalScroll = verticalScroll;
                HorizontalScroll = horizontalScroll;
                LineCount = lineCount;
                Error = error;
                Exception = exception;
                Message = message;
            }
        }
    }
}
