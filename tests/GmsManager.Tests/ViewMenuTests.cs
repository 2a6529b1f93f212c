using System.IO;
using System.Linq;
using Xunit;

namespace GmsManager.Tests
{
    public class ViewMenuTests
    {
        // The View switches read their ticks: after "Reset all GMS-Manager options" has turned
        // row numbers and auto-complete off, the first click on each turns it on again.
        [Fact]
        public void AfterResetAllOptionsTheFirstClickOnAViewSwitchTurnsItOn()
        {
            MainFormUi.Start();
            var saved = BaseUni.SteuerungsDateiInformationen;
            int fontSizePlus = Eto.Drawing.Fonts.FontSizePlus;
            try
            {
                if (!BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue) MainFormUi.Click("Row numbers");
                if (!BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue) MainFormUi.Click("Activated auto complete");
                MainFormUi.Click("Reset all GMS-Manager options");
                MainFormUi.Click("Row numbers");
                MainFormUi.Click("Activated auto complete");
                Assert.True(BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue);
                Assert.True(BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue);
            }
            finally
            {
                if (BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue != saved.ShowRowNumberGMSTrue) MainFormUi.Click("Row numbers");
                if (BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue != saved.ShowAutoCompleteGMSTrue) MainFormUi.Click("Activated auto complete");
                BaseUni.SteuerungsDateiInformationen = saved;
                Eto.Drawing.Fonts.FontSizePlus = fontSizePlus;
            }
        }

        // "Reset all GMS-Manager options" with a .gdx in front and its list of symbols
        // hidden shows the list at once and ticks its View menu entry.
        [Fact]
        public void ResetAllOptionsShowsTheListOfSymbolsAndTicksIt()
        {
            MainFormUi.Start();
            var main = MainFormUi.Form;
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var saved = BaseUni.SteuerungsDateiInformationen;
            int fontSizePlus = Eto.Drawing.Fonts.FontSizePlus;
            try
            {
                GdxViewTests.Shown(GdxViewTests.Open(main, GdxViewTests.WriteGdx(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, "reset.gdx")));
                GdxViewTests.ShowSymbolList(false);
                MainFormUi.Click("Reset all GMS-Manager options");
                Assert.True(TestPlatform.Application.Invoke(() => main.Children.Contains(gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL)));
                Assert.Same(ImageAndFontBase.SymbolLeistenImages["Haekchen"], main.FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH.Image);
            }
            finally
            {
                if (BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue != saved.ShowSetParVarGDXTrue) GdxViewTests.ClickGdxEditorEntry("List of symbols (Ctrl + 6)");
                BaseUni.SteuerungsDateiInformationen = saved;
                Eto.Drawing.Fonts.FontSizePlus = fontSizePlus;
            }
        }

        // "Error results" and "Search results" of the View menu, ticked, are kept in
        // ProjectControl.ini and are ticked again when it is read back at the next start.
        [Fact]
        public void ErrorAndSearchResultsSwitchesAreKeptAndReadBack()
        {
            string dir = MainFormUi.Start(), project = Path.Combine(dir, "p.gmp");
            File.WriteAllText(project, "");
            var form = MainFormUi.Form;
            var saved = BaseUni.SteuerungsDateiInformationen;
            var ticked = saved;
            int fontSizePlus = Eto.Drawing.Fonts.FontSizePlus;
            try
            {
                if (!saved.ShowErrorsGMSTrue) TestPlatform.Application.Invoke(() => form.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH.PerformClick());
                if (!saved.ShowSearchGMSTrue) TestPlatform.Application.Invoke(() => form.LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH.PerformClick());
                ticked = BaseUni.SteuerungsDateiInformationen;
                var manager = new AppShell.ProjectFileManager(form) { ControlFolder = Path.Combine(dir, "settings") };
                manager.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(project);
                BaseUni.SteuerungsDateiInformationen = default;
                manager.LoadControlFile();
                Assert.True(BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue);
                Assert.True(BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = ticked;
                if (ticked.ShowErrorsGMSTrue != saved.ShowErrorsGMSTrue) TestPlatform.Application.Invoke(() => form.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH.PerformClick());
                if (ticked.ShowSearchGMSTrue != saved.ShowSearchGMSTrue) TestPlatform.Application.Invoke(() => form.LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH.PerformClick());
                BaseUni.SteuerungsDateiInformationen = saved;
                Eto.Drawing.Fonts.FontSizePlus = fontSizePlus;
            }
        }

        // At a first start "Error results" is off and the bottom bar holds no Errors page: the
        // entry clicked once puts exactly one there (with it on, the click takes it off).
        [Fact]
        public void ErrorResultsClickedOnceShowsExactlyOneErrorsPage()
        {
            MainFormUi.Start();
            var form = MainFormUi.Form;
            var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            int Pages() => TestPlatform.Application.Invoke(() => ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.Count(page => page == ws.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM));
            bool shown = BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue;
            Assert.Equal(shown ? 1 : 0, Pages());
            TestPlatform.Application.Invoke(() => form.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH.PerformClick());
            try { Assert.Equal(shown ? 0 : 1, Pages()); }
            finally { TestPlatform.Application.Invoke(() => form.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH.PerformClick()); }
        }

        [Fact]
        public void FontSizeEntryOfTheViewMenuSetsTheFontOffset()
        {
            MainFormUi.Start();
            int before = Eto.Drawing.Fonts.FontSizePlus;
            try
            {
                MainFormUi.Click("Font size of all controls + 2");
                Assert.Equal(2, Eto.Drawing.Fonts.FontSizePlus);
            }
            finally
            {
                MainFormUi.Click("Default font size");
                Eto.Drawing.Fonts.FontSizePlus = before;
            }
        }
    }
}
