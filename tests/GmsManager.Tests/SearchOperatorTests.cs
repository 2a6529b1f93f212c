using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace GmsManager.Tests
{
    public class SearchOperatorTests
    {
        // A search text with operator characters, alone or with an excluded word, finds its lines
        // and Replace All puts the replacement for each hit.
        [Theory]
        [InlineData("x = 2", "scalar x;|Z;|p(i) = x;")]
        [InlineData("p(i) -zzz", "scalar x;|x = 2;|Z = x;")]
        public void ReplaceAllReplacesTheHitsOfATextWithOperators(string text, string expected)
        {
            TestPlatform.Ensure();
            var main = MainFormUi.Form;
            string model = SearchTests.OpenModel(main, "scalar x;\nx = 2;\np(i) = x;\n");
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var doc = TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model]);
            Func<string> lines = () => TestPlatform.Application.Invoke(() => string.Join("|", Enumerable.Range(0, 3).Select(k => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[k])));
            TestPlatform.Application.Invoke(() => { bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = text; bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "Z"; bar.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(null, EventArgs.Empty); });
            for (int i = 0; i < 50 && lines() != expected; i++) Thread.Sleep(100);
            Assert.Equal(expected, lines());
        }
    }
}
