using System.IO;
using System.Linq;
using Eto.Forms;
using Xunit;
using MainForm = AppShell.MainForm;
using Settings = AppShell.ProjectFileManager;

namespace GmsManager.Tests
{
    public class FormattingPageTests
    {
        // The colour scheme chosen on the editor's Formatting page of the bottom bar is
        // kept in ProjectControl.ini and is the scheme read back at the next start.
        [Fact]
        public void ColourSchemeChosenOnTheFormattingPageIsKeptAndReadBack()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL;
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                GdxViewTests.Ui(() =>
                {
                    var dark = page.KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Children.OfType<RadioButton>().First(r => r.Text == "Dark");
                    dark.PerformClick();
                });
                Assert.Equal("Dark", BaseUni.SteuerungsDateiInformationen.GMSColorScheme);
                string project = Path.Combine(dir, "p.gmp");
                File.WriteAllText(project, "");
                var manager = new Settings(main) { ControlFolder = Path.Combine(dir, "settings") };
                manager.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(project);
                BaseUni.SteuerungsDateiInformationen = saved;
                manager.LoadControlFile();
                Assert.Equal("Dark", BaseUni.SteuerungsDateiInformationen.GMSColorScheme);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }

        // The two "Disable file change notifications during compilation" boxes of the
        // Compile Options page set their settings, as the other boxes of the page do.
        [Fact]
        public void CompileOptionsNotificationBoxesSetTheirSettings()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            var page = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA;
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                GdxViewTests.Ui(() =>
                {
                    foreach (string box in new[] { "baseWatchCheckBox", "gdxWatchCheckBox" })
                    {
                        var check = (CheckBox)page.GetType().GetField(box, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
                        check.Checked = !check.Checked;
                    }
                });
                Assert.Equal(!saved.DisableBaseWatchNotificationTrue, BaseUni.SteuerungsDateiInformationen.DisableBaseWatchNotificationTrue);
                Assert.Equal(!saved.DisableGdxWatchNotificationTrue, BaseUni.SteuerungsDateiInformationen.DisableGdxWatchNotificationTrue);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }
    }
}
