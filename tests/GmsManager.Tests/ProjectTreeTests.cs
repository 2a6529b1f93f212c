using System;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    public class ProjectTreeTests
    {
        internal static MenuItem FindMenuItem(System.Collections.Generic.IEnumerable<MenuItem> items, string text)
        {
            foreach (MenuItem item in items)
            {
                // The key text beside an entry follows the key bindings in force, so it may be left off.
                if (item.Text == text || item.Text?.StartsWith(text + " (") == true) return item;
                if (item is ButtonMenuItem sub && FindMenuItem(sub.Items, text) is MenuItem found) return found;
            }
            return null;
        }

        /// <summary>A press and release of the first button on the arrow of the tree's row, scrolled to the top for it.</summary>
        internal static void ClickArrow(WorkspaceTrees.WorkspaceTree tree, int index)
        {
            int offset = tree.DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA;
            tree.DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA = index;
            var args = Enumerable.Range(0, tree.Width).Select(x => new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(x, 5)))
                .First(a => tree.KALLHCNOOHMJKBPCLGGPMIMLEGNEELMLDIEA(a) == index && tree.IJLDNFBLMGJLPLEBDOFHPJPACHJOJLOHEBPG(a, index));
            HandlerProxy.Of(tree.Handler).Raise("OnMouseDown", args);
            HandlerProxy.Of(tree.Handler).Raise("OnMouseUp", args);
            tree.DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA = offset;
        }

        [Fact]
        public void OpenedProjectShowsItsBaseFileAndTheIncludeItsFilLists()
        {
            TestPlatform.Ensure();
            string system = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(system, "stubs", "brateza", "brateza"))) system = Path.GetDirectoryName(system);
            Base.bratezaSystemPfad = Path.Combine(system, "stubs", "brateza", "brateza");
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            var tree = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            string dir = Path.Combine(Path.GetTempPath(), "treetests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, "set i / a /;\n$include inc.gms\n");
            File.WriteAllText(include, "parameter p(i);\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + Base.MutterDateiFarbNamenJeFarbeDict.Values.First() + " \\\t\\ " + " \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            MainFormUi.DiscardChanges();
            StandInPlatform.CommonDialogAnswer = d =>
            {
                if (!(d is OpenFileDialog open) || !open.Title.StartsWith("Open project file")) return DialogResult.Cancel;
                open.FileName = project;
                return DialogResult.Ok;
            };
            // No compile on opening, so the summary below is the one the tree reads.
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.NoInstantCompile;
            Eto.Drawing.Size size = tree.Size;
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    FindMenuItem(main.Menu.Items, "Open Project...").PerformClick();
                    // The include summary of the base file's run (file name from column 55), where
                    // the tree reads it, and the tree told of it as after a run.
                    var baseFile = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                    string fil = Path.Combine(files.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, baseFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
                    Directory.CreateDirectory(Path.GetDirectoryName(fil));
                    File.WriteAllText(fil, string.Format("{0,6} {1,-14}{2,6}{3,9}{4,9}{5,9} {6}\n{7,6} {8,-14}{9,6}{10,9}{11,9}{12,9} {13}\n",
                        1, "INPUT", 0, 0, 1, 3, model, 2, "INCLUDE", 1, 2, 3, 3, include));
                    tree.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(files.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, baseFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), model, baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
                });
                string[] rows = null;
                for (int i = 0; i < 50 && (rows == null || !rows.Contains(include)); i++)
                {
                    Thread.Sleep(100);
                    TestPlatform.Application.Invoke(() => rows = tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Where(n => n != null).Select(n => n.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD).ToArray());
                }
                Assert.Equal(new[] { model, include }, rows);
                Assert.Equal("inc.gms", tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include].KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN);
                // A click on the base file's arrow hides its include, a second one shows it again.
                int[] counts = TestPlatform.Application.Invoke(() =>
                {
                    tree.Size = new Eto.Drawing.Size(300, 400);
                    int index = tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model]);
                    ClickArrow(tree, index);
                    int closed = tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count(n => n != null);
                    ClickArrow(tree, index);
                    return new[] { closed, tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count(n => n != null) };
                });
                Assert.Equal(new[] { 1, 2 }, counts);
                // The calling structure under its tab shows the same include list.
                var calling = tree.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA;
                TestPlatform.Application.Invoke(() => rows = calling.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Where(n => n != null).Select(n => n.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD).ToArray());
                Assert.Equal(new[] { model, include }, rows);
                // "Open" on the include's row opens it as a file of its base file, not as a new base
                // file; the calling structure's "Remember ..." keeps it among the base file's files.
                var workspace = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                TestPlatform.Application.Invoke(() =>
                {
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    FindMenuItem(tree.ContextMenu.Items, "Open").PerformClick();
                    calling.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(calling.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(calling.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model]));
                    FindMenuItem(calling.ContextMenu.Items, "Remember current association for all sub nodes").PerformClick();
                });
                Assert.Equal(model, workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[include].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
                Assert.False(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(include));
                Assert.Contains(include, workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model].FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO);
                // A click on the base file's name (the row below the first, empty one) selects it
                // and gives its context menu; a free colour from it becomes the base file's colour.
                string colour = null;
                TestPlatform.Application.Invoke(() =>
                {
                    HandlerProxy.Of(tree.Handler).Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(30, 25)));
                    var change = (ButtonMenuItem)FindMenuItem(tree.ContextMenu.Items, "Change color of this base file...");
                    colour = change.Items[0].Text;
                    change.Items[0].PerformClick();
                });
                Assert.Equal(Base.MutterDateiFarbenDict[colour], files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA);
                // "Remove Base file" from the same menu takes it out of the project and both trees.
                TestPlatform.Application.Invoke(() => FindMenuItem(tree.ContextMenu.Items, "Remove Base file").PerformClick());
                Assert.False(files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(model));
                Assert.False(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(model));
                Assert.False(calling.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(model));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = compileMode;
                TestPlatform.Application.Invoke(() => tree.Size = size);
            }
        }

        [Fact]
        public void CalledByFilesOnTheTabOfAnIncludeListsItsBaseFileAtTheIncludeAndOpensItThere()
        {
            string dir = MainFormUi.Start();
            var main = MainFormUi.Form;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            var strip = workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
            string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, "set i / a /;\nset j / b /;\n$include inc.gms\n");
            File.WriteAllText(include, "parameter p(i);\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + Base.MutterDateiFarbNamenJeFarbeDict.Values.First() + " \\\t\\  \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            // The instant compile on opening writes the include summary the tree and the menu read.
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            Eto.Drawing.Size size = strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size;
            try
            {
                MainFormUi.Click("Open Project...");
                CompileRunTests.Compiled(workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model]);
                for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.ContainsKey(include)); i++)
                    Thread.Sleep(100);
                string[] callers = null;
                string front = null;
                int line = -1;
                TestPlatform.Application.Invoke(() =>
                {
                    // The include is opened from its row of the tree as a file of its base file;
                    // the tabs are laid out in a strip wide enough for both, and the pointer
                    // resting on the include's tab gives the tab strip's menu for it.
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    FindMenuItem(tree.ContextMenu.Items, "Open").PerformClick();
                    strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = new Eto.Drawing.Size(800, 60);
                    strip.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    var tab = strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.ItemsByKey[include];
                    Eto.Drawing.Rectangle header = strip.OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.IndexOf(tab));
                    HandlerProxy.Of(strip.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Handler).Raise("OnMouseMove", new MouseEventArgs(MouseButtons.None, Keys.None, new Eto.Drawing.PointF(header.X + header.Width / 2, header.Y + header.Height / 2)));
                    var calledBy = (ButtonMenuItem)FindMenuItem(strip.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.ContextMenu.Items, "Called by files...");
                    callers = calledBy?.Items.Select(item => item.Text).ToArray();
                    calledBy?.Items[0].PerformClick();
                    front = strip.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                    line = workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model].POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                });
                Assert.Equal(new[] { model + " - Row: 3" }, callers);
                // The base file is in front, at the line of its $include.
                Assert.Equal(model, front);
                Assert.Equal(2, line);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = compileMode;
                TestPlatform.Application.Invoke(() => strip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Size = size);
            }
        }

        [Fact]
        public void CalledByFilesNamesTheParentListedInTheRunsIncludeSummary()
        {
            string dir = MainFormUi.Start();
            var workspace = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            string model = Path.Combine(dir, "m.gms"), middle = Path.Combine(dir, "mid.gms"), include = Path.Combine(dir, "inc.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, "set i / a /;\n$include inc.gms\n");
            File.WriteAllText(middle, "$include inc.gms\n");
            File.WriteAllText(include, "parameter p(i);\n");
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + Base.MutterDateiFarbNamenJeFarbeDict.Values.First() + " \\\t\\  \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.CompileOhneCall;
            try
            {
                MainFormUi.Click("Open Project...");
                var baseFile = workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                CompileRunTests.Compiled(baseFile);
                for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.ContainsKey(include)); i++)
                    Thread.Sleep(100);
                // The include summary of an earlier run, when m.gms included mid.gms and mid.gms
                // included inc.gms at its first line, differs from the one the instant compile read.
                File.WriteAllText(Path.Combine(baseFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"), string.Format("{0,6} {1,-14}{2,6}{3,9}{4,9}{5,9} {6}\n{7,6} {8,-14}{9,6}{10,9}{11,9}{12,9} {13}\n{14,6} {15,-14}{16,6}{17,9}{18,9}{19,9} {20}\n",
                    1, "INPUT", 0, 0, 1, 3, model, 2, "INCLUDE", 1, 2, 3, 3, middle, 3, "INCLUDE", 2, 1, 3, 3, include));
                string[] callers = TestPlatform.Application.Invoke(() =>
                {
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    return ((ButtonMenuItem)FindMenuItem(tree.ContextMenu.Items, "Called by files..."))?.Items.Select(item => item.Text).ToArray();
                });
                Assert.Equal(new[] { middle + " - Row: 1" }, callers);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = compileMode;
            }
        }

        // Opens a project of two base files, m.gms, whose include summary lists inc.gms, and
        // n.gms, and waits until the tree shows the include below m.gms; the caller turns
        // instant compile off, so the summary written here is the one the tree reads. Gives
        // the project's folder.
        internal static string OpenProjectWithAnInclude()
        {
            Base.sysDir = MainFormUi.StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            var workspace = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            string dir = Path.Combine(Path.GetTempPath(), "treetests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms"), other = Path.Combine(dir, "n.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, "set i / a /;\n$include inc.gms\n");
            File.WriteAllText(include, "parameter p(i);\n");
            File.WriteAllText(other, "set j / b /;\n");
            string[] colours = Base.MutterDateiFarbNamenJeFarbeDict.Values.ToArray();
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + colours[0] + " \\\t\\  \\\t\\ ", other + " \\\t\\ " + colours[1] + " \\\t\\  \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            TestPlatform.Application.Invoke(() =>
            {
                FindMenuItem(main.Menu.Items, "Open Project...").PerformClick();
                var baseFile = workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                string fil = Path.Combine(baseFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
                Directory.CreateDirectory(Path.GetDirectoryName(fil));
                File.WriteAllText(fil, string.Format("{0,6} {1,-14}{2,6}{3,9}{4,9}{5,9} {6}\n{7,6} {8,-14}{9,6}{10,9}{11,9}{12,9} {13}\n",
                    1, "INPUT", 0, 0, 1, 3, model, 2, "INCLUDE", 1, 2, 3, 3, include));
                tree.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(files.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, baseFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), model, baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
            });
            for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.ContainsKey(include)); i++)
                Thread.Sleep(100);
            return dir;
        }

        [Fact]
        public void IncludeAssociatedWithABaseFileNotRunYetGivesNoError()
        {
            TestPlatform.Ensure();
            var workspace = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.NoInstantCompile;
            try
            {
                string dir = OpenProjectWithAnInclude();
                string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms"), other = Path.Combine(dir, "n.gms");
                // The include is associated with the other base file, which has no include summary
                // yet: its node stays as it is, with no error.
                TestPlatform.Application.Invoke(() =>
                {
                    StandInPlatform.Messages.Clear();
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    FindMenuItem(tree.ContextMenu.Items, other).PerformClick();
                });
                Thread.Sleep(500);
                Assert.Equal(other, workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[include].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
                Assert.DoesNotContain(StandInPlatform.Messages, m => m.Contains("n.fil"));
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
                BaseUni.SteuerungsDateiInformationen.instantCompileMode = compileMode;
            }
        }
    }
}
