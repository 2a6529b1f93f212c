namespace AppShell
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class FileController
    {
        /// <summary>
        /// Closes one open file and reports whether the user cancelled. Data files ending in .GDX
        /// (matched case-insensitively) take their own path and return before any owner or
        /// companion-file handling. Other files are closed only when owner is null or owns the
        /// file; otherwise the method returns false without prompting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(string fileName, CompileResults.CompileFileInfo owner, bool enableOwner, bool collectGarbage, bool skipCompanionFiles)
        {
            // ToUpper makes the extension check case-insensitive, so both "a.gdx" and "A.GDX" take
            // this branch.
            if (fileName.ToUpper().EndsWith(".GDX"))
            {
                // A data file with no entry in this dictionary has no state to save, so it is
                // closed without a prompt.
                if (!IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(fileName))
                {
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName);
                    if (collectGarbage)
                    {
                        GC.Collect();
                    }
                }
                else
                {
                    _ = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[fileName].JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
                    // The prompt appears only when this check on the open entry is true; otherwise
                    // the file is closed directly.
                    if (!IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[fileName].LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM())
                    {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName);
                        if (collectGarbage)
                        {
                            GC.Collect();
                        }
                    }
                    else
                    {
                        GmsManager.MessageBoxRootNT dataPrompt = new GmsManager.MessageBoxRootNT(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, fileName, false);
                        // The dialog is shown through SyncWithUI so the prompt runs against the UI
                        // control even when CloseFile is called from another thread. The answer is
                        // read back from the dialog object afterwards.
                        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() => dataPrompt.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA)));
                        GmsManager.YesNoAllCancel dataAnswer = dataPrompt.YesNoAllCanceled;
                        if (dataAnswer == GmsManager.YesNoAllCancel.Yes)
                        {
                            // The file is saved before it is closed, so the close never discards
                            // what the user chose to keep.
                            CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(fileName, GmsManager.GdxSpeicherArt.SaveOhneSaveAs);
                            if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(fileName) && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[fileName].LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM()) return true;
                            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName);
                            if (collectGarbage)
                            {
                                GC.Collect();
                            }
                        }
                        else if (dataAnswer == GmsManager.YesNoAllCancel.No)
                        {
                            // No discards the changes. Unlike the other paths, this one never
                            // collects garbage.
                            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName);
                        }
                        else if (dataAnswer == GmsManager.YesNoAllCancel.Cancel)
                        {
                            // Cancel returns true so bulk callers can stop the whole close run;
                            // every other path, including an unrecognised answer, falls through
                            // and returns false.
                            return true;
                        }
                    }
                }

                // Runs after every non-cancelled data-file close so the view stops showing the
                // closed file.
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                // When the call returns null, the follow-up call below runs.
                if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
                }
                return false;
            }

            // With an owner given, only a file recorded under that same owner is closed. Any other
            // file is left open and false is returned, so nested calls cannot close a file that
            // belongs to another base file.
            if (owner != null)
            {
                if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(fileName))
                {
                    return false;
                }
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[fileName].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD != owner.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                {
                    return false;
                }
            }

            // Only files that are open and pass the flag check get a save prompt. Every other file
            // is closed straight away in the else branch.
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(fileName)
                && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[fileName].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP)
            {
                GmsManager.MessageBoxRootNT textPrompt = new GmsManager.MessageBoxRootNT(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, fileName, false);
                GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() => textPrompt.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA)));
                GmsManager.YesNoAllCancel textAnswer = textPrompt.YesNoAllCanceled;
                if (textAnswer == GmsManager.YesNoAllCancel.Yes)
                {
                    CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(fileName, GmsManager.GdxSpeicherArt.SaveOhneSaveAs);
                    // A refused save keeps the file changed: it stays open, as after Cancel.
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[fileName].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP) return true;
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName, owner, false);
                    if (collectGarbage)
                    {
                        GC.Collect();
                    }
                }
                else if (textAnswer == GmsManager.YesNoAllCancel.No)
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName, owner, false);
                    // The owner's control is re-enabled, and garbage collected, only on the No
                    // path and only when enableOwner is set.
                    if (enableOwner)
                    {
                        if (owner != null)
                        {
                            owner.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true;
                        }
                        if (collectGarbage)
                        {
                            GC.Collect();
                        }
                    }
                }
                else if (textAnswer == GmsManager.YesNoAllCancel.Cancel)
                {
                    // Same contract as the data-file branch: true means the user cancelled and
                    // nothing was closed.
                    return true;
                }
            }
            else
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName, owner, false);
                if (collectGarbage)
                {
                    GC.Collect();
                }
            }

            // Linked log and listing files are closed only when the setting asks for it, an owner
            // is given, and the file is still recorded under that owner. The recursive calls pass
            // skipCompanionFiles false, but they pass the base file as owner, so nesting stops as
            // soon as a companion file is not itself a base file of that owner.
            if (!skipCompanionFiles
                && owner != null
                && GmsManager.BaseUni.SteuerungsDateiInformationen.CloseLstLogWithBaseTrue
                && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(fileName)
                && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[fileName].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == owner.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
            {
                CompileResults.CompileFileInfo baseFile = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[fileName];
                // Only the log path is checked for null, but both the log and the listing file are
                // closed under this check.
                if (baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LogFolderFile != null)
                {
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LogFolderFile))
                    {
                        // A cancel returned by either nested close is ignored, so closing the base
                        // file still goes ahead.
                        KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LogFolderFile, baseFile, false, true, false);
                    }
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LstFolderFile))
                    {
                        KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LstFolderFile, baseFile, false, true, false);
                    }
                }
            }

            // Runs after every non-GDX path that reaches here, including a No answer, to refresh
            // the file list and re-enable its control.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            // When the call returns null, the reference below is cleared and the follow-up runs.
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = null;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnCloseSelectedFile(Object sender, EventArgs args)
        {
            WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode entry = default;
            String fileName = default, baseName = default;
            try
            {
                // Which list supplies the selected item depends on whether the active control is
                // the tree. Both branches resolve the file name and its owning entry.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CPJJJFEFGIGIPAHDFAFOOIGBMBDNKKMBKFLI)
                {
                    WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode item = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
                    fileName = item.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
                    entry = WorkspaceTrees.WorkspaceTree.BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF, fileName);
                    // Stores a freshly computed value on the item after its entry is found.
                    item.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = PathTools.EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, fileName);
                }
                else
                {
                    WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode selected = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
                    fileName = selected.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
                    if (selected == null)
                    {
                        return;
                    }
                    entry = WorkspaceTrees.WorkspaceTree.BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(selected);
                }

                baseName = entry.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
                // Closes with the entry's base file as owner, then removes the name from both of
                // the entry's collections so the file is no longer listed under that base.
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(fileName, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[baseName], true);
                entry.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.Remove(fileName);
                entry.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Remove(fileName);
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Any failure is reported with severity Normal rather than critical, and the
                // handler does not rethrow.
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0525a", GmsManager.Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LNDLJMMCONGIMBIAICCEJABFGBMLOEHDEABJ(Object sender, EventArgs args)
        {
            try
            {
                // The bulk handlers differ only in these arguments. The first two flags select
                // which kinds of file are closed, DontClose keeps the project open, and the fourth
                // argument is true only when the current file is to be kept.
                NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, GmsManager.CloseProjectType.DontClose, false, null);
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing all files", GmsManager.Severity.critical, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GEMMHBOAPGPNDANONLCOGIOOAMHNHAFPLAIM(Object sender, EventArgs args)
        {
            try
            {
                NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, false, GmsManager.CloseProjectType.DontClose, false, null);
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing all selected files", GmsManager.Severity.critical, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ACMHIJAEPDLFAFOGJJOCODKGLPKODMEPOHHD(Object sender, EventArgs args)
        {
            try
            {
                NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(false, true, GmsManager.CloseProjectType.DontClose, false, null);
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing all gdx files", GmsManager.Severity.critical, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HBCGOALPMMGDPFAMCMDMFDIAAILBMLJLJJBP(Object sender, EventArgs args)
        {
            try
            {
                // The flag picks which pair of kind flags is used, so the kept current file is
                // matched against the right kind of file.
                if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(false, true, GmsManager.CloseProjectType.DontClose, true, null);
                }
                else
                {
                    NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, false, GmsManager.CloseProjectType.DontClose, true, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing all files but current", GmsManager.Severity.critical, true);
            }
        }
    }
}
