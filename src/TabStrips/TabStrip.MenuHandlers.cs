/*
 * Menu handlers for a tab strip that act on the current tab (DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF)
 * or on the item returned by IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO(), and do most of their work
 * through the workspace at
 * DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.
 * Several handlers read or change that workspace's ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC
 * dictionary, keyed by the path string GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD. The others copy
 * paths, change syntax highlighting, save, or reset state. Each handler catches its own
 * exceptions: all but the help handler report them to AppShell.ErrorLog with a message and
 * severity, and the help handler drops them.
 */
namespace TabStrips
{
    using System;
    using Eto.Forms;

    /// <summary>
    /// File changeable in gdx
    /// </summary>
    internal partial class TabStrip
    {
        /// <summary>
        /// Removes the entry for the item's key. If the entry's
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD equals that same key,
        /// FAAEIECIAMDBJAKPPGPOMJEDHPBMJNLELJFL handles it and nothing else runs. For example, key
        /// "a.gms" with an entry holding "a.gms" returns early, but one holding "b.gms" falls
        /// through. In that case the tree selection is applied, the entry is removed, the item is
        /// reset, and both tree controls are enabled again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON(object sender, System.EventArgs e)
        {
            try
            {
                // The && chain short-circuits, so the dictionary is indexed only after the item is
                // non-null and ContainsKey has succeeded.
                if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
                    && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC
                        .ContainsKey(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()
                        .GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FAAEIECIAMDBJAKPPGPOMJEDHPBMJNLELJFL(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
                    // Returning here skips the tree update, the removal and the re-enabling below.
                    return;
                }

                // The tree is touched only when NLKGDPLPCDBHJEFPMNJAMDHIENBCHNMCNHEN reports a
                // selection through its out parameter.
                if (NLKGDPLPCDBHJEFPMNJAMDHIENBCHNMCNHEN(out int selection))
                {
                    WorkspaceTrees.WorkspaceTree view = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;

                    view.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selection);
                    // Calls the tree's handler of the same name directly, with this strip as
                    // sender and null event args, so it must tolerate a null EventArgs.
                    view.HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON(this, null);
                }

                // This runs whether or not a selection was applied above.
                if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                {
                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC
                        .ContainsKey(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC
                            .Remove(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
                    }

                    // The field is cleared before ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP is called
                    // with the same key.
                    IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
                }

                // Both controls are enabled after every path that reaches this point, but not
                // after the early return or an exception.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF
                    .Enabled = true;

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF
                    .Enabled = true;
            }
            catch (System.Exception ex)
            {
                // Logged as critical and without the extra flag that other handlers pass.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error removing association.",
                GmsManager.Severity.critical);
            }
        }

        /// <summary>
        /// Opens one of two help pages, chosen by the PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO flag:
        /// true picks the first address and false the second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO(object sender, System.EventArgs e)
        {
            // Any failure while opening help is caught and discarded without logging.
            try
            {
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    GmsManager.HelpKlasse
                        .ShowHelp("https://docs.example/documentation/gdx-editor/");
                }
                else
                {
                    GmsManager.HelpKlasse
                        .ShowHelp("https://docs.example/documentation/gms-editor/");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Hands the current tab and its dictionary entry to the workspace method of the same name,
        /// then repaints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA(object sender, System.EventArgs e)
        {
            try
            {
                WorkspaceCore.Workspace c = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;

                TabStrip.StripTab baseFile = this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;

                // The ternary passes null when the tab's key has no entry, so the callee receives
                // null rather than a KeyNotFoundException being raised here.
                c.IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA(
                    baseFile,
                    c.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(baseFile.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD) ? c.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[baseFile.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD] : null);

                // Invalidate forces FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK to redraw so it reflects
                // the change.
                this.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error creating base file",
                GmsManager.Severity.critical,
                true);
            }
        }

        /// <summary>
        /// Uses the clicked menu item's Text as the key of the entry to assign to the current tab.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH(object sender, System.EventArgs e)
        {
            try
            {
                // The cast throws if the sender is not a ButtonMenuItem; the catch below logs that
                // as a critical error.
                string fileName = ((ButtonMenuItem)sender).Text;
                WorkspaceCore.Workspace c = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                TabStrip.StripTab baseFile = this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;
                // When no entry matches the text, nothing changes, but the control is still
                // invalidated.
                if (c.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(fileName))
                {
                    CompileResults.CompileFileInfo entry = c.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[fileName];
                    // Unlike the handler above, this passes the tab's key string rather than the
                    // tab object.
                    c.HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH(baseFile.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, entry);
                }

                this.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error changing base file",
                GmsManager.Severity.critical,
                true);
            }
        }

        /// <summary>
        /// Copies only the file-name part of the current tab's path to the clipboard, so
        /// "dir/main.gms" becomes "main.gms".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OCANNPNGJFFCEMIONNAJMNONMEDPDPCGIHNA(object sender, System.EventArgs e)
        {
            try
            {
                Clipboard clipboard = new Clipboard();
                // A null current tab throws here, and the error is logged at Normal severity.
                clipboard.Text = System.IO.Path.GetFileName(this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error TC1084",
                GmsManager.Severity.Normal,
                true);
            }
        }

        /// <summary>
        /// Copies the current tab's full path string to the clipboard, unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void COCAEHGIOIIFKEFMFMKAHCMIAFEOOBEKKPIO(object sender, System.EventArgs e)
        {
            try
            {
                Clipboard clipboard = new Clipboard();
                clipboard.Text = this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error TC1085",
                GmsManager.Severity.Normal,
                true);
            }
        }

        /// <summary>
        /// Does nothing when there is no current tab; otherwise passes the tab to
        /// FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PHNHGBEGMAEEBOBMKCOFPLJIIFCNKPFFKHKI(object sender, System.EventArgs e)
        {
            try
            {
                if (this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF != null)
                {
                    this.FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP(this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF);
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error 13608",
                GmsManager.Severity.Normal,
                true);
            }
        }

        /// <summary>
        /// Toggles syntax highlighting for the current tab's file extension, then reprocesses every
        /// workspace file with that extension and saves the current tab. This runs only when the
        /// running program is GDXEditor.PROGRAMM and does nothing otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GNKOIMJPOGLMEJAHMKGALAJBNKEFGDCBJJPG(object sender, System.EventArgs e)
        {
            try
            {
                TabStrip.StripTab fileToChange =
                    this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;

                if (GmsManager.BaseUni.ProgrammStarten == GDXEditor.PROGRAMM)
                {
                    WorkspaceCore.Workspace c = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                    // The extension is lower-cased, so ".GMS" and ".gms" count as the same entry.
                    // A path with no extension yields "", which is then toggled like any other
                    // value.
                    string extensionThisFile = System.IO.Path.GetExtension(fileToChange.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD).ToLower();

                    // Extension festhalten
                    if (GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(extensionThisFile))
                    {
                        // If the extension is already listed, it is removed; otherwise it is
                        // added. Each click flips the state.
                        GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Remove(extensionThisFile);
                    }
                    else
                    {
                        GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Add(extensionThisFile);
                    }

                    // Alle Struktur laden und highlighting setzen
                    string[] dateien = new string[c.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Count];

                    // The keys are copied into an array first, so the loop below does not
                    // enumerate the collection itself while ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP
                    // runs for each file.
                    int fg = 0;
                    foreach (string k in c.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Keys)
                    {
                        dateien[fg++] = k;
                    }

                    foreach (string j in dateien)
                    {
                        // The comparison is case-insensitive in effect, because both sides are
                        // lower-cased.
                        if (System.IO.Path.GetExtension(j).ToLower() == extensionThisFile)
                        {
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(j);
                        }
                    }

                    // A full collection is forced after the files are reprocessed and before
                    // MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO runs.
                    System.GC.Collect();

                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();

                    // Saves the current tab's file with SaveOhneSaveAs as the last step of the
                    // toggle.
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(
                        fileToChange.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD,
                        GmsManager.GdxSpeicherArt.SaveOhneSaveAs);
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error changing syntax highlighting",
                GmsManager.Severity.critical,
                true);
            }
        }

        /// <summary>
        /// Saves the current tab's file with SaveOhneSaveAs. A null tab throws, and the error is
        /// logged as critical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HKBPJOOGPKJBGHAOHDEJNOCNODOLOHPAPEBN(object sender, System.EventArgs e)
        {
            try
            {
                TabStrip.StripTab fileToChange =
                    this.DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(
                    fileToChange.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD,
                    GmsManager.GdxSpeicherArt.SaveOhneSaveAs);
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    ex,
                    "Error saving file",
                    GmsManager.Severity.critical);
            }
        }

        /// <summary>
        /// Runs the reset in DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM first. Then, if either of the two
        /// fields holds a value, clears both and enables FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CFGFGMMALNAGBIOGLJEPBOEHCMEMHLDCEJAN(object sender, System.EventArgs e)
        {
            try
            {
                this.DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM();

                if (this.EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC != null || this.CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH != null)
                {
                    this.EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC = null;
                    this.CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH = null;
                    this.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                }

                this.EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC = null;
            }
            catch (System.Exception ex)
            {
                // Logged with the final flag set to false, unlike the other handlers that pass
                // true.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex,
                "Error 13609",
                GmsManager.Severity.Normal,
                false);
            }
        }

        /// <summary>
        /// Disables DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC, calls
        /// KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM on EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC when it is
        /// set, and zeroes the counter field. It has no try block of its own, so its exceptions
        /// reach the caller's catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM()
        {
            this.DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Enabled = false;
            if (this.EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC != null)
            {
                this.EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC.KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM();
            }

            // The counter is reset even when EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC is null.
            this.HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC = 0;
        }
    }
}
