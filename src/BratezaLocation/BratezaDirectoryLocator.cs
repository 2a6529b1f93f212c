/*
 * Finds the brateza installation directory, either automatically or through a dialog, and then
 * sets the compile mode that skips $call statements to match what that installation supports.
 * LocateBratezaDirectory searches on its own: the registry on Windows, otherwise PATH and then
 * LD_LIBRARY_PATH or DYLD_LIBRARY_PATH. ChooseFolder asks the user instead through
 * SelectBratezaDirectory. Both store the result in the caller's ref string first, then call
 * BratezaVersionCheck.CheckMultipassPossible, and then go to EnableSkipCall or DisableSkipCall.
 * Those two share the static instantCompileMode and the skip-call radio buttons on the form, which
 * are reached only after HasCompileMenu has checked the chain of members for null.
 */
namespace GmsManagerPrepare.Dialogs {
    using System;
    using Eto.Forms;
    using GmsManager;
    using Microsoft.Win32;
    using System.Runtime.CompilerServices;
    using System.IO;
    
    
    internal partial class FolderChooser {
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool IsBratezaExecutable(string path) {
            if (path == null) {
                return false;
            }
            return Path.GetFileName(path) == ((Base.FileSystem == FileSystemEnum.Windows) ? "brateza.exe" : "brateza");
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string SelectBratezaDirectory(AppShell.MainForm form) {
            if (Base.FileSystem == FileSystemEnum.Windows) {
                // On Windows the user picks the executable itself, and its parent folder is
                // returned; other systems pick a folder, which must contain a file named
                // "brateza".
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filters.Add(new FileFilter("brateza.exe", new string[] {
                        "brateza.exe"}));
                fileDialog.CheckFileExists = true;
                if (fileDialog.ShowDialog(form) != DialogResult.OK) {
                    return null;
                }
                if (!File.Exists(fileDialog.FileName)) {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, ("The selected path\r\n" + (Path.GetDirectoryName(fileDialog.FileName) + ("\r\ndoes not contain the file " + ((Base.FileSystem == FileSystemEnum.Windows) ? "brateza.exe" : "brateza") + ".\r\n\r\n Please choose the brateza installation folder."))), Severity.critical, true);
                    return null;
                }
                return Path.GetDirectoryName(fileDialog.FileName);
            }
            SelectFolderDialog folderDialog = new SelectFolderDialog();
            if (folderDialog.ShowDialog(form) != DialogResult.OK) {
                return null;
            }
            if (!Directory.Exists(folderDialog.Directory) || !File.Exists(Path.Combine(folderDialog.Directory, (Base.FileSystem == FileSystemEnum.Windows) ? "brateza.exe" : "brateza"))) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, ("The selected path\r\n" + (folderDialog.Directory + ("\r\ndoes not contain the file " + ((Base.FileSystem == FileSystemEnum.Windows) ? "brateza.exe" : "brateza") + ".\r\n\r\n Please choose the brateza installation folder."))), Severity.critical, true);
                return null;
            }
            return folderDialog.Directory;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal ErrorType ChooseFolder(AppShell.MainForm form, ref string directory, bool checkVersion) {
            try {
                string selected = SelectBratezaDirectory(form);
                if (selected == null) {
                    return ErrorType.none;
                }
                directory = selected;
                // With checkVersion false the caller gets the new path, but the compile mode and
                // the radio buttons are left unchanged.
                if (!checkVersion) {
                    return ErrorType.none;
                }
                if (GmsManagerPrepare.BratezaVersionCheck.CheckMultipassPossible(form, directory)) {
                    EnableSkipCall(form, true);
                }
                else {
                    // The info text is shown only if skip-call is currently checked, which is the
                    // case where DisableSkipCall below will switch the user's choice away.
                    if (HasCompileMenu(form) && form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Checked) {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Info: The BRATEZA system you selected, is not the most recent.\r\nNewer versions (24.6.1 or above) can use multipass = 2.\r\nGMS-Manager can still be used perfectly.\r\nBut during it updates errors automatically,\r\nmultipass = 2 allows the GMS-Manager to ignore $call-statements.\r\nIf you like to use this advantage, please update your brateza system to 24.6.1 or higher.", Severity.critical, true);
                    }
                    DisableSkipCall(form);
                }
            }
            catch (Exception ex) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error defining BRATEZA system directory", Severity.critical, true);
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }
        
        private bool HasCompileMenu(AppShell.MainForm form) {
            // Short-circuit evaluation lets each level be tested only after its parent is known to
            // be non-null; every radio-button access in this class depends on this guard.
            return form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null
                && form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null
                && form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA != null;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UpdateSkipCallToolItem(AppShell.MainForm form) {
            if (!HasCompileMenu(form)) {
                return;
            }
            // Redraws the option button so it reflects its enabled and checked state.
            form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Invalidate();
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DisableSkipCall(AppShell.MainForm form) {
            UpdateSkipCallToolItem(form);
            if (!HasCompileMenu(form) || !form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Enabled) {
                GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileMitCall;
                return;
            }
            if (form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Checked) {
                // PerformClick raises the other button's click so its handlers run, instead of
                // setting Checked directly.
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileMitCallRadioButton.PerformClick();
            }
            form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Text = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.ohneCallCaption;
            form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Enabled = false;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void EnableSkipCall(AppShell.MainForm form, bool notify) {
            UpdateSkipCallToolItem(form);
            // Taken before any change, so the message below appears only when the mode was not
            // already CompileOhneCall.
            bool wasActive = GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == InstantCompileMode.CompileOhneCall;
            if (HasCompileMenu(form) && !form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Enabled) {
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Enabled = true;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.PerformClick();
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Text = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.ohneCallCaptionSupported;
            }
            else {
                // Reached when there is no compile menu, or when the button is already enabled, so
                // no click happens and the mode is set directly.
                GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            }
            if (notify && !wasActive) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Info: The default compile option is activated now.\r\nThe program will compile automatically after typing, but $Call-Statements will only be executed when you run the BRATEZA-job.", Severity.critical, true);
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private ErrorType FindBratezaDirectoryOnUnix(AppShell.MainForm form, ref string directory) {
            string libraryDirectory = null;
            string[] directories = new string[0];
            if (Environment.GetEnvironmentVariable("PATH") != null) {
                directories = Environment.GetEnvironmentVariable("PATH").Split(new char[] {
                            ':'});
                for (int index = 0; index < directories.Length; index++) {
                    // Entries are joined with the separator: PATH "/usr/bin:/opt/brateza" checks
                    // "/usr/bin/brateza" and then "/opt/brateza/brateza".
                    if (File.Exists(directories[index] + Path.DirectorySeparatorChar + "brateza")) {
                        directory = directories[index];
                        break;
                    }
                }
                // A hit in PATH ends the search, so the library-path variables are only consulted
                // when no brateza executable is on PATH.
                if (!string.IsNullOrEmpty(directory)) {
                    return ErrorType.none;
                }
            }
            // If the matching variable is unset, directories still holds the PATH entries that
            // already failed, so the loop below finds nothing.
            if (directory == null && Base.FileSystem == FileSystemEnum.Linux) {
                string libraryPath = Environment.GetEnvironmentVariable("LD_LIBRARY_PATH");
                if (libraryPath != null) {
                    directories = libraryPath.Split(new char[] {
                                ':'});
                }
            }
            else if (Base.FileSystem == FileSystemEnum.OS) {
                string libraryPath = Environment.GetEnvironmentVariable("DYLD_LIBRARY_PATH");
                if (libraryPath != null) {
                    directories = libraryPath.Split(new char[] {
                                ':'});
                }
            }
            // The first entry holding a brateza file wins. The order of the variable decides between
            // several installations.
            for (int index = 0; index < directories.Length; index++) {
                if (File.Exists(directories[index] + Path.DirectorySeparatorChar + "brateza")) {
                    libraryDirectory = directories[index];
                    break;
                }
            }
            if (libraryDirectory == null) {
                return ErrorType.none;
            }
            if (string.Compare(Path.GetFullPath(libraryDirectory), Path.GetFullPath(libraryDirectory), true) != 0) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, ("Warning: Found BRATEZA system directory " + (Path.GetFullPath(libraryDirectory) + (" in PATH and a different one in (DY)LD_LIBRARY_PATH " + (Path.GetFullPath(libraryDirectory) + "). The latter is ignored.")))), Severity.critical, true);
                return ErrorType.none;
            }
            // Reached only when PATH gave no hit, so this is the single source of the result.
            directory = libraryDirectory;
            return ErrorType.none;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private ErrorType FindBratezaDirectoryInRegistry(AppShell.MainForm form, ref string directory) {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("brateza.location");
            if (key == null) {
                key = Registry.ClassesRoot.OpenSubKey("brateza.location");
            }
            if (key != null) {
                // If the key exists without this value, GetValue returns null and ToString throws;
                // LocateBratezaDirectory catches that and clears directory.
                directory = key.GetValue("").ToString();
            }
            return ErrorType.none;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal ErrorType LocateBratezaDirectory(AppShell.MainForm form, ref string directory) {
            try {
                if ((Base.FileSystem == FileSystemEnum.Windows)) {
                    FindBratezaDirectoryInRegistry(form, ref directory);
                }
                else {
                    FindBratezaDirectoryOnUnix(form, ref directory);
                }
            }
            catch (Exception ) {
                directory = null;
            }
            if ((directory == null)) {
                return ErrorType.none;
            }
            // A supported version turns skip-call on without a message; otherwise the found path
            // is shown only if skip-call was checked, and the mode is then forced to
            // CompileMitCall.
            if (GmsManagerPrepare.BratezaVersionCheck.CheckMultipassPossible(form, directory)) {
                EnableSkipCall(form, false);
                return ErrorType.none;
            }
            string foundDirectory = directory;
            if (HasCompileMenu(form) && form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.compileOhneCallRadioButton.Checked) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, ("The BRATEZA system could be found automatically:\r\n(" + (foundDirectory + ")\r\n\r\nInfo: This version is not the most recent. Newer versions (24.6.1 or above) can use multipass = 2.\r\nGMS-Manager can still be used perfectly.\r\nBut during it updates errors automatically,\r\nmultipass = 2 allows the GMS-Manager to ignore $call-statements.\r\nIf you like to use this advantage, please update your brateza system to 24.6.1 or higher.")), Severity.critical, true);
            }
            DisableSkipCall(form);
            return ErrorType.none;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public FolderChooser() {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
    }
}
