using System;
using System.IO;
using Eto.Forms;
using GmsManager;
using NewFileDialog = Eto.Forms.SaveFileDialog;

namespace AppShell
{
  internal partial class FileController
  {
    /* Create or open a GMS Manager Project file.
     */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal string ShowProjectFileDialog(bool createProject,
                                          bool onlyReturnFileName)
    {
      // When this flag is set, no dialog is shown and the method returns null.
      if (NOKBKOLNKAMBDIAHJPLLLLAAOADDIGKBGMGB)
        return null;

      // Stays null until a dialog runs. On a cancelled dialog the method returns null before this
      // name is used.
      string newProjectFileName = null;

      // get project directory
      string project_directory;
      if (PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI != null)
        project_directory = PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI;
      else
        project_directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GMS-Manager");
      Directory.CreateDirectory(project_directory);

      /* Remember the Current Directory */
      string original_directory = project_directory;
      try
      {
        // Falls back to the project directory when the current directory cannot be read, so the
        // restore below always has a path to change to.
        original_directory = Directory.GetCurrentDirectory();
      }
      catch (System.Exception)
      { }

      // The working directory is changed only on Linux. Every path out of the dialog code passes
      // the matching restore below, before any early return.
      if (GmsManager.Base.FileSystem == FileSystemEnum.Linux)
      {
        /* Change to the Project Directory */
        FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(project_directory);
      }

      // Starts as Cancel so that, if the UI call never runs the dialog, the result is treated as
      // cancelled.
      DialogResult result = DialogResult.Cancel;
      if (createProject)
      {
        /* Create Project Dialog */
        NHOELJIHIKILOJBOODKMDMOGACADODJEALNJ(project_directory, "Project", ".gmp", out newProjectFileName);
        NewFileDialog newProjectDialog = new NewFileDialog();
        newProjectDialog.Filters.Add(new FileFilter("*.gmp", "*.gmp"));
        newProjectDialog.Directory = new System.Uri(project_directory);
        newProjectDialog.CheckFileExists = false;
        newProjectDialog.FileName = Path.GetFileName(newProjectFileName);
        if (createProject)
          newProjectDialog.Title = "Create GMS Manager Project";
        else
          newProjectDialog.Title = "Create or open GMS Manager Project";

        /* ^^^ RUN THIS CODE ON USERS INTERFACE THREAD  ^^^ */
        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() =>
        {
          // The dialog must run on the UI thread. The result is written from inside the action and
          // read only after SyncWithUI returns.
          result = newProjectDialog.ShowDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
        }));
        newProjectFileName = newProjectDialog.FileName;
      }
      else
      {
        /* Open Project File Dialog */
        OpenFileDialog openProjectDialog = new OpenFileDialog();
        openProjectDialog.Filters.Add(new FileFilter("*.gmp", "*.gmp"));
        openProjectDialog.Directory = new System.Uri(project_directory);
        openProjectDialog.CheckFileExists = false;
        openProjectDialog.Title = "Open GMS Manager Project";

        /* ^^^ RUN THIS CODE ON USERS INTERFACE THREAD  ^^^ */
        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() =>
        {
          result = openProjectDialog.ShowDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
        }));
        newProjectFileName = openProjectDialog.FileName;
      }

      if (GmsManager.Base.FileSystem == FileSystemEnum.Linux)
      {
        /* Change back to the original directory */
        FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(original_directory);
      }

      // Cancel or close returns null, which can't be told apart from a finished load.
      if (result != DialogResult.OK)
        return null;
      // In this mode nothing is loaded and no existing file is asked about; the caller gets the
      // raw path.
      if (onlyReturnFileName)
        return newProjectFileName;

      // Yes is the default so that opening an existing file, or creating a file that does not
      // exist yet, goes straight to loading without asking.
      result = DialogResult.Yes;
      // The question is asked only when creating, and only when the file already exists on disk.
      if (createProject && File.Exists(newProjectFileName))
      {
        /* Ask to Accept Using Existing File */
        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() =>
        {
          result = MessageBox.Show(
              DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,
              "YES = Use Existing System File,\r\nNO = Select a Different File,\r\nCANCEL = Cancel Operation",
              "Existing System File Selected\r\n\"" +
              newProjectFileName + "\"",
              MessageBoxButtons.YesNoCancel,
              MessageBoxType.Question);
        }));
      }

      // The answer is copied after the prompt so both branches below test one value: Yes loads the
      // file, No shows the dialog again to select a different file, and Cancel or any other result
      // does nothing and returns null.
      DialogResult answer = result;
      if (answer == DialogResult.Yes)
      {
        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
        // When the CloseProject call returns false, nothing is created or loaded and the chosen
        // name is returned instead of null, so the caller can tell that no project was loaded.
        if (!NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, GmsManager.CloseProjectType.CloseProject, false, null))
          return newProjectFileName;

        /* load the .gmp */
        if (!File.Exists(newProjectFileName))
          File.Create(newProjectFileName).Close();
        // The name is passed by ref, so the remembered directory below comes from the name as it
        // stands after loading.
        LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref newProjectFileName);
        // Storing the directory makes the next create or open dialog start where this project was
        // loaded.
        PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = Path.GetDirectoryName(newProjectFileName);
        return null;
      }
      if (answer == DialogResult.No)
      {
        // No leaves the current project open and lets the user select a different file.
        return ShowProjectFileDialog(createProject, onlyReturnFileName);
      }
      return null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void MDGMDKLIOBABLHCFAMCKDDMIKJDHLABBPDJK(object sender,
                                            EventArgs e)
    {
      try
      {
        /* Bind Keys and Layout */
        KeyBindingSettings.KeyBindingsForm keyBindingsForm = new
        KeyBindingSettings.KeyBindingsForm(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
        // Shown without a modal owner, so the menu handler returns at once.
        keyBindingsForm.Show();
      }
      catch (Exception ex)
      {
        // Any failure is reported as critical here instead of escaping the click handler.
        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to define the key bindings", GmsManager.Severity.critical, true);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void MPBBGJHEPLICCIOJJOAHMMIDKLLJFDABDPOP(object sender,
                                           EventArgs e)
    {
      try
      {
        /* Show create file dialog */
        ShowProjectFileDialog(true, false);
        // The main form is raised after the dialog closes, whether or not a project was loaded.
        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BringToFront();
      }
      catch (Exception ex)
      {
        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to create the new project file", GmsManager.Severity.critical, true);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void LLPOKBOIFMEKECHGNIJNHFBKDLIGGPGNCNEP(object sender,
                                            EventArgs e)
    {
      try
      {
        // Remember the Current Directory
        String original_directory = Directory.GetCurrentDirectory();

        // The dialog starts in the last opened project's folder, or in the default folder when no
        // project file name is set.
        if (GmsManager.Base.FileSystem == FileSystemEnum.Linux)
          /* Change to the Project Directory */
          FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(
              string.IsNullOrEmpty(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF) ?
                  MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN :
                  Path.GetDirectoryName(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF));

        /* Open Project File Dialog */
        OpenFileDialog openProjectDialog = new OpenFileDialog();
        openProjectDialog.Title = "Open project file (*.gmp)...";
        openProjectDialog.Filters.Add(new FileFilter("*.gmp", "*.gmp"));
        openProjectDialog.MultiSelect = false;

        DialogResult dialogResult = DialogResult.Cancel;
        /* ^^^ RUN THIS CODE ON USERS INTERFACE THREAD  ^^^ */
        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(() =>
        {
          dialogResult = openProjectDialog.ShowDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
        }));
        // The file name is read before the working directory is restored and before the result is
        // checked; it is used only when the result is OK.
        String projectFileName = openProjectDialog.FileName;

        if (GmsManager.Base.FileSystem == FileSystemEnum.Linux)
        {
          /* Change back to the original directory */
          FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(original_directory);
        }

        if (dialogResult != DialogResult.OK)
          return;

        // Runs before the CloseProject call in every load path of this menu.
        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
        // The file is loaded only when the close call returns true.
        if (NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, GmsManager.CloseProjectType.CloseProject, false, null))
          LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref projectFileName);
      }
      catch (System.Exception ex)
      {
        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to open the project file", GmsManager.Severity.critical, true);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void APJECLINFEFAJJPLOMAMGAFEJNKMHNOHBFEG(object sender,
                                              EventArgs e)
    {
      try
      {
        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
        // If the close call returns false, the clicked item is not read and nothing is loaded.
        if (!NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true, true, GmsManager.CloseProjectType.CloseProject, false, null))
          return;

        /* Load the project file */
        String recentProjectFileName = ((ButtonMenuItem)sender).Text;
        // The menu item's text is the full project path, so renaming the item's text changes which
        // file opens.
        LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref recentProjectFileName);
      }
      catch (System.Exception ex)
      {
        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "A problem occured when trying to open the project file", GmsManager.Severity.critical, true);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RefreshProjectView(String projectName)
    {
      // The view is looked up by project name. An unknown name makes the dictionary indexer throw
      // before any state is saved.
      var projectView = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[projectName];

      /* save the view state */
      System.Collections.Generic.List<string> savedItems = null;
      // The items are saved only when this flag is false. Otherwise they stay null and are not
      // restored.
      if (!projectView.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
        savedItems = projectView.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.LJAGDCKDDPIDAOFAOGOEOEEKPOJJDHKAMBAP();
      var savedSelection = projectView.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK;
      // The offset is read through a method and written back through another one after the
      // rebuild, rather than through a property.
      var savedOffset = projectView.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO();
      var savedValueA = projectView.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
      var savedValueB = projectView.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
      var savedValueC = projectView.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
      var savedValueD = projectView.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
      var savedValueE = projectView.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;

      if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(projectName))
      {
        _ = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[projectName];
      }
      else if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(projectName)
               && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[projectName].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null
               && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[projectName]
                    .LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
      {
        _ = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[
              LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[projectName]
              .LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD];
      }

      // The rebuild can replace the view object, so the view is looked up again before the saved
      // state is restored.
      projectView.BCIBFBNAHIMPDENDGONNIKNGJFKPOMCKGEAM();

      /* restore the view state */
      projectView = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[projectName];
      // The item list is rebuilt from the saved strings, not reused from the old view.
      if (savedItems != null)
        projectView.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = new TextEditing.ZeilenSpeicher(false, savedItems);
      // The selection is restored before the offset and the other saved values, in the order they
      // were saved.
      projectView.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK = savedSelection;
      projectView.GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(savedOffset);
      projectView.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = savedValueA;
      projectView.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = savedValueB;
      projectView.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = savedValueC;
      projectView.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = savedValueD;
      projectView.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = savedValueE;
    }
  }
}
