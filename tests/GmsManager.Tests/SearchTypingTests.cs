using System;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Doc = TextEditing.DocumentTab;

namespace GmsManager.Tests
{
    public class SearchTypingTests
    {
        // Typing in the search box searches the current file after a short wait, without Enter;
        // the bar's Cancel button drops the hits again.
        [Fact]
        public void TypedSearchTextSearchesAfterTheWaitAndCancelClearsTheHits()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            SearchTests.OpenModel(main, "set i / a, b /;\nparameter w(i);\nw(i) = 1;\ndisplay w;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var results = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG;
            TestPlatform.Application.Invoke(() => bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "w");
            Func<string> hits = () => TestPlatform.Application.Invoke(() => string.Join(" ", bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Select(h => h.SuchWortZeile))
                + " panel " + results.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count + " history " + bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.First().Text);
            for (int i = 0; i < 50 && hits() != "1 2 3 panel 3 history w"; i++) Thread.Sleep(100);
            Assert.Equal("1 2 3 panel 3 history w", hits());
            TestPlatform.Application.Invoke(() => bar.OnCancelClicked(null, EventArgs.Empty));
            Assert.Equal(new[] { 0, 0 }, TestPlatform.Application.Invoke(() => new[] { bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count, results.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count }));
            // The other search tests start from a history without this term.
            TestPlatform.Application.Invoke(() => bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.RemoveAt(0));
        }

        static T Ui<T>(Func<T> f) => TestPlatform.Application.Invoke(f);
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        /// <summary> The model opened and searched for "zz" from the search bar: three lines with hits. </summary>
        static Doc OpenAndSearch(AppShell.MainForm main)
        {
            string model = SearchTests.OpenModel(main, "set i / a, b /;\nscalar zz;\nzz = zz + 1;\ndisplay zz;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            Ui(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "zz"; ((Control.ICallback)((Eto.ICallbackSource)bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN).Callback).OnKeyDown(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN, new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown)); });
            for (int i = 0; i < 50 && Ui(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || workspace.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count != 3); i++) Thread.Sleep(100);
            return Ui(() => workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model]);
        }

        /// <summary> A click on the results' header of the column. </summary>
        static void Header(BottomBarPages.SearchResultsNLinesPanel panel, int column) => Ui(() =>
        {
            var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(panel.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column] + 3, 5));
            foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                HandlerProxy.Of(panel.Handler).Raise(mouse, at);
        });

        /// <summary> The page sized as its SizeChanged does it. </summary>
        static void Height(BottomBarPages.SearchResultsNLinesPanel panel, int height) => Ui(() => { panel.Size = panel.contentPanel.Size = new Eto.Drawing.Size(800, height); panel.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(panel, EventArgs.Empty); });

        /// <summary> A search text typed into the bar's box, then a wait for its hits. </summary>
        static void TypeSearchText(SearchAndReplace.SearchBar bar, BottomBarPages.SearchResultsNLinesPanel panel, string text, int hits)
        {
            Ui(() => bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = text);
            for (int i = 0; i < 50 && Ui(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || panel.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count != hits); i++) Thread.Sleep(100);
        }

        /// <summary>
        /// The model opened and searched for "zz", the results page sized and sorted by its Text
        /// header; after the body the Nr header gives the other tests the list in its own order.
        /// </summary>
        static void WithResultsSortedByText(Action<AppShell.MainForm, BottomBarPages.SearchResultsNLinesPanel, Doc> body)
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var panel = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG;
            Doc doc = OpenAndSearch(main);
            try
            {
                Height(panel, 200);
                Header(panel, 5);
                body(main, panel, doc);
            }
            finally
            {
                Header(panel, 0);
            }
        }

        // The results sorted by their Text header stay sorted by text when a new search text is
        // typed and its hits are shown.
        [Fact]
        public void ResultsSortedByTextStaySortedForANewSearch() => WithResultsSortedByText((main, panel, doc) =>
        {
            // "i" is found on the first and the last line.
            TypeSearchText(main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB, panel, "i", 2);
            Assert.Equal(new[] { "display zz;", "set i / a, b /;" }, Ui(() => panel.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[5]));
        });

        // Results sorted by their Text header, then hidden (no height): the hits of a new search
        // that come meanwhile are shown, sorted by text, once the page has its height again.
        [Fact]
        public void ResultsFoundWhileThePageHasNoHeightAreShownSortedWhenItHasOne() => WithResultsSortedByText((main, panel, doc) =>
        {
            Height(panel, 0);
            TypeSearchText(main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB, panel, "i", 2);
            Height(panel, 200);
            Assert.Equal(new[] { "display zz;", "set i / a, b /;" }, Ui(() => panel.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[5]));
        });

        // Results sorted by their Line header, last line first, and hidden (no height): once the
        // page has its height again, every hit of a new search is shown in it, its bar at the top.
        [Fact]
        public void AllResultsFoundWhileThePageHasNoHeightAreShownWhenItHasOne() => WithResultsSortedByText((main, panel, doc) =>
        {
            Header(panel, 2);
            Header(panel, 2);
            Height(panel, 0);
            TypeSearchText(main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB, panel, ";", 4);
            // The hit after the caret, on "scalar zz;", is marked in the third row.
            for (int i = 0; i < 50 && Ui(() => panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.FirstOrDefault().Oben) != 3; i++) Thread.Sleep(100);
            Height(panel, 200);
            Assert.Equal(new[] { "display zz;", "zz = zz + 1;", "scalar zz;", "set i / a, b /;" }, Ui(() => panel.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[5]));
            Assert.Equal(0, Ui(() => panel.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value));
        });

        // Results sorted by their Text header: a line with a hit selected with Shift+Down and
        // deleted leaves the results page titled with the hits left, its rows showing them.
        [Fact]
        public void ALineWithAHitDeletedRenewsTheSortedResultsAndTheirTitle() => WithResultsSortedByText((main, panel, doc) =>
        {
            // Line 2, "zz = zz + 1;", from its start; each key pressed and let go.
            Ui(() => { doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 2; doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0; });
            foreach (Keys key in new[] { Keys.Shift | Keys.Down, Keys.Delete })
                foreach (var type in new[] { KeyEventType.KeyDown, KeyEventType.KeyUp })
                {
                    Ui(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("On" + type, new KeyEventArgs(key, type)));
                    for (var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE; Ui(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy);) Thread.Sleep(50);
                }
            var workspace = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            Assert.Equal("Search Results: 2: display zz; | scalar zz;", Ui(() => workspace.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN + ": " + string.Join(" | ", panel.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[5])));
        });
    }
}
