using System.IO;
using System.Linq;
using Eto.StandIn;
using GmsManager;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class BottomBarTests
    {
        [Fact]
        public void BottomBarEntryOfTheMenuHidesAndShowsTheBarOfAnOpenProject()
        {
            string project = Path.Combine(MainFormUi.Start(), "Bar.gmp");
            MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = Path.GetDirectoryName(project);
            MainFormUi.AnswerProjectDialogs(project);
            bool shown = BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue;
            try
            {
                MainFormUi.Click("New Project...");
                var split = MainFormUi.Form.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ;
                var states = new System.Collections.Generic.List<bool>();
                for (int click = 0; click < 2; click++)
                {
                    // the entry's check mark becomes the setting, and the bar follows it
                    TestPlatform.Application.Invoke(() => MainFormUi.Form.IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK.PerformClick());
                    Assert.Equal(!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue, split.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ());
                    states.Add(split.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ());
                }
                Assert.NotEqual(states[0], states[1]);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = shown;
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // At a first start (no ProjectControl.ini) the error list resized gives every column a
        // width, so its headers can be clicked for sorting.
        [Fact]
        public void TheErrorListResizedAtAFirstStartGivesEveryColumnAWidth()
        {
            string dir = MainFormUi.Start();
            var grid = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            var saved = BaseUni.SteuerungsDateiInformationen;
            int fontSizePlus = Eto.Drawing.Fonts.FontSizePlus;
            var size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            try
            {
                new AppShell.ProjectFileManager(MainFormUi.Form) { ControlFolder = Path.Combine(dir, "settings") }.LoadControlFile();
                // The list's own size handler, as its SizeChanged runs it.
                TestPlatform.Application.Invoke(() => { grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(613, 157); grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty); });
                Assert.All(grid.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC, width => Assert.True(width > 0));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
                Eto.Drawing.Fonts.FontSizePlus = fontSizePlus;
                TestPlatform.Application.Invoke(() => grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = size);
            }
        }

        // Two base files with their errors and options: a click on a file's tab brings it to the
        // front, its errors into the error list, with their count in the list's title, and its
        // options into the box.
        [Fact]
        public void TheFileTabChosenShowsItsErrorsAndItsOptions()
        {
            string dir = MainFormUi.Start(), sep = " \\\t\\ ";
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            string m = Path.Combine(dir, "m.gms"), e = Path.Combine(dir, "e.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(m, "set i / a /;\nq(i) = 1;\nr(i) = 2;\ns(i) = 3;\n");
            File.WriteAllText(e, "set j / b /;\nz(j) = 1;\n");
            string[] colours = Base.MutterDateiFarbNamenJeFarbeDict.Values.ToArray();
            File.WriteAllLines(project, new[] { m + sep + colours[0] + sep + "lo=3" + sep, e + sep + colours[1] + sep + "lo=1" + sep, "ControlFileNames...", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            var strip = ws.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
            Eto.Drawing.Size size = grid.Size, stripSize = strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size;
            var seen = new System.Collections.Generic.List<string>();
            try
            {
                // The error list takes up errors only with rows in view, as on a shown window.
                TestPlatform.Application.Invoke(() => grid.Size = new Eto.Drawing.Size(800, 200));
                MainFormUi.Click("Open Project...");
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => (ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[m].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) < 3 || (ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[e].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) < 1); i++)
                    System.Threading.Thread.Sleep(100);
                CompileRunTests.Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[m]);
                CompileRunTests.Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[e]);
                TestPlatform.Application.Invoke(() =>
                {
                    // e.gms, opened last, is in front; the tabs laid out in a strip wide enough
                    // for both, m.gms's header is clicked, then e.gms's again.
                    strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = new Eto.Drawing.Size(800, 60);
                    strip.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    foreach (string file in new[] { m, e })
                    {
                        GdxViewTests.ClickTab(strip, file);
                        seen.Add(Path.GetFileName(strip.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD) + ": " + ws.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN + ", " + grid.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count + ", " + ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text);
                    }
                });
                Assert.Equal(new[] { "m.gms: Errors: 3, 3, lo=3", "e.gms: Errors: 1, 1, lo=1" }, seen);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                TestPlatform.Application.Invoke(() => { grid.Size = size; strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = stripSize; });
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        /// <summary> The program started with a project of one model, m.gms, whose lines 2 and 3 are errors; its path. </summary>
        static string StartTwoErrorProject()
        {
            string dir = MainFormUi.Start(), m = Path.Combine(dir, "m.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(m, "set i / a /;\nq(i) = 1;\nr(i) = 2;\n");
            File.WriteAllLines(project, new[] { m + " \\\t\\ " + Base.MutterDateiFarbNamenJeFarbeDict.Values.First() + " \\\t\\  \\\t\\ ", "ControlFileNames...", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            return m;
        }

        /// <summary> Open Project..., then a wait for the model's instant compile. </summary>
        static void OpenAndCompile(WorkspaceCore.Workspace ws, string m)
        {
            MainFormUi.Click("Open Project...");
            for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[m].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) < 2; i++)
                System.Threading.Thread.Sleep(100);
            CompileRunTests.Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[m]);
        }

        // A click on the error list's Description header sorts the errors by their message (none
        // of which the program knows) and keeps every row, without an error.
        [Fact]
        public void TheDescriptionHeaderClickedSortsTheErrors()
        {
            string m = StartTwoErrorProject();
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Eto.Drawing.Size size = grid.Size;
            string log = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            try
            {
                TestPlatform.Application.Invoke(() => grid.Size = new Eto.Drawing.Size(800, 200));
                OpenAndCompile(ws, m);
                var rows = TestPlatform.Application.Invoke(() =>
                {
                    grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(800, 200);
                    grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty);
                    var header = new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[5] + 3, 5));
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                        HandlerProxy.Of(grid.Handler).Raise(mouse, header);
                    return grid.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[2];
                });
                Assert.Equal(new[] { "2", "3" }, rows);
                Assert.DoesNotContain("Error 14002", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                TestPlatform.Application.Invoke(() => grid.Size = size);
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // The list of long.gms's 99 errors scrolled to its end, then a header clicked, or the
        // tab of m.gms with its 2 errors chosen and long.gms's again: the list is drawn from its
        // top and its bar stands there too, so a wheel notch over the bar moves it one row.
        [Fact]
        public void AWheelNotchAfterAHeaderClickOrAFileSwitchMovesTheErrorListOneRow()
        {
            string m = StartTwoErrorProject(), l = Path.Combine(Path.GetDirectoryName(m), "long.gms"), project = Path.Combine(Path.GetDirectoryName(m), "p.gmp");
            File.WriteAllText(l, "set i / a /;\n" + string.Concat(Enumerable.Repeat("q(i) = 1;\n", 99)));
            var lines = File.ReadAllLines(project).ToList();
            lines.Insert(1, l + " \\\t\\ " + Base.MutterDateiFarbNamenJeFarbeDict.Values.ElementAt(1) + " \\\t\\  \\\t\\ ");
            File.WriteAllLines(project, lines);
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            var strip = ws.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Eto.Drawing.Size size = grid.Size, stripSize = strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size;
            // Ctrl+End in long.gms's list, then the given clicks, then a notch down over the bar
            // and its wheel timer's tick: the first row shown.
            int WheelAfter(System.Action clicks) => TestPlatform.Application.Invoke(() =>
            {
                GdxViewTests.ClickTab(strip, l);
                HandlerProxy.Of(grid.Handler).Raise("OnKeyDown", new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Control | Eto.Forms.Keys.End, Eto.Forms.KeyEventType.KeyDown));
                clicks();
                var bar = grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
                HandlerProxy.Of(bar.Handler).Raise("OnMouseWheel", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.None, Eto.Forms.Keys.None, new Eto.Drawing.PointF(5, 40), new Eto.Drawing.SizeF(0, -1)));
                bar.WheelTimer.HandleTick(System.EventArgs.Empty);
                return grid.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            });
            try
            {
                TestPlatform.Application.Invoke(() => grid.Size = new Eto.Drawing.Size(800, 200));
                OpenAndCompile(ws, m);
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[l].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL?.Count ?? 0) < 99; i++)
                    System.Threading.Thread.Sleep(100);
                CompileRunTests.Compiled(ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[l]);
                TestPlatform.Application.Invoke(() =>
                {
                    grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(800, 200);
                    grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty);
                    strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = new Eto.Drawing.Size(800, 60);
                    strip.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                });
                int afterHeader = WheelAfter(() =>
                {
                    var header = new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[2] + 3, 5));
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                        HandlerProxy.Of(grid.Handler).Raise(mouse, header);
                });
                int afterSwitch = WheelAfter(() => { GdxViewTests.ClickTab(strip, m); GdxViewTests.ClickTab(strip, l); });
                Assert.Equal(new[] { 1, 1 }, new[] { afterHeader, afterSwitch });
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                // Ctrl+Home leaves the list at its top for the tests after this one.
                TestPlatform.Application.Invoke(() => { HandlerProxy.Of(grid.Handler).Raise("OnKeyDown", new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Control | Eto.Forms.Keys.Home, Eto.Forms.KeyEventType.KeyDown)); grid.Size = size; strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = stripSize; });
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // Errors found while the Errors page is off are in the list when "Error results" shows
        // the page: its rows and its title count them.
        [Fact]
        public void ErrorsFoundWhileTheErrorsPageIsOffAreListedWhenItIsShown()
        {
            string m = StartTwoErrorProject();
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            var entry = MainFormUi.Form.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            bool shown = BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue;
            Eto.Drawing.Size size = grid.Size, pageSize = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            try
            {
                // The page off and the list without rows in view, as at a first start.
                TestPlatform.Application.Invoke(() => { if (shown) entry.PerformClick(); grid.Size = new Eto.Drawing.Size(0, 0); });
                OpenAndCompile(ws, m);
                var seen = TestPlatform.Application.Invoke(() =>
                {
                    // The page shown gets its size, and the list's SizeChanged runs its handler.
                    entry.PerformClick();
                    grid.Size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(790, 190);
                    grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty);
                    return ws.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN + ": " + string.Join(" ", grid.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[2]);
                });
                Assert.Equal("Errors: 2: 2 3", seen);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                TestPlatform.Application.Invoke(() => { if (BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue != shown) entry.PerformClick(); grid.Size = size; grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = pageSize; });
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // The error list of m.gms's two errors, the one on line 3 a fixed error, sorted by line
        // (the Nr header clicked first leaves it unsorted, whatever sort an earlier test left)
        // and then shown the other way round by a second click on the Line header: each row
        // keeps the colour of the error it shows, saddle brown for line 3 and red for line 2.
        [Fact]
        public void TheErrorListSortedTheOtherWayRoundColoursEachRowAsItsError()
        {
            string m = StartTwoErrorProject();
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Eto.Drawing.Size size = grid.Size;
            void ClickHeader(int column)
            {
                var header = new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column] + 3, 5));
                foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                    HandlerProxy.Of(grid.Handler).Raise(mouse, header);
            }
            try
            {
                TestPlatform.Application.Invoke(() => grid.Size = new Eto.Drawing.Size(800, 200));
                OpenAndCompile(ws, m);
                var rows = TestPlatform.Application.Invoke(() =>
                {
                    grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(800, 200);
                    grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty);
                    ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[m].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Single(error => error.FehlerZeile == 2).fixedNormalErrorType = FixedNormalErrorType.fixedError;
                    foreach (int column in new[] { 0, 2, 2 })
                        ClickHeader(column);
                    var shown = grid.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[2].Select((line, row) => line + " " + (grid.MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG[row] == Eto.Drawing.Colors.Red ? "red" : "brown")).ToArray();
                    // A click on the Nr header leaves the list unsorted for the tests after this one.
                    ClickHeader(0);
                    return shown;
                });
                Assert.Equal(new[] { "3 brown", "2 red" }, rows);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                TestPlatform.Application.Invoke(() => grid.Size = size);
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }

        // The error list of m.gms's two errors scrolled down one row in a page one row high: a
        // double click on its header jumps to no error, the caret of the model stays on its first
        // line; one on the row shown, the second error, jumps to that error's line.
        [Fact]
        public void ADoubleClickOnTheHeaderOfTheScrolledErrorListJumpsToNoError()
        {
            string m = StartTwoErrorProject();
            var ws = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var grid = ws.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG;
            InstantCompileMode mode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Eto.Drawing.Size size = grid.Size, pageSize = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            try
            {
                TestPlatform.Application.Invoke(() => grid.Size = new Eto.Drawing.Size(800, 200));
                OpenAndCompile(ws, m);
                var seen = TestPlatform.Application.Invoke(() =>
                {
                    grid.Size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(800, 2 * grid.Font.Height + 4);
                    grid.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(grid, System.EventArgs.Empty);
                    HandlerProxy.Of(grid.Handler).Raise("OnKeyDown", new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Control | Eto.Forms.Keys.End, Eto.Forms.KeyEventType.KeyDown));
                    var doc = ws.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[m];
                    doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 0;
                    HandlerProxy.Of(grid.Handler).Raise("OnMouseDoubleClick", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[2] + 3, 2)));
                    string caret = grid.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + ", " + doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                    HandlerProxy.Of(grid.Handler).Raise("OnMouseDoubleClick", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[2] + 3, grid.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[1] + 2)));
                    return caret + ", " + doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                });
                Assert.Equal("1, 0, 2", seen);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = mode;
                TestPlatform.Application.Invoke(() => { HandlerProxy.Of(grid.Handler).Raise("OnKeyDown", new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Control | Eto.Forms.Keys.Home, Eto.Forms.KeyEventType.KeyDown)); grid.Size = size; grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = pageSize; });
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }
    }
}
