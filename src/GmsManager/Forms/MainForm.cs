/*
 * The MainForm class handles closing the main window and builds its File and Edit menus with
 * Eto.Forms, taking every click handler as a parameter. On close, when a project object is set,
 * OnMainFormClosing runs MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO, asks the project to close, and
 * either cancels the close or deletes the project's recovery folder; after that it stops listening
 * for display-settings changes. FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC builds the File menu and ends
 * by filling Recent Projects through CEGMADJMCCLGHDIBGECGEFMEIBFKNICKHAAE.
 * CDHIIFPADOIPOACAAHPKIDKPCNANBMNMBCHH fills the license submenu, and
 * BCBBGBNLFLOOHJFCOALEHJDEFJMHMNOBPLEG fills the Edit menu. UpdateKeyBindingTexts later rewrites
 * the item texts with shortcut suffixes, so the builders must run before it.
 */
using GmsManager;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Eto.Forms;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Handles the form's closing event. Everything runs inside one try block, so an exception
        /// is logged as "Error 0234" and not rethrown, and the window then closes unless Cancel had
        /// already been set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMainFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Without a project object nothing is saved, closed or deleted, and the method
                // goes straight to the Cancel check, which then sees only what the caller set.
                if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
                {
                    // When skipProjectClose is true, the save, the project close and the
                    // recovery-folder deletion are all skipped, but the restart check below still
                    // runs.
                    if (!skipProjectClose)
                    {
                        MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
                        // The project and settings are saved first; the project close may ask the user and
                        // set closeCancelled, which is read right after the call.
                        KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, CloseProjectType.CloseForm, false, null);
                        // Cancelling the project close also cancels the window close, so the
                        // recovery folder is only deleted after a close that went through.
                        if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.closeCancelled)
                        {
                            // The window stays open, the recovery folder is kept, and the return
                            // below leaves the display-settings handler attached.
                            e.Cancel = true;
                        }
                        else if (Directory.Exists(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ))
                        {
                            // The project's whole recovery folder goes, as on Close Project: what a
                            // clean close left there (GDX working copies, copies of files from other
                            // folders) would be taken for a crash at the next start. It is the
                            // current directory, so its parent takes that place first.
                            Directory.SetCurrentDirectory(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN);
                            // The form is passed as the first argument to
                            // PathTools.DeleteDirectory, next to the folder path.
                            PathTools.DeleteDirectory(this, KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ);
                        }
                    }
                    // This check sits outside the skipProjectClose branch, so it runs whenever a
                    // project object is set, whatever the outcome of the close.
                    if (restartForDefaultAssociation)
                    {
                        RestartForDefaultAssociationAusfuehren();
                    }
                }
                // Returning here keeps OnDisplaySettingsChanged subscribed while the window
                // remains open.
                if (e.Cancel)
                {
                    return;
                }
                // Removing a freshly built delegate works because delegates compare equal when
                // their target and method match. SystemEvents is static, so a handler left
                // attached would keep this form reachable.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new System.EventHandler(OnDisplaySettingsChanged);
            }
            catch (Exception ex)
            {
                // The exception is logged with Severity.Normal and stops here, so closing is not
                // blocked by a failure during cleanup.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0234", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Rebuilds the license submenu with one item per file in list order and a final "Add
        /// license file..." item. For example, ["a.lic", "b.lic"] with current "b.lic" gives a.lic
        /// with the NoHaekchen image, b.lic with Haekchen, then the add item, three in all. A null
        /// list leaves only the add item. Every file item shares LicenceFileClick, so that handler
        /// has to tell files apart from the clicked item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CDHIIFPADOIPOACAAHPKIDKPCNANBMNMBCHH(List<string> LicenceFiles, string currentLicenceFile, EventHandler<EventArgs> LicenceFileClick, EventHandler<EventArgs> EmpfangsFormStartenUndAktuellerFileAnpassenCall)
        {
            // Clearing first lets repeated calls replace the entries. The field is assigned in
            // FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC, which has to run before this.
            FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI.Items.Clear();
            if (LicenceFiles != null)
            {
                string fileName;
                foreach (string licenceFile in LicenceFiles)
                {
                    fileName = licenceFile;
                    // String == is an ordinal, case-sensitive comparison, so "A.lic" does not mark
                    // "a.lic". A null current file leaves every entry unchecked.
                    if ((currentLicenceFile != null) && (currentLicenceFile == fileName))
                    {
                        FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI.Items.Add(new ButtonMenuItem(LicenceFileClick) { Text = fileName, Image = ImageAndFontBase.SymbolLeistenImages["Haekchen"] });
                    }
                    else
                    {
                        FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI.Items.Add(new ButtonMenuItem(LicenceFileClick) { Text = fileName, Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"] });
                    }
                }
            }
            // This uses the same handler as "Show Welcome Window" in the Options submenu, so both
            // items open the same window.
            FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI.Items.Add(new ButtonMenuItem(EmpfangsFormStartenUndAktuellerFileAnpassenCall) { Text = "Add license file...", Image = null });
        }

        /// <summary>
        /// Rebuilds the Recent Projects submenu with one item per path, in list order, each showing
        /// the full string and sharing OpenProjectFromMenuSelected. The submenu is cleared first,
        /// so calling it again refreshes the list, and a null list leaves it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CEGMADJMCCLGHDIBGECGEFMEIBFKNICKHAAE(List<string> LetzteProjektDateien, EventHandler<EventArgs> OpenProjectFromMenuSelected)
        {
            recentProjectsMenuItem.Items.Clear();
            if (LetzteProjektDateien != null)
            {
                foreach (string projectFile in LetzteProjektDateien)
                {
                    ButtonMenuItem item = new ButtonMenuItem(OpenProjectFromMenuSelected) { Text = projectFile, Image = (Eto.Drawing.Image)null };
                    recentProjectsMenuItem.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reapplies shortcut suffixes to the menu texts; call it only after FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC and
        /// BCBBGBNLFLOOHJFCOALEHJDEFJMHMNOBPLEG, since it dereferences the items they assign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateKeyBindingTexts()
        {
            // Each text is rebuilt from a fixed base label plus the suffix for its action, and is
            // not read back from the item. Calling this again therefore replaces the old suffix
            // instead of adding another.
            newFileMenuItem.Text = "New..." + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.NewFile);
            openFileMenuItem.Text = "Open..." + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenFile);
            saveFileMenuItem.Text = "Save" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveFile);
            saveFileAsMenuItem.Text = "Save As..." + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveFileAs);
            saveAllFilesMenuItem.Text = "Save All" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveAllFiles);
            closeFileMenuItem.Text = "Close File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.CloseTab);
            // BCBBGBNLFLOOHJFCOALEHJDEFJMHMNOBPLEG sets "Undo (Ctrl + Z)" with a fixed shortcut,
            // and this line replaces that text with "Undo" plus the currently bound key.
            MENCMNBEFCMBOEPFPBLMCBELFFABLHEFOKNC.Text = "Undo" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.Undo);
            MGDANGBKCDDHBDAGHPCFDDEHHJMGFKFJKPPN.Text = "Redo" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.Redo);
            copyMenuItem.Text = "Copy" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.CopyContent);
            cutMenuItem.Text = "Cut" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.CutContent);
            pasteMenuItem.Text = "Paste" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.InsertContent);
            // The fields from here on are not assigned by either builder in this class, so they
            // must already hold items when this runs.
            MIBKDMOGMCNLDPPFNOEFMLEHPEKJANCBEJPD.Text = "Debug and run Project File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.RunProject);
            ODAOFDPIBOKIDNMADELGNEBGIGIOEJCFDPNE.Text = "Compile Project File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.Compile);
            CKELFBMFMHHHKEFAMIEFLLHADNGHLAILEDKK.Text = "Stop" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.StopProjectRun);
            GCMFMKIFMKONMKDKLICIDMLBBOBJHPJEBPMN.Text = "List of symbols" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideSetParVar);
            IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK.Text = "Bottom bar" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideBottomTab);
            IIHBOOKOHJDDGBHHICIGDHICOLDJCFPFHFHO.Text = "Formatting" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideFormatting);
            OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH.Text = "Error results" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGMSErrors);
            DCCJFKMEGKKKHGNJNIMJFDJBGNCCHLEMJNFP.Text = "Search bar (on the top)" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGMSSearchBarOnTop);
            LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH.Text = "Search results" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideSearchResults);
            HFMCKJIKAAGBKNGMCCEPCEDIEPFHMIJOKACG.Text = "File structure" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideTreeView);
            // Gets the same label and binding as GCMFMKIFMKONMKDKLICIDMLBBOBJHPJEBPMN, so both
            // items show the same shortcut. The same pairing holds for Bottom bar, Formatting,
            // File structure and the search results items below.
            FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH.Text = "List of symbols" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideSetParVar);
            ANAHABDHJKINIDHKJHHKPEHGJOJPACNCNCEO.Text = "Bottom bar" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideBottomTab);
            JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG.Text = "Formatting" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideFormatting);
            NMGIANGBINPBDINAOHILBJFEBLICBGIJIFJH.Text = "Statistics" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGDXStatistics);
            JPGJCIMJCEGDGEPFHJOLGBCPBMMGJGAFNHCO.Text = "Sort Options" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGDXSorting);
            KPGGMLBGOJAPALMHOGGHFMEKGFMOIJOCDPLE.Text = "Copy & Paste Options" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGDXCopyPaste);
            HACBLFMOELKLBGFBJDPMDDFFLLLLLDJKDLHJ.Text = "Show & Hide Options" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGDXShowHide);
            AKLGCGHNKGCGEBNKAHLDGLOHGDHMGKHMHDOD.Text = "File structure" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideTreeView);
            JGAOOCAAKJMLMHBNNCPBJFMLDLCNLCNCAPHE.Text = "Chart Options" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideGDXCharts);
            JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG.Text = "Search Results" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.ShowHideSearchResults);
        }

        /// <summary>
        /// Builds the whole File menu and assigns the fields that UpdateKeyBindingTexts and the
        /// update methods write to later; KOCPJCCOPIMLMCJOKHILHNMNLLFIDDEHGKPL is cleared first, so calling it again replaces
        /// the old menu rather than appending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC(List<string> LetzteProjektDateien, List<string> LicenceFiles, string currentLicenceFile, EventHandler<EventArgs> NewFileUnknown, EventHandler<EventArgs> ProjectSaveFile, EventHandler<EventArgs> ProjectSaveAsFile, EventHandler<EventArgs> ProjectSaveAllFiles, EventHandler<EventArgs> ProjectClose, EventHandler<EventArgs> CloseFileFromMenu, EventHandler<EventArgs> CloseAllFilesFromMenu, EventHandler<EventArgs> CloseAllGMSFilesFromMenu, EventHandler<EventArgs> CloseAllGDXFilesFromMenu, EventHandler<EventArgs> CloseAllFilesButCurrentFromMenu, EventHandler<EventArgs> FileOpenDialog, EventHandler<EventArgs> EmpfangsFormStartenUndAktuellerFileAnpassenCall, EventHandler<EventArgs> ChooseStandardSolvers, EventHandler<EventArgs> ChooseBratezaSystemFolderFile, EventHandler<EventArgs> ChooseFilesForSyntaxHighlighting, EventHandler<EventArgs> ChooseKeyBindings, EventHandler<EventArgs> ResetAllOptions, EventHandler<EventArgs> NewProjectFromMenu, EventHandler<EventArgs> OpenProjectFromMenuAuswahl, EventHandler<EventArgs> CloseGMSManager, EventHandler<EventArgs> OpenProjectFromMenuSelected, EventHandler<EventArgs> SaveImage)
        {
            // The Command carries the handler, image and menu text, and the ButtonMenuItem built
            // from it takes them over. UpdateKeyBindingTexts later sets this item's text to
            // "New..." plus a suffix.
            Command newFileCommand = new Command(NewFileUnknown);
            newFileCommand.Image = ImageAndFontBase.SymbolLeistenImages["NewDocument"];
            newFileCommand.MenuText = "New";
            newFileMenuItem = new ButtonMenuItem(newFileCommand);
            openFileMenuItem = new ButtonMenuItem(FileOpenDialog) { Text = "Open...", Image = ImageAndFontBase.SymbolLeistenImages["OpenFile"] };
            saveFileMenuItem = new ButtonMenuItem(ProjectSaveFile) { Text = "Save", Image = ImageAndFontBase.SymbolLeistenImages["save"] };
            saveFileAsMenuItem = new ButtonMenuItem(ProjectSaveAsFile) { Text = "Save As...", Image = ImageAndFontBase.SymbolLeistenImages["save"] };
            saveAllFilesMenuItem = new ButtonMenuItem(ProjectSaveAllFiles) { Text = "Save All", Image = ImageAndFontBase.SymbolLeistenImages["SaveAll"] };
            // Close File starts without its shortcut suffix. The suffix appears only after
            // UpdateKeyBindingTexts runs.
            closeFileMenuItem = new ButtonMenuItem(CloseFileFromMenu) { Text = "Close File", Image = null };
            // Gets no handler because it only serves as the parent of the Close All submenu filled
            // below. The Options item has the same role.
            ButtonMenuItem closeAllMenuItem = new ButtonMenuItem { Text = "Close All..." };
            closeAllFilesMenuItem = new ButtonMenuItem(CloseAllFilesFromMenu) { Text = "Close All Files", Image = null };
            ButtonMenuItem closeAllGmsFilesMenuItem = new ButtonMenuItem(CloseAllGMSFilesFromMenu) { Text = "Close All Files in GMS-Manager", Image = null };
            ButtonMenuItem closeAllGdxFilesMenuItem = new ButtonMenuItem(CloseAllGDXFilesFromMenu) { Text = "Close All Files in GDX-Editor", Image = null };
            closeAllFilesButCurrentMenuItem = new ButtonMenuItem(CloseAllFilesButCurrentFromMenu) { Text = "Close All Files but current", Image = null };
            ButtonMenuItem optionsMenuItem = new ButtonMenuItem { Text = "Options..." };
            ButtonMenuItem showWelcomeMenuItem = new ButtonMenuItem(EmpfangsFormStartenUndAktuellerFileAnpassenCall) { Text = "Show Welcome Window", Image = null };
            // Created without items; CDHIIFPADOIPOACAAHPKIDKPCNANBMNMBCHH fills it, and this method never calls
            // it, so the submenu stays empty until that is done elsewhere.
            FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI = new ButtonMenuItem { Text = "Choose License Files..." };
            ButtonMenuItem standardSolversMenuItem = new ButtonMenuItem(ChooseStandardSolvers) { Text = "Choose Standard Solvers...", Image = null };
            ButtonMenuItem bratezaSystemFolderMenuItem = new ButtonMenuItem(ChooseBratezaSystemFolderFile) { Text = "Choose BRATEZA system folder and file manually...", Image = null };
            ButtonMenuItem syntaxHighlightingMenuItem = new ButtonMenuItem(ChooseFilesForSyntaxHighlighting) { Text = "Choose files for syntax highlighting...", Image = null };
            ButtonMenuItem keyBindingsMenuItem = new ButtonMenuItem(ChooseKeyBindings) { Text = "Key bindings...", Image = null };
            ButtonMenuItem resetOptionsMenuItem = new ButtonMenuItem(ResetAllOptions) { Text = "Reset all GMS-Manager options", Image = null };
            ButtonMenuItem newProjectMenuItem = new ButtonMenuItem(NewProjectFromMenu) { Text = "New Project...", Image = ImageAndFontBase.SymbolLeistenImages["NewDocument"] };
            ButtonMenuItem openProjectMenuItem = new ButtonMenuItem(OpenProjectFromMenuAuswahl) { Text = "Open Project...", Image = ImageAndFontBase.SymbolLeistenImages["OpenFile"] };
            // Created empty here and filled by the call at the end of this method.
            recentProjectsMenuItem = new ButtonMenuItem { Text = "Recent Projects" };
            ButtonMenuItem closeProjectMenuItem = new ButtonMenuItem(ProjectClose) { Text = "Close Project", Image = null };
            // Sets the Options submenu order, with separators that group the welcome and editor
            // settings, then the solver and system-folder settings, then the reset item.
            optionsMenuItem.Items.AddRange(new MenuItem[] { showWelcomeMenuItem, FKIEMHOLEECGNAKNKIEDHJEHBHBJOEMCJHLI, syntaxHighlightingMenuItem, keyBindingsMenuItem, new SeparatorMenuItem(), standardSolversMenuItem, bratezaSystemFolderMenuItem, new SeparatorMenuItem(), resetOptionsMenuItem });
            closeAllMenuItem.Items.AddRange(new ButtonMenuItem[] { closeAllFilesMenuItem, closeAllGmsFilesMenuItem, closeAllGdxFilesMenuItem, closeAllFilesButCurrentMenuItem });
            // The handler is wrapped in a new delegate over its Invoke method and passed like the
            // other handlers.
            ButtonMenuItem closeApplicationMenuItem = new ButtonMenuItem(new EventHandler<EventArgs>(CloseGMSManager.Invoke)) { Text = "Close GMS-Manager", Image = null };
            KOCPJCCOPIMLMCJOKHILHNMNLLFIDDEHGKPL.Items.Clear();
            // The "Save Image As..." item is not kept in a field, so UpdateKeyBindingTexts never
            // adds a suffix to it.
            KOCPJCCOPIMLMCJOKHILHNMNLLFIDDEHGKPL.Items.AddRange(new MenuItem[] { newFileMenuItem, openFileMenuItem, saveFileMenuItem, saveFileAsMenuItem, saveAllFilesMenuItem, new ButtonMenuItem(SaveImage) { Text = "Save Image As..." },
            new SeparatorMenuItem(), closeFileMenuItem, closeAllMenuItem, optionsMenuItem, new SeparatorMenuItem(), newProjectMenuItem, openProjectMenuItem, recentProjectsMenuItem, closeProjectMenuItem, new SeparatorMenuItem(), closeApplicationMenuItem });
            // Must follow the assignment of recentProjectsMenuItem above, because that method
            // clears and fills this field.
            CEGMADJMCCLGHDIBGECGEFMEIBFKNICKHAAE(LetzteProjektDateien, OpenProjectFromMenuSelected);
        }


        /// <summary>
        /// Adds to GFHKJANIIDHIJFEBMGKMMBFPCNIIMNHANMPK without clearing it first, so a second call would repeat the items; it
        /// also assigns the item fields that UpdateKeyBindingTexts needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BCBBGBNLFLOOHJFCOALEHJDEFJMHMNOBPLEG(EventHandler<EventArgs> UndoClick, EventHandler<EventArgs> RedoClick, EventHandler<EventArgs> CopyText, EventHandler<EventArgs> CutText, EventHandler<EventArgs> PasteText)
        {
            // Undo starts disabled, and nothing in this class enables it.
            MENCMNBEFCMBOEPFPBLMCBELFFABLHEFOKNC = new ButtonMenuItem(UndoClick) { Text = "Undo (Ctrl + Z)", Image = ImageAndFontBase.SymbolLeistenImages["Edit_Undo"] };
            MENCMNBEFCMBOEPFPBLMCBELFFABLHEFOKNC.Enabled = false;
            // Redo also starts disabled, and its fixed "(Ctrl + Shift + Z)" text stays until
            // UpdateKeyBindingTexts replaces it.
            MGDANGBKCDDHBDAGHPCFDDEHHJMGFKFJKPPN = new ButtonMenuItem(RedoClick) { Text = "Redo (Ctrl + Shift + Z)", Image = ImageAndFontBase.SymbolLeistenImages["Edit_Redo"] };
            MGDANGBKCDDHBDAGHPCFDDEHHJMGFKFJKPPN.Enabled = false;
            // Copy, Cut and Paste take their images from ToolTipImages, while Undo and Redo use
            // SymbolLeistenImages.
            copyMenuItem = new ButtonMenuItem(CopyText) { Text = "Copy", Image = ImageAndFontBase.ToolTipImages["Copy"] };
            cutMenuItem = new ButtonMenuItem(CutText) { Text = "Cut", Image = ImageAndFontBase.ToolTipImages["Cut"] };
            pasteMenuItem = new ButtonMenuItem(PasteText) { Text = "Paste", Image = ImageAndFontBase.ToolTipImages["Paste"] };
            // Sets the Edit menu order to Undo, Redo, Copy, Cut, Paste, with no separators between
            // them.
            GFHKJANIIDHIJFEBMGKMMBFPCNIIMNHANMPK.Items.AddRange(new ButtonMenuItem[] { MENCMNBEFCMBOEPFPBLMCBELFFABLHEFOKNC, MGDANGBKCDDHBDAGHPCFDDEHHJMGFKFJKPPN, copyMenuItem, cutMenuItem, pasteMenuItem });
        }




    }
}
