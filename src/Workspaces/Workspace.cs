/*
 * Closes open tabs and, depending on the arguments, tears down the loaded project's state,
 * returning false when a tab close reports a cancel. Work runs in a fixed order: first each tab on
 * the strips picked by closeEditorFiles and closeGdxFiles is closed one at a time, sparing the tab
 * whose path equals currentPath, and a CloseForm request stops there. Later phases dispose pages,
 * compile entries and document tabs, swap shared dictionaries and tab collections for empty ones,
 * and, for a non-default closeType, remove the project folder and clear the project fields and
 * title. The closeCancelled field links the phases: once a close sets it, every disposing and
 * resetting phase is skipped, though the garbage collection and the final call at the end still
 * run.
 */
namespace AppShell {
    internal partial class FileController {
        /// <summary>
        /// Returns true unless a tab close reported a cancel. keepCurrent spares the selected tab
        /// of the side chosen by PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO. A non-null projectName
        /// narrows the editor side to the tabs, documents and compile entries of that project. The
        /// other strip, under closeGdxFiles, is closed whole whatever projectName says. closeType
        /// decides how far the reset goes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(bool closeEditorFiles, bool closeGdxFiles, GmsManager.CloseProjectType closeType, bool keepCurrent, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null)] string projectName) {
            // The field is shared state and is read for the return value, so a cancel left over
            // from an earlier call must not carry into this one.
            closeCancelled = false;

            // currentPath is the one path every phase below leaves alone. Each comparison uses
            // string ==, which is ordinal and case-sensitive.
            string currentPath;
            // Without keepCurrent the kept path is empty, so only a tab whose own path is empty
            // could be spared.
            if (!keepCurrent) {
                currentPath = "";
            } else if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
                // The same flag that picks the final call at the end picks which side's selected
                // tab is kept. When that side has no selection, the path falls back to empty.
                currentPath = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null ? "" : IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            } else {
                currentPath = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null ? "" : LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }

            // Editor tabs are closed through KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC one at a time,
            // so each close can report a cancel before the next one starts.
            if (closeEditorFiles) {
                for (int i = 0; i < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; i++) {
                    // Once a close has been cancelled, the remaining iterations still run but
                    // close nothing. The kept tab is passed over on every walk.
                    if (closeCancelled || LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == currentPath) {
                        continue;
                    }
                    // With no projectName every tab qualifies. Otherwise a tab needs a non-null
                    // LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP whose
                    // KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD equals the name, so tabs of other
                    // projects stay open.
                    if (projectName == null || (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == projectName)) {
                        // The count before the close shows whether a tab really left. Example with
                        // tabs A, B (kept), C: i=0 closes A and the count drops 3 to 2, so i
                        // becomes -1 and then 0. B is skipped, i=1 closes C and the count drops to
                        // 1, the walk restarts, B is skipped again and the loop ends.
                        int open = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count;
                        // The result replaces closeCancelled outright. Because a true result stops
                        // all later closes, the field ends true exactly when some close was
                        // cancelled.
                        closeCancelled = KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, null, false, false, false);
                        // A closed tab leaves the list, so the walk starts again over the tabs still open.
                        if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count < open) i = -1;
                    }
                }
            }

            // This strip can be absent, so both it and its tab collection are null-checked. No
            // project filter applies here.
            if (closeGdxFiles && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK != null && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null) {
                for (int m = 0; m < IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; m++) {
                    // Same pattern as the editor loop, with the cancel and kept-path tests folded
                    // into one condition instead of a continue.
                    if (!closeCancelled && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[m].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != currentPath) {
                        int open = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count;
                        closeCancelled = KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[m].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, null, false, false, false);
                        // Restarting at -1 makes the next pass start from index 0 over the
                        // shortened collection, exactly as on the editor side.
                        if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count < open) m = -1;
                    }
                }
            }

            // Closing the form only needs the tabs closed. Nothing is disposed or reset, and the
            // result still reflects any cancel.
            if (closeType == GmsManager.CloseProjectType.CloseForm) {
                return !closeCancelled;
            }

            // Pages in JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE are disposed one by one, except the
            // page whose path is the kept one.
            if (!closeCancelled && closeGdxFiles && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE != null) {
                foreach (ZALTARIA.GdxPage gdxFile in IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Values) {
                    if (gdxFile.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC == currentPath) {
                        continue;
                    }
                    // A running statistics pass is cancelled first: it reports its end on this
                    // thread, so waiting here for it to finish on its own would never end. A
                    // cancelling pass is not waited for, so the document can be disposed while it
                    // is still winding down.
                    gdxFile.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ?.BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG?.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
                    // The loop polls every 10 ms on the calling thread. It ends as soon as the
                    // worker is gone, has a cancellation pending, or is no longer busy.
                    while (gdxFile.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ?.BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG != null && !gdxFile.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.CancellationPending && gdxFile.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.IsBusy) {
                        System.Threading.Thread.Sleep(10);
                    }
                    // The page is disposed only after the wait, and the strip is invalidated after
                    // each page so its drawing catches up with the change.
                    gdxFile.Dispose();
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                }
            }

            // The editor-side teardown runs only if no close was cancelled. Everything in this
            // block works on the dictionaries of LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.
            if (closeEditorFiles && !closeCancelled) {
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC != null) {
                    // The entries are gathered into a separate list first. With projectName it
                    // holds at most one entry, and an unknown name leaves it empty so nothing is
                    // unloaded.
                    System.Collections.Generic.List<CompileResults.CompileFileInfo> projects = new System.Collections.Generic.List<CompileResults.CompileFileInfo>();
                    if (projectName == null) {
                        foreach (CompileResults.CompileFileInfo project in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values) {
                            projects.Add(project);
                        }
                    } else if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(projectName)) {
                        projects.Add(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[projectName]);
                    }

                    // Only a CloseProject request hands entries on. For other close types the
                    // gathered list is simply dropped.
                    if (closeType == GmsManager.CloseProjectType.CloseProject) {
                        // Walking from the end and removing each entry before the call empties the
                        // list without shifting entries that have not been visited yet.
                        for (int w = projects.Count - 1; w >= 0; w--) {
                            CompileResults.CompileFileInfo project = projects[w];
                            projects.RemoveAt(w);
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD(project, closeType == GmsManager.CloseProjectType.CloseProject, currentPath);
                            // With keepCurrent the entry is handed on but not disposed, since the
                            // kept file may still rely on it.
                            if (!keepCurrent) {
                                project.Dispose();
                            }
                        }
                    }
                }

                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ != null) {
                    // The keys are copied into an array first, so closing documents inside the
                    // loop does not enumerate a dictionary that is changing.
                    string[] keys = new string[LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Count];
                    int index = 0;
                    foreach (string key in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Keys) {
                        keys[index++] = key;
                    }

                    foreach (string key in keys) {
                        // A key removed from the dictionary by an earlier close in this loop is
                        // skipped. Without this check the indexer below would throw
                        // KeyNotFoundException.
                        if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key)) {
                            continue;
                        }
                        TextEditing.DocumentTab document = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                        // A document is closed only if it is not the kept one and, when
                        // projectName is given, its project carries that name. Documents without a
                        // project survive a project-specific close.
                        if (document.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != currentPath
                            && (projectName == null || (document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == projectName))) {
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(document.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, document.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), false);
                            document.Dispose();
                        }
                        // This invalidate runs for every key, including documents that were left
                        // open.
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                    }
                }

                // The full reset of tabs, navigation, panels and symbols happens only when closing
                // across all projects.
                if (projectName == null) {
                    // The tab collection and navigation history are replaced only for a closeType
                    // other than the enum's default value. The panel resets below happen in either
                    // case.
                    if (closeType != default(GmsManager.CloseProjectType)) {
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE = new TabStrips.TabCollection(GmsManager.Base.stringComparer);
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.Reset();
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.BackButton.Enabled = false;
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.ForwardButton.Enabled = false;
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.History = new System.Collections.Generic.List<NavigationModel.NavigationBar.NavigationEntry>();
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.Positions = new System.Collections.Generic.Dictionary<string, NavigationModel.NavigationBar.NavigationEntry>(GmsManager.Base.stringComparer);
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.History = new System.Collections.Generic.List<NavigationModel.NavigationBar.NavigationEntry>();
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.Positions = new System.Collections.Generic.Dictionary<string, NavigationModel.NavigationBar.NavigationEntry>();
                        if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.BackButton != null) {
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.BackButton.Enabled = false;
                        }
                        if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.ForwardButton != null) {
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.ForwardButton.Enabled = false;
                        }
                    }

                    // The two panel captions are set back to fixed text, dropping anything the
                    // closed project put there.
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Errors";
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Search Results";
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = null;
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = null;
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;

                    // Without keepCurrent the symbol state is cleared and the document dictionary
                    // is replaced. The compile dictionary is replaced only for a non-default
                    // closeType.
                    if (!keepCurrent) {
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = null;
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = null;
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CurrentSymbol = null;
                        if (closeType != default(GmsManager.CloseProjectType)) {
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC = new System.Collections.Generic.Dictionary<string, CompileResults.CompileFileInfo>(GmsManager.Base.stringComparer);
                        }
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ = new System.Collections.Generic.Dictionary<string, TextEditing.DocumentTab>(GmsManager.Base.stringComparer);
                    }
                }
            }

            // The strip tied to closeGdxFiles is reset here, again only if no close was cancelled.
            if (closeGdxFiles && !closeCancelled) {
                // Without keepCurrent the strip's collection and the three dictionaries are
                // replaced with empty ones that use GmsManager.Base.stringComparer, like the other
                // dictionaries here.
                if (!keepCurrent) {
                    if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK != null) {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE = new TabStrips.TabCollection(GmsManager.Base.stringComparer);
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.Reset();
                    }
                    if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP != null) {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = null;
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = null;
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.CurrentSymbol = null;
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = null;
                    }
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct>>(GmsManager.Base.stringComparer);
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH = new System.Collections.Generic.Dictionary<string, LanguageData.GdxSymbolData>(GmsManager.Base.stringComparer);
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE = new System.Collections.Generic.Dictionary<string, ZALTARIA.GdxPage>(GmsManager.Base.stringComparer);
                } else if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK != null) {
                    // MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO is held false while the tabs are closed
                    // and set true again once the loop is done.
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = false;
                    // The walk runs from the last tab down, so a close that removes its tab leaves
                    // the lower indices, still to be visited, in place.
                    for (int index = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1; index >= 0; index--) {
                        TabStrips.TabStrip.StripTab tab = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index];
                        if (tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != currentPath) {
                            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
                        }
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                    }
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO = true;
                }
            }

            // A full collection is forced once the pages, documents and compile entries above have
            // been disposed.
            System.GC.Collect();

            // Project-level cleanup needs both no cancel and a non-default closeType.
            if (!closeCancelled && closeType != default(GmsManager.CloseProjectType)) {
                // After the field is cleared below, Directory.Exists returns false for the empty
                // string, so a repeated close skips the deletion.
                if (System.IO.Directory.Exists(CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ)) {
                    // The folder is the current directory since the project was loaded; its
                    // parent takes that place before it goes.
                    System.IO.Directory.SetCurrentDirectory(MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN);
                    // Deletion runs only after the working directory has moved to
                    // MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN.
                    PathTools.DeleteDirectory(MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN, CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ);
                }
                CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ = "";
                // The project marker File > Open and a drop look at: no project to add files to now.
                AKHEFOLIACHLIEHLHPEGLAKEHGBDHJILBOAK = "";
                // No project is loaded now: the project file is saved to again only after the next
                // load, so a save on quit or before that load leaves the closed project's file alone.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = null;
                // The title loses the closed project's name, and its file is let go for other readers.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Title = KMNBEJBFLGNLDKNABGFHAHIDHDJINOMBJAJP + IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.ICIMPBKODCMACLMAHCEKGKDLEHCGEBOKCNNM();
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CloseProjectFile();

                // Each button is null-checked before it is disabled, so a navigation bar without a
                // file-navigation part is tolerated.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation != null && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.BackButton != null) {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.BackButton.Enabled = false;
                }
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation != null && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.BackButton != null
                    && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation != null && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.BackButton != null) {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.FileNavigation.BackButton.Enabled = false;
                }
                // The open button is enabled so that another project can be loaded.
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.Navigation.OpenButton.Enabled = true;
            }

            // The flag that chose the kept tab at the start also picks which side gets the final
            // call. This call runs whether or not a close was cancelled.
            if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            } else {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            // The result depends only on cancels, not on whether any tab or folder was actually
            // removed.
            return !closeCancelled;
        }
    }
}
