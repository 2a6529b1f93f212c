using System;
using System.IO;
using System.Linq;
using Eto.Forms;

namespace AppShell
{
    internal partial class FileController
    {
        /// <summary>
        /// Decides per file whether to open it with highlighting (Yes), without it (No), or stop
        /// asking (AllYes/AllNo), and returns the last decision made.
        /// </summary>
        internal GmsManager.YesNoAllCancel PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(string[] fileNames, bool askForHighlighting)
        {
            GmsManager.YesNoAllCancel result = GmsManager.YesNoAllCancel.Cancel;
            int count = fileNames.Length;
            int index = 0;
            foreach (string text in fileNames)
            {
                CompileResults.CompileFileInfo openFile = null;
                // Once an "all" answer is given, the remaining files skip every check and reuse
                // that answer, so openFile stays null for them.
                if (result != GmsManager.YesNoAllCancel.AllYes && result != GmsManager.YesNoAllCancel.AllNo)
                {
                    // A .gdx file is never offered highlighting; it always goes down the No path.
                    if (text.ToLower().EndsWith(".gdx"))
                    {
                        result = GmsManager.YesNoAllCancel.No;
                    }
                    else
                    {
                        openFile = WorkspaceCore.Workspace.MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, text);
                        // The dialog is only shown for files that are neither found by the lookup
                        // nor already keyed in the collection.
                        bool notInProject = openFile == null && !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(text);
                        // The non-short-circuit & is harmless here because both operands are plain
                        // booleans with no side effects.
                        if (notInProject & askForHighlighting)
                        {
                            string extension = Path.GetExtension(text);
                            // An extension outside the highlighting list skips the dialog and is
                            // handled as No without asking.
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(extension))
                            {
                                result = GmsManager.YesNoAllCancel.No;
                            }
                            else
                            {
                                // The last argument is true only when several files were picked,
                                // so the dialog can offer the "all" choices.
                                ProjectCreator.MessageBoxAddToProject dialog = new ProjectCreator.MessageBoxAddToProject(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, text, fileNames.Length > 1);
                                dialog.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
                                result = dialog.Choice;
                            }
                        }
                        else
                        {
                            // Files that skip the dialog get Yes only when the lookup found them,
                            // so the Yes branch can use openFile.
                            result = openFile == null ? GmsManager.YesNoAllCancel.No : GmsManager.YesNoAllCancel.Yes;
                        }
                    }
                }

                // Only the final file is flagged, so per-file work can defer whatever it does for
                // the last one.
                bool isLast = index == count - 1;
                switch (result)
                {
                    case GmsManager.YesNoAllCancel.Yes:
                    case GmsManager.YesNoAllCancel.AllYes:
                        if (openFile != null)
                        {
                            INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(text, openFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, isLast, false, GmsManager.ErrorType.none);
                        }
                        else
                        {
                            MECPJNCDEELKBGHNKLIMFLOLLDHEAHBJLLKJ(text, isLast, false, GmsManager.ErrorType.none);
                        }
                        break;
                    case GmsManager.YesNoAllCancel.Cancel:
                        // A cancelled dialog turns into AllYes, so every later file takes the Yes
                        // branch without further prompts; the cancelled file itself is not handed
                        // on.
                        result = GmsManager.YesNoAllCancel.AllYes;
                        break;
                    case GmsManager.YesNoAllCancel.No:
                    case GmsManager.YesNoAllCancel.AllNo:
                        OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(text, isLast, false, GmsManager.ErrorType.none);
                        break;
                }
                index++;
            }
            // Runs once after the loop, also for an empty array, in which case Cancel is returned.
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
            return result;
        }

        internal void NPHBDFOMDOCONHLAOAEBBGEGFOKONBEJKKAF(object sender, EventArgs e)
        {
            try
            {
                // Without a project file there is nothing to add to, so the user is told and no
                // dialog opens.
                if (string.IsNullOrEmpty(AKHEFOLIACHLIEHLHPEGLAKEHGBDHJILBOAK))
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: Please create a project file before adding a gms-file.", GmsManager.Severity.critical, true);
                    return;
                }

                // On Linux the working directory is switched before the dialog and put back
                // afterwards.
                string currentDirectory = Directory.GetCurrentDirectory();
                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                {
                    FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(string.IsNullOrEmpty(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF) ? MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN : Path.GetDirectoryName(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF));
                }

                OpenFileDialog openFileToAddToProject = new OpenFileDialog();
                openFileToAddToProject.MultiSelect = true;
                string projectPath = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                if (projectPath != null && File.Exists(projectPath))
                {
                    openFileToAddToProject.Directory = new Uri(Path.GetDirectoryName(projectPath));
                }
                openFileToAddToProject.Filters.Add(new FileFilter("Typical extensions", new string[] { "gms", "gdx", "txt", "csv", "log", "lst" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.gms", new string[] { "*.gms" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.gdx", new string[] { "*.gdx" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.txt", new string[] { "*.txt" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.csv", new string[] { "*.csv" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.log", new string[] { "*.log" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.lst", new string[] { "*.lst" }));
                openFileToAddToProject.Filters.Add(new FileFilter("*.*", new string[] { "*.*" }));

                // Starts as Cancel, so nothing is added if the UI call never sets it.
                DialogResult dialogResult = DialogResult.Cancel;
                GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () =>
                {
                    dialogResult = openFileToAddToProject.ShowDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
                });

                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                {
                    FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(currentDirectory);
                }

                if (dialogResult == DialogResult.OK)
                {
                    PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(openFileToAddToProject.FileNames.ToArray(), true);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including one in the dialog, is logged as critical instead of
                // being rethrown.
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to open the file", GmsManager.Severity.critical, true);
            }
        }
    }
}
