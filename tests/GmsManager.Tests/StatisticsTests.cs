using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Statistics = ZALTARIA.StatisticsEngine;
using Toolbox = OptionToolboxes.StatisticsToolbox;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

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
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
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
    
        // p(i,j) pivoted with j1 holding 2 and 4 and two empty cells, the default values
        // counted: the mean difference, skewness and kurtosis of j1 are those of 0, 0, 2 and 4,
        // each divided by all four.
        [Fact]
        public void CountedDefaultsDivideMeanDifferenceSkewnessAndKurtosis()
        {
            double[] j1 = CountedStatistics((w, fs) => w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "*" }, new[] { new[] { 1, 1, 2, 3, 4 }, new[] { 5, 6, 5, 6, 6 } }, null, new[] { new[] { 2.0, 1, 4, 3, 4 } }, true, true),
                "p", 800, new[] { "Mean Difference", "Skewness", "Kurtosis" }, new[] { 1 }, 2, 0);
            double[] z = { -1.5, -1.5, 0.5, 2.5 };
            double sd = System.Math.Sqrt(z.Sum(d => d * d) / 3);
            Assert.Equal(1.5, j1[0], 10);
            Assert.Equal(z.Sum(d => System.Math.Pow(d / sd, 3)) / 4, j1[1], 10);
            Assert.Equal(z.Sum(d => System.Math.Pow(d / sd, 4)) / 4, j1[2], 10);
        }

        // x(i,j) pivoted with j1's scale holding 2 and 4 and two empty cells, the default values
        // counted: each empty cell is a scale of 1, so the harmonic and geometric means of that
        // column are those of 2, 4, 1 and 1.
        [Fact]
        public void EachCountedDefaultEntersHarmonicAndGeometricMean()
        {
            // The columns are j1's level, marginal, lower, upper and scale, then j2's.
            double[] scale = CountedStatistics((w, fs) => w.AddSymbolData(fs, "x", "", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.positive, new[] { "i", "*" }, new[] { new[] { 1, 1, 2, 2, 3, 4 }, new[] { 5, 6, 5, 6, 6, 6 } }, null,
                    new[] { new double[6], new double[6], new double[6], new[] { 8.0, 8, 8, 8, 8, 8 }, new[] { 2.0, 1, 4, 1, 1, 1 } }, true, true),
                "x", 2000, new[] { "Harmonic mean", "Geometric Mean" }, new[] { 1, 2 }, 10, 4);
            Assert.Equal(4 / 2.75, scale[0], 10);
            Assert.Equal(System.Math.Pow(8, 0.25), scale[1], 10);
        }

        /// <summary>
        /// A GDX file of the set i (a..d) over the labels a..d, j1, j2 and the symbol that write adds,
        /// shown with the given columns pivoted and the default values counted; the statistics
        /// functions' values of the shown column number column.
        /// </summary>
        static double[] CountedStatistics(System.Action<GdxFiles.GdxFile, FileStream> write, string symbol, int width, string[] functions, int[] columnDomains, int columns, int column)
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b", "c", "d", "j1", "j2" }, false, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3, 4 } }, null, new[] { new double[4] }, true, true);
                write(w, fs);
            }
            Page page = GdxEditTests.ShowSecondSymbol(main, path);
            TestPlatform.Application.Invoke(() =>
            {
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Width = width;
                page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = functions;
                page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = new[] { 0 };
                page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = columnDomains;
                page.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC = true;
                page.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH = default;
                page.ShowSymbol(page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbol]);
            });
            double[] values = null;
            for (int n = 0; n < 100 && values == null; n++)
            {
                Thread.Sleep(100);
                TestPlatform.Application.Invoke(() =>
                {
                    var r = page.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH;
                    if (r.ZeilenNamen != null && r.ZeilenNamen.Length == functions.Length && r.ValuesMinMaxMean?.Length == functions.Length && r.ValuesMinMaxMean[0].Length == columns)
                        values = r.ValuesMinMaxMean.Select(row => row[column]).ToArray();
                });
            }
            return values;
        }
    }
}
