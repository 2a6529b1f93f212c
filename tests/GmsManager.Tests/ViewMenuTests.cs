using Xunit;

namespace GmsManager.Tests
{
    public class ViewMenuTests
    {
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
