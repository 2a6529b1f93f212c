using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eto.Forms;
using Xunit;
using Toolbox = OptionToolboxes.StatisticsToolbox;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class StatisticsJobTests
    {
        // p(i,j) over rows a..d and columns j1, j2: j1 holds -1, 2, 3 (d has no value), j2 holds 1, 2, 3, 4.
        static string WriteP()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None));
            int[] i = { 1, 1, 2, 2, 3, 3, 4 }, j = { 5, 6, 5, 6, 5, 6, 6 };
            double[] p = { -1, 1, 2, 2, 3, 3, 4 };
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new List<string> { "a", "b", "c", "d", "j1", "j2" }, false, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3, 4 } }, null, new[] { new double[4] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "j", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 5, 6 } }, null, new[] { new double[2] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "j" }, new[] { i, j }, null, new[] { p }, true, true));
            }
            return path;
        }

        static T Field<T>(Toolbox toolbox, string name) => (T)typeof(Toolbox).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toolbox);

        // The statistics rows computed last for the shown symbol, once the row named wanted is there.
        static ZeilenNamenUndValues Rows(Page page, string wanted, int columns = 2)
        {
            ZeilenNamenUndValues? rows = null;
            for (int n = 0; n < 100 && rows == null; n++)
            {
                Thread.Sleep(100);
                TestPlatform.Application.Invoke(() =>
                {
                    var r = page.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH;
                    if (r.ZeilenNamen != null && r.ValuesMinMaxMean != null && System.Array.IndexOf(r.ZeilenNamen, wanted) >= 0 && r.ValuesMinMaxMean.Length == r.ZeilenNamen.Length && r.ValuesMinMaxMean[0].Length == columns) rows = r;
                });
            }
            Assert.NotNull(rows);
            return rows.Value;
        }

        static double[] Row(ZeilenNamenUndValues rows, string name) => new[] { rows.ValuesMinMaxMean[System.Array.IndexOf(rows.ZeilenNamen, name)][0], rows.ValuesMinMaxMean[System.Array.IndexOf(rows.ZeilenNamen, name)][1] };

        // "Count" counts every value of the column, "Count (not 0)" only those that are
        // not 0: p's values 1.5, 0 and 7 give 3 and 2.
        [Fact]
        public void CountNotZeroLeavesOutTheZeroValues()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "count.gdx"));
            TestPlatform.Application.Invoke(() =>
            {
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Width = 800;
                page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = new[] { "Count", "Count (not 0)" };
                main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
            });
            var rows = Rows(page, "Count (not 0)", 1);
            Assert.Equal(3, rows.ValuesMinMaxMean[System.Array.IndexOf(rows.ZeilenNamen, "Count")][0]);
            Assert.Equal(2, rows.ValuesMinMaxMean[System.Array.IndexOf(rows.ZeilenNamen, "Count (not 0)")][0]);
        }

        // p opened through the file controller and picked in the symbol list; the 25th
        // percentile added in the statistics toolbox is computed with the functions kept, per
        // column: the median of an odd count is its middle value, of an even count the mean of
        // the two middle ones, and percentiles interpolate between ranks. Counting the empty
        // cell of j1 as a default 0 puts it among the sorted values. "Compare with Previous" goes
        // to the settings the grid paints its differences from and enables the difference boxes.
        [Fact]
        public void StatisticsOfTheShownSymbolFollowTheToolbox()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string path = WriteP();
            Page page = null;
            Toolbox toolbox = null;
            string[] savedFunctions = BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte;
            CompareColumnsEnum savedCompare = BaseUni.SteuerungsDateiInformationen.CompareColumns;
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                    if (files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF == null)
                        files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF = Path.Combine(Path.GetDirectoryName(path), "p.gmp");
                    files.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, Eto.Drawing.Colors.White, null, false, false, false, true, ErrorType.none, true);
                    page = files.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[path];
                    page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Width = 800;
                    page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = new[] { "Minimum", "Mean", "Median" };
                    files.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(2);
                    toolbox = files.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
                });
                Rows(page, "Median", 1);
                // Pivoted: i on the rows, j on the columns.
                TestPlatform.Application.Invoke(() =>
                {
                    page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = new[] { 0 };
                    page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = new[] { 1 };
                    page.ShowSymbol(page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["p"]);
                });
                Rows(page, "Median", 2);
                // "Compare with Column…" offers the two columns of the pivoted symbol.
                Assert.Equal(new[] { "Column 0", "Column 1" }, TestPlatform.Application.Invoke(() => Field<ComboBox>(toolbox, "compareColumnComboBox").Items.Select(i => i.Text).ToArray()));
                TestPlatform.Application.Invoke(() =>
                {
                    Field<TextBox>(toolbox, "percentileTextBox").Text = "25";
                    Field<Button>(toolbox, "addPercentileButton").PerformClick();
                });
                Assert.Equal(new[] { "Minimum", "Mean", "Median", "P25" }, TestPlatform.Application.Invoke(() => page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL));
                var rows = Rows(page, "Percentile 25");
                Assert.Equal(new[] { -1d, 1 }, Row(rows, "Minimum"));
                Assert.Equal(new[] { 4 / 3d, 2.5 }, Row(rows, "Mean"));
                Assert.Equal(new[] { 2d, 2.5 }, Row(rows, "Median"));
                Assert.Equal(new[] { 0.5, 1.75 }, Row(rows, "Percentile 25"));

                // The empty cell counted as a default 0: j1 is -1, 0, 2, 3.
                TestPlatform.Application.Invoke(() =>
                {
                    page.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH = default;
                    page.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC = true;
                    page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(toolbox, null);
                });
                rows = Rows(page, "Percentile 25");
                Assert.Equal(new[] { 1d, 2.5 }, Row(rows, "Mean"));
                Assert.Equal(new[] { 1d, 2.5 }, Row(rows, "Median"));
                Assert.Equal(new[] { -0.25, 1.75 }, Row(rows, "Percentile 25"));

                TestPlatform.Application.Invoke(() =>
                {
                    Field<RadioButton>(toolbox, "comparePreviousRadioButton").PerformClick();
                    Assert.Equal(CompareColumnsEnum.CompareWithPrevious, BaseUni.SteuerungsDateiInformationen.CompareColumns);
                    Assert.True(Field<CheckBox>(toolbox, "showAbsoluteDifferenceCheckBox").Enabled);
                });
            }
            finally
            {
                TestPlatform.Application.Invoke(() =>
                {
                    if (page != null)
                    {
                        page.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC = false;
                        page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = new int[0];
                    }
                    if (toolbox != null)
                    {
                        Field<RadioButton>(toolbox, savedCompare == CompareColumnsEnum.CompareWithPrevious ? "comparePreviousRadioButton" : savedCompare == CompareColumnsEnum.CompareWithSpecified ? "compareSpecifiedRadioButton" : "compareNoRadioButton").PerformClick();
                        Field<List<string>>(toolbox, "selectedFunctions").Remove("Percentile 25");
                    }
                    BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = savedFunctions;
                });
            }
        }

        // "Compare with Column..." and Column 1 (Margin) picked in the statistics toolbox:
        // the copy with the column comparison gives each value's difference from the Margin of
        // its row (Level 1 - Margin 3 = -2), not from the column before it.
        [Fact]
        public void ComparisonWithThePickedColumnIsCopied()
        {
            string path = WriteX(new[] { 1.0 }, new[] { 3.0 });
            string copied = CopyComparedWithColumn(path, 1, page =>
            {
                string first = CopyRow(page);
                // x picked again in the list of symbols keeps the column picked.
                GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, path);
                return first + "|" + CopyRow(page);
            });
            string nl = System.Environment.NewLine;
            Assert.Equal("1.000\t3.000" + nl + "-2.000\t|1.000\t3.000" + nl + "-2.000\t", copied);
        }

        // Copies the given row's first columns (Level and Margin unless told) through the values
        // grid's Copy.
        static string CopyRow(Page page, int row = 0, int columns = 2) => TestPlatform.Application.Invoke(() =>
        {
            var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
            int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + row, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top, left + columns - 1) };
            grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(null, System.EventArgs.Empty);
            return new Clipboard().Text;
        });

        // A positive variable x over the records a, b, ... with the given levels and margins,
        // lower 0, upper 8, scale 1.
        static string WriteX(double[] levels, double[] margins)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            string[] names = levels.Select((_, n) => ((char)('a' + n)).ToString()).ToArray();
            int[] records = Enumerable.Range(1, names.Length).ToArray();
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, names.ToList(), true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { records }, null, new[] { new double[names.Length] }, true, true);
                w.AddSymbolData(fs, "x", "", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.positive, new[] { "i" }, new[] { records }, null, new[] { levels, margins, new double[names.Length], names.Select(_ => 8.0).ToArray(), names.Select(_ => 1.0).ToArray() }, true, true);
            }
            return path;
        }

        // Shows x of the file, chooses "Compare with Column..." in the statistics toolbox (and the
        // column given in its list, else checks that "Column 0" is shown picked) and copies the
        // given row's first columns with the values and their absolute differences.
        static string CopyComparedWithColumn(string path, int? column, int row, int columns) => CopyComparedWithColumn(path, column, page => CopyRow(page, row, columns));

        // The same with what copy gives of the page, before the settings are put back.
        static string CopyComparedWithColumn(string path, int? column, System.Func<Page, string> copy)
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, path);
            Toolbox toolbox = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithoutHeaders;
                BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = true;
                BaseUni.SteuerungsDateiInformationen.ShowValuesTrue = true;
                BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue = true;
                BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue = false;
                TestPlatform.Application.Invoke(() =>
                {
                    Field<RadioButton>(toolbox, "compareSpecifiedRadioButton").PerformClick();
                    var list = Field<ComboBox>(toolbox, "compareColumnComboBox");
                    if (column != null)
                        list.SelectedIndex = column.Value;
                    else
                        Assert.Equal("Column 0", list.Items[list.SelectedIndex].Text);
                });
                return copy(page);
            }
            finally
            {
                TestPlatform.Application.Invoke(() =>
                {
                    Field<RadioButton>(toolbox, saved.CompareColumns == CompareColumnsEnum.CompareWithPrevious ? "comparePreviousRadioButton" : saved.CompareColumns == CompareColumnsEnum.CompareWithSpecified ? "compareSpecifiedRadioButton" : "compareNoRadioButton").PerformClick();
                    // The column list is filled anew for the next symbol shown, from its first column.
                    toolbox.BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = false;
                    toolbox.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = 0;
                });
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }

        // "Compare with Column..." chosen with "Column 0" shown picked in its list compares
        // each column with Level (Lower 0 - Level 1 = -1), not with the column before it.
        [Fact]
        public void ChoosingComparisonWithColumnComparesWithTheColumnShownPicked()
        {
            string nl = System.Environment.NewLine;
            Assert.Equal("1.000\t3.000\t" + nl + "\t2.000\t-1.000", CopyComparedWithColumn(WriteX(new[] { 1.0 }, new[] { 3.0 }), null, 0, 3));
        }

        // With Column 1 (Margin) picked, the third row copied alone gives its differences
        // from the Margin of its own row (Level 5 - Margin 3 = 2).
        [Fact]
        public void ThirdRowCopiedAloneIsComparedWithThePickedColumn()
        {
            string nl = System.Environment.NewLine;
            Assert.Equal("5.000\t3.000" + nl + "2.000\t", CopyComparedWithColumn(WriteX(new[] { 1.0, 2, 5 }, new[] { 4.0, 4, 3 }), 1, 2, 2));
        }
    }
}
