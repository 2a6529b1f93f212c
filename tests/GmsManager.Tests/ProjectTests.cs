using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.StandIn;
using AppShell;
using Xunit;

namespace GmsManager.Tests
{
    /// <summary>The running main form, its menu entries and a scratch folder with the stand-in system set.</summary>
    static class MainFormUi
    {
        internal static MainForm Form => (MainForm)TestPlatform.Application.MainForm;

        internal static ButtonMenuItem Item(IEnumerable<MenuItem> items, string text)
        {
            foreach (ButtonMenuItem item in items.OfType<ButtonMenuItem>())
                if ((item.Text == text ? item : Item(item.Items, text)) is ButtonMenuItem found) return found;
            return null;
        }

        internal static void Click(string text) => TestPlatform.Application.Invoke(() => Item(Form.Menu.Items, text).PerformClick());

        internal static string StandInSystem()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "brateza", "brateza"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "brateza");
        }

        internal static string Start()
        {
            TestPlatform.Ensure();
            Base.sysDir = StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            string folder = Path.Combine(Path.GetTempPath(), "gmsproject" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>File dialogs whose title names a project answer the given file; the others are cancelled.</summary>
        internal static void AnswerProjectDialogs(string file)
        {
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (!(dialog is FileDialog fileDialog) || !fileDialog.Title.Contains("roject")) return DialogResult.Cancel;
                fileDialog.FileName = file;
                return DialogResult.Ok;
            };
            DiscardChanges();
        }

        /// <summary>Save prompts for files that other tries left changed are answered No, as a user discarding them.</summary>
        internal static void DiscardChanges() => StandInPlatform.DialogShown = d => { if (d is MessageBoxRootNT prompt) prompt.YesNoAllCanceled = YesNoAllCancel.No; };
    }

    [Collection("Main form")]
    public class ProjectTests
    {
        [Fact]
        public void NewProjectFromTheMenuIsSavedOnCloseAndReopenedFromRecentProjects()
        {
            string project = Path.Combine(MainFormUi.Start(), "New.gmp");
            FileController files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            // the create dialog starts in the folder of the last project, which other tests remove
            files.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = Path.GetDirectoryName(project);
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("New Project...");
                Assert.True(File.Exists(project));
                Assert.Equal(project, files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
                Assert.Equal(project, BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[0]);
                Assert.StartsWith("GMS-Manager - Project File: " + project, MainFormUi.Form.Title);

                MainFormUi.Click("Close Project");
                string settings = Path.Combine(MainFormUi.Form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ControlFolder, "ProjectControl.ini");
                Assert.Contains("LastCalledProjectFiles " + project, File.ReadAllLines(settings));

                string other = Path.Combine(Path.GetDirectoryName(project), "Other.gmp");
                MainFormUi.AnswerProjectDialogs(other);
                MainFormUi.Click("Open Project...");
                Assert.Equal(other, files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);

                MainFormUi.Click(project);
                Assert.Equal(project, files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // A new project on a file that exists already: No to "use the existing file" offers the
        // dialog again, and the project is made from the file chosen there.
        [Fact]
        public void NoToUsingAnExistingFileForANewProjectOffersTheDialogAgain()
        {
            string folder = MainFormUi.Start();
            string existing = Path.Combine(folder, "Old.gmp"), chosen = Path.Combine(folder, "Fresh.gmp");
            File.WriteAllText(existing, "");
            FileController files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            files.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = folder;
            var answers = new Queue<string>(new[] { existing, chosen });
            MainFormUi.DiscardChanges();
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (!(dialog is FileDialog fileDialog) || !fileDialog.Title.Contains("roject") || answers.Count == 0) return DialogResult.Cancel;
                fileDialog.FileName = answers.Dequeue();
                return DialogResult.Ok;
            };
            StandInPlatform.MessageBoxAnswer = (text, caption) => caption.StartsWith("Existing System File Selected") ? DialogResult.No : (DialogResult?)null;
            try
            {
                MainFormUi.Click("New Project...");
                Assert.Empty(answers);
                Assert.Equal(chosen, files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
                Assert.True(File.Exists(chosen));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.MessageBoxAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        [Fact]
        public void CommandLineFilesMakeAProjectThatIsReadBackAndKeepsAnAddedFile()
        {
            string folder = MainFormUi.Start();
            string model = Path.Combine(folder, "m.gms"), added = Path.Combine(folder, "n.gms"), data = Path.Combine(folder, "d.gdx");
            foreach (string file in new[] { model, added, data }) File.WriteAllText(file, "");
            var manager = new ProjectFileManager(MainFormUi.Form);

            manager.CreateProjectFromArguments(new[] { "GmsManager.exe", model, Path.Combine(folder, "missing.gms"), data });
            string project = manager.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
            Assert.Equal(Path.Combine(folder, "Project.gmp"), project);
            Assert.Equal(ErrorType.none, manager.KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(project));
            Assert.Equal(new[] { model }, manager.CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH.Keys);
            Assert.Equal(model, manager.LBBFOBFOICGJGHOGEGIBNLBAIPEIMHIPJDNA);
            Assert.Equal(Eto.Drawing.Colors.Red, manager.OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM[model]);
            Assert.Equal(new[] { data }, manager.CAGKEBCLPILAPHJEIHECDNFBAELBENDCAMNP.Where(line => line != ""));

            var motherFiles = new HashSet<MutterdateiNameUndCommandLineOptionsStruct>
            {
                new MutterdateiNameUndCommandLineOptionsStruct(model, "Red", ""),
                new MutterdateiNameUndCommandLineOptionsStruct(added, "Blue", "lo=3"),
            };
            manager.ONCDCBBEJJIMGNDHNCCADOIPAKEGFPALEJEM(motherFiles, new List<MutterdateiNameUndSubdateiNameStruct>(), new List<MutterdateiNameUndSubdateiNameStruct>(), new List<string> { data });
            Assert.Equal(ErrorType.none, manager.KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(project));
            Assert.Equal("lo=3", manager.CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH[added]);
            Assert.Equal(Eto.Drawing.Colors.Blue, manager.OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM[added]);
        }

        // A file of a folder beside the project's, whose name begins with the project folder's
        // name, opens in a tab that shows its path from the project folder.
        [Fact]
        public void FileOfASiblingFolderWithALongerNameIsShownByItsPathFromTheProject()
        {
            string folder = MainFormUi.Start();
            string model = Path.Combine(folder, "m", "a.gms"), other = Path.Combine(folder, "m2", "b.gms");
            foreach (string file in new[] { model, other })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "");
            }
            FileController files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            string shown = null;
            TestPlatform.Application.Invoke(() =>
            {
                MainFormUi.Form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                string project = MainFormUi.Form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                files.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                files.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { other }, false);
                shown = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[other].KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;
            });
            Assert.Equal(Path.Combine("..", "m2", "b.gms"), shown);
        }

        // The text of the open file, its lines joined by "\n".
        static string Text(FileController files, string file)
        {
            string text = null;
            TestPlatform.Application.Invoke(() => text = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n"));
            return text;
        }

        // A model is edited in its project, and the program ends before the window is
        // closed: the editor's working copy of the edit stays in the project's recovery folder
        // (here put back after the clean close, which removes it). Opening the project again asks
        // whether to restore, and the answer is given on the question's own button.
        static FileController OpenAfterCrash(string button, out string model, out string copy, out string edited)
        {
            string folder = MainFormUi.Start(), project = Path.Combine(folder, "Crash.gmp");
            model = Path.Combine(folder, "r.gms");
            File.WriteAllText(model, "x = 1;\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ Red \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ " });
            FileController files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            Func<string> asked = () => null;
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("Open Project...");
                var doc = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model];
                copy = Path.Combine(files.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, doc.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM);
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs("y")));
                string kept = null;
                for (int i = 0; i < 100 && (kept == null || !kept.StartsWith("y")); i++)
                {
                    System.Threading.Thread.Sleep(100);
                    kept = File.Exists(copy) ? File.ReadAllText(copy) : null;
                }
                edited = Text(files, model);
                MainFormUi.Click("Close Project");
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.WriteAllText(copy, kept);

                asked = AnswerCrashQuestion(button);
                MainFormUi.Click("Open Project...");
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
            Assert.StartsWith("It seems as if a crash has occured in the last session.", asked());
            return files;
        }

        // The restore question is answered on its button of that text; the text it asked is read back.
        static Func<string> AnswerCrashQuestion(string button)
        {
            string asked = null;
            StandInPlatform.DialogShown = dialog =>
            {
                if (dialog is MessageBoxRootNT prompt) prompt.YesNoAllCanceled = YesNoAllCancel.No;
                if (!(dialog is GmsManagerPrepare.DontAskAgainMessageBox box)) return;
                asked = box.MessageText.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK();
                new[] { box.YesButton, box.NoButton, box.CancelButton }.Single(b => b.Text == button).PerformClick();
            };
            return () => asked;
        }

        [Fact]
        public void YesToTheCrashQuestionOpensTheModelWithTheEditsOfItsRecoveryCopy()
        {
            var files = OpenAfterCrash("Yes", out string model, out _, out string edited);
            Assert.StartsWith("yx = 1;", edited);
            Assert.Equal(edited, Text(files, model));
        }

        [Fact]
        public void NoToTheCrashQuestionDiscardsTheRecoveryCopyAndOpensTheModelAsSaved()
        {
            var files = OpenAfterCrash("No", out string model, out string copy, out _);
            Assert.Equal("x = 1;", Text(files, model));
            Assert.Equal(File.ReadAllText(model), File.ReadAllText(copy));
        }

        [Fact]
        public void CancelToTheCrashQuestionOpensNoProjectAndKeepsTheRecoveryCopy()
        {
            var files = OpenAfterCrash("Cancel", out string model, out string copy, out _);
            Assert.Null(MainFormUi.Form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);
            Assert.False(files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(model));
            Assert.StartsWith("yx = 1;", File.ReadAllText(copy));
        }

        // Cancel decides nothing: the window's close and the Close Project before the project is
        // opened again from Recent Projects leave its recovery folder, so the question comes again
        // and Yes restores the edit.
        [Fact]
        public void CancelToTheCrashQuestionAsksAgainAfterTheWindowIsClosed()
        {
            var files = OpenAfterCrash("Cancel", out string model, out _, out string edited);
            var form = MainFormUi.Form;
            Func<string> asked;
            try
            {
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(form.Handler).Raise("OnClosing", new System.ComponentModel.CancelEventArgs()));
                asked = AnswerCrashQuestion("Yes");
                MainFormUi.Click(Path.Combine(Path.GetDirectoryName(model), "Crash.gmp"));
            }
            finally
            {
                form.Status.IsClosing = false;
                StandInPlatform.DialogShown = null;
            }
            Assert.StartsWith("It seems as if a crash has occured in the last session.", asked());
            Assert.Equal(edited, Text(files, model));
        }

        // A clean close of the window removes what the project left in its recovery folder: here
        // a GDX working copy and the copy of a base file from another folder. The next start of
        // the project then has nothing to take for a crash.
        [Fact]
        public void AClosedWindowLeavesNothingTheNextStartTakesForACrash()
        {
            string folder = MainFormUi.Start(), model = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "models")).FullName, "c.gms");
            string project = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "project")).FullName, "Closed.gmp");
            File.WriteAllText(model, "set i / a /;\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ Red \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ " });
            var form = MainFormUi.Form;
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("Open Project...");
                GdxViewTests.Open(form, GdxViewTests.WriteGdx(folder, "c.gdx"));
                CompileRunTests.Compiled(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model]);
                // The window's close as the platform raises it, short of ending the program the
                // tests share.
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(form.Handler).Raise("OnClosing", new System.ComponentModel.CancelEventArgs()));
            }
            finally
            {
                form.Status.IsClosing = false;
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
            StandInPlatform.Messages.Clear();
            var manager = new ProjectFileManager(form);
            Assert.Equal(ErrorType.none, manager.FDAEJBFFGJOBBMODOPKFKCDPALMFKNLKIOHF(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN, project, out _));
            Assert.DoesNotContain(StandInPlatform.Messages, m => m.Contains("a crash has occured"));
        }

        [Fact]
        public void AProjectFileHeldOpenIsRefused()
        {
            string project = Path.Combine(MainFormUi.Start(), "Held.gmp");
            var manager = new ProjectFileManager(MainFormUi.Form);
            Assert.Equal(ErrorType.none, manager.KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(project));
            var other = new ProjectFileManager(MainFormUi.Form);
            Assert.True(other.IsProjectFileLocked(project));
            Assert.Equal(ErrorType.FileError, other.KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(project));
        }

        [Fact]
        public void AClosedProjectKeepsItsFilesWhenReopenedFromRecentProjects()
        {
            string folder = MainFormUi.Start(), project = Path.Combine(folder, "Kept.gmp"), model = Path.Combine(folder, "k.gms");
            File.WriteAllText(model, "x = 1;");
            File.WriteAllLines(project, new[] { model + " \\\t\\ Red \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ " });
            FileController files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("Open Project...");
                MainFormUi.Click("Close Project");
                MainFormUi.Click(project);
                Assert.True(files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(model));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // After Close Project there is no project to add to: a dropped model is refused as at a
        // start without a project, and no tab opens for it.
        [Fact]
        public void AFileDroppedAfterCloseProjectIsRefused()
        {
            string folder = MainFormUi.Start(), project = Path.Combine(folder, "Closed.gmp"), dropped = Path.Combine(folder, "d.gms");
            File.WriteAllText(dropped, "d");
            File.WriteAllText(project, "");
            var form = MainFormUi.Form;
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("Open Project...");
                MainFormUi.Click("Close Project");
                StandInPlatform.Messages.Clear();
                var data = new DataObject { Uris = new[] { new Uri(dropped) } };
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(form.Handler).Raise("OnDragDrop", new DragEventArgs(form, data, DragEffects.Copy, Eto.Drawing.PointF.Empty, Keys.None, MouseButtons.Primary, null)));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
            Assert.Contains(StandInPlatform.Messages, m => m.Contains("Please create a project file"));
            Assert.False(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(dropped));
        }

        [Fact]
        public void SettingsAreWrittenToProjectControlIniAndReadBackAtTheNextStart()
        {
            string folder = MainFormUi.Start(), project = Path.Combine(folder, "p.gmp");
            File.WriteAllText(project, "");
            var saved = BaseUni.SteuerungsDateiInformationen;
            int fontSizePlus = Eto.Drawing.Fonts.FontSizePlus;
            try
            {
                var manager = new ProjectFileManager(MainFormUi.Form) { ControlFolder = Path.Combine(folder, "settings") };
                Assert.Equal(ErrorType.none, manager.LoadControlFile());
                var settings = BaseUni.SteuerungsDateiInformationen;
                settings.GMSFontReserved = new GMSFontInformationenStruct(Eto.Drawing.FontStyle.Bold | Eto.Drawing.FontStyle.Italic, Eto.Drawing.Colors.Blue, Eto.Drawing.Colors.White);
                settings.ShowStatisticsGDXTrue = true;
                settings.CompileWaitMillisecs = 777;
                settings.LetzteProjektDateien.Add(Path.Combine(folder, "gone.gmp"));
                BaseUni.SteuerungsDateiInformationen = settings;
                Eto.Drawing.Fonts.FontSizePlus = 2;
                manager.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(project);

                Eto.Drawing.Fonts.FontSizePlus = 0;
                BaseUni.SteuerungsDateiInformationen = default;
                Assert.Equal(ErrorType.none, manager.LoadControlFile());
                var read = BaseUni.SteuerungsDateiInformationen;
                Assert.Equal(Eto.Drawing.FontStyle.Bold | Eto.Drawing.FontStyle.Italic, read.GMSFontReserved.fontStyle);
                Assert.Equal(Eto.Drawing.Colors.Blue, read.GMSFontReserved.ForegroundColor);
                Assert.True(read.ShowStatisticsGDXTrue);
                Assert.Equal(777, read.CompileWaitMillisecs);
                Assert.Equal(2, Eto.Drawing.Fonts.FontSizePlus);
                Assert.Equal(new[] { project }, read.LetzteProjektDateien);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
                Eto.Drawing.Fonts.FontSizePlus = fontSizePlus;
            }
        }
    }
}
