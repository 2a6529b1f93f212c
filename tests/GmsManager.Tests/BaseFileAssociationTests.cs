using System.IO;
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
            var workspace = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            var calling = tree.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA;
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.NoInstantCompile;
            try
            {
                string dir = ProjectTreeTests.OpenProjectWithAnInclude();
                string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms");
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

        // Comments applied with Yes on the tab of an include whose base file is closed: the base
        // file opens with the new header at its top, and no error is shown.
        [Fact]
        public void CommentsAppliedFromAnIncludeWriteTheHeaderIntoItsClosedBaseFile()
        {
            TestPlatform.Ensure();
            var workspace = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            var tree = workspace.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            InstantCompileMode compileMode = BaseUni.SteuerungsDateiInformationen.instantCompileMode;
            BaseUni.SteuerungsDateiInformationen.instantCompileMode = InstantCompileMode.NoInstantCompile;
            try
            {
                string dir = ProjectTreeTests.OpenProjectWithAnInclude();
                string model = Path.Combine(dir, "m.gms"), include = Path.Combine(dir, "inc.gms");
                StandInPlatform.DialogShown = d => { if (d is GmsManagerPrepare.DontAskAgainMessageBox box) box.YesButton.PerformClick(); };
                string first = TestPlatform.Application.Invoke(() =>
                {
                    var strip = workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
                    strip.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[model]);
                    ProjectTreeTests.FindMenuItem(MainFormUi.Form.Menu.Items, "Close File").PerformClick();
                    tree.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(tree.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.IndexOf(tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[model].IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[include]));
                    ProjectTreeTests.FindMenuItem(tree.ContextMenu.Items, "Open").PerformClick();
                    StandInPlatform.Messages.Clear();
                    var page = workspace.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED;
                    page.endOfLinePage.StartTextBox.Text = "!#";
                    page.ApplyButton_Click(null, System.EventArgs.Empty);
                    return workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[0];
                });
                Assert.StartsWith("****              Code automatically inserted by GMS-Manager - Begin", first);
                Assert.Empty(StandInPlatform.Messages);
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
