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
            var checkedItem = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.ANFHOCGKJAIDPENDOMCFJCJMILBFEACGGALK("Font +1", true, (s, e) => { });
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
                        view => (view as IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA)?.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG?.IsBusy == true))
                        return;
                    int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
                    var files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                    MainFormUi.Click("Refresh");
                    Assert.Same(files, MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH);
                    var strip = new NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI(MainFormUi.Form, TabControlTyp.MitKreuzNormal);
                    var tab = new NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB(strip, "a.gms", "a.gms", null);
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
            string driver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GmsManagerExit.exe");
            var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { typeof(StartTests).Assembly.Location }) { GenerateExecutable = true, OutputAssembly = driver },
                "static class Exit { static void Main() { GmsManager.Tests.StartTests.StartAndClose(); } }");
            Assert.Empty(compiled.Errors);
            var runs = Enumerable.Range(0, 3).Select(i =>
            {
                var info = new ProcessStartInfo("mono", $"\"{driver}\" \"{model}\" \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                info.EnvironmentVariables["HOME"] = Directory.CreateDirectory(Path.Combine(folder, "home" + i)).FullName;
                Process process = Process.Start(info);
                return (process, output: process.StandardOutput.ReadToEndAsync(), errors: process.StandardError.ReadToEndAsync());
            }).ToList();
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
    }
}
