namespace AppShell
{
    internal partial class FileController
    {
        /// <summary>
        /// Opens a file of no base file (white, no comments) as a project load does for such files;
        /// only the last of a series (last) refreshes the form and comes to the front.
        /// </summary>
        internal void OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(string filePath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, null, Eto.Drawing.Colors.White, null, false, last, reload, last, errorType, last);
        }

        /// <summary>
        /// Opens a file included by the base file ownerPath, in that base file's colour and with
        /// its comment settings; last as above.
        /// </summary>
        internal void INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(string filePath, string ownerPath, bool last, bool reload, GmsManager.ErrorType errorType)
        {
            CompileResults.CompileFileInfo baseFile;
            if (ownerPath == null || !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.TryGetValue(ownerPath, out baseFile))
            {
                OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(filePath, last, reload, errorType);
                return;
            }
            OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(filePath, ownerPath, baseFile.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, last, reload, last, errorType, last);
        }
        /// <summary>
        /// Close File of the File menu: closes the file of the selected tab of the active view,
        /// as the tab's close button does.
        /// </summary>
        internal void JHKNLECKNGOIFCAIGIDLONKFKCJAACIFBMMJ(object sender, System.EventArgs e)
        {
            try
            {
                TabStrips.TabStrip tabs = PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO ? IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK : LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
                if (tabs == null || tabs.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                    return;
                string fileName = tabs.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                CompileResults.CompileFileInfo baseFile;
                // A base file closes together with what it owns.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.TryGetValue(fileName, out baseFile))
                    KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(fileName, baseFile, true, true, false);
                else
                    KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(fileName, null, false, true, false);
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing the file", GmsManager.Severity.critical, true);
            }
        }

        /// <summary>
        /// Close Project of the File menu: saves the settings, then closes every file of the
        /// project in both views.
        /// </summary>
        internal void LKGDANLBPHODBBAKBBNIFLJFIIPFPIBIIHIB(object sender, System.EventArgs e)
        {
            try
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
                NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, GmsManager.CloseProjectType.CloseProject, false, null);
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error closing the project", GmsManager.Severity.critical, true);
            }
        }

        /// <summary>
        /// Reset all GMS-Manager options: every settings group back to its default, then saved.
        /// </summary>
        internal void KKECMJBAMKDEGODALDNNCFCOGMCMAFNNMAOM(object sender, System.EventArgs e)
        {
            try
            {
                // The settings are a struct: reset on a copy, then written back.
                GmsManager.SteuerungsDateiInformationenStruct settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
                ProjectFileManager.LPNNBIHIMKNNMCJLLNLIELPPKPJBGOBMHBHK(ref settings, GmsManager.ResetTabType.All);
                // The View switches, the highlighted extensions and the font size go back to the
                // values a first start has too.
                settings.ShowRowNumberGMSTrue = false;
                settings.ShowAutoCompleteGMSTrue = false;
                settings.SyntaxHighlightingFiles = new System.Collections.Generic.HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase) { ".gms" };
                Eto.Drawing.Fonts.FontSizePlus = 0;
                GmsManager.BaseUni.SteuerungsDateiInformationen = settings;
                // The View menu's toggles read their ticks: one still ticked is clicked off, so
                // its tick (and the row numbers shown) follow the reset.
                foreach (Eto.Forms.ButtonMenuItem item in new Eto.Forms.ButtonMenuItem[] { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PBEHFJJEMFOKCHABAHKLCOKHOFNGCNKBONLF, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KJOOJLBPDPFJFHNJEOKIOBGNHHHENFKMCGKO })
                    if (item.Image == GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"]) item.PerformClick();
                // The GDX list of symbols is shown after the reset: unticked, its entry is clicked on.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH.Image != GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"]) DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH.PerformClick();
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error reseting options", GmsManager.Severity.critical, true);
            }
        }

        /// <summary>
        /// Choose BRATEZA system folder manually: a folder holding brateza and the gdx library of
        /// this bitness becomes the system folder and is saved; any other is refused.
        /// </summary>
        internal void DHNNADLACJLPCMDKPNCKFEBFPGFALGLJBOJL(object sender, System.EventArgs e)
        {
            try
            {
                string folder = GmsManager.Base.sysDir;
                new GmsManagerPrepare.Dialogs.FolderChooser().ChooseFolder(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, ref folder, true);
                if (folder == null)
                    return;
                if (GmsManagerPrepare.WelcomeDialog.CheckBratezaFolder(folder) != GmsManager.ResultTrueFalseError.ResultTrue)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Sorry, but no valid " + (System.IntPtr.Size == 8 ? "64" : "32") + " bit version of BRATEZA was found in the selected folder.", GmsManager.Severity.critical, true);
                    return;
                }
                GmsManager.Base.sysDir = folder;
                GmsManager.Base.bratezaSystemPfad = System.IO.Path.Combine(folder, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "brateza.exe" : "brateza");
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error choosing the BRATEZA system folder", GmsManager.Severity.critical, true);
            }
        }
    }
}
