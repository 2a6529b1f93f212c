using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    public class ExplorerTests
    {
        static void OpenFromMenu(TalroDor.Explorer.LocalFolderTree tree, WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode node)
        {
            tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.visibleNodes.IndexOf(node));
            // The first entry toggles the folder: "Open", or "Close" while the row shows an opened
            // folder, as the roots of "/" do at first.
            tree.ContextMenu.Items.OfType<ButtonMenuItem>().First(i => i.Text == "Open" || i.Text == "Close").PerformClick();
        }

        // The folder tree, once the start-up has put it under the side's "Folder Structure" tab.
        static TalroDor.Explorer.LocalFolderTree FolderTree(AppShell.MainForm main)
        {
            for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => main.FolderTree == null); i++) System.Threading.Thread.Sleep(100);
            return main.FolderTree;
        }

        // A new folder with the model m.gms and notes.txt in it; gives the folder, the model and
        // the root of "/" the folder is under.
        static string ModelFolder(out string model, out string root)
        {
            string dir = Path.Combine(Path.GetTempPath(), "explorer" + Guid.NewGuid().ToString("N"));
            model = Path.Combine(dir, "m.gms");
            root = "/" + dir.Split('/')[1];
            Directory.CreateDirectory(dir);
            File.WriteAllText(model, "set i / a /;\n");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            return dir;
        }

        // The explorer lists the files of the extensions chosen: .gms only from now; a project
        // opens only with the system folder set. Gives the extensions chosen before.
        static HashSet<string> ListModelsOnly()
        {
            HashSet<string> extensions = BaseUni.SteuerungsDateiInformationen.SelectedExtensions;
            Base.sysDir = MainFormUi.StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            BaseUni.SteuerungsDateiInformationen.SelectedExtensions = new HashSet<string>(Base.stringComparer) { ".gms" };
            return extensions;
        }

        // On the UI thread: a project of its own for notes.txt in dir, as for a file named on the
        // command line, and dir opened in the tree from its closed root down, from each row's
        // context menu; folder is dir's row.
        static void OpenInItsOwnProject(AppShell.MainForm main, TalroDor.Explorer.LocalFolderTree tree, string dir, string root, out WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode folder)
        {
            main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", Path.Combine(dir, "notes.txt") });
            string project = main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
            main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
            OpenFromMenu(tree, tree.rootNodes[root]);
            folder = tree.rootNodes[root].Children[dir];
            OpenFromMenu(tree, folder);
        }

        // The folder (where it was opened) and its root closed again, the extensions chosen before
        // put back.
        static void Close(TalroDor.Explorer.LocalFolderTree tree, string dir, WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode folder, string root, HashSet<string> extensions)
        {
            TestPlatform.Application.Invoke(() =>
            {
                if (folder != null)
                    tree.EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP(dir, folder);
                tree.EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP(root, tree.rootNodes[root]);
            });
            BaseUni.SteuerungsDateiInformationen.SelectedExtensions = extensions;
        }

        [Fact]
        public void ClicksOnAFoldersArrowOpenAndCloseIt()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var tree = FolderTree(main);
            string dir = Path.Combine(Path.GetTempPath(), "explorer" + Guid.NewGuid().ToString("N"));
            string root = "/" + dir.Split('/')[1], added = dir + "b";
            Directory.CreateDirectory(dir);
            Eto.Drawing.Size size = tree.Size;
            try
            {
                string[] states = TestPlatform.Application.Invoke(() =>
                {
                    // The tree laid out as on the side's tab; the closed root of the temporary
                    // folders, near the end of the roots.
                    tree.Size = new Eto.Drawing.Size(300, 400);
                    var folder = tree.rootNodes[root];
                    var shown = new List<string>();
                    for (int click = 0; click < 3; click++)
                    {
                        // A folder made while it is closed is there when it is opened again.
                        if (click == 2)
                            Directory.CreateDirectory(added);
                        ProjectTreeTests.ClickArrow(tree, tree.visibleNodes.IndexOf(folder));
                        shown.Add(folder.IsExpanded + " " + tree.visibleNodes.Any(n => n?.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == (click < 2 ? dir : added)));
                    }
                    return shown.ToArray();
                });
                // Opened, closed, and opened again with its entries read anew.
                Assert.Equal(new[] { "True True", "False False", "True True" }, states);
            }
            finally
            {
                TestPlatform.Application.Invoke(() =>
                {
                    tree.Size = size;
                    tree.EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP(root, tree.rootNodes[root]);
                });
                Directory.Delete(dir);
                if (Directory.Exists(added))
                    Directory.Delete(added);
            }
        }

        [Fact]
        public void FolderOpenedInTheExplorerListsItsFilesAndOneOpensByDoubleClick()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            // The start-up puts the tree under the side's "Folder Structure" tab.
            var tree = FolderTree(main);
            Assert.True(TestPlatform.Application.Invoke(() => workspace.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.ItemsByKey["Folder Structure"].EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content == tree.mainLayout));
            string dir = ModelFolder(out string model, out string root);
            HashSet<string> extensions = ListModelsOnly();
            WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode folder = null;
            try
            {
                string[] files = TestPlatform.Application.Invoke(() =>
                {
                    OpenInItsOwnProject(main, tree, dir, root, out folder);
                    return folder.Children.Keys.ToArray();
                });
                Assert.Equal(new[] { model }, files);
                // A double click on the file's row opens it in the workspace.
                TestPlatform.Application.Invoke(() =>
                {
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.visibleNodes.IndexOf(folder.Children[model]));
                    HandlerProxy.Of(tree.Handler).Raise("OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Primary, Keys.None, Eto.Drawing.PointF.Empty));
                });
                Assert.True(TestPlatform.Application.Invoke(() => workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(model)));
            }
            finally
            {
                Close(tree, dir, folder, root, extensions);
            }
        }


        // At a first start, with no settings file yet, a folder opened in the explorer lists all
        // its files.
        [Fact]
        public void AFirstStartListsEveryFileOfAnOpenedFolder()
        {
            TestPlatform.Ensure();
            var main = MainFormUi.Form;
            var files = main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO;
            var tree = FolderTree(main);
            string dir = ModelFolder(out string model, out string root);
            HashSet<string> extensions = ListModelsOnly();
            var saved = BaseUni.SteuerungsDateiInformationen;
            string controlFolder = files.ControlFolder;
            WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode folder = null;
            try
            {
                files.ControlFolder = dir + "settings";
                string[] shown = TestPlatform.Application.Invoke(() =>
                {
                    files.LoadControlFile();
                    OpenInItsOwnProject(main, tree, dir, root, out folder);
                    return folder.Children.Keys.ToArray();
                });
                Assert.Contains(model, shown);
                Assert.Contains(Path.Combine(dir, "notes.txt"), shown);
            }
            finally
            {
                files.ControlFolder = controlFolder;
                BaseUni.SteuerungsDateiInformationen = saved;
                Close(tree, dir, folder, root, extensions);
            }
        }

        // The arrow keys move the tree's selection, which Enter and the context menu act on.
        [Fact]
        public void DownFromAnOpenedFolderAndEnterOpenItsFirstFile()
        {
            TestPlatform.Ensure();
            var main = MainFormUi.Form;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = FolderTree(main);
            string dir = ModelFolder(out string model, out string root);
            HashSet<string> extensions = ListModelsOnly();
            WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode folder = null;
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    OpenInItsOwnProject(main, tree, dir, root, out folder);
                    HandlerProxy.Of(tree.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Down, KeyEventType.KeyDown));
                    HandlerProxy.Of(tree.Handler).Raise("OnTextInput", new TextInputEventArgs("\r"));
                });
                Assert.True(TestPlatform.Application.Invoke(() => workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(model)));
            }
            finally
            {
                Close(tree, dir, folder, root, extensions);
            }
        }
    }
}
