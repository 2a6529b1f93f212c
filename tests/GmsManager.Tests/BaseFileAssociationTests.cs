using System;
using System.IO;
using System.Threading;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    public class BaseFileAssociationTests
    {
        [Fact]
        public void NoBaseFileTakesTheIncludeFromItsBaseFile()
        {
            TestPlatform.Ensure();
            Base.sysDir = MainFormUi.StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            var main = (HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE)TestPlatform.Application.MainForm;
            var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            var workspace = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            var calling = tree.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA;
            string dir = Path.Combine(Path.GetTempPath(), "treetests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms"), other = Path.Combine(dir, "n.gms"), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(model, "set i / a /;\n$include inc.gms\n");
            File.WriteAllText(include, "parameter p(i);\n");
            File.WriteAllText(other, "set j / b /;\n");
            string[] colours = System.Linq.Enumerable.ToArray(Base.MutterDateiFarbNamenJeFarbeDict.Values);
            File.WriteAllLines(project, new[] { model + " \\\t\\ " + colours[0] + " \\\t\\  \\\t\\ ", other + " \\\t\\ " + colours[1] + " \\\t\\  \\\t\\ ", "ControlFileNames...", model + " \\\t\\ " + model + " \\\t\\ ", "GDXFileNames..." });
            MainFormUi.AnswerProjectDialogs(project);
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.NoInstantCompile;
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    ProjectTreeTests.FindMenuItem(main.Menu.Items, "Open Project...").PerformClick();
                    var baseFile = workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                    string fil = Path.Combine(baseFile.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
                    Directory.CreateDirectory(Path.GetDirectoryName(fil));
                    File.WriteAllText(fil, string.Format("{0,6} {1,-14}{2,6}{3,9}{4,9}{5,9} {6}\n{7,6} {8,-14}{9,6}{10,9}{11,9}{12,9} {13}\n",
                        1, "INPUT", 0, 0, 1, 3, model, 2, "INCLUDE", 1, 2, 3, 3, include));
                    tree.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(files.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, baseFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), model, baseFile.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
                });
                for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.ContainsKey(include)); i++)
                    Thread.Sleep(100);
                // The include, kept with its base file, loses it again by "<none>" under "Select
                // associated Base File..." on its row of the calling structure.
                TestPlatform.Application.Invoke(() =>
                {
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    ProjectTreeTests.FindMenuItem(tree.ContextMenu.Items, "Open").PerformClick();
                    calling.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(calling.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(calling.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model]));
                    ProjectTreeTests.FindMenuItem(calling.ContextMenu.Items, "Remember current association for all sub nodes").PerformClick();
                });
                Assert.Equal(model, workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[include].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
                TestPlatform.Application.Invoke(() =>
                {
                    calling.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(calling.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(calling.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    ProjectTreeTests.FindMenuItem(calling.ContextMenu.Items, "<none>").PerformClick();
                });
                Assert.False(workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(include));
                Assert.DoesNotContain(include, workspace.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model].FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO);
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
