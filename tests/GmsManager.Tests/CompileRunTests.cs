extern alias gms;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Eto.StandIn;
using AppShell;
using Xunit;

namespace GmsManager.Tests
{
    public class CompileRunTests
    {
        static MainForm Form()
        {
            TestPlatform.Ensure();
            return (MainForm)TestPlatform.Application.MainForm;
        }

        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        static string StandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "brateza", "brateza")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "brateza");
        }

        // A brateza that runs the given shell line before the stand-in, to make its compiles slow.
        static string SlowStandIn(string wait)
        {
            string slow = Path.Combine(Path.GetTempPath(), "compiletests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(slow);
            slow = Path.Combine(slow, "brateza");
            File.WriteAllText(slow, "#!/bin/sh\n" + wait + "\nexec \"" + Path.Combine(StandIn(), "brateza") + "\" \"$@\"\n");
            Process.Start("chmod", "+x " + slow).WaitForExit();
            return slow;
        }

        // Opens a new model as the program opens a file named on its command line: a project of
        // its own with the model as base file.
        static string OpenModel(MainForm form, string text, string system = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "compiletests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "m.gms");
            File.WriteAllText(file, text);
            Base.sysDir = StandIn();
            Base.bratezaSystemPfad = system ?? Path.Combine(Base.sysDir, "brateza");
            // The project the start-up loads comes first.
            string loaded = null;
            for (int i = 0; i < 50 && loaded == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => loaded = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            }
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", file });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                // The model's tab is brought to the front, as by a click on it.
                var strip = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
                strip.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file]);
            });
            System.Threading.Thread.Sleep(300);
            Ui(() => { });
            return file;
        }

        // A worker asked to start is at work from then on: it starts on the next tick of its timer.
        static bool Busy(TimedWorker worker) => worker.IsBusy
            || ((gms::Eto.Forms.UITimer)typeof(TimedWorker).GetField("timer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(worker)).Enabled;

        // Waits until the instant compile that opening the base file started is over, its
        // results read.
        internal static void Compiled(CompileResults.CompileFileInfo baseFile)
        {
            bool busy = true;
            for (int i = 0; i < 100 && busy; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => busy = Busy(baseFile.compileWorker) || baseFile.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled || baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled || Busy(baseFile.referenceWorker));
            }
        }

        // Opens the model with instant compile on (the default mode) and waits for its errors.
        static WorkspaceCore.Workspace Compile(MainForm form, string text, int count, out string file)
        {
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            try
            {
                file = OpenModel(form, text);
                var baseFile = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                for (int i = 0; i < 100 && ((baseFile.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) < count || baseFile.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == null); i++)
                    System.Threading.Thread.Sleep(100);
                // The first compile shows its errors; the pass it schedules reads them again.
                Compiled(baseFile);
            }
            finally { BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode; }
            return form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
        }

        [Fact]
        public void NextAndPreviousErrorAndTheErrorListJumpToTheFaultyLines()
        {
            var form = Form();
            var ws = Compile(form, "set i / a /;\nparameter p(i);\nq(i) = 1;\np(i) = 2;\nr(i) = 3;\n", 2, out string file);
            var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
            var lines = new System.Collections.Generic.List<int>();
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                lines.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                lines.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(true);
                lines.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                // Enter on the second row of the error list.
                var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(2, 0, 2, 0) };
                HandlerProxy.Of(grid.Handler).Raise("OnTextInput", new Eto.Forms.TextInputEventArgs("\r"));
                lines.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
            });
            Assert.Equal(new[] { 2, 4, 2, 4 }, lines);
        }

        // An error just past the end of its line (a bracket left open there): F4 and the error
        // list put the caret at the line's end, as the jump from the log does.
        [Fact]
        public void NextErrorAndTheErrorListReachTheEndOfALineWhoseErrorFollowsIt()
        {
            var form = Form();
            var ws = Compile(form, "set i / a /;\nparameter p(i;\n", 1, out string file);
            var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
            var carets = new System.Collections.Generic.List<int>();
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                carets.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                carets.Add(doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM);
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                // Enter on the first row of the error list.
                var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 0) };
                HandlerProxy.Of(grid.Handler).Raise("OnTextInput", new Eto.Forms.TextInputEventArgs("\r"));
                carets.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                carets.Add(doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM);
            });
            Assert.Equal(new[] { 1, 14, 1, 14 }, carets);
        }

        // The compile started as the model opens is slow, as on a slow start: the one that
        // follows the compile wait (the default) starts only when it is over, so that the two
        // never read their results at once; its errors are marked and F4 leads to them.
        [Fact]
        public void TheCompileAfterTheWaitWaitsForASlowFirstCompileWhoseErrorsAreMarked()
        {
            var form = Form();
            string slow = SlowStandIn("case \"$*\" in */_m.gdx*) sleep 2;; esac");
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            int line = -1;
            bool together = false;
            try
            {
                string file = OpenModel(form, "set i / a /;\nparameter p(i);\nq(i) = 1;\n", slow);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                Assert.Equal(700, BaseUni.SteuerungsDateiInformationen.CompileWaitMillisecs);
                // Both compiles are over, and whatever the last one has started.
                bool busy = true;
                for (int i = 0; i < 200 && busy; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Ui(() =>
                    {
                        busy = Busy(baseFile.compileWorker) || Busy(baseFile.referenceWorker)
                            || baseFile.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled || baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled;
                        together |= baseFile.compileWorker.IsBusy && (baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled || baseFile.referenceWorker.IsBusy);
                    });
                }
                var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
                Ui(() =>
                {
                    doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                    doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                    line = doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                });
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                Base.bratezaSystemPfad = Path.Combine(StandIn(), "brateza");
            }
            Assert.False(together);
            Assert.Equal(2, line);
        }

        // The first compile of a base file maps lines with the include positions of its own
        // summary: F4 finds the error before the compile after the wait has read anything.
        [Fact]
        public void NextErrorFindsTheErrorOnTheResultsOfTheFirstCompile()
        {
            var form = Form();
            // The compile after the wait, which writes under the base file's own name, is slow.
            string slow = SlowStandIn("case \"$*\" in */m.gdx*) sleep 4;; esac");
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            CompileResults.CompileFileInfo baseFile = null;
            bool waiting = false;
            int line = -1;
            try
            {
                string file = OpenModel(form, "set i / a /;\nparameter p(i);\nq(i) = 1;\n", slow);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                // The first compile has shown its errors with its reference data.
                bool shown = false;
                for (int i = 0; i < 100 && !shown; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Ui(() => shown = !baseFile.compileWorker.IsBusy && baseFile.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null && (baseFile.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) == 1);
                }
                var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
                Ui(() =>
                {
                    // The compile after the wait is still at work.
                    waiting = !baseFile.referenceWorker.IsBusy && (baseFile.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled || baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled);
                    doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                    doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                    line = doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                });
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                Base.bratezaSystemPfad = Path.Combine(StandIn(), "brateza");
                if (baseFile != null) Compiled(baseFile);
            }
            Assert.True(waiting);
            Assert.Equal(2, line);
        }

        // F4 goes on from the error in an include of another folder to the next error in the
        // base file below the include.
        [Fact]
        public void NextErrorLeadsFromAnErrorInAnIncludeOnToTheNextErrorOfTheBaseFile()
        {
            var form = Form();
            string folder = Path.Combine(Path.GetTempPath(), "compiletests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string include = Path.Combine(folder, "inc.gms");
            File.WriteAllText(include, "parameter z;\nw = 1;\n");
            var ws = Compile(form, "set i / a /;\n$include " + include + "\nq(i) = 1;\n", 2, out string file);
            var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
            var lines = new System.Collections.Generic.List<int>();
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                doc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                var inc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[include];
                lines.Add(inc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                inc.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
                lines.Add(doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
            });
            Assert.Equal(new[] { 1, 2 }, lines);
        }

        // "Open Log File" on the base file while its instant compile runs opens the log: only a
        // run of the model holds it.
        [Fact]
        public void OpenLogFileIsNotRefusedWhileTheInstantCompileRuns()
        {
            var form = Form();
            string slow = SlowStandIn("sleep 3");
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = ws.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            CompileResults.CompileFileInfo baseFile = null;
            string log = null;
            bool opened = false;
            System.Collections.Generic.List<string> shown = null;
            try
            {
                string file = OpenModel(form, "set i / a /;\n", slow);
                log = Path.ChangeExtension(file, ".log");
                File.WriteAllText(log, "--- Job m.gms Start\n");
                baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                // The compile after the wait has started its process once its timer runs.
                bool compiling = false;
                for (int i = 0; i < 100 && !compiling; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Ui(() => compiling = baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled);
                }
                int n = StandInPlatform.Messages.Count;
                Ui(() =>
                {
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[file]));
                    ProjectTreeTests.FindMenuItem(tree.ContextMenu.Items, "Open Log File").PerformClick();
                    shown = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Skip(StandInPlatform.Messages, n));
                });
                for (int i = 0; i < 50 && !opened; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Ui(() => opened = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(log));
                }
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                Base.bratezaSystemPfad = Path.Combine(StandIn(), "brateza");
                if (baseFile != null) Compiled(baseFile);
            }
            Assert.DoesNotContain(shown, m => m.Contains("Process is still running"));
            Assert.True(opened);
        }

        [Fact]
        public void TheErrorListLeadsToAnErrorInAnIncludeFileOfAnotherFolder()
        {
            var form = Form();
            string folder = Path.Combine(Path.GetTempPath(), "compiletests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string include = Path.Combine(folder, "inc.gms");
            File.WriteAllText(include, "parameter z;\nw = 1;\n");
            // The error list takes up the errors only with rows in view, as on a shown window.
            var grid = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            Eto.Drawing.Size size = grid.Size;
            int line = -1;
            try
            {
                Ui(() => grid.Size = new Eto.Drawing.Size(800, 200));
                var ws = Compile(form, "set i / a /;\n$include " + include + "\nq(i) = 1;\n", 2, out string file);
                Ui(() =>
                {
                    // Enter on the first row of the error list, the error in the include file.
                    grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 0) };
                    HandlerProxy.Of(grid.Handler).Raise("OnTextInput", new Eto.Forms.TextInputEventArgs("\r"));
                    line = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[include].POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                });
            }
            finally { Ui(() => grid.Size = size); }
            Assert.Equal(1, line);
        }

        // The first compile of a base file, made as its project opens, takes up its include
        // structure from what it wrote: a switch to another project with a base file, whose
        // options change the command line shown, brings no error about it.
        [Fact]
        public void SwitchingToAnotherProjectWithABaseFileBringsNoErrorAboutItsIncludeStructure()
        {
            var form = Form();
            string folder = MainFormUi.Start();
            string[] models = { Path.Combine(folder, "s0.gms"), Path.Combine(folder, "s1.gms") };
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            int n = StandInPlatform.Messages.Count;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            try
            {
                for (int k = 0; k < 2; k++)
                {
                    File.WriteAllText(models[k], "set i / a /;\n");
                    string project = Path.Combine(folder, "S" + k + ".gmp");
                    File.WriteAllLines(project, new[] { models[k] + " \\\t\\ Red \\\t\\ " + (k == 0 ? "lo=3" : ""), "ControlFileNames...", models[k] + " \\\t\\ " + models[k] + " \\\t\\ " });
                    MainFormUi.AnswerProjectDialogs(project);
                    MainFormUi.Click("Open Project...");
                    Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[models[k]]);
                }
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
            Assert.DoesNotContain(StandInPlatform.Messages.Skip(n), m => m.StartsWith("Error updating errors and include file structure."));
        }

        [Fact]
        public void InstantCompileMarksTheErrorsOfTheBaseFile()
        {
            var form = Form();
            var ws = Compile(form, "set i / a /;\nparameter p(i);\nq(i) = 1;\np(i) = 2;\n", 1, out string file);
            var error = Assert.Single(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL);
            Assert.Equal(140, error.BratezaFehlerNummer);
            Assert.Equal(2, error.FehlerZeile); // lines count from 0
            Assert.Equal(file, error.VerzeichnisDateiName);
        }

        [Fact]
        public void RunIsRefusedWithoutLicenceAndTheCommandLineComesFromTheProjectOptions()
        {
            var form = Form();
            string file = OpenModel(form, "set i / a /;\nparameter p(i);\np(i) = 1;\n");
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            Assert.True(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file));
            var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
            int n = StandInPlatform.Messages.Count;
            Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.LPOIAHODIMGCJPNOMMLCKHFIKOAKIKMJEFLP(null, EventArgs.Empty));
            Assert.StartsWith("No valid license file.", StandInPlatform.Messages[n]);
            Assert.Empty(form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN);
            baseFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = "o=x.lst lo=3 --flag=1";
            Assert.Equal(ErrorType.none, ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out LogListErrStruct les, out string commandLine));
            string dir = Path.GetDirectoryName(file);
            Assert.StartsWith("\"" + file + "\" lo=3 --flag=1 ", commandLine);
            Assert.Contains(" o=\"x.lst\"", commandLine);
            Assert.Contains(" FERR=\"" + Path.Combine(dir, "m.err") + "\"", commandLine);
            Assert.Contains(" LogFile = \"" + Path.Combine(dir, "m.log") + "\"", commandLine);
            Assert.Equal(Path.Combine(dir, "m.log"), les.LogFolderFile);
        }

        // A quoted option value with a blank stays one quoted value, and the option after it is
        // read from its own start.
        [Fact]
        public void QuotedOptionValueWithABlankStaysOneValueOfTheCommandLine()
        {
            var form = Form();
            string file = OpenModel(form, "set i / a /;\n");
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
            baseFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = "--title='a b' lo=3";
            Assert.Equal(ErrorType.none, ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out LogListErrStruct les, out string commandLine));
            Assert.StartsWith("\"" + file + "\" --title=\"a b\" lo=3 ", commandLine);
        }

        [Fact]
        public void RunPageFollowsTheLogOpensTheListingAndLeadsBackToTheSource()
        {
            var form = Form();
            string file = OpenModel(form, "set i / a /;\nparameter p(i);\nq(i) = 1;\n");
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
            string lst = Path.ChangeExtension(file, ".lst");
            BottomBarPages.RunLogPage page = null;
            Process process = null;
            // The part of a run behind the licence gate, as the run controller does it.
            Ui(() =>
            {
                Assert.Equal(ErrorType.none, ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out string commandLine));
                var strip = ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP;
                var tab = new TabStrips.TabStrip.StripTab(strip, file, "m.gms", baseFile);
                form.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(strip, tab);
                page = new BottomBarPages.RunLogPage(form, file, tab);
                page.StartProcessRun(ref process, commandLine + " a=c", baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
            });
            Assert.True(process.WaitForExit(20000));
            bool opened = false;
            bool show = BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue;
            BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue = true;
            try
            {
                for (int i = 0; i < 50 && !opened; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    Ui(() => opened = ws.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(lst));
                }
            }
            finally { BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue = show; }
            var shown = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE();
            Assert.Equal(File.ReadAllLines(Path.Combine(Path.GetDirectoryName(file), "m.log")), shown);
            Assert.True(opened);
            var listing = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[lst];
            var source = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
            var lines = new System.Collections.Generic.List<int>();
            string[] sections = null;
            Ui(() =>
            {
                // The listing tree from the .lxi: a click on an entry shows its line.
                var root = (Eto.Forms.TreeItem)listing.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.DataStore;
                sections = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(root.Children, c => ((Eto.Forms.TreeItem)c).Text.Trim()));
                var error = (Eto.Forms.TreeItem)((Eto.Forms.TreeItem)root.Children[0]).Children[0];
                HandlerProxy.Of(listing.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.Handler).Raise("OnNodeMouseClick", new Eto.Forms.TreeViewItemEventArgs(error));
                lines.Add(listing.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                // A double click on the log line of the error shows it in the source.
                var view = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                view.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(0);
                HandlerProxy.Of(view.Handler).Raise("OnMouseDoubleClick", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(1, view.Font.Height * 4 + 1)));
                lines.Add(source.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
                lines.Add(source.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM);
            });
            Assert.Equal(new[] { "Compilation", "Error Messages", "Include File Summary" }, sections);
            Assert.Equal(new[] { 6, 2, 0 }, lines);
        }

        [Fact]
        public void PauseStopsTheRunOfTheBaseFileInFrontAndStopKillsIt()
        {
            var form = Form();
            string file = OpenModel(form, "set i / a /;\n");
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file]);
            Base.FileSystem = FileSystemEnum.Linux;
            Process process = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file].FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = process;
            var run = form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI;
            Ui(() => run.ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB(null, EventArgs.Empty));
            Assert.True(RunTests.WaitForState(process.Id, "T"));
            Ui(() => run.ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB(null, EventArgs.Empty));
            Assert.True(RunTests.WaitForState(process.Id, "S"));
            Ui(() => run.ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB(null, EventArgs.Empty));
            Ui(() => run.KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP(null, EventArgs.Empty));
            Assert.True(process.WaitForExit(5000));
        }

        // "Stop process" and "Close tab" in the menu of a run's log act on the run whose page the
        // start brought to the front, with no tab header touched.
        [Fact]
        public void StopProcessAndCloseTabInTheMenuOfARunsLogEndTheRunAndCloseItsPage()
        {
            var form = Form();
            string file = OpenModel(form, "set i / a /;\n"), slow = SlowStandIn("sleep 30");
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
            Compiled(baseFile);
            File.WriteAllText(Path.ChangeExtension(file, ".log"), "--- Job m.gms Start\n");
            var run = form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI;
            var strip = ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP;
            BottomBarPages.RunLogPage page = null;
            TabStrips.TabStrip.StripTab tab = null;
            Process process = null;
            // The steps of a run behind the licence gate, as the run controller takes them.
            Ui(() =>
            {
                ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out string commandLine);
                tab = new TabStrips.TabStrip.StripTab(strip, file, "m.gms", baseFile);
                form.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(strip, tab);
                run.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[file] = page = new BottomBarPages.RunLogPage(form, file, tab);
                strip.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(tab);
                Base.bratezaSystemPfad = slow;
                page.StartProcessRun(ref process, commandLine, baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
                Base.bratezaSystemPfad = Path.Combine(StandIn(), "brateza");
                baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = process;
            });
            var log = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
            // A right click on the log gives its menu; the entry is clicked there.
            Action<string> click = entry => Ui(() =>
            {
                HandlerProxy.Of(log.Handler).Raise("OnMouseDown", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Alternate, Eto.Forms.Keys.None, new Eto.Drawing.PointF(1, 1)));
                ProjectTreeTests.FindMenuItem(log.ContextMenu.Items, entry).PerformClick();
            });
            bool closed = false;
            try
            {
                // The menu offers Stop once the page follows the running model's log.
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => tab.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG) == 0; i++)
                    System.Threading.Thread.Sleep(100);
                click("Stop process");
                Assert.True(process.WaitForExit(5000));
                click("Close tab");
                closed = !TestPlatform.Application.Invoke(() => strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(file));
            }
            finally
            {
                if (!process.HasExited) BaseNative.KillProcessAndChildrens(process.Id);
                Ui(() => run.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.Remove(file));
            }
            Assert.True(closed);
        }
    }
}
