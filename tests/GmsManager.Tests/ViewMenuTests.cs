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

        // Job 15: "Reset all GMS-Manager options" with a .gdx in front and its list of symbols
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
