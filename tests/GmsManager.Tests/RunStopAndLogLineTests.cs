using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Eto.StandIn;
using AppShell;
using Xunit;

namespace GmsManager.Tests
{
    // Runs behind the licence gate, as the run controller starts them: Stop and the jump from a
    // log line to its source.
    public class RunStopAndLogLineTests
    {
        static MainForm form;
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // A model opened in a project of its own with options as its command-line options, its
        // run page started on program with the command line the project options give.
        static BottomBarPages.RunLogPage Run(string text, string program, out string file, out Process process, string options = "")
        {
            TestPlatform.Ensure();
            form = MainFormUi.Form;
            string dir = MainFormUi.Start();
            file = Path.Combine(dir, "m.gms");
            File.WriteAllText(file, text);
            string model = file, saved = Base.bratezaSystemPfad;
            BottomBarPages.RunLogPage page = null;
            Process started = null;
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                baseFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = options;
                ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out string commandLine);
                var tab = new TabStrips.TabStrip.StripTab(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, model, "m.gms", baseFile);
                form.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, tab);
                page = new BottomBarPages.RunLogPage(form, model, tab);
                Base.bratezaSystemPfad = program;
                page.StartProcessRun(ref started, commandLine, baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
                Base.bratezaSystemPfad = saved;
                baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = started;
                form.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = true;
            });
            process = started;
            return page;
        }

        [Fact]
        public void StopLeavesTheStopButtonDisabledAsTheEndOfARunDoes()
        {
            string sleeper = Path.Combine(MainFormUi.Start(), "sleeper");
            File.WriteAllText(sleeper, "#!/bin/sh\nsleep 30\n");
            Process.Start("chmod", "+x " + sleeper).WaitForExit();
            var page = Run("set i / a /;\n", sleeper, out string file, out Process process);
            bool enabled = true;
            try
            {
                // Stop finds the run page among the run controller's pages.
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[file] = page);
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP(null, EventArgs.Empty));
                Assert.True(process.WaitForExit(5000));
                for (int i = 0; i < 30 && enabled; i++) { System.Threading.Thread.Sleep(100); Ui(() => enabled = form.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled); }
            }
            finally { Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.Remove(file)); }
            Assert.False(enabled);
        }

        // Close Project while a run goes on ends the run, and Stop goes off as at the end of a run.
        [Fact]
        public void CloseProjectEndsTheRunAndLeavesTheStopButtonDisabled()
        {
            var page = Run("set i / a /;\n", Script("sleep 30"), out string file, out Process process);
            bool enabled = true;
            try
            {
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[file] = page);
                MainFormUi.DiscardChanges();
                MainFormUi.Click("Close Project");
                Assert.True(process.WaitForExit(5000));
                for (int i = 0; i < 30 && enabled; i++) { System.Threading.Thread.Sleep(100); Ui(() => enabled = form.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled); }
            }
            finally
            {
                StandInPlatform.DialogShown = null;
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.Remove(file));
                if (!process.HasExited) process.Kill();
            }
            Assert.False(enabled);
        }

        // A run's outputs are copied into the instant compile's folder when the run ends, and the
        // compile then shows their errors. Here the run's error file is long to copy and holds no
        // error, so the model's error from before leaves the base file's errors.
        [Fact]
        public void TheErrorsOfTheModelAfterARunAreTheRunsOnceItsErrorFileIsCopied()
        {
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            int errors = -1;
            try
            {
                Run("set i / a /;\nq(i) = 1;\n", Script("while [ ! -e go ]; do sleep 0.1; done; printf '      0\\n' > m.err; head -c 20000000 /dev/zero | tr '\\0' ' ' >> m.err"), out string file, out Process process);
                var baseFile = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                // The run ends once the model's own compile is over.
                CompileRunTests.Compiled(baseFile);
                File.WriteAllText(Path.Combine(Path.GetDirectoryName(file), "go"), "");
                Assert.True(process.WaitForExit(10000));
                bool busy = true;
                for (int i = 0; i < 100 && busy; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Ui(() => busy = !baseFile.MJOPBPCPLNADPAPFANFGFFFKBCGNMPMEKHHH || baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled || baseFile.referenceWorker.IsBusy);
                }
                Ui(() => errors = baseFile.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count);
                // The long files go: the run's own and, with the closed project, the compile's.
                File.Delete(Path.ChangeExtension(file, ".err"));
                MainFormUi.DiscardChanges();
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                StandInPlatform.DialogShown = null;
            }
            Assert.Equal(0, errors);
        }

        static string Script(string body)
        {
            string script = Path.Combine(MainFormUi.Start(), "program");
            File.WriteAllText(script, "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            return script;
        }

        // A blank typed into the model restarts its instant compile, which leaves the run going.
        [Fact]
        public void TypingInTheModelLeavesItsRunGoing()
        {
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Process process = null;
            bool running;
            try
            {
                Run("set i / a /;\n", Script("sleep 30"), out string file, out process);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
                var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
                Ui(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new Eto.Forms.TextInputEventArgs(" ")));
                // The key is handled, the compile it asks for starts and comes to its end.
                bool busy = true;
                for (int i = 0; i < 100 && busy; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Ui(() => busy = keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy || baseFile.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled
                        || baseFile.DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled || baseFile.referenceWorker.IsBusy);
                }
                running = !process.HasExited;
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                if (process != null && !process.HasExited) process.Kill();
            }
            Assert.True(running);
        }

        // A run that leaves no error file has its options checked: "--flag=1" names a value of
        // the model, no option, so the run ends as any other.
        [Fact]
        public void ADoubleDashOptionIsNoUnknownSymbolAtTheEndOfARun()
        {
            int n = StandInPlatform.Messages.Count;
            Run("set i / a /;\n", Script("exit 0"), out string file, out Process process, "--flag=1");
            Assert.True(process.WaitForExit(5000));
            var baseFile = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
            bool finished = false, refused = false;
            for (int i = 0; i < 50 && !finished && !refused; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => { finished = baseFile.MJOPBPCPLNADPAPFANFGFFFKBCGNMPMEKHHH; refused = baseFile.EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF == Eto.Drawing.Colors.DarkRed; });
            }
            System.Collections.Generic.List<string> shown = null;
            Ui(() => shown = StandInPlatform.Messages.Skip(n).ToList());
            Assert.DoesNotContain(shown, m => m.Contains("not a known command line symbol"));
            Assert.True(finished);
        }

        // A run refused for its options ("flag=1" names no option) leaving no error file: its
        // page reads the log a last time and stops following it, and no results are taken up.
        [Fact]
        public void ARunRefusedForItsOptionsStopsFollowingItsLog()
        {
            var page = Run("set i / a /;\n", Script("echo 'Unknown option flag' > m.log"), out string file, out Process process, "flag=1");
            Assert.True(process.WaitForExit(5000));
            bool listing = true, results = false;
            System.Collections.Generic.List<string> lines = null;
            for (int i = 0; i < 50 && listing; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => { listing = page.ListTimer.Enabled; results = page.ResultTimer.Enabled; lines = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE(); });
            }
            Assert.False(listing);
            Assert.False(results);
            Assert.Equal(new[] { "Unknown option flag" }, lines);
        }

        // A double click on the reference of an error in the model's .log, opened as a file,
        // puts the caret on the error's column: "[…,2,4]" is the fourth character of line 2.
        [Fact]
        public void ADoubleClickInTheLogFileReachesTheColumnOfTheError()
        {
            Run("set i / a /;\n   q(i) = 1;\n", Path.Combine(MainFormUi.StandInSystem(), "brateza"), out string file, out Process process);
            Assert.True(process.WaitForExit(20000));
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            string log = Path.ChangeExtension(file, ".log");
            Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { log }, false));
            bool opened = false;
            for (int i = 0; i < 50 && !opened; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => opened = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(log));
            }
            var view = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[log];
            var source = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file];
            int[] caret = null;
            Ui(() =>
            {
                var canvas = view.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
                canvas.Size = new Eto.Drawing.Size(600, 300);
                HandlerProxy.Of(canvas.Handler).Raise("OnSizeChanged", EventArgs.Empty);
                int row = view.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.LJAGDCKDDPIDAOFAOGOEOEEKPOJJDHKAMBAP().FindIndex(l => l.Contains("[FIL:"));
                var click = new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(20, canvas.Font.Height * row + 2));
                for (int i = 0; i < 2; i++)
                {
                    HandlerProxy.Of(canvas.Handler).Raise("OnMouseDown", click);
                    HandlerProxy.Of(canvas.Handler).Raise("OnMouseUp", click);
                }
                caret = new[] { source.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, source.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM };
            });
            Assert.Equal(new[] { 1, 3 }, caret);
        }

        [Fact]
        public void ADoubleClickOnTheLogLineOfAnErrorShowsItsSourceLine()
        {
            var page = Run("set i / a /;\nq(i) = 1;\nparameter p(i);\n", Path.Combine(MainFormUi.StandInSystem(), "brateza"), out string file, out Process process);
            Assert.True(process.WaitForExit(20000));
            var view = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
            for (int i = 0; i < 50 && page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()?.Exists(l => l.Contains("[FIL:")) != true; i++)
                System.Threading.Thread.Sleep(100);
            int line = -1;
            Ui(() =>
            {
                // Row 4 of the log: "    Unknown symbol [FIL:"…/m.gms",2,1]".
                view.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(0);
                HandlerProxy.Of(view.Handler).Raise("OnMouseDoubleClick", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(1, view.Font.Height * 4 + 1)));
                line = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file].POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            });
            Assert.Equal(1, line);
        }

        // The list of a run's log shown without a run: its first tick reads the log in and hands
        // over to the result timer, and the list timer stops.
        [Fact]
        public void AListShownWithoutARunReadsTheLogAndStopsItsTimer()
        {
            TestPlatform.Ensure();
            form = MainFormUi.Form;
            string model = Path.Combine(MainFormUi.Start(), "m.gms");
            File.WriteAllText(model, "set i / a /;\n");
            BottomBarPages.RunLogPage page = null;
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out string commandLine);
                var tab = new TabStrips.TabStrip.StripTab(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, model, "m.gms", baseFile);
                form.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, tab);
                page = new BottomBarPages.RunLogPage(form, model, tab);
                File.WriteAllLines(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG.LogFolderFile, new[] { "--- Job m.gms", "*** Status: Normal completion" });
                page.ShowListOnly(baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
            });
            System.Collections.Generic.List<string> lines = null;
            bool listing = true;
            for (int i = 0; i < 50 && (listing || lines == null); i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => { listing = page.ListTimer.Enabled; lines = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE(); });
            }
            Assert.False(listing);
            Assert.Equal(new[] { "--- Job m.gms", "*** Status: Normal completion" }, lines);
        }
    }
}
