using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Escaper = SearchAndReplace.CharEscaper;

namespace GmsManager.Tests
{
    public class SearchTests
    {

        /// <summary> Opens a project holding the model and the model in a tab, as a user does. </summary>
        internal static string OpenModel(AppShell.MainForm main, string text, string include = null)
        {
            string stand = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stand, "stubs", "brateza", "brateza"))) stand = Path.GetDirectoryName(stand);
            Base.sysDir = Path.Combine(stand, "stubs", "brateza");
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            string dir = Path.Combine(Path.GetTempPath(), "searchtests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "m.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, text);
            if (include != null) File.WriteAllText(Path.Combine(dir, "inc.gms"), include);
            string colour = Base.MutterDateiFarbNamenJeFarbeDict.Values.First();
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + colour + " \\\t\\ " + " \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            // A file changed by an earlier test is not saved when the project is switched.
            StandInPlatform.DialogShown = d => { if (d is MessageBoxRootNT) d.Children.OfType<Button>().First(b => b.Text == "No").PerformClick(); };
            StandInPlatform.CommonDialogAnswer = d => { if (!(d is OpenFileDialog open) || !open.Title.StartsWith("Open project file")) return DialogResult.Cancel; open.FileName = project; return DialogResult.Ok; };
            try
            {
                var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                TestPlatform.Application.Invoke(() => files.LLPOKBOIFMEKECHGNIJNHFBKDLIGGPGNCNEP(null, EventArgs.Empty));
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF) != project; i++) Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => files.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { model }, false));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
            return model;
        }

        // The model of text opened and searched for word from the search bar, once the results
        // panel holds hits lines.
        static TextEditing.DocumentTab OpenAndSearch(AppShell.MainForm main, string text, string word, int hits)
        {
            string model = OpenModel(main, text);
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var doc = TestPlatform.Application.Invoke(() => workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model]);
            TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = word; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || workspace.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count != hits); i++) Thread.Sleep(100);
            return doc;
        }

        static void PressEnter(ComboBox box) => ((Control.ICallback)((Eto.ICallbackSource)box).Callback).OnKeyDown(box, new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));

        static string[] Lines(TextEditing.DocumentTab doc)
            => Enumerable.Range(0, doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count).Select(k => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[k]).ToArray();

        [Fact]
        public void SearchBarFindsEveryHitListsThemAndReplacesNextAndAll()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var doc = OpenAndSearch(main, "set i / a, b /;\nparameter p(i);\np(i) = 1;\n* p is set\ndisplay p;\n", "p", 4);
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            // Each hit line with the columns of its hits, in the bar and in the results panel; the
            // text goes into the search history and the first hit is selected.
            var found = TestPlatform.Application.Invoke(() => string.Join(" ", bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Select(h => h.SuchWortZeile + ":" + string.Join(",", h.SuchWortPositionenStart)))
                + " panel " + workspace.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count + " history " + bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.First().Text + " line " + doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
            Assert.Equal("1:0,10 2:0 3:2 4:3,8 panel 4 history p line 1", found);
            // Enter again goes on to the next hit; Replace Next replaces the selected one.
            var replaced = TestPlatform.Application.Invoke(() =>
            {
                PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN);
                bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "q";
                bar.ReplaceNextRegExOrPlainText(null, EventArgs.Empty);
                return Lines(doc)[1];
            });
            Assert.Equal("parameter q(i);", replaced);
            TestPlatform.Application.Invoke(() => bar.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(null, EventArgs.Empty));
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => Lines(doc)[4]) != "disqlay q;"; i++) Thread.Sleep(100);
            Assert.Equal(new[] { "set i / a, b /;", "qarameter q(i);", "q(i) = 1;", "* q is set", "disqlay q;" }, TestPlatform.Application.Invoke(() => Lines(doc)).Take(5));
        }

        // A file of more than 10000 lines is searched in blocks: the hits on the first line of
        // the second block and after it are found, each once, by a word and by a word with a
        // value word.
        [Fact]
        public void SearchFindsEveryHitOfAFileLongerThanOneBlock()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            OpenAndSearch(main, "scalar zz;\n" + string.Concat(Enumerable.Repeat("* line\n", 9999)) + "zz = 1;\ndisplay zz;\n* end", "zz", 3);
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            Func<string> found = () => TestPlatform.Application.Invoke(() => string.Join(" ", bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Select(h => h.SuchWortZeile)));
            Assert.Equal("0 10000 10001", found());
            TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "zz -qq"; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count < 3); i++) Thread.Sleep(100);
            Assert.Equal("0 10000 10001", found());
        }

        // Replace All in an open file that no base file owns updates that file's (empty) analysis lists without an error.
        [Fact]
        public void ReplaceAllInAFileWithoutBaseFileLogsNoError()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string other = Path.Combine(Path.GetDirectoryName(OpenModel(main, "set i / a, b /;\n")), "other.gms");
            File.WriteAllText(other, "parameter p;\np = 1;\n");
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { other }, false));
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var doc = TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[other]);
            TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "p"; bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "q"; bar.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(null, EventArgs.Empty); });
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => Lines(doc)[1]) != "q = 1;"; i++) Thread.Sleep(100);
            Assert.Equal(new[] { "qarameter q;", "q = 1;" }, TestPlatform.Application.Invoke(() => Lines(doc)).Take(2));
            Assert.DoesNotContain("Error 1013c", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
        }

        // A search whose work on a file fails, here for want of its list of key words, ends as
        // failed: the failure is logged instead of the file's hits going missing unnoticed.
        [Fact]
        public void SearchFailingOnAFileEndsAsFailed()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            OpenModel(main, "scalar zz;\nzz = 1;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Func<string> logged = () => File.Exists(log) ? File.ReadAllText(log).Substring(before) : "";
            try
            {
                TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "zz"; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); bar.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = null; });
                for (int i = 0; i < 50 && !logged().Contains("Error 13304"); i++) Thread.Sleep(100);
                Assert.Contains("Error 13304", logged());
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string>());
            }
        }

        [Fact]
        public void ProjectFolderSearchFindsEveryFileAndSearchFoldingHidesTheRest()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string model = OpenModel(main, "set i / a, b /;\nparameter p(i);\n\np(i) = 1;\n\n\n\ndisplay i;\n");
            string other = Path.Combine(Path.GetDirectoryName(model), "other.gms");
            File.WriteAllText(other, "scalar x;\nx = 2;\np(i) = x;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var doc = TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model]);
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    if (!bar.searchFoldingButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP()) bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                    bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "p(i)";
                    PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN);
                });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count != 2); i++) Thread.Sleep(100);
                // With search folding on, the finished search folds away the lines after the last
                // hit; the folding toggle turned off unfolds them.
                var folds = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count) == 0; i++) Thread.Sleep(100);
                var fold = TestPlatform.Application.Invoke(() => folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Single());
                Assert.Equal((CodeFoldingType.SearchShrink, 4, 7), (fold.CodeFoldingType, fold.ZeilenNrStart, fold.ZeilenNrEnde));
                TestPlatform.Application.Invoke(() => bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                Assert.Empty(TestPlatform.Application.Invoke(() => folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD));
                TestPlatform.Application.Invoke(() => bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                Assert.Single(TestPlatform.Application.Invoke(() => folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD));
                // Enter on a row of the results panel selects that hit in the file.
                var panel = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG;
                var jumped = TestPlatform.Application.Invoke(() =>
                {
                    var rows = new List<int>();
                    foreach (int row in new[] { 1, 2 })
                    {
                        panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 5) };
                        ((Control.ICallback)((Eto.ICallbackSource)panel).Callback).OnTextInput(panel, new TextInputEventArgs("\r"));
                        rows.Add(doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                    }
                    return rows;
                });
                Assert.Equal(new[] { 1, 3 }, jumped);
                // The project folder scope searches every file of the folder, open or not.
                TestPlatform.Application.Invoke(() =>
                {
                    bar.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                    bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "x";
                    PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN);
                });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || !bar.LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(other)); i++) Thread.Sleep(100);
                // Only files with hits are kept, the ones a replace-all opens.
                var byFile = TestPlatform.Application.Invoke(() => bar.LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ToDictionary(f => Path.GetFileName(f.Key), f => string.Join(",", f.Value.Select(h => h.SuchWortZeile))));
                Assert.Equal(SearchType.Directory, bar.GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC);
                Assert.Equal("0,1,2", byFile["other.gms"]);
                Assert.False(byFile.ContainsKey("m.gms"), string.Join(";", byFile));
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            }
        }

        // The base file scope searches the base file and its includes only, not the other files of the folder.
        [Fact]
        public void BaseFileScopeSearchesAndReplacesOnlyTheBaseFileAndItsIncludes()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string model = OpenModel(main, "scalar x;\n$include inc.gms\n", "x = 2;\n");
            string other = Path.Combine(Path.GetDirectoryName(model), "other.gms");
            File.WriteAllText(other, "x = 3;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var baseFile = TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model]);
            for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => baseFile.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK?.Count ?? 0) < 2; i++) Thread.Sleep(100);
            CompileRunTests.Compiled(baseFile);
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    bar.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                    bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "x";
                    PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN);
                });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || bar.LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count < 2); i++) Thread.Sleep(100);
                Thread.Sleep(300);
                var files = TestPlatform.Application.Invoke(() => bar.LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Keys.Select(Path.GetFileName).OrderBy(f => f).ToArray());
                Assert.Equal(SearchType.AllFiles, bar.GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC);
                Assert.Equal(new[] { "inc.gms", "m.gms" }, files);
                // Replace All edits the include, opened in a tab, and leaves the other file alone.
                var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                string include = Path.Combine(Path.GetDirectoryName(model), "inc.gms");
                TestPlatform.Application.Invoke(() => { bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "y"; bar.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(null, EventArgs.Empty); });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => !workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(include) || Lines(workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[include])[0] != "y = 2;"); i++) Thread.Sleep(100);
                Thread.Sleep(300);
                Assert.Equal("y = 2;", TestPlatform.Application.Invoke(() => Lines(workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[include])[0]));
                Assert.False(TestPlatform.Application.Invoke(() => workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(other)));
                Assert.Equal("x = 3;\n", File.ReadAllText(other));
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            }
        }

        [Fact]
        public void GdxSearchFindsRowsAndSymbolsAcrossTheOpenGdxFiles()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = Path.GetDirectoryName(OpenModel(main, "set i / alpha /;\n"));
            string first = Path.Combine(dir, "d.gdx"), second = Path.Combine(dir, "e.gdx");
            var w = new GdxFileAccess.GdxReaderWriter(null);
            Assert.Equal(ErrorType.none, w.CreateFile(first, first, "", Ionic.Zlib.CompressionLevel.None));
            using (FileStream fs = new FileStream(first, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new List<string> { "alpha", "beta", "gamma" }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "price", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { new[] { 2, 3 } }, null, new[] { new[] { 2.5, 7.0 } }, true, true));
            }
            File.Copy(first, second);
            File.Copy(first, Path.Combine(dir, "f.gdx"));
            var bar = main.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            // The search runs in the background; its hits are read once the expected number came in.
            Action<string, Func<int>, int> search = (text, count, expected) =>
            {
                TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = text; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.IsBusy || count() < expected); i++) Thread.Sleep(100);
            };
            var views = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE;
            Action<string> open = file =>
            {
                TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { file }, false));
                for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => views.ContainsKey(file) && views[file].ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null); i++) Thread.Sleep(100);
                // The grid of the first symbol is filled after the view shows up.
                Thread.Sleep(2000);
            };
            try
            {
                open(first);
                // Rows and columns of the symbol shown: beta is the second row of the set.
                search("beta", () => bar.HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM.Count, 1);
                Assert.Equal(new[] { "Row/1/beta" }, TestPlatform.Application.Invoke(() => bar.HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM.Select(h => h.ColOderRow + "/" + h.SuchWortZeileOderSpalte + "/" + h.Zeile).ToArray()));
                // Symbols of the file shown, then of every open GDX file.
                TestPlatform.Application.Invoke(() => bar.searchSymbolsButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                search("pri", () => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count, 1);
                Assert.Equal(new[] { "d.gdx/price" }, TestPlatform.Application.Invoke(() => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Select(h => Path.GetFileName(h.FolderFile) + "/" + h.SymbolName).ToArray()));
                open(second);
                TestPlatform.Application.Invoke(() => bar.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                search("pri", () => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count, 2);
                Assert.Equal(SearchType.AllFiles, bar.GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC);
                Assert.Equal(new[] { "d.gdx/price", "e.gdx/price" }, TestPlatform.Application.Invoke(() => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Select(h => Path.GetFileName(h.FolderFile) + "/" + h.SymbolName).OrderBy(x => x).ToArray()));
                Assert.Equal("Search Results: 2", TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN));
                // The project directory scope reads the GDX files that are not open as well.
                TestPlatform.Application.Invoke(() => bar.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                search("pri", () => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Count, 3);
                Assert.Equal(new[] { "d.gdx/price", "e.gdx/price", "f.gdx/price" }, TestPlatform.Application.Invoke(() => bar.JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO.Select(h => Path.GetFileName(h.FolderFile) + "/" + h.SymbolName).OrderBy(x => x).ToArray()));
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.searchColRowsButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            }
        }

        [Fact]
        public void GdxValueSearchFindsTheCellsOfTheShownSymbol()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = Path.GetDirectoryName(OpenModel(main, "set i / alpha /;\n"));
            string file = Path.Combine(dir, "v.gdx");
            var w = new GdxFileAccess.GdxReaderWriter(null);
            w.CreateFile(file, file, "", Ionic.Zlib.CompressionLevel.None);
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new List<string> { "alpha", "beta", "gamma" }, true, true);
                w.AddSymbolData(fs, "price", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new[] { 2.5, 7.0, 17.0 } }, true, true);
            }
            var bar = main.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            var views = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE;
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { file }, false));
            for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => views.ContainsKey(file) && views[file].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null); i++) Thread.Sleep(100);
            var panel = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH;
            try
            {
                // The results grid as a window lays it out.
                TestPlatform.Application.Invoke(() => panel.Size = new Eto.Drawing.Size(600, 200));
                TestPlatform.Application.Invoke(() => { bar.searchValuesButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "7"; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
                // Each value cell of the symbol shown that holds the text is a hit, counted in the
                // title of the results page.
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.IsBusy || bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count < 2); i++) Thread.Sleep(100);
                Assert.Equal(SearchType.Values, bar.GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC);
                Assert.Equal("Search Results: 2", TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN));
                Assert.Equal(new[] { "0/1/7.000", "0/2/17.000" }, TestPlatform.Application.Invoke(() => bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Select(h => h.SuchWortCol + "/" + h.SuchWortRow + "/" + h.Zeile).ToArray()));
                // Enter with the same text steps from the first hit on to the next one.
                Assert.Equal(0, TestPlatform.Application.Invoke(() => panel.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH));
                Assert.Equal(1, TestPlatform.Application.Invoke(() => { PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); return panel.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH; }));
                // The grid paints the hits in its text colour without an error.
                string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
                int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
                Assert.Equal(0, TestPlatform.Application.Invoke(() =>
                {
                    StandInPlatform.Paint(panel, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(600, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
                    return panel.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
                }));
                Assert.DoesNotContain("Error E2159", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.searchColRowsButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            }
        }

        [Fact]
        public void GdxSearchBarSearchesNothingWhileTheEditorSideIsInFront()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            OpenModel(main, "set i / alpha /;\n");
            var bar = main.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            // F6 brings the editor side to the front, where the symbol bar shows the text search bar.
            TestPlatform.Application.Invoke(() => HandlerProxy.Of(main.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.F6, KeyEventType.KeyDown)));
            Assert.False(TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO));
            // Enter in the GDX bar runs no text search: it has none of the text bar's scopes.
            TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "alpha"; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
            Assert.Empty(TestPlatform.Application.Invoke(() => bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL));
        }

        // Undo after Replace All of a text found twice on one line, by a longer text, gives the
        // line back; redo replaces both again.
        [Fact]
        public void UndoAfterReplaceAllOfTwoHitsOnALineGivesTheLineBack()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var doc = OpenAndSearch(main, "set i / a, b /;\nparameter p(i);\n", "p", 1);
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            TestPlatform.Application.Invoke(() => { bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "qq"; bar.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(null, EventArgs.Empty); });
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => Lines(doc)[1]) != "qqarameter qq(i);"; i++) Thread.Sleep(100);
            // The Edit menu's Undo and Redo of a text file.
            Assert.Equal("parameter p(i);", TestPlatform.Application.Invoke(() => { workspace.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO(); return Lines(doc)[1]; }));
            Assert.Equal("qqarameter qq(i);", TestPlatform.Application.Invoke(() => { workspace.MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD(); return Lines(doc)[1]; }));
        }

        // A line with a hit deleted from the file after the results were sorted by their Text
        // header: the list, scrolled to its top, shows the hits left still sorted by their text,
        // and Enter on each row goes to the line that row shows.
        [Fact]
        public void ResultsSortedByTextStaySortedWhenALineWithAHitIsDeleted()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var doc = OpenAndSearch(main, "set i / a, b /;\nscalar zz;\nzz = 1;\ndisplay zz;\n* zz is a scalar\n", "zz", 4);
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var panel = workspace.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG;
            Action<int> header = column => TestPlatform.Application.Invoke(() =>
            {
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(panel.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column] + 3, 5));
                foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                    HandlerProxy.Of(panel.Handler).Raise(mouse, at);
            });
            try
            {
                // The results list laid out as in a shown window, then sorted by its Text header.
                TestPlatform.Application.Invoke(() => { panel.Size = panel.contentPanel.Size = new Eto.Drawing.Size(800, 200); panel.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(panel, EventArgs.Empty); });
                header(5);
                // Line 2, "zz = 1;", selected with Shift+Down and deleted.
                TestPlatform.Application.Invoke(() =>
                {
                    doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 2;
                    doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
                });
                foreach (Keys key in new[] { Keys.Shift | Keys.Down, Keys.Delete })
                {
                    TestPlatform.Application.Invoke(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnKeyDown", new KeyEventArgs(key, KeyEventType.KeyDown)));
                    for (var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE; TestPlatform.Application.Invoke(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy);) Thread.Sleep(50);
                }
                var seen = TestPlatform.Application.Invoke(() =>
                {
                    panel.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(panel, new ScrollEventArgs(new Eto.Drawing.Point(0, 0)));
                    var rows = new List<string>(panel.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[5]);
                    foreach (int row in new[] { 1, 2, 3 })
                    {
                        panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 5) };
                        ((Control.ICallback)((Eto.ICallbackSource)panel).Callback).OnTextInput(panel, new TextInputEventArgs("\r"));
                        rows.Add(Lines(doc)[doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA]);
                    }
                    return rows;
                });
                Assert.Equal(new[] { "* zz is a scalar", "display zz;", "scalar zz;", "* zz is a scalar", "display zz;", "scalar zz;" }, seen);
            }
            finally
            {
                // The Nr header gives the other tests the list in its own order.
                header(0);
            }
        }

        [Fact]
        public void PlainSearchFindsHitsWithoutOverlapAndHonoursCase()
        {
            // The search behind the search bar: every hit of the word, resumed after each hit.
            Assert.Equal(new List<int> { 0, 4 }, Escaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(null, "ABAXABA aba", "ABA", 0, 11, true));
            Assert.Equal(new List<int> { 0, 4, 8 }, Escaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(null, "ABAXABA aba", "aba", 0, 11, false));
            Assert.Equal(new List<int> { 0 }, Escaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(null, "ABABA", "ABA", 0, 5, true));
            Assert.Empty(Escaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(null, "ABAB", "ABA", 1, 4, true));
        }

        [Fact]
        public void EscapingPutsABackslashBeforeEachTarget()
        {
            string text = "a.b.c";
            List<char> chars = new List<char>(text);
            Escaper.EscapeCharacter(null, ref text, ref chars, '.');
            Assert.Equal("a\\.b\\.c", text);
        }
    

        // With end-of-line comments on, a hit inside such a comment, in a statement that runs over
        // several lines, keeps only its own line shown when search folding is on.
        [Fact]
        public void SearchFoldingShowsOnlyTheLineOfAHitInsideAnEndOfLineComment()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string model = OpenModel(main, "scalar x;\nx = 1\n  + 2 !! note\n  + 3;\n\n\n\ndisplay x;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var doc = (TextEditing.HighlightedDocumentTab)TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model]);
            var baseFile = TestPlatform.Application.Invoke(() => doc.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF());
            var before = baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
            var comments = new CommentsStruct('*', true, "!!", false, "/*", "*/", "Region", "EndRegion");
            try
            {
                // The comments are read anew as after turning end-of-line comments on in the
                // project's properties.
                TestPlatform.Application.Invoke(() =>
                {
                    baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = comments;
                    doc.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new object[] { doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, comments });
                });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => doc.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.IsBusy || !(doc.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO?.Count > 0)); i++) Thread.Sleep(100);
                TestPlatform.Application.Invoke(() =>
                {
                    if (!bar.searchFoldingButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP()) bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                    bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "note";
                    PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN);
                });
                var folds = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0); i++) Thread.Sleep(100);
                Assert.Equal(new[] { (CodeFoldingType.SearchShrink, 0, 1), (CodeFoldingType.SearchShrink, 3, 7) },
                    TestPlatform.Application.Invoke(() => folds.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Select(f => (f.CodeFoldingType, f.ZeilenNrStart, f.ZeilenNrEnde)).ToArray()));
            }
            finally
            {
                TestPlatform.Application.Invoke(() => bar.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
                TestPlatform.Application.Invoke(() => baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = before);
            }
        }
    }
}
