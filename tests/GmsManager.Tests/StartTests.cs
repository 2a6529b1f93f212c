using Xunit;

namespace GmsManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainShowsTheMainFormAndEndsWhenItCloses()
        {
            TestPlatform.Ensure();
            Assert.Null(TestPlatform.Error);
            var application = TestPlatform.Application;
            Assert.True(application.MainForm.Visible);
            application.Invoke(() => application.MainForm.Close());
            Assert.True(TestPlatform.Program.Join(10000));
        }

        [Fact]
        public void MissingArtGivesPlaceholderImagesForTheMenusAndToolbar()
        {
            TestPlatform.Ensure();
            var images = new ImageAndFontBase();
            Assert.Equal(ErrorType.none, images.Initialisieren(out string message));
            Assert.Equal("", message);
            images.SymbolLeistenImagesInitialisieren();
            Assert.NotNull(ImageAndFontBase.TreeViewFileImages[FileImageKeys.gms]);
            var checkedItem = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.ANFHOCGKJAIDPENDOMCFJCJMILBFEACGGALK("Font +1", true, (s, e) => { });
            Assert.Same(ImageAndFontBase.SymbolLeistenImages["Haekchen"], checkedItem.Image);
            Assert.Equal("Font +1", checkedItem.Text);
        }
    }
}
