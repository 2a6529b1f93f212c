using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class StartTests
    {
        [Fact]
        public void MainShowsTheMainFormWithItsMenusPanelsAndControllers()
        {
            TestPlatform.Ensure();
            Assert.Null(TestPlatform.Error);
            var form = MainFormUi.Form;
            Assert.True(form.Visible);
            Assert.Equal(new[] { "File", "Edit", "Project", "View" }, System.Linq.Enumerable.Select(form.Menu.Items, item => item.Text));
            foreach (string entry in new[] { "New Project...", "Recent Projects", "Show Welcome Window", "Key bindings...", "About" })
                Assert.NotNull(MainFormUi.Item(form.Menu.Items, entry));
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL);
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP);
            Assert.NotNull(form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI);
            Assert.Same(form.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE, form.OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Rows[3].Cells[0].Control);
            Assert.Equal("GMS-Manager", form.ID);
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
