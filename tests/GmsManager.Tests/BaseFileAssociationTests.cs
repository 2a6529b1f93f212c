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

        // A click on the end-of-line comments' check icon turns its check over.
        [Fact]
        public void ClickOnACommentCheckIconTurnsItsCheckOver()
        {
            TestPlatform.Ensure();
            var page = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED;
            bool before = page.endOfLinePage.Checked, changed = page.commentsChanged;
            System.Action click = () => TestPlatform.Application.Invoke(() => HandlerProxy.Of(page.endOfLinePage.CheckIcon.Handler).Raise("OnMouseUp", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(3, 3))));
            click();
            bool after = page.endOfLinePage.Checked;
            if (after != before)
                click();
            page.commentsChanged = changed;
            Assert.NotEqual(before, after);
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
