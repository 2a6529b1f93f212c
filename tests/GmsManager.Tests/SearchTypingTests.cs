using System;
using System.Linq;
using System.Threading;
using Xunit;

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
            var main = (HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE)TestPlatform.Application.MainForm;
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
    }
}
