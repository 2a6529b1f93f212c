using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using MainForm = AppShell.MainForm;
using Settings = AppShell.ProjectFileManager;

namespace GmsManager.Tests
{
    public class GdxOptionPageTests
    {
        // The settings saved to ProjectControl.ini of a fresh control folder, as lines.
        static string[] SavedLines(MainForm main, string dir)
        {
            string project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(project, "");
            var manager = new Settings(main) { ControlFolder = Path.Combine(dir, "settings") };
            manager.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(project);
            return File.ReadAllLines(Path.Combine(manager.ControlFolder, "ProjectControl.ini"));
        }

        // Two .gdx files named on the command line: the Show/Hide toolbox, unticked
        // before, shows the options of the file shown, whose view hides the default values.
        [Fact]
        public void CommandLineGdxFilesHandTheirOptionsToTheToolbox()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string first = GdxViewTests.WriteGdx(dir, "first.gdx"), second = GdxViewTests.WriteGdx(dir, "second.gdx");
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var box = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH.LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK;
            Base.sysDir = MainFormUi.StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            GdxViewTests.Ui(() => box.Checked = false);
            MainFormUi.DiscardChanges();
            MainFormUi.Click("Close All Files in GDX-Editor");
            Eto.StandIn.StandInPlatform.DialogShown = null;
            GdxViewTests.Ui(() =>
            {
                main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", first, second });
                string project = main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
            });
            ZALTARIA.GdxPage view = null;
            for (int i = 0; i < 50 && view == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                GdxViewTests.Ui(() => view = gdx.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Count == 2 ? gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK : null);
            }
            Assert.Equal("True False", TestPlatform.Application.Invoke(() => box.Checked + " " + view.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC));
        }

        // On the Charts page of the GDX side the title typed reaches the chart of
        // the opened file, and the size chosen in the title's font row is that chart's title size
        // and the setting kept in ProjectControl.ini.
        [Fact]
        public void ChartPageTitleAndTitleSizeReachTheChartAndTheSettings()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "style.gdx"));
            var chartPage = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME;
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                GdxViewTests.Ui(() =>
                {
                    chartPage.HIPJCKNLGFONDPLNJOEEPFFKDLEOKHOMHAFM.Text = "Prices";
                    chartPage.titleFont.FontSizeComboBox.Text = "18";
                    Assert.Equal("Prices", page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP);
                    Assert.Equal(18f, page.PJNMOIEGONOCHGEDAKHJJMLJECFDLACHFANB.TextSize);
                    Assert.Equal(18f, BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle.TextSize);
                });
                Assert.Contains("GridSystem.ChartStyle.Title Size,18", SavedLines(main, dir));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }

        // On the Formatting page of the GDX side, B in the row of the regular cells makes
        // their font bold and the decimals chosen are those of the values; both are kept in
        // ProjectControl.ini.
        [Fact]
        public void FormattingPageBoldCellsAndDecimalsAreKeptInTheSettings()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "format.gdx"));
            GdxViewTests.Shown(page);
            var formatting = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE;
            T Field<T>(string name) => (T)formatting.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(formatting);
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                GdxViewTests.Ui(() =>
                {
                    var bold = BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular.Bold;
                    Field<TalroDor.Class.FontToolbar>("regularCellRow").BoldButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                    Assert.Equal(!bold, BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular.Bold);
                    Field<Eto.Forms.DropDown>("decimalsDropDown").SelectedKey = "5";
                    Assert.Equal("5", BaseUni.SteuerungsDateiInformationen.DecimalCount);
                    Assert.Equal(5, page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DecimalCount);
                });
                string[] lines = SavedLines(main, dir);
                Assert.Contains("GridSystem.DecimalCnt 5", lines);
                Assert.Contains("GridSystem.StyleControl.Regular Bold," + BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular.Bold, lines);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }
    }
}
