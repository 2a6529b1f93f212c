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
