namespace AppShell {
    internal partial class FileController {
       
        internal MainForm context => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal ZALTARIA.GdxWorkspace dataView;
        internal WorkspaceCore.Workspace settings;
        private GmsManager.ErrorType errorType;
        internal bool isInitialized;

        internal bool isGdxInput;
        internal string modelName;
        internal string modelPath;
        internal string workingDirectory;
        internal string inputFile;
        internal string outputFile;
        internal string listingFile;
        internal string logFile;
        internal string parameters;
        internal string scenarioName;
        internal string resultFile;
        internal string statusText;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OnLocateBratezaSystem(
		object sender, 
		System.EventArgs args) {
    try
    {
        GmsManagerPrepare.Dialogs.FolderChooser finder = new GmsManagerPrepare.Dialogs.FolderChooser();
        string f = GmsManager.Base.sysDir;
        finder.ChooseFolder(
        context, 
		ref f, 
		true);
        // A null folder means no installation was found; the run cannot continue, so the error is
        // reported as critical.
        if(f!=null)
        GmsManager.Base.sysDir = f;
        else
        {
            ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: BRATEZA system not found. Please install brateza and restart.", GmsManager.Severity.critical, true);
            return;
        }
        // File system 0 needs the ".exe" suffix; any other value uses the bare executable name.
        GmsManager.Base.bratezaSystemPfad = System.IO.Path.Combine(f, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "brateza.exe" : "brateza");
    }
    catch(System.Exception ex)
    {
        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 16000", GmsManager.Severity.Normal, true);
    }
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PadWithZeros(object value, int length) {
            // Prepends one '0' per pass until the length is reached, e.g. "7" with length 3 gives
            // "007"; a value already that long or longer comes back unchanged. The value must be a
            // string or the cast throws.
            for (; ((string)value).Length < length; value = string.Concat(0, value)) {
            }
            return (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ChangeWorkingDirectory(string directory) {
            // The result is discarded; the call only makes an invalid path throw before any folder
            // is created.
            System.IO.Path.GetFullPath(directory);
            if (!OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() || !System.IO.Directory.Exists(directory)) {
                try {
                    System.IO.Directory.CreateDirectory(directory);
                } catch (System.Exception exception1) {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception1, "Error changing working directory", GmsManager.Severity.critical, false);
                }
            }
            // Runs even when creation failed, so an exception here follows the logged error.
            System.IO.Directory.SetCurrentDirectory(directory);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool CopyModelFile(string source, string target) {
            // Retries only while the source still exists; the loop ends on a successful copy or
            // when either check below returns false.
            while (System.IO.File.Exists(System.IO.Path.Combine(new string[] {
                source
            }))) {
                string directory = System.IO.Path.GetDirectoryName(target);
                if (EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()) 
                return false;
                if (!System.IO.Directory.Exists(directory)) {
                    System.IO.Directory.CreateDirectory(directory);
                }
                if (PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(context, source, target)) {
                    return true;
                }
                if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()) 
                return false;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PrepareFileCopy(
        string workingDirectory, 
		string sourceFile, 
        ref GmsManager.ErrorType error, 
        out string targetFile, 
        out GmsManager.WarningNoUpdateBecauseOfPathNameEnum warning) {
    string targetDirectory;
    
    warning = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.None;
    targetFile = "";
    if (!OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
        return;
    
    string sourceDirectory = System.IO.Path.GetDirectoryName(sourceFile);
    
    if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
    {
        // Non-zero file system: the leading character of the source folder is replaced by "_", so
        // an absolute path becomes a relative folder under the working directory.
        targetDirectory = string.Concat(
        "_", 
		sourceDirectory.Substring(1));
    }
    else if (workingDirectory[0] == sourceFile[0])
    {
        // Same drive as the working directory: dropping the first three characters (drive letter,
        // colon, separator) leaves the source folder as a relative path under the working
        // directory.
        targetDirectory = sourceDirectory.Substring(3);
    }
    else
    {
		string replacement = GmsManager.Base.ReplacementForOtherDirectory;
		char drive = sourceFile[0];
		// Other drive: the drive letter is kept after the replacement prefix so folders from
		// different drives do not collide, e.g. "D:\m\x" becomes the prefix, then "D", then
		// "\m\x".
		targetDirectory = string.Concat(replacement, drive.ToString(), sourceDirectory.Substring(2));
        warning = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.DifferentHardDrive;
    }
    
    // An empty target folder means the source had no folder part beyond the root, so the file goes
    // straight into the working directory.
    if (targetDirectory != "")
    {
        if (!System.IO.Directory.Exists(targetDirectory))
        {
            System.IO.Directory.CreateDirectory(targetDirectory);
        }
		char separator = System.IO.Path.DirectorySeparatorChar;
		targetFile = string.Concat(targetDirectory, separator.ToString(), System.IO.Path.GetFileName(sourceFile));
    }
    else
    {
        targetFile = System.IO.Path.GetFileName(sourceFile);
    }
    
    // Without an earlier error the file is copied every time; after an error it is copied only
    // when the target is missing, and the error is then reset.
    if (error == GmsManager.ErrorType.none)
    {
        PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(
        context, 
		sourceFile, 
		targetFile);
        return;
    }
    
    if (System.IO.File.Exists(targetFile))
        return;
    
    PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(
    context, 
	sourceFile, 
	targetFile);
    error = GmsManager.ErrorType.none;
    
    if (!OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
    {
        System.IO.Directory.CreateDirectory(targetDirectory);
		char separator = System.IO.Path.DirectorySeparatorChar;
		targetFile = string.Concat(targetDirectory, separator.ToString(), System.IO.Path.GetFileName(sourceFile));
        PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(
        context, 
		sourceFile, 
		targetFile);
    }
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool LoadGdx(
		ZALTARIA.GdxPage worker, 
		string gdxFile, 
		string c, 
		GmsManager.GdxSpeicherArt storageType) {
        string gdxPath = gdxFile;
        
        if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
        {
            // The data is read from a "~" copy beside the original, e.g. "res.gdx" becomes
            // "res~.gdx", so the original file is never opened here.
            gdxPath = System.IO.Path.Combine(
            System.IO.Path.GetDirectoryName(gdxPath), 
            string.Concat(System.IO.Path.GetFileNameWithoutExtension(gdxPath), "~.gdx"));
            
            if (!PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(
            context, 
			gdxPath))
                return false;
            
            if (worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                return true;
            
            System.ComponentModel.DoWorkEventArgs workArgs = new System.ComponentModel.DoWorkEventArgs(new object[] {
                worker,
                c,
                gdxPath,
                storageType
            });
            // The work handler is called directly on this thread, skipped while the background
            // worker is busy; the completion handler still runs with whatever result the arguments
            // hold.
            if (!worker.AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.IsBusy)
            {
                worker.APMPLMNLNGFPGLKFKAEMIEBOBKBFEDPNJJLJ(null, workArgs);
            }
            worker.BOLIBGNBHJODNAPAFONBPHELGALMPLJFNBGK(
            null, 
            new System.ComponentModel.RunWorkerCompletedEventArgs(workArgs.Result, null, workArgs.Cancel));
            
            // Messages gathered during the load are appended to the collected list before the
            // per-run list is replaced.
            if (worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD != null)
            {
                worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(
                worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
            }
        }
        else
        {
            // In this branch the message list is assumed non-null; AddRange throws on null.
            worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(
            worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
        }
        
        // A fresh list plus the current count marks where the next run's messages begin.
        worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD = new System.Collections.Generic.List<string>();
        worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA = worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count;
        return true;
	}
}
}
