using System.Reflection;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Statistics = ZALTARIA.BKBHBBJNPKOJIDLMHAMFMNDMLAANCPFGHPJJ;
using Toolbox = FEKEHKHPBGJJDALIICBBDGMEKOGNMPKGLLAE.CIDBGMLJENNPLILIPHMEANEBNHPLHIJLPOJO;

namespace GmsManager.Tests
{
    public class StatisticsTests
    {
        // The statistics rows are named after their functions: P50 is the median, other P-values
        // in 0..100 are percentiles, anything else gets no row.
        [Fact]
        public void StatisticsRowsAreNamedAfterTheirFunctions()
        {
            TestPlatform.Ensure();
            var statistics = new Statistics(null, new[] { "Minimum", "P50", "P12.5", "P150", "Other" }, out string[] names);
            Assert.Equal(new[] { "Minimum", "Median", "Percentile 12.5", null, null }, names);
            statistics.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
        }

        // The statistics toolbox of the main form's GDX side refuses a percentile it cannot read or
        // one outside 0..100, and keeps the text for correcting.
        [Fact]
        public void ToolboxRefusesUnreadableOrOutOfRangePercentiles()
        {
            TestPlatform.Ensure();
            var main = (HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE)TestPlatform.Application.MainForm;
            TestPlatform.Application.Invoke(() =>
            {
                Toolbox toolbox = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
                var text = (TextBox)typeof(Toolbox).GetField("percentileTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toolbox);
                var add = (Button)typeof(Toolbox).GetField("addPercentileButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toolbox);
                int shown = StandInPlatform.Messages.Count;
                text.Text = "1x5";
                add.PerformClick();
                text.Text = "150";
                add.PerformClick();
                Assert.Equal(new[] { "Error: The text you entered could not be parsed - number format not recognized.", "Error: The number must be inside the range 0 - 100." }, StandInPlatform.Messages.GetRange(shown, StandInPlatform.Messages.Count - shown));
                Assert.Equal("150", text.Text);
            });
        }
    }
}
