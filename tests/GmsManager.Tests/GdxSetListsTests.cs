using System.IO;
using System.Linq;
using Eto.Forms;
using Xunit;
using MainForm = AppShell.MainForm;
using DataSource = SymbolViews.SymbolViewData;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class GdxSetListsTests
    {
        // The symbol picked in the list gets one element list per domain, filled with the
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

        // The work on a symbol picked before, ending only once the work on the symbol
        // picked after it is done, leaves the view to the symbol picked last, whose own end fills
        // its element lists.
        [Fact]
        public void WorkOfAnEarlierSymbolEndingLateLeavesTheListsOfThePickedOne()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "late.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Shown(page);
            // The earlier symbol's work is stood in for by holding the file's reader, which the
            // picked symbol's work waits for; the earlier work ends once the picked one is done,
            // before the picked one's end comes to the UI thread.
            DataSource earlier = null, picked = null;
            object reader = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
            GdxViewTests.Ui(() =>
            {
                System.Threading.Monitor.Enter(reader);
                earlier = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                picked = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            });
            bool started = false;
            for (int i = 0; i < 100 && !started; i++)
            {
                System.Threading.Thread.Sleep(20);
                GdxViewTests.Ui(() => started = picked.JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.IsBusy);
            }
            bool late = false;
            GdxViewTests.Ui(() =>
            {
                System.Threading.Monitor.Exit(reader);
                for (int w = 0; w < 100 && picked.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null; w++)
                    System.Threading.Thread.Sleep(20);
                late = started && picked.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null;
                earlier.ShowPrepared(earlier.JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, false));
            });
            Assert.True(late);
            GdxViewTests.Shown(page);
            string[][] texts = null;
            GdxViewTests.Ui(() => texts = page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC
                .Select(l => Enumerable.Range(0, l.itemIndices?.Length ?? 0).Select(r => l.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.RowText(r)).ToArray()).ToArray());
            Assert.Equal(new[] { new[] { "a", "c" }, new[] { "a", "b", "c" } }, texts);
        }
    }
}
