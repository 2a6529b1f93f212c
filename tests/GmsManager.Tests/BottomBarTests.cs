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

        // Two base files with their errors and options: the tab chosen brings its file's errors
        // into the error list, with their count in the list's title, and its options into the box.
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
            Eto.Drawing.Size size = grid.Size;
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
                    // e.gms, opened last, is in front; m.gms's tab is chosen, then e.gms's again.
                    foreach (string file in new[] { m, e })
                    {
                        ws.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(ws.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file]);
                        seen.Add(ws.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN + ", " + grid.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count + ", " + ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text);
                    }
                });
                Assert.Equal(new[] { "Errors: 3, 3, lo=3", "Errors: 1, 1, lo=1" }, seen);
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
    }
}
