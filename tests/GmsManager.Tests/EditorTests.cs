using Xunit;

namespace GmsManager.Tests
{
    public class EditorTests
    {
        [Fact]
        public void ScrollBarValueStopsWhereTheLastPageFits()
        {
            TestPlatform.Ensure();
            var bar = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF(null);
            bar.Maximum = 100;
            bar.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(10);
            int gemeldet = -1;
            bar.Scroll += (s, e) => gemeldet = (int)e.ScrollPosition.Y;
            bar.Value = 95;
            Assert.Equal(90, bar.Value);
            Assert.Equal(90, gemeldet);
            Assert.Equal(10, bar.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE());
        }
    }
}
