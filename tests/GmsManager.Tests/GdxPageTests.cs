using System;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Xunit;

namespace GmsManager.Tests
{
    public class GdxPageTests
    {
        // The Show/Hide toolbox shows the options of the file shown: "Hide default values"
        // is ticked while its view blanks the default values, unticked once they are shown, and
        // ticked again for a file opened next, whose view blanks them.
        [Fact]
        public void HideDefaultValuesBoxFollowsTheShownFile()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
            var box = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH.LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK;
            var first = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "defaults.gdx"));
            var seen = new System.Collections.Generic.List<string>();
            TestPlatform.Application.Invoke(() =>
            {
                seen.Add(box.Checked + " " + first.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC);
                box.Checked = false;
                seen.Add(box.Checked + " " + first.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC);
            });
            GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "next.gdx"));
            TestPlatform.Application.Invoke(() => seen.Add(box.Checked.ToString()));
            Assert.Equal(new[] { "True False", "False True", "True" }, seen);
        }

        // The Add Symbol and UEL Editor buttons sit in the GDX side's symbol pane of the main form,
        // shown with the list of symbols; a click opens the add-symbol view, then the UEL editor,
        // on the page shown.
        [Fact]
        public void AddSymbolAndUelEditorButtonsOpenTheirViews()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "a", "b");
            var views = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE;
            // The project the GDX side takes its folder from is stood in for when none is loaded.
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF ??= System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "p.gmp"));
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { path }, false));
            for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => views.ContainsKey(path) && views[path].ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null); i++) Thread.Sleep(100);
            GdxViewTests.ShowSymbolList(true);
            TestPlatform.Application.Invoke(() =>
            {
                var page = views[path];
                Func<string, Button> button = text => main.Children.OfType<Button>().First(b => b.Text == text);
                button("Add Symbol").PerformClick();
                Assert.True(page.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON);
                ((Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Children.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                Assert.False(page.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON);
                // Add writes the named symbol to the file, closes the view and lists the symbol.
                button("Add Symbol").PerformClick();
                ((Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Children.OfType<TextBox>().First().Text = "z";
                ((Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Children.OfType<Button>().First(b => b.Text == "Add").PerformClick();
                Assert.False(page.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON);
                Assert.Contains(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI, e => e.SymbolNameOhneKlammern == "z");
                button("UEL Editor").PerformClick();
                Assert.True(page.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM);
                Assert.IsType<UelEditing.UelEditor>(((TableLayout)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Rows[0].Cells[0].Control);
                ((Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Children.OfType<Button>().First(b => b.Text == "Close").PerformClick();
                Assert.False(page.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM);
            });
        }
    }
}
