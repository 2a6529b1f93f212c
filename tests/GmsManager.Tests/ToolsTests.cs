using System;
using System.IO;
using Eto.Forms;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class ToolsTests
    {
        static Form shown;

        static ToolsTests()
        {
            // Forms shown without a modal loop: the process overview is caught as it is made.
            Eto.Style.Add<Form>(null, form => { if (form is AppShell.ProzessUebersichtBisher) shown = form; });
        }

        [Fact]
        public void ProcessOverviewOpensFromTheProjectMenu()
        {
            TestPlatform.Ensure();
            shown = null;
            MainFormUi.Click("Process overview");
            try
            {
                Assert.NotNull(shown);
                TestPlatform.Application.Invoke(() => Assert.True(shown.Visible));
                Assert.Equal("Process overview", shown.Title);
                Assert.IsType<ListBox>(shown.Content);
            }
            finally
            {
                if (shown != null) TestPlatform.Application.Invoke(() => shown.Close());
            }
        }

        // The console is started as cmd.exe in the system folder; where there is none, the
        // program's own catch logs it.
        [Fact]
        public void OpenConsoleFromTheProjectMenuRunsItsHandler()
        {
            TestPlatform.Ensure();
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            MainFormUi.Click("Open Console");
            Assert.Contains("Error 0224a", File.ReadAllText(log).Substring(before));
        }

        // F1 is the keyword help: it opens the BRATEZA help file of the system folder, as the View
        // menu's "BRATEZA User Guide (McCarl)" and the welcome dialog's Help do.
        [Fact]
        public void F1OpensTheBratezaHelpFileOfTheSystemFolder()
        {
            string folder = MainFormUi.Start(), help = Path.Combine(folder, "docs", "brateza.chm");
            Directory.CreateDirectory(Path.GetDirectoryName(help));
            File.WriteAllText(help, "");
            Base.sysDir = folder;
            AppKit.NSWorkspace.OpenedUrls.Clear();
            try
            {
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(MainFormUi.Form.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.F1, KeyEventType.KeyDown)));
            }
            finally { Base.sysDir = MainFormUi.StandInSystem(); }
            Assert.Equal(new[] { "file://" + help }, AppKit.NSWorkspace.OpenedUrls);
        }
    }
}
