using System.IO;
using System.Linq;
using Eto.Forms;
using Xunit;
using MainForm = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE;
using Page = ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD;

namespace GmsManager.Tests
{
    public class GdxSetListsTests
    {
        // Job 15: the symbol picked in the list gets one element list per domain, filled with the
        // domain's elements, side by side above the results of the shown file.
        [Fact]
        public void PickedSymbolHasItsElementListsAboveTheResults()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "lists.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            GdxViewTests.Shown(page);
            bool placed = false;
            string[][] texts = null;
            GdxViewTests.Ui(() =>
            {
                var host = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL;
                var lists = host.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC;
                placed = host.SetListsLayout == gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content
                    && Enumerable.Range(0, lists.Length).All(d => host.SetListsLayout.Rows[0].Cells[d].Control == lists[d].hostPanel);
                texts = lists.Select(l => Enumerable.Range(0, l.itemIndices?.Length ?? 0).Select(r => l.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.RowText(r)).ToArray()).ToArray();
            });
            Assert.True(placed);
            Assert.Equal(new[] { new[] { "a", "c" }, new[] { "a", "b", "c" } }, texts);
        }
    }
}
