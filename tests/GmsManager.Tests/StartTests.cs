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
            foreach (string entry in new[] { "New Project...", "Recent Projects", "Show Welcome Window", "Key bindings...", "About", "Add license file..." })
                Assert.NotNull(MainFormUi.Item(form.Menu.Items, entry));
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL);
            Assert.NotNull(form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP);
            Assert.NotNull(form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI);
            Assert.Same(form.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE, form.OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Rows[3].Cells[0].Control);
            Assert.Equal("GMS-Manager", form.ID);
        }

        // The images are those the program's start loaded: loading them again would give the
        // running program new images, which the check marks of its menus are compared with.
        [Fact]
        public void MissingArtGivesPlaceholderImagesForTheMenusAndToolbar()
        {
            TestPlatform.Ensure();
            Assert.NotNull(ImageAndFontBase.TreeViewFileImages[FileImageKeys.gms]);
            var checkedItem = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.ANFHOCGKJAIDPENDOMCFJCJMILBFEACGGALK("Font +1", true, (s, e) => { });
            Assert.Same(ImageAndFontBase.SymbolLeistenImages["Haekchen"], checkedItem.Image);
            Assert.Equal("Font +1", checkedItem.Text);
        }

        // View / Refresh lays out every list grid again around the controllers it has, and closing a tab updates the strip's visits; neither logs an error.
        [Fact]
        public void RefreshAndClosingATabLogNoError()
        {
            TestPlatform.Ensure();
            string log = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            // The timers and worker ends of files opened before run on the UI thread, the analysis
            // of an open highlighted file logs from its own thread: the window is one turn of the
            // UI thread, taken once no open file is being analysed.
            string added = null;
            for (int i = 0; i < 100 && added == null; i++)
            {
                TestPlatform.Application.Invoke(() =>
                {
                    if (System.Linq.Enumerable.Any(MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values,
                        view => (view as IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.FAOBGIDLOEELJEJCHADDAJJMDNNMIBCMJCEA)?.FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG?.IsBusy == true))
                        return;
                    int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
                    var files = MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                    MainFormUi.Click("Refresh");
                    Assert.Same(files, MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH);
                    var strip = new NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI(MainFormUi.Form, TabControlTyp.MitKreuzNormal);
                    var tab = new NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB(strip, "a.gms", "a.gms", null);
                    strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(tab);
                    strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(tab);
                    Assert.Equal(-1, strip.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN());
                    added = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Substring(before) : "";
                });
                if (added == null)
                    System.Threading.Thread.Sleep(100);
            }
            Assert.NotNull(added);
            Assert.DoesNotContain("Error", added);
        }
    }
}
