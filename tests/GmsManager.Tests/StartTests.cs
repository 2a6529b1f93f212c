using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.StandIn;
using GmsManagerPrepare;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class StartTests
    {
        [Fact]
        public void MainShowsTheMainFormWithItsMenusPanelsAndControllers()
        {
            TestPlatform.Ensure();
            Assert.Null(TestPlatform.Error);
            var form = MainFormUi.Form;
            Assert.True(form.Visible);
            Assert.Equal(new[] { "File", "Edit", "Project", "View" }, System.Linq.Enumerable.Select(form.Menu.Items, item => item.Text));
            foreach (string entry in new[] { "New Project...", "Recent Projects", "Show Welcome Window", "Key bindings...", "About", "Add license file..." })
                Assert.NotNull(MainFormUi.Item(form.Menu.Items, entry));
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL);
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP);
            Assert.NotNull(form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI);
            Assert.Same(form.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE, form.OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Rows[3].Cells[0].Control);
            Assert.Equal("GMS-Manager", form.ID);
        }

        // The images are those the program's start loaded: loading them again would give the
        // running program new images, which the check marks of its menus are compared with.
        [Fact]
        public void MissingArtGivesPlaceholderImagesForTheMenusAndToolbar()
        {
            TestPlatform.Ensure();
            Assert.NotNull(ImageAndFontBase.TreeViewFileImages[FileImageKeys.gms]);
            var checkedItem = new AppShell.CheckMarkMenuItem("Font +1", true, (s, e) => { });
            Assert.Same(ImageAndFontBase.SymbolLeistenImages["Haekchen"], checkedItem.Image);
            Assert.Equal("Font +1", checkedItem.Text);
        }

        // View / Refresh lays out every list grid again around the controllers it has, and closing a tab updates the strip's visits; neither logs an error.
        [Fact]
        public void RefreshAndClosingATabLogNoError()
        {
            TestPlatform.Ensure();
            string log = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            // The timers and worker ends of files opened before run on the UI thread, the analysis
            // of an open highlighted file logs from its own thread: the window is one turn of the
            // UI thread, taken once no open file is being analysed.
            string added = null;
            for (int i = 0; i < 100 && added == null; i++)
            {
                TestPlatform.Application.Invoke(() =>
                {
                    if (System.Linq.Enumerable.Any(MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values,
                        view => (view as TextEditing.HighlightedDocumentTab)?.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG?.IsBusy == true))
                        return;
                    int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
                    var files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                    MainFormUi.Click("Refresh");
                    Assert.Same(files, MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH);
                    var strip = new TabStrips.TabStrip(MainFormUi.Form, TabControlTyp.MitKreuzNormal);
                    var tab = new TabStrips.TabStrip.StripTab(strip, "a.gms", "a.gms", null);
                    strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(tab);
                    strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(tab);
                    Assert.Equal(-1, strip.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN());
                    added = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Substring(before) : "";
                });
                if (added == null)
                    System.Threading.Thread.Sleep(100);
            }
            Assert.NotNull(added);
            Assert.DoesNotContain("Error", added);
        }

        // A first start with a model and a .gdx on the command line, the merge window and the key
        // bindings editor opened, closed through "Close GMS-Manager", ends its process with exit
        // code 0: the finalizers that run at the end, after Eto's platform, dispose no control.
        // Their order differs from run to run, so a few processes run.
        [Fact]
        public void CloseGmsManagerEndsTheProcessWithoutAFault()
        {
            string folder = MainFormUi.Start(), model = Path.Combine(folder, "m.gms"), data = GdxViewTests.WriteGdx(folder, "d.gdx");
            File.WriteAllText(model, "set i / a /;\n");
            string driver = Driver(nameof(StartAndClose));
            var runs = Enumerable.Range(0, 3).Select(i => Run(driver, Path.Combine(folder, "home" + i), model, data)).ToList();
            foreach (var run in runs)
            {
                Assert.True(run.process.WaitForExit(60000));
                Assert.DoesNotContain("FATAL", run.output.Result + run.errors.Result);
                Assert.Equal(0, run.process.ExitCode);
            }
        }

        // The process of the test above: the program started as the tests start it, the welcome
        // dialog answered with the system folder and a new project; once the files of the command
        // line are open, the merge window (as the main form's button opens it) and the key bindings
        // editor are opened, then the program is closed.
        public static void StartAndClose()
        {
            string[] files = Environment.GetCommandLineArgs();
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (dialog is SelectFolderDialog chooser) chooser.Directory = MainFormUi.StandInSystem();
                else if (dialog is FileDialog file && file.Title.Contains("roject")) file.FileName = Path.Combine(Path.GetDirectoryName(files[1]), "Welcome.gmp");
                else return DialogResult.Cancel;
                return DialogResult.Ok;
            };
            StandInPlatform.DialogShown = dialog =>
            {
                if (!(dialog is WelcomeDialog welcome)) return;
                foreach (string button in new[] { "changeBratezaFolderButton", "newProjectButton", "okButton" }) DialogTests.Click(welcome, button);
            };
            TestPlatform.Ensure();
            bool opened = false;
            for (int i = 0; i < 100 && !opened; i++)
            {
                System.Threading.Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => opened = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(files[1])
                    && MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(files[2]));
            }
            if (!opened) Environment.Exit(2);
            TestPlatform.Application.Invoke(() => new ZALTARIA.MergeForm(MainFormUi.Form).Show());
            MainFormUi.Click("Key bindings...");
            MainFormUi.Click("Close GMS-Manager");
            TestPlatform.Program.Join();
        }

        // A driver program that starts the program as the tests start it, in a process of its
        // own, and runs the method of this class named.
        static string Driver(string method)
        {
            string driver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GmsManager" + method + ".exe");
            var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { typeof(StartTests).Assembly.Location }) { GenerateExecutable = true, OutputAssembly = driver },
                "static class Exit { static void Main() { GmsManager.Tests.StartTests." + method + "(); } }");
            Assert.Empty(compiled.Errors);
            return driver;
        }

        // The driver's process, with the files on its command line and a home folder of its own.
        static (Process process, System.Threading.Tasks.Task<string> output, System.Threading.Tasks.Task<string> errors) Run(string driver, string home, params string[] files)
        {
            var info = new ProcessStartInfo("mono", $"\"{driver}\" " + string.Join(" ", files.Select(file => $"\"{file}\""))) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["HOME"] = Directory.CreateDirectory(home).FullName;
            Process process = Process.Start(info);
            return (process, process.StandardOutput.ReadToEndAsync(), process.StandardError.ReadToEndAsync());
        }

        // What the driver's process, run with the files given, writes to its output.
        static string Output(string method, params string[] files)
        {
            var run = Run(Driver(method), Path.Combine(MainFormUi.Start(), "home"), files);
            Assert.True(run.process.WaitForExit(60000));
            return run.output.Result;
        }

        // The program is closed through "Close GMS-Manager" and its process ends.
        static void Close()
        {
            MainFormUi.Click("Close GMS-Manager");
            TestPlatform.Program.Join();
        }

        // The program started as the tests start it, once its start is through; the welcome
        // dialog is answered on the buttons given at the time.
        static void Started(Func<string[]> buttons)
        {
            StandInPlatform.DialogShown = dialog =>
            {
                if (dialog is WelcomeDialog welcome)
                    foreach (string button in buttons()) DialogTests.Click(welcome, button);
            };
            TestPlatform.Ensure();
            bool started = false;
            for (int i = 0; i < 100 && !started; i++)
            {
                System.Threading.Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => started = MainFormUi.Form.ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG);
            }
            if (!started) Console.Write("not started ");
        }

        // A start with a model on the command line whose welcome dialog is cancelled
        // loads nothing. The project made from the command line is not saved into when another
        // project is opened, and the welcome window, filled then with the system folder and that
        // project, loads its model.
        [Fact]
        public void TheWelcomeWindowLoadsTheCommandLineProjectOfACancelledStart()
        {
            string model = Path.Combine(MainFormUi.Start(), "m.gms");
            File.WriteAllText(model, "set i / a /;\n");
            Assert.Equal("kept loaded", Output(nameof(CancelledStartThenWelcomeWindow), model).Trim());
        }

        public static void CancelledStartThenWelcomeWindow()
        {
            string model = Environment.GetCommandLineArgs()[1], project = Path.Combine(Path.GetDirectoryName(model), "Project.gmp");
            string chosen = Path.Combine(Path.GetDirectoryName(model), "Other.gmp");
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (dialog is SelectFolderDialog chooser) chooser.Directory = MainFormUi.StandInSystem();
                else if (dialog is FileDialog file && file.Title.Contains("roject")) file.FileName = chosen;
                else return DialogResult.Cancel;
                return DialogResult.Ok;
            };
            Started(() => chosen != project ? new[] { "cancelButton" } : new[] { "changeBratezaFolderButton", "addExistingProjectButton", "okButton" });
            string written = File.ReadAllText(project);
            MainFormUi.Click("Open Project...");
            Console.Write(File.ReadAllText(project) == written ? "kept " : "written over ");
            chosen = project;
            MainFormUi.Click("Show Welcome Window");
            TestPlatform.Application.Invoke(() => Console.Write(MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(model) ? "loaded" : "not loaded"));
            Close();
        }

        // A file opened through File > Open comes to the front with its own caret in the
        // status bar, not the line and column of the model in front before.
        [Fact]
        public void AFileOpenedFromTheMenuShowsItsCaretInTheStatusBar()
        {
            string folder = MainFormUi.Start(), project = Path.Combine(folder, "Status.gmp"), model = Path.Combine(folder, "s.gms"), opened = Path.Combine(folder, "t.txt");
            File.WriteAllText(model, "x = 1;\ny = 2;\n");
            File.WriteAllText(opened, "text\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ Red \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ " });
            var form = MainFormUi.Form;
            var status = form.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE;
            MainFormUi.AnswerProjectDialogs(project);
            try
            {
                MainFormUi.Click("Open Project...");
                var doc = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model];
                TestPlatform.Application.Invoke(() =>
                {
                    var keys = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                    foreach (Keys key in new[] { Keys.Down, Keys.Right })
                        keys.Raise("OnKeyDown", new KeyEventArgs(key, KeyEventType.KeyDown));
                });
                string line = null;
                for (int i = 0; i < 100 && line != "Line: 2"; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    TestPlatform.Application.Invoke(() => line = status.JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.Text);
                }
                Assert.Equal("Line: 2", line);
                StandInPlatform.CommonDialogAnswer = dialog =>
                {
                    if (!(dialog is OpenFileDialog open)) return DialogResult.Cancel;
                    open.FileName = opened;
                    return DialogResult.Ok;
                };
                MainFormUi.Click("Open... (Ctrl + O)");
                string[] shown = null;
                TestPlatform.Application.Invoke(() => shown = new[] { status.JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.Text, status.EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.Text });
                Assert.Equal(new[] { "Line: 1", "Column: 1" }, shown);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // A file dropped on the window of a start with no project (its welcome dialog
        // cancelled) is refused as File > Open refuses it, and no tab is left for it.
        [Fact]
        public void AFileDroppedWithNoProjectIsRefused()
        {
            Assert.Equal("refused, no tab", Output(nameof(CancelledStartThenDrop)).Trim());
        }

        public static void CancelledStartThenDrop()
        {
            string dropped = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "d.gms");
            File.WriteAllText(dropped, "d");
            Started(() => new[] { "cancelButton" });
            var form = MainFormUi.Form;
            TestPlatform.Application.Invoke(() =>
            {
                var data = new DataObject { Uris = new[] { new Uri(dropped) } };
                HandlerProxy.Of(form.Handler).Raise("OnDragDrop", new DragEventArgs(form, data, DragEffects.Copy, Eto.Drawing.PointF.Empty, Keys.None, MouseButtons.Primary, null));
                Console.Write(StandInPlatform.Messages.Any(m => m.Contains("Please create a project file")) ? "refused" : "taken");
                Console.Write(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(dropped) ? ", a tab" : ", no tab");
            });
            Close();
        }
    }
}
