using System;
using System.IO;
using System.Linq;
using Eto.Forms;
using AppShell;
using Xunit;

namespace GmsManager.Tests
{
    public class CommandLineBoxTests
    {
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        [Fact]
        public void OkOfTheCommandLineBoxInTheSymbolBarSetsTheBaseFileOptions()
        {
            TestPlatform.Ensure();
            var form = (MainForm)TestPlatform.Application.MainForm;
            string dir = Path.Combine(Path.GetTempPath(), "cmdline" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "m.gms");
            File.WriteAllText(file, "set i / a /;\n");
            string standIn = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(standIn, "stubs", "brateza", "brateza")))
                standIn = Path.GetDirectoryName(standIn);
            Base.sysDir = Path.Combine(standIn, "stubs", "brateza");
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            string loaded = null;
            for (int i = 0; i < 50 && loaded == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => loaded = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            }
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", file });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                var strip = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
                strip.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file]);
            });
            Ui(() =>
            {
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var page = ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED;
                // The box stands in the GMS symbol bar, with an OK button beside it.
                var panel = (Panel)form.PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Rows[0].Cells[3].Control;
                var row = ((TableLayout)panel.Content).Rows[0].Cells.Select(c => c.Control).ToList();
                Assert.Same(page.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP, row[1]);
                page.ignoreTextChanges = true;
                page.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text = "lo=3";
                ((Button)row[2]).PerformClick();
                Assert.Equal("lo=3", ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file].MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB);
            });
        }
    }
}
