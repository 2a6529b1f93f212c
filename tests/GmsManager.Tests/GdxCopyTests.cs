using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class GdxCopyTests
    {
        // With "Copy including column comparison" checked and the columns compared,
        // each copied row adds its absolute difference line; unchecked, only the values are copied.
        [Fact]
        public void CopyIncludingColumnComparisonAddsDifferenceLines()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "compare.gdx");
            var saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
            var copied = new List<string>();
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithoutHeaders;
                GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns = CompareColumnsEnum.CompareWithPrevious;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowValuesTrue = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue = false;
                foreach (bool compare in new[] { false, true })
                    Ui(() =>
                    {
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = compare;
                        var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                        int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                        grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top + 2, left) };
                        grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(null, EventArgs.Empty);
                        copied.Add(new Eto.Forms.Clipboard().Text);
                    });
            }
            finally { GmsManager.BaseUni.SteuerungsDateiInformationen = saved; }
            string nl = Environment.NewLine;
            Assert.Equal("1.500" + nl + nl + "7.000", copied[0]);
            Assert.Equal(6, copied[1].Split(new[] { nl }, StringSplitOptions.None).Length);
        }

        // Copies the block of the given rows and columns from the first data cell through the
        // values grid's Copy and gives the clipboard text.
        static string CopyBlock(Page page, int rows, int columns)
        {
            string copied = null;
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top + rows - 1, left + columns - 1) };
                grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(null, EventArgs.Empty);
                copied = new Clipboard().Text;
            });
            return copied;
        }

        // Copies the block of the given rows and columns with headers and the column comparison
        // off, the copy option that tick sets on for the copy and off after it.
        static string CopyWithHeaders(Page page, Action<GmsManagerPrepare.CopyOptionsToolbox, bool> tick, int rows, int columns)
        {
            var options = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK;
            var saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithHeaders;
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = false;
                Ui(() => tick(options, true));
                return CopyBlock(page, rows, columns);
            }
            finally
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen = saved;
                Ui(() => tick(options, false));
            }
        }

        // A variable copied with headers in the table style of "Copy table using empty
        // spaces instead of tabs": the level and bound names of the copied columns stand above
        // them, each row's key in front, each column as wide as its widest entry (Margin, whose
        // values are all hidden defaults) and three spaces.
        [Fact]
        public void VariableCopiedWithHeadersHasItsLevelAndBoundNamesAbove()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, MergeTests.Write(SymbolTypen.BRATEZAVariable, "a", "b", "c"));
            string copied = CopyWithHeaders(page, (options, on) => options.spaceWithoutPointRadio.Checked = on, 2, 2);
            Assert.Equal(new[] { "       Level   Margin", "a      1.000         ", "b      2.000         " }, copied.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None));
        }

        // Copies a variable p(i) of three records (a, b, c; levels 1, 2, 3) with the header
        // choice given and the column comparison off, the block of its three rows and the given
        // columns from the first data cell.
        static string CopyVariable(CopyHeaderEnum headers, int columns)
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, MergeTests.Write(SymbolTypen.BRATEZAVariable, "a", "b", "c"));
            var saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = headers;
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = false;
                return CopyBlock(page, 3, columns);
            }
            finally { GmsManager.BaseUni.SteuerungsDateiInformationen = saved; }
        }

        // A variable of three records copied across all five of its columns (Level, Margin,
        // Lower, Upper, Scale) brings each of them, though it has fewer records than columns.
        [Fact]
        public void CopyOfMoreColumnsThanRecordsBringsEachColumn()
        {
            string nl = Environment.NewLine;
            Assert.Equal("1.000\t\t\t\t" + nl + "2.000\t\t\t\t" + nl + "3.000\t\t\t\t", CopyVariable(CopyHeaderEnum.CopyWithoutHeaders, 5));
        }

        // The header line of a copy with headers ends in the line break the data lines end in,
        // the one the values paste splits lines at.
        [Fact]
        public void HeaderLineEndsInTheLineBreakOfTheDataLines()
        {
            string nl = Environment.NewLine;
            Assert.Equal("\tLevel" + nl + "a\t1.000" + nl + "b\t2.000" + nl + "c\t3.000", CopyVariable(CopyHeaderEnum.CopyWithHeaders, 1));
        }

        // With "Copy column and row names in quotes" ticked, the row keys copied in front
        // of the values stand in quotes.
        [Fact]
        public void QuotesOptionQuotesCopiedRowKeys()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "quotes.gdx");
            string copied = CopyWithHeaders(page, (options, on) => options.quotedNamesCheckBox.Checked = on, 3, 1);
            string nl = Environment.NewLine;
            Assert.EndsWith("\"a\"\t\"b\"\t1.500" + nl + "\"a\"\t\"c\"\t" + nl + "\"c\"\t\"a\"\t7.000", copied);
        }

        // A parameter shown with both its domains on the rows, so with no column keys,
        // copied with headers in the BRATEZA table style: each row's keys stand in front of its
        // value, parted by points.
        [Fact]
        public void RowsOnlyParameterCopiedInTableStyle()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "table.gdx");
            string copied = CopyWithHeaders(page, (options, on) => options.spaceWithPointRadio.Checked = on, 3, 1);
            Assert.Equal(new[] { "a . b      1.500", "a . c           ", "c . a      7.000" }, copied.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None));
        }

        // A scalar f, which has no keys but its one value column, copied with headers in
        // the BRATEZA table style and with spaces: its value behind the name Value, as with tabs.
        [Fact]
        public void ScalarCopiedWithHeadersInTableStyles()
        {
            TestPlatform.Ensure();
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new List<string> { "a" }, true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1 } }, null, new[] { new double[1] }, true, true);
                w.AddSymbolData(fs, "f", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new string[0], new[] { new[] { 0 } }, null, new[] { new[] { 2.5 } }, true, true);
            }
            Page page = GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, path);
            string table = CopyWithHeaders(page, (options, on) => options.spaceWithPointRadio.Checked = on, 1, 1);
            string spaces = CopyWithHeaders(page, (options, on) => options.spaceWithoutPointRadio.Checked = on, 1, 1);
            Assert.Equal(new[] { "Value      2.500", "Value      2.500" }, new[] { table, spaces });
        }

        // The Show/Hide choice "Hide values between", its bounds 1 and 5 typed beside it,
        // leaves the value between them (1.5) out of the view and its copy; 7 stays.
        [Fact]
        public void HideValuesBetweenLeavesValuesBetweenItsBoundsOut()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "between.gdx");
            var showHide = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH;
            CheckBox between = null;
            Ui(() => between = showHide.EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Children.OfType<CheckBox>().First(box => box.Text == "Hide values between"));
            var saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
            string copied;
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithoutHeaders;
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = false;
                Ui(() =>
                {
                    showHide.GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML.Text = "1";
                    showHide.DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF.Text = "5";
                    page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                    between.Checked = true;
                });
                Assert.NotNull(Shown(page));
                copied = CopyBlock(page, 3, 1);
            }
            finally
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen = saved;
                Ui(() => between.Checked = false);
            }
            string nl = Environment.NewLine;
            Assert.Equal(nl + nl + "7.000", copied);
        }

        // Pastes text into the first value cell of a fresh p (a.b 1.5, a.c 0, c.a 7) shown one
        // record a row, answering the paste dialog's question with the button captioned answer;
        // gives p's values after it.
        static double[] PasteIntoP(string name, string text, string answer = null)
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, name);
            StandInPlatformAnswer(answer);
            try
            {
                return TestPlatform.Application.Invoke(() =>
                {
                    var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                    grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top, left) };
                    new Clipboard().Text = text;
                    grid.NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(null, EventArgs.Empty);
                    return page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].ToArray();
                });
            }
            finally { Eto.StandIn.StandInPlatform.DialogShown = null; }
        }

        static void StandInPlatformAnswer(string answer) =>
            Eto.StandIn.StandInPlatform.DialogShown = answer == null ? (Action<Dialog>)null : dialog => dialog.Children.OfType<Button>().First(b => b.Text == answer).PerformClick();

        // A positive variable p(i), i = a, b, c, d, with the records a, b, c: levels 1, 2, 3 and
        // the other values their defaults (marginal 0, lower 0, upper +inf, scale 1).
        static string WriteVariable()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            double inf = double.PositiveInfinity;
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new List<string> { "a", "b", "c", "d" }, true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3, 4 } }, null, new[] { new double[4] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.positive, new[] { "i" }, new[] { new[] { 1, 2, 3 } }, null,
                    new[] { new[] { 1.0, 2, 3 }, new double[3], new double[3], new[] { inf, inf, inf }, new[] { 1.0, 1, 1 } }, true, true);
            }
            return path;
        }

        // Pastes text into the Level cell of the first row of WriteVariable's p, answering the
        // paste dialog with the button captioned answer, then, when undo is set, takes the paste
        // back with Undo of the Edit menu; gives p's records in the file saved after it, as the
        // key of each record followed by its five values.
        static string[] PasteIntoVariableAndSave(string text, string answer, bool undo)
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowSecondSymbol(main, WriteVariable());
            string target = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            StandInPlatformAnswer(answer);
            try
            {
                Ui(() =>
                {
                    var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                    grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top, left) };
                    new Clipboard().Text = text;
                    grid.NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(null, EventArgs.Empty);
                    if (undo)
                        typeof(MainForm).GetMethod("NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(main, new object[] { null, EventArgs.Empty });
                    Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs));
                });
            }
            finally { Eto.StandIn.StandInPlatform.DialogShown = null; }
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            return Enumerable.Range(0, keys[0].Length).Select(k => r.UelList[keys[0][k]] + " " + string.Join(" ", values.Select(v => v[k]))).ToArray();
        }

        // A row pasted over a record's level, marginal, lower and upper (0, 0, 0, 10) leaves
        // the record with its new upper bound, though its level returned to the default first.
        [Fact]
        public void PasteOfDefaultLevelAndNewUpperKeepsTheRecord()
        {
            Assert.Equal(new[] { "a 0 0 0 10 1", "b 2 0 0 Infinity 1", "c 3 0 0 Infinity 1" }, PasteIntoVariableAndSave("0\t0\t0\t10", null, false));
        }

        // A record pasted with its keys (d's upper bound 10) and then taken back by Undo is
        // gone again, as its upper bound returns to the default.
        [Fact]
        public void UndoOfPastedNewRecordRemovesIt()
        {
            string nl = Environment.NewLine;
            Assert.Equal(new[] { "a 1 0 0 Infinity 1", "b 2 0 0 Infinity 1", "c 3 0 0 Infinity 1" }, PasteIntoVariableAndSave("\tUpper" + nl + "d\t10", "Consider Element Names", true));
        }

        // Three new records given at row numbers out of order (3, 0, 1) each land at their own
        // row among the old records, with their own key and value.
        [Fact]
        public void NewRecordsGivenOutOfOrderLandAtTheirRows()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, MergeTests.Write(SymbolTypen.BRATEZAParameter, "a", "b", "c"));
            var table = new SymbolValues.SymbolValueTable();
            Ui(() =>
            {
                table.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, page.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
                table.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = new[] { new[] { 1, 2, 3 } };
                table.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = new[] { new[] { 1.0, 2, 3 } };
                typeof(SymbolValues.SymbolValueTable).GetMethod("InsertNewRecords", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(table,
                    new object[] { new List<double> { 40, 10, 15 }, new List<List<int>> { new List<int> { 4, 5, 6 } }, new[] { 3, 0, 1 }, null });
            });
            Assert.Equal(new[] { 5, 1, 6, 2, 3, 4 }, table.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0]);
            Assert.Equal(new[] { 10.0, 1, 15, 2, 3, 40 }, table.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0]);
        }

        // Three values pasted from the first row fill p's three rows, the last included.
        [Fact]
        public void PastedLinesReachTheLastRow()
        {
            string nl = Environment.NewLine;
            Assert.Equal(new[] { 5.0, 6, 7 }, PasteIntoP("lines.gdx", "5" + nl + "6" + nl + "7"));
        }

        // A line with keys in front of its value, as a copy with headers gives it, pasted
        // with "Consider Element Names" chosen in the paste dialog, sets the record of those keys.
        [Fact]
        public void PasteWithKeysConsideredSetsTheRecordOfTheKeys()
        {
            Assert.Equal(new[] { 1.5, 0, 7, 5 }, PasteIntoP("keys.gdx", "b\tb\t5", "Consider Element Names"));
        }

        // Numbers with the special entries na and eps between them, pasted from the first
        // row, give those entries' values in p's rows.
        [Fact]
        public void PastedSpecialEntriesGiveTheirValues()
        {
            string nl = Environment.NewLine;
            Assert.Equal(new[] { 5.0, double.NaN, double.Epsilon }, PasteIntoP("special.gdx", "5" + nl + "na" + nl + "eps"));
        }
    }
}
