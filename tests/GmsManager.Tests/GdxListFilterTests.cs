using System.IO;
using Eto.Forms;
using GmsManager;
using Xunit;
using Gdx = GdxFileAccess.GdxReaderWriter;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class GdxListFilterTests
    {
        // Clicking an element in a domain's list shows only the records with that element.
        [Fact]
        public void ClickedElementFiltersTheRows()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = Path.Combine(dir, "filter.gdx");
            var w = new Gdx(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b", "c" }, true, true);
                foreach (string set in new[] { "i", "j" })
                    w.AddSymbolData(fs, set, "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true);
                w.AddSymbolData(fs, "r", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "j" }, new[] { new[] { 1, 1, 3 }, new[] { 2, 3, 1 } }, null, new[] { new[] { 1.5, 2, 7 } }, true, true);
            }
            Page page = GdxViewTests.Open(main, path);
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(2); });
            GdxViewTests.Shown(page);
            // Row 1 of the first list is element c.
            ClickSecondRowOfFirstList(page);
            Assert.Equal(new[] { new[] { 7.0 } }, GdxViewTests.Shown(page));
            GdxViewTests.Ui(() => Assert.Equal(new[] { new[] { 3 }, new[] { 1 } }, page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ));
        }

        // p(i,i) has a list per domain, both over i; c clicked in the first list shows
        // the record with c first (c.a), the second list unchosen.
        [Fact]
        public void ElementClickedInOneOfTwoListsOfTheSameSetFiltersItsDomainOnly()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "same.gdx");
            // The first list holds a and c.
            ClickSecondRowOfFirstList(page);
            Assert.Equal(new[] { new[] { 7.0 } }, GdxViewTests.Shown(page));
        }

        // With the element names sorted descending, p's first list reads c, a, the order
        // its search box finds them in, and a clicked in it shows a's records.
        [Fact]
        public void SortedListShowsElementsInSortOrderAndFiltersTheClickedOne()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "sortedlist.gdx");
            var sorting = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            string[] texts = null;
            try
            {
                GdxViewTests.Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(sorting.OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE, System.EventArgs.Empty); });
                GdxViewTests.Shown(page);
                GdxViewTests.Ui(() =>
                {
                    var list = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0];
                    texts = new[] { list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.RowText(0), list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.RowText(1) };
                });
                ClickSecondRowOfFirstList(page);
                Assert.Equal(new[] { "c", "a" }, texts);
                Assert.Equal(new[] { new[] { 0, 1.5 } }, GdxViewTests.Shown(page));
            }
            finally
            {
                GdxViewTests.Ui(() => sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH, System.EventArgs.Empty));
            }
        }

        // d(j) with j = new-york, chicago, topeka; new-york clicked in j's list sorted
        // descending (topeka, new-york, chicago) stays chosen and shown when the element names
        // are then sorted ascending and then by "Default".
        [Fact]
        public void ChosenElementStaysChosenWhenTheSortChanges()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, "d.gdx");
            var w = new Gdx(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "new-york", "chicago", "topeka" }, true, true);
                w.AddSymbolData(fs, "j", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true);
                w.AddSymbolData(fs, "d", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "j" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new[] { 2.5, 1.7, 1.8 } }, true, true);
            }
            Page page = GdxEditTests.ShowSecondSymbol(main, path);
            var sorting = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            var shown = new System.Collections.Generic.List<double[][]>();
            bool[] marks = null;
            foreach (var choice in new[] { sorting.OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE, null, sorting.BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM, sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH })
            {
                if (choice == null) ClickSecondRowOfFirstList(page);
                else GdxViewTests.Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(choice, System.EventArgs.Empty); });
                shown.Add(GdxViewTests.Shown(page));
            }
            GdxViewTests.Ui(() => marks = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM);
            Assert.Equal(new[] { new[] { 2.5 } }, shown[2]);
            Assert.Equal(new[] { new[] { 2.5 } }, shown[3]);
            Assert.Equal(new[] { true, false, false }, marks);
        }

        // c typed into the search box of p's first list (a, c), a list tall enough for
        // both, marks c and leaves a in view; c clicked in its row then shows c's record.
        [Fact]
        public void SearchInAListThatFitsKeepsItsRowsWhereAClickFindsThem()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "searchlist.gdx");
            var list = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0];
            // The stand-in platform lays nothing out: the list gets the height a window gives it.
            GdxViewTests.Ui(() => { list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Height = 100; list.searchTextBox.Text = "c"; });
            ClickSecondRowOfFirstList(page);
            Assert.Equal(new[] { new[] { 7.0 } }, GdxViewTests.Shown(page));
        }

        // c typed into the search box of p's first list marks c; the box cleared again leaves
        // no row marked.
        [Fact]
        public void ClearedSearchBoxLeavesNoRowMarked()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "clearsearch.gdx");
            var list = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0];
            int typed = 0, cleared = -1;
            GdxViewTests.Ui(() =>
            {
                list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Height = 100;
                list.searchTextBox.Text = "c";
                typed = list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
                list.searchTextBox.Text = "";
                cleared = list.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
            });
            Assert.Equal((1, 0), (typed, cleared));
        }

        // A variable p(i) shows its fields once each, in their order (Level, Margin,
        // Lower, Upper, Scale), with its element names sorted descending and, sorted by
        // "Default", with b chosen in its list.
        [Fact]
        public void SortedOrFilteredVariableShowsEachFieldOnce()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowSecondSymbol(main, MergeTests.Write(SymbolTypen.BRATEZAVariable, "a", "b", "c"));
            var sorting = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            var fields = new System.Collections.Generic.List<int[]>();
            try
            {
                foreach (var choice in new[] { sorting.OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE, sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH })
                {
                    GdxViewTests.Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(choice, System.EventArgs.Empty); });
                    if (choice == sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH) { GdxViewTests.Shown(page); ClickSecondRowOfFirstList(page); }
                    GdxViewTests.Shown(page);
                    GdxViewTests.Ui(() => fields.Add(page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[0]));
                }
            }
            finally
            {
                GdxViewTests.Ui(() => sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH, System.EventArgs.Empty));
            }
            Assert.Equal(new[] { new[] { 0, 1, 2, 3, 4 }, new[] { 0, 1, 2, 3, 4 } }, fields);
        }

        // A press and release on the second row of the page's first element list.
        static void ClickSecondRowOfFirstList(Page page) => GdxViewTests.Ui(() =>
        {
            var grid = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[0].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC;
            var click = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(2, grid.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[1] + 1));
            page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
            grid.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(grid, click);
            grid.KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(grid, click);
        });
    }
}
