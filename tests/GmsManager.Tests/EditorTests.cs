using System;
using System.IO;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Doc = TextEditing.DocumentTab;
using Views = System.Collections.Generic.Dictionary<string, TextEditing.DocumentTab>;

namespace GmsManager.Tests
{
    public class EditorTests
    {
        static AppShell.MainForm MainForm()
        {
            TestPlatform.Ensure();
            return (AppShell.MainForm)TestPlatform.Application.MainForm;
        }

        static T Ui<T>(Func<T> f) { T r = default; TestPlatform.Application.Invoke(() => r = f()); return r; }
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);
        static void Settle() { Thread.Sleep(300); Ui(() => { }); }

        static string NewFile(string ext, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "edtests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "model" + ext);
            File.WriteAllText(path, text);
            return path;
        }

        static string StandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "brateza", "brateza")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "brateza");
        }

        // As the program opens the files named on its command line: a project of its own, loaded.
        static Doc Open(string path)
        {
            var form = MainForm();
            Base.sysDir = StandIn();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", path });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                // Opening it again brings its tab to the front.
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { path }, false);
            });
            Settle();
            return Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[path]);
        }

        static void Press(Doc doc, Keys keys)
        {
            Ui(() =>
            {
                var b = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                b.Raise("OnKeyDown", new KeyEventArgs(keys, KeyEventType.KeyDown));
                b.Raise("OnKeyUp", new KeyEventArgs(keys, KeyEventType.KeyUp));
            });
        }

        // The keys come in one turn of the UI thread.
        static void Type(Doc doc, string text) => Ui(() =>
        {
            foreach (char c in text)
                HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs(c.ToString()));
        });

        static string Text(Doc doc) => Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n"));

        static void WaitIdle(Doc doc)
        {
            var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            for (int i = 0; i < 100 && Ui(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy); i++) Thread.Sleep(50);
            Thread.Sleep(100);
        }

        // A process not started (or no longer to be asked) counts as ended, as the program takes it.
        static bool Runs(System.Diagnostics.Process process)
        {
            try { return process != null && !process.HasExited; }
            catch (Exception) { return false; }
        }

        static Views ViewsOf(AppShell.MainForm form) => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ;

        // Syntax highlighting is switched on for .gms as the tab menu does it.
        static Doc OpenModel(string text)
        {
            BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Add(".gms");
            return Open(NewFile(".gms", text));
        }

        [Fact]
        public void EachExtensionOpensInItsOwnView()
        {
            var form = MainForm();
            Doc doc = OpenModel("Set i /a,b/;\n");
            string dir = Path.GetDirectoryName(doc.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "n");
            File.WriteAllText(Path.Combine(dir, "model.log"), "l");
            // The model's instant compile runs brateza as the model's process, and the log of a
            // model whose process still runs is not opened: the files are opened once it has ended.
            var model = Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[doc.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC]);
            bool opened = false;
            for (int i = 0; i < 100 && !opened; i++)
            {
                Ui(() =>
                {
                    if (Runs(model.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA))
                        return;
                    form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { Path.Combine(dir, "notes.txt"), Path.Combine(dir, "model.log") }, false);
                    opened = true;
                });
                if (!opened)
                    Thread.Sleep(100);
            }
            Assert.IsType<TextEditing.HighlightedDocumentTab>(doc);
            Assert.Equal(typeof(Doc), Ui(() => ViewsOf(form)[Path.Combine(dir, "notes.txt")].GetType()));
            Assert.IsType<TextEditing.OutputDocument>(Ui(() => ViewsOf(form)[Path.Combine(dir, "model.log")]));
            Assert.Equal("n", Text(Ui(() => ViewsOf(form)[Path.Combine(dir, "notes.txt")])));
        }

        // A file dropped on the window from a file manager opens in its view.
        [Fact]
        public void AFileDroppedOnTheWindowOpens()
        {
            var form = MainForm();
            Doc doc = OpenModel("Set i /a,b/;\n");
            string dropped = Path.Combine(Path.GetDirectoryName(doc.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "dropped.txt");
            File.WriteAllText(dropped, "d");
            Ui(() =>
            {
                var data = new DataObject { Uris = new[] { new Uri(dropped) } };
                HandlerProxy.Of(form.Handler).Raise("OnDragDrop", new DragEventArgs(form, data, DragEffects.Copy, Eto.Drawing.PointF.Empty, Keys.None, MouseButtons.Primary, null));
            });
            for (int i = 0; i < 50 && !Ui(() => ViewsOf(form).ContainsKey(dropped)); i++) Settle();
            Assert.Equal("d", Text(Ui(() => ViewsOf(form)[dropped])));
        }

        // "Open selected file" on an include named by its absolute path opens that file.
        [Fact]
        public void OpenSelectedFileOpensAnIncludeNamedByItsAbsolutePath()
        {
            var form = MainForm();
            string include = NewFile(".inc", "Set j /x/;\n");
            Doc doc = Open(NewFile(".gms", "$include " + include + "\n"));
            Ui(() =>
            {
                // The caret inside the path, as the context menu's item and Ctrl+J take it.
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 12;
                doc.AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK();
            });
            Settle();
            Assert.True(Ui(() => ViewsOf(form).ContainsKey(include)));
        }

        // Laid out as the tab page sizes it, the upper view prepares its shown lines and paints.
        static EditorViews.EditorCanvas SizeAndPaint(Doc doc)
        {
            // A highlighted file is first analysed in the background.
            var analysis = (doc as TextEditing.HighlightedDocumentTab)?.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG;
            for (int i = 0; i < 50 && analysis != null && Ui(() => analysis.IsBusy || doc.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count == 0); i++) Thread.Sleep(100);
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            Ui(() =>
            {
                canvas.Size = new Eto.Drawing.Size(400, 200);
                HandlerProxy.Of(canvas.Handler).Raise("OnSizeChanged", EventArgs.Empty);
                canvas.GIAIGFJINIDGELOLMLGOGJOJFJLLAIOHDJGK();
                StandInPlatform.Paint(canvas, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
            });
            return canvas;
        }

        [Fact]
        public void PaintedModelShowsKeywordsAndFullLineCommentsInTheirFormats()
        {
            MainForm();
            Doc doc = OpenModel("Set i / a, b /;\n* a comment\nParameter p(i);\n");
            var canvas = SizeAndPaint(doc);
            // The text formats of the shown lines, as the view paints them.
            var formats = Ui(() => canvas.DLFPEGAMAJJKMGKCKCKANGMOHHLBABFONBOL);
            var keyword = WorkspaceCore.PaintTypes.PaintType.anlagenZugriff;
            // "Set" (0-2) and "Parameter" (0-8) take the reserved-word format, the "*" line the comment one.
            Assert.Equal((0, 2, keyword), (formats[0][0].Min, formats[0][0].Max, formats[0][0].Information));
            Assert.Equal((0, 8, keyword), (formats[2][0].Min, formats[2][0].Max, formats[2][0].Information));
            Assert.Equal((0, 10, WorkspaceCore.PaintTypes.PaintType.IINDOPBABFEJHACHEAEMLBOOMOCDOFIEOBDE),
                (formats[1][0].Min, formats[1][0].Max, formats[1][0].Information));
        }

        // Enter pressed above a $ontext block moves the block down whole: its "$offtext" line is
        // still painted in the block's format.
        [Fact]
        public void EnterAboveATextBlockKeepsItsLastLineInTheBlock()
        {
            MainForm();
            Doc doc = OpenModel("Set i / a, b /;\n$ontext\nsome text\n$offtext\nDisplay i;\n");
            SizeAndPaint(doc);
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 0;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 15;
            });
            Press(doc, Keys.Enter);
            WaitIdle(doc);
            Settle();
            var formats = Ui(() => SizeAndPaint(doc).DLFPEGAMAJJKMGKCKCKANGMOHHLBABFONBOL);
            // "$ontext" is now line 2 and "$offtext" line 4.
            Assert.Equal((0, 7, formats[2][0].Information), (formats[4][0].Min, formats[4][0].Max, formats[4][0].Information));
        }

        [Fact]
        public void CaretOnAnOpeningBracketMatchesItsClosingBracket()
        {
            MainForm();
            Doc doc = OpenModel("Parameter p(i);\np(i) = 1;\n");
            SizeAndPaint(doc);
            var editor = (TextEditing.HighlightedDocumentTab)doc;
            var brackets = Ui(() =>
            {
                // The caret on the "(" of the second line.
                editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 1;
                editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = editor.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 1;
                editor.KDHKDEBHHMHFHPOHAMIHDDOPEMEPFEILAPPI();
                return editor.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ;
            });
            Assert.Equal(new[] { 1, 3 }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(brackets[0], b => b.KlammerPositionInZeile)));
        }

        [Fact]
        public void ALineWithQuotedStringsPaintsWithoutError()
        {
            MainForm();
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Doc doc = OpenModel("Set j / 'new york', \"la\" /;\nParameter p(j);\n");
            SizeAndPaint(doc);
            string added = File.Exists(log) ? File.ReadAllText(log).Substring(before) : "";
            Assert.DoesNotContain("Error", added);
        }

        [Fact]
        public void FreshSettingsOpenAModelInTheHighlightedEditorWhoseViewPreparesItsLines()
        {
            var form = MainForm();
            var files = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO;
            var saved = BaseUni.SteuerungsDateiInformationen;
            string folder = files.ControlFolder;
            try
            {
                // A control folder without ProjectControl.ini, as on a fresh machine.
                files.ControlFolder = Path.GetDirectoryName(NewFile(".txt", ""));
                Ui(() => files.LoadControlFile());
                Doc doc = Open(NewFile(".gms", "Set i / a, b /;\n* note\nParameter p(i);\n"));
                Assert.IsType<TextEditing.HighlightedDocumentTab>(doc);
                // Laid out as the tab page sizes it, the upper view prepares its shown lines and
                // paints.
                var canvas = SizeAndPaint(doc);
                Assert.True(Ui(() => canvas.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE));
                Assert.Equal(new[] { "Set i / a, b /;", "* note", "Parameter p(i);" }, Ui(() => canvas.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO));
            }
            finally
            {
                files.ControlFolder = folder;
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }

        [Fact]
        public void TypedTextAndKeysEditTheLinesAndUndoTakesTheEditBack()
        {
            var form = MainForm();
            Doc doc = OpenModel("Set i /a,b/;\nParameter p(i);\n");
            // The keys that wait in the editor's queue when its worker starts are taken as one
            // edit, one undo step; so each edit's keys come in one turn of the UI thread, faster
            // than the worker takes them (typed at a person's pace, each key is a step).
            Type(doc, "xy");
            WaitIdle(doc);
            Press(doc, Keys.End);
            WaitIdle(doc);
            Ui(() =>
            {
                var canvas = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                canvas.Raise("OnKeyDown", new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
                foreach (char c in "abc")
                    canvas.Raise("OnTextInput", new TextInputEventArgs(c.ToString()));
                canvas.Raise("OnKeyDown", new KeyEventArgs(Keys.Backspace, KeyEventType.KeyDown));
            });
            WaitIdle(doc);
            Assert.Equal("xySet i /a,b/;\nab\nParameter p(i);", Text(doc));
            Assert.True(Ui(() => doc.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP));
            // Undo of the view in front (the workspace's undo, which the Edit menu's Undo calls
            // for a text file) takes the last edit back.
            var files = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            Ui(() => files.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO());
            WaitIdle(doc);
            Assert.Equal("xySet i /a,b/;\nParameter p(i);", Text(doc));
            // Each further undo steps one edit back, redo steps forward again.
            Ui(() => files.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO());
            WaitIdle(doc);
            Assert.Equal("Set i /a,b/;\nParameter p(i);", Text(doc));
            Ui(() => files.MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD());
            WaitIdle(doc);
            Assert.Equal("xySet i /a,b/;\nParameter p(i);", Text(doc));
            // Ctrl+Home goes to the start, Down one line on, Shift+Right selects, Delete removes it.
            foreach (Keys key in new[] { Keys.Control | Keys.Home, Keys.Down, Keys.Shift | Keys.Right, Keys.Shift | Keys.Right, Keys.Delete })
            {
                Press(doc, key);
                WaitIdle(doc);
            }
            Assert.Equal("xySet i /a,b/;\nrameter p(i);", Text(doc));
        }

        [Fact]
        public void SaveIsRefusedWithoutLicenceAndClosingAModifiedFileAsksFirst()
        {
            var form = MainForm();
            Doc doc = OpenModel("p = 1;\n");
            string path = doc.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            Type(doc, "q");
            WaitIdle(doc);
            StandInPlatform.Messages.Clear();
            Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN(null, EventArgs.Empty));
            Assert.Contains(StandInPlatform.Messages, m => m.Contains("No valid license file"));
            Assert.Equal("p = 1;\n", File.ReadAllText(path));
            Assert.True(Ui(() => doc.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP));
            Dialog prompt = null;
            var answer = YesNoAllCancel.Yes;
            StandInPlatform.DialogShown = d => { prompt = d; ((MessageBoxRootNT)d).YesNoAllCanceled = answer; };
            // Closing the tab of the base file, as its close button does.
            Action close = () => Ui(() =>
            {
                var files = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.TryGetValue(path, out var baseFile);
                files.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(path, baseFile, true, true, false);
            });
            try
            {
                // Yes saves first; the save is refused, so the tab and its edits stay.
                close();
                Assert.True(Ui(() => ViewsOf(form).ContainsKey(path)));
                answer = YesNoAllCancel.No;
                close();
            }
            finally
            {
                StandInPlatform.DialogShown = null;
            }
            Assert.IsType<MessageBoxRootNT>(prompt);
            Assert.False(Ui(() => ViewsOf(form).ContainsKey(path)));
            Assert.Equal("p = 1;\n", File.ReadAllText(path));
        }

        [Fact]
        public void CloseAllFilesAsksForEveryChangedFile()
        {
            var form = MainForm();
            Doc first = OpenModel("a = 1;\n");
            string second = Path.Combine(Path.GetDirectoryName(first.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "second.gms");
            File.WriteAllText(second, "b = 1;\n");
            Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { second }, false));
            Settle();
            Doc other = Ui(() => ViewsOf(form)[second]);
            Type(first, "x");
            Type(other, "y");
            WaitIdle(first);
            WaitIdle(other);
            int changed = Ui(() => System.Linq.Enumerable.Count(ViewsOf(form).Values, d => d.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP));
            int asked = 0;
            StandInPlatform.DialogShown = d => { asked++; ((MessageBoxRootNT)d).YesNoAllCanceled = YesNoAllCancel.No; };
            try
            {
                MainFormUi.Click("Close All Files in GMS-Manager");
            }
            finally
            {
                StandInPlatform.DialogShown = null;
            }
            Assert.True(changed >= 2);
            Assert.Equal(changed, asked);
        }

        [Fact]
        public void FileChangedOnDiskIsReloadedAfterThePrompt()
        {
            var form = MainForm();
            Doc doc = OpenModel("p = 1;\n");
            string path = doc.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            // The tick of the watch timer starts watching the file.
            Ui(() => doc.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.HandleTick(EventArgs.Empty));
            File.WriteAllText(path, "p = 2;\n");
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));
            for (int i = 0; i < 50 && !Ui(() => doc.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled); i++) Thread.Sleep(100);
            string asked = null;
            StandInPlatform.MessageBoxAnswer = (text, caption) => { asked = caption; return DialogResult.Yes; };
            try
            {
                // The tick of the prompt timer asks and reloads.
                Ui(() => doc.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.HandleTick(EventArgs.Empty));
            }
            finally
            {
                StandInPlatform.MessageBoxAnswer = null;
            }
            Assert.NotNull(asked);
            Assert.Equal("p = 2;", Ui(() => Text(ViewsOf(form)[path])));
        }

        // Each key typed while a completion pass runs carries the pass on to the word typed so far.
        [Fact]
        public void CompletionListFollowsEachTypedKey()
        {
            MainForm();
            var doc = (TextEditing.HighlightedDocumentTab)OpenModel("\nSet i / a /;\n");
            bool saved = BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue;
            BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = true;
            try
            {
                // Suggestions need the analysed text and the symbols of the base file's background compile.
                for (int i = 0; i < 100 && !(doc.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && doc.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON != null); i++) Thread.Sleep(100);
                // "Par" on the empty first line, one key at a time, each handled before the next.
                foreach (string key in new[] { "P", "a", "r" })
                {
                    Type(doc, key);
                    WaitIdle(doc);
                }
                System.Collections.Generic.List<string> offered = null;
                for (int i = 0; i < 30 && (offered == null || !offered.Contains("Parameter")); i++)
                {
                    Thread.Sleep(100);
                    offered = Ui(() => doc.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE());
                }
                Assert.Contains("Parameter", offered);
                Assert.DoesNotContain("Positive", offered);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = saved;
            }
        }

        [Fact]
        public void ScrollBarValueStopsWhereTheLastPageFits()
        {
            TestPlatform.Ensure();
            var bar = new AppShell.CustomScrollBar(null);
            bar.Maximum = 100;
            bar.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(10);
            int gemeldet = -1;
            bar.Scroll += (s, e) => gemeldet = (int)e.ScrollPosition.Y;
            bar.Value = 95;
            Assert.Equal(90, bar.Value);
            Assert.Equal(90, gemeldet);
            Assert.Equal(10, bar.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE());
        }
    }
}
