/*
 * Watches a gdx file on disk, reloads it into the page when it changes, and completes background
 * saves of it. The first method points a file watcher at the directory and name held in
 * LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, the file on disk, and sends watcher errors to the log. The
 * tick handler waits while that file is missing and a run is still active, then asks whether to
 * reload, or skips asking. On Yes it copies the file over the working copy in
 * JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM and swaps the symbol data in every view. The
 * save-completion handler unpacks the worker result and may move the working copy, then hands off
 * to the last method, which copies files and resets change state. All of these share the two
 * timers, both path fields and the holder in ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.
 */
namespace ZALTARIA {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using AppShell;
    using CompileResults;
    using GmsManager;
    using Eto.Forms;

    internal partial class GdxPage : IDisposable {

        #region FileSystemWatcher für die gdx-Datei einrichten und aktivieren
        /// <summary>
        /// Replaces the watcher for the gdx file with a new one and subscribes its handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH(object sender, EventArgs e) {
            ErrorType fehler = default;
            try {
                // Both timers are switched off first, and this method never turns them on again.
                OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
                MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = false;
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP = new FileWatcher(out fehler);
                // On a construction error it returns early, and the field keeps the new watcher
                // with no path, filter or handlers set.
                if (fehler != ErrorType.KeinFehler) {
                    return;
                }
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK += FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA;
                // Only changes to size, last write time and creation time are watched.
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALOJEABIJDDAJOMILFLHKCHIPJMJLEKEKAAI(GmsManager.NotifyFilters.Size | GmsManager.NotifyFilters.LastWrite | GmsManager.NotifyFilters.CreationTime);
                // The watcher covers the directory of the file on disk and is narrowed by the file
                // name set two lines below.
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.Path = Path.GetDirectoryName(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FKGBDDGOHFJADFGJCCHECFNAAJELJLPHPHDJ(10);
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.JMNCDANONDBBPEPHDLADIMEOFNINEGPGBLFF(Path.GetFileName(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
                // All three watcher events share the handler HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ.
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ += HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ;
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GBBNOPFKGFDBHGKMBPGKHHHDHOPAMHKKOAKL += HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ;
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ += HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ;
                // This call comes last, after the path, filter and handlers are all in place.
                BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(true);
            } catch (Exception ex) {
                // Any exception during setup is logged under Error 15107g and is not rethrown.
                ErrorLog.bdu(ex, "Error 15107g", this, Severity.Normal, false);
            }
        }
        #endregion

        #region Fehlermeldung des FileSystemWatchers ausgeben
        /// <summary>
        /// Forwards the exception that the watcher reports to the log under code GW1001, with
        /// normal severity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA(object sender, GmsManager.ErrorEventArgs e) {
            ErrorLog.bdu(e.Exception, "Error GW1001", this, Severity.Normal, false);
        }
        #endregion

        #region Timer für Wartezeit bei Änderung der gdx-Datei
        /// <summary>
        /// Timer tick handler that decides whether the changed gdx file is reloaded into the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE(object sender, EventArgs e) {
            try {
                GdxReloadQuestion c = new GdxReloadQuestion();
                c.ro = this;
                // A tick that arrives after the timer was switched off is ignored.
                if (!OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled) {
                    return;
                }

                // The timer is turned off at once, so a tick cannot run this handler again while a
                // prompt or reload is in progress.
                OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
                // The tilde name is built from the working copy: a working copy named model.gdx
                // gives model~.gdx in the same directory.
                string tildeFile = System.IO.Path.Combine(Path.GetDirectoryName(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM), Path.GetFileNameWithoutExtension(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM) + "~.gdx");
                bool runActive = false;
                // Counts ticks in a row on which the file on disk was missing; it is reset to 0
                // whenever a tick gets past the wait.
                KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA++;
                if (!File.Exists(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                    // If the file is missing on ticks 1 to 4, the timer is re-armed and the
                    // handler returns. From tick 5 on, it checks whether any run still has a live
                    // process.
                    if (KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA > 4) {
                        // A run counts as active when its process object exists and has not
                        // exited. Errors while reading a run are ignored.
                        foreach (CompileFileInfo run in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values) {
                            try {
                                if (run.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA != null) {
                                    if (!run.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited) {
                                        runActive = true;
                                    }
                                }
                            } catch (Exception) {
                            }
                        }
                        // While a run is active, the timer is re-armed and the counter is kept, so
                        // the next tick checks again.
                        if (runActive) {
                            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
                            return;
                        }
                        KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA = 0;
                        // With no run active and the file still missing, the handler gives up: it
                        // sets PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM and leaves the timer off.
                        if (!File.Exists(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                            PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
                            return;
                        }
                    } else {
                        OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
                        return;
                    }
                }
                OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
                KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA = 0;
                // The result starts as Cancel, so every outcome other than an explicit Yes takes
                // the decline branch below.
                c.result = DialogResult.Cancel;
                bool skipPrompt = false;
                try {
                    // The prompt is skipped only when LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM() is
                    // false, the control-file setting is on, and some run has its
                    // DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK enabled or a live process.
                    if (!LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM()) {
                        foreach (CompileFileInfo run in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values) {
                            try {
                                if (GmsManager.BaseUni.SteuerungsDateiInformationen.DisableGdxWatchNotificationTrue) {
                                    if (run.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled) {
                                        skipPrompt = true;
                                    } else if (run.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA != null && !run.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited) {
                                        skipPrompt = true;
                                    }
                                }
                            } catch (Exception) {
                            }
                        }
                    }
                    // When this check on the file returns true, nothing is reloaded and the timer
                    // is re-armed for a later tick. Exceptions in this block are swallowed, and
                    // skipPrompt keeps whatever value it had by then.
                    if (GdxFileAccess.GdxReaderWriter.LMMMCAJDOALLBFLKHPJNGDPLAKGNLNPNJBNN(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                        OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
                        return;
                    }
                } catch (Exception) {
                }
                // Skipping means Yes without asking. Otherwise c.result can only change from
                // Cancel through the SyncWithUI call with c.rp.
                if (skipPrompt) {
                    c.result = DialogResult.Yes;
                } else {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI(c.rp);
                }
 
                if (c.result == DialogResult.Yes) {
                    // The old holder is disposed before the working copy is deleted and then
                    // overwritten, and the field is cleared so the disposed object is never used
                    // again; the edits kept for symbols left go with it.
                    if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null) {
                        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.Dispose();
                    }
                    ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = null;
                    EditedSymbols.Clear();
                    PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM);
                    // The tilde file is removed and the file on disk is copied over the working
                    // copy. A failure returns before PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM is set,
                    // with the holder already released.
                    if (!PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, tildeFile)) {
                        return;
                    }
                    if (!PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM)) {
                        return;
                    }
                    string message = "";
                    GdxLibraryCalls reader = new GdxLibraryCalls(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, ref message);
                    
                    int count = 0;
                    // A non-zero result from opening the working copy ends the reload. The count
                    // filled by ref is not used afterwards.
                    if (reader.HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, ref count) != 0) {
                        return;
                    }
                    // The symbol lists are built while the reader is still open.
                    // PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB is called on the reader only
                    // afterwards, and then the two fields are taken from the lists.
                    ReloadedSymbolLists symbols = new ReloadedSymbolLists(this, reader);
                    reader.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                    JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB = symbols.JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB;
                    MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = symbols.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
                    // The view, its element lists and the symbol list read the reloaded working copy from here on.
                    CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE = new LanguageData.GdxSymbolData(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, false, true, out ErrorType readError);
                    // The field already holds the new object when a read error makes the method
                    // return.
                    if (readError != ErrorType.none) {
                        return;
                    }
                    // The same data object goes to the view and overwrites the entries keyed by
                    // the path of the file on disk in both dictionaries.
                    ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
                    // The symbol shown is shown again with the records of the reloaded file.
                    if (CurrentSymbol != null && CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.TryGetValue(CurrentSymbol, out var shown))
                        ShowSymbol(shown);
                    // The refresh call runs only when that collection already has an entry for
                    // this file, and it passes that entry.
                    if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC]);
                    }
                    // IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED runs only when the flag is set and the
                    // item returned by IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() refers to this same
                    // file.
                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
                    }

                } else {
                    // On decline, the working copy is left untouched and
                    // KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM is set.
                    KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM = true;
                }
                // Both the finished reload and the decline reach this line. The early returns
                // above skip it, and the timer stays off either way.
                PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
            } catch (Exception ce) {
                ErrorLog.bdu(ce, "Error 15107", this, Severity.Normal, false);
            }
        }
        #endregion
        #region Speichern der gdx-Datei abgeschlossen
        /// <summary>
        /// Completion handler of the background save that carries the save result on to the working
        /// copy and the target file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BOLIBGNBHJODNAPAFONBPHELGALMPLJFNBGK(object sender, RunWorkerCompletedEventArgs e) {
            try {
                // A cancelled save, or one with no result, changes nothing.
                if (e.Result != null && !e.Cancelled) {
                    // The result array must hold, in order, the page, the target path, the source
                    // path and the save kind. Any other layout throws, and the exception is
                    // swallowed below.
                    object[] values = (object[])e.Result;
                    GdxPage instance = (GdxPage)values[0];
                    string targetFile = (string)values[1];
                    string sourceFile = (string)values[2];
                    GdxSpeicherArt speicherArt = (GdxSpeicherArt)values[3];

                    // The second timer is switched off and on again for every save kind except
                    // working-file-only saves and project-run backups.
                    if (MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN != null && speicherArt != GdxSpeicherArt.NurWorkingFileSave && speicherArt != GdxSpeicherArt.ProjectRunSicherung) {
                        MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = false;
                        MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = true;
                    }
                    if (speicherArt == GdxSpeicherArt.SaveOhneSaveAs || speicherArt == GdxSpeicherArt.ProjectRunSicherung) {
                        // For these two kinds, the working copy moves into the
                        // HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP folder under a name derived from
                        // the target. If File.Move throws, the file is copied instead, and the
                        // copy result is not checked.
                        string workingFile = Path.Combine(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP, PathTools.GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(targetFile));
                        try {
                            File.Move(instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, workingFile);
                        } catch (Exception) {
                            PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, workingFile);
                        }
                        // The page now points at the new working file and the target. The working
                        // file also becomes the source for the copy below.
                        instance.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = workingFile;
                        instance.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = targetFile;
                        sourceFile = workingFile;
                    }
                    // The kind passed is always StandardSaveAs, so the method below copies only
                    // when source and target differ.
                    HDPJHCBIHFMMLMAKEEOCNHPGLFBNHMKPAHFJ(sourceFile, targetFile, GdxSpeicherArt.StandardSaveAs);
                    // This is enabled only when everything above succeeded, because every
                    // exception here is swallowed without logging.
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                }
            } catch (Exception) {
            }
        }
        #endregion
        #region Gespeicherte gdx-Datei übernehmen
        /// <summary>
        /// Copies the saved file according to the save kind, then updates the holder's counter and
        /// the change state. The holder must not be null, because its list is replaced on the first
        /// line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HDPJHCBIHFMMLMAKEEOCNHPGLFBNHMKPAHFJ(string sourceFile, string targetFile, GdxSpeicherArt speicherArt) {
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD = new List<string>();
            if (speicherArt == GdxSpeicherArt.SaveOhneSaveAs) {
                // When the target is not one of the two known files, the existing target is
                // removed first and the source copied to it; if removing fails, nothing is copied.
                if (targetFile != LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC && targetFile != JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM) {
                    // This returns only when removing the target fails and
                    // OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() is true. If that call is false, the
                    // copy is still attempted.
                    if (!PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, targetFile) && OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()) {
                        return;
                    }
                    if (!PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sourceFile, targetFile)) {
                        return;
                    }
                } else if (!PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sourceFile, JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM)) {
                    return;
                }
            } else if (sourceFile != targetFile) {
                if (!PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sourceFile, targetFile)) {
                    return;
                }
            }
            // Adds the entry count of the list created at the start of this method to the counter
            // KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA.
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD != null) {
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA += ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Count;
            }
            // When the file on disk was source or target, its entry is marked unchanged, and this
            // throws if no entry exists for that path. NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK is
            // then called on every value in the symbol map.
            if (sourceFile == LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC || targetFile == LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) {
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = false;
                foreach (BratezaSymbolVereinfachtStruct symbol in FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.Keys) {
                    FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[symbol].NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK();
                }
            }
            // FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN is enabled here only when the
            // PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO flag is set.
            if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
        }
        #endregion
    }
}
