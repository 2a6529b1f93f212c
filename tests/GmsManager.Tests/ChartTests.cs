using System;
using System.IO;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Renderer = ChartRendering.ChartRenderer;
using ChartView = ChartViews.ChartView;
using ChartStyleSettings = GdxEditor.ChartStyleSettings;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class ChartTests
    {
        // Three groups of one series, upright side-by-side columns, no 3-D: a 400 x 300 surface
        // with the picture on half of it, a scale -10 .. 20 in steps of 10.
        static ChartView NewChart()
        {
            TestPlatform.Ensure();
            return new ChartView
            {
                PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP = new Drawable { Size = new Size(400, 300) },
                LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC = new RectangleF(0f, 0f, 0.5f, 0.5f),
                FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL = true,
                NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL = ChartAnordnungEnum.NebenEinander,
                FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION = ChartTypenEnum.SaeuleChart,
                EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = new[] { new[] { 10d }, new[] { 20d }, new[] { -5d } },
                JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN = new[] { Colors.Blue },
                FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = new[] { "-10", "0", "10", "20" },
                GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE = new[] { -10d, 0d, 10d, 20d },
                CNBKLEMOFPFJBFENPFOCHJKILDFONOEFIKJK = new float[4],
                BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK = 20d,
                IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK = -10d,
                CKIABJNHPHEJGJIMEFIIBADAFLPEMLFBDENP = 1f,
                OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP = 0.5f,
                DIHPLPHEMMHAIADKBNLFLIABGOAHGNLCNMLD = 1f,
            };
        }

        static void Near(RectangleF expected, RectangleF actual)
        {
            Assert.Equal(expected.X, actual.X, 2);
            Assert.Equal(expected.Y, actual.Y, 2);
            Assert.Equal(expected.Width, actual.Width, 2);
            Assert.Equal(expected.Height, actual.Height, 2);
        }

        [Fact]
        public void SideBySideColumnsAreLaidOutFromTheValues()
        {
            var chart = NewChart();
            var renderer = new Renderer(null);
            renderer.CFDNMBGCHEILJMDKFBNGMNOHEEDGFCAFPNEI(chart);

            // Picture 200 x 151; the scale spans 150 px, zero at 100 px from the top.
            Assert.Equal(new Size(200, 151), renderer.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Size);
            Assert.Equal(1, renderer.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN);
            Assert.Equal(100, chart.DEOBHFAOHEOAHBFJHKFGIAPAKNHIBGCJGMBJ);
            // Bars 200 / (3 + 3 * 0.5) wide, half a gap in, a gap between groups; 10 and 20 grow
            // up from the zero line, -5 grows down from it.
            float width = 200f / 4.5f;
            var bars = renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE;
            Assert.Equal(3, bars.Length);
            Near(new RectangleF(width * 0.25f, 50f, width, 50f), bars[0][0]);
            Near(new RectangleF(width * 1.75f, 0f, width, 100f), bars[1][0]);
            Near(new RectangleF(width * 3.25f, 100f, width, 25f), bars[2][0]);
        }

        [Fact]
        public void HundredPercentStackSharesTheColumnByTheSums()
        {
            var chart = NewChart();
            chart.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL = ChartAnordnungEnum.ZuHundertProzentSummiertChart;
            chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = new[] { new[] { 5d, 15d } };
            chart.JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN = new[] { Colors.Blue, Colors.Red };
            chart.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = new[] { "0", "100" };
            chart.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE = new[] { 0d, 100d };
            chart.CNBKLEMOFPFJBFENPFOCHJKILDFONOEFIKJK = new float[2];
            chart.MOJEFLMCMMIFMGJFCEDBDCCOKHAANBJLBKJC = new[] { 20d };
            chart.LMFFDDELCEJIFANKACNIBKFIEPIHLEKJKBAP = new[] { 0d };
            var renderer = new Renderer(null);
            renderer.CFDNMBGCHEILJMDKFBNGMNOHEEDGFCAFPNEI(chart);

            // 5 of 20 is a quarter of the 150 px scale, 15 of 20 the rest, stacked upwards.
            var bars = renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[0];
            Assert.Equal(112.5f, bars[0].Y, 2);
            Assert.Equal(37.5f, bars[0].Height, 2);
            Assert.Equal(0f, bars[1].Y, 2);
            Assert.Equal(112.5f, bars[1].Height, 2);
        }

        // Opens the .gdx at path, picks its symbol p (or the one at index symbol of the list) and
        // shows it by the Diagram item in a panel laid out at 400 x 300, with the chart toolbox
        // set by style first.
        static Page ShowDiagram(string path, Action<ChartStyleSettings> style, int symbol = 1)
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var page = GdxViewTests.Open(main, path);
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Ui(() => gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(symbol));
            GdxViewTests.Shown(page);
            // The GDX side comes to the front once the file is open; the user chooses Diagram there.
            for (int i = 0; i < 50 && !TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO); i++) System.Threading.Thread.Sleep(100);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            GdxViewTests.Ui(() =>
            {
                page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size = new Size(400, 300);
                style(Toolbox);
                Menus.SelectMany(m => m.Items).OfType<ButtonMenuItem>().Single(m => m.Text == "Diagram").PerformClick();
            });
            for (int i = 0; i < 100 && !TestPlatform.Application.Invoke(() => chart.MONBHHEIPCADJAJAJBILOCOKIABHDENCAJMA); i++) System.Threading.Thread.Sleep(100);
            Assert.True(TestPlatform.Application.Invoke(() => chart.MONBHHEIPCADJAJAJBILOCOKIABHDENCAJMA));
            return page;
        }

        static ChartStyleSettings Toolbox => ((AppShell.MainForm)TestPlatform.Application.MainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME;

        static System.Collections.Generic.IEnumerable<ButtonMenuItem> Menus => TestPlatform.Application.MainForm.Menu.Items.OfType<ButtonMenuItem>().SelectMany(m => m.Items.OfType<ButtonMenuItem>());

        // A .gdx with p(i) of count records e1, e2, ...
        static string Records(int count) => MergeTests.Write(SymbolTypen.BRATEZAParameter, Enumerable.Range(1, count).Select(k => "e" + k).ToArray());

        // A .gdx with the set i of the given elements and p(i,i) of two records for each element of
        // the first index, the second index its first and second element, each valued by its first
        // index's number.
        static string WriteTwoColumns(params string[] elements)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            int[] keys = Enumerable.Range(1, elements.Length).ToArray(), i = keys.SelectMany(k => new[] { k, k }).ToArray(), j = keys.SelectMany(k => new[] { 1, 2 }).ToArray();
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, elements.ToList(), false, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { keys }, null, new[] { new double[elements.Length] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "i" }, new[] { i, j }, null, new[] { i.Select(k => (double)k).ToArray() }, true, true);
            }
            return path;
        }

        // On the UI thread: p of the opened file at path shown anew with its first index on the
        // columns and its second on the rows.
        static void ShowPivotedWithIOnTheColumns(string path)
        {
            var shown = ((AppShell.MainForm)TestPlatform.Application.MainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[path];
            shown.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = new[] { 1 };
            shown.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = new[] { 0 };
            shown.ShowSymbol(shown.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["p"]);
        }

        // Picks the entry of the chart toolbox's order list that reads order.
        static void ChooseOrder(ChartStyleSettings toolbox, string order) =>
            toolbox.arrangementDropDown.SelectedIndex = toolbox.arrangementDropDown.Items.Select(item => item.Text).ToList().IndexOf(order);

        // Back to the table, with the chart toolbox on its first chart type and order, 3D checked.
        static void ShowTableWithDefaultChart(Page page) => GdxViewTests.Ui(() =>
        {
            page.SwitchChartTable();
            Toolbox.chartTypeDropDown.SelectedIndex = 0;
            Toolbox.threeDCheckBox.Checked = true;
            Toolbox.arrangementDropDown.SelectedIndex = 0;
        });

        // 6, 12, 24 and 300 records of p(i) shown as 3D "Clustered" columns stand behind
        // each other in at most 70 % of the value side, so the value scale keeps its length and
        // every bar stays on the picture.
        [Theory]
        [InlineData(6)]
        [InlineData(12)]
        [InlineData(24)]
        [InlineData(300)]
        public void ClusteredDepthKeepsTheValueScaleOnThePicture(int series)
        {
            var page = ShowDiagram(Records(series),
                toolbox =>
                {
                    // The order list offers "Clustered" once a bar chart type is chosen with 3D on.
                    toolbox.threeDCheckBox.Checked = true;
                    toolbox.chartTypeDropDown.SelectedIndex = 2;
                    toolbox.chartTypeDropDown.SelectedIndex = 0;
                    ChooseOrder(toolbox, "Clustered");
                });
            try
            {
                ChartAnordnungEnum arrangement = default;
                Size picture = default;
                float depth = 0f, scale = 0f;
                int zero = 0;
                RectangleF[] bars = null;
                GdxViewTests.Ui(() =>
                {
                    var renderer = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK;
                    arrangement = renderer.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL;
                    picture = renderer.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Size;
                    depth = renderer.FIDJKBMDJFGLEFNKJFFHPJHNNLODKBEAEBIL;
                    scale = renderer.OFIJKPFKHADEFKILADHEKMMKFOGJIDFDDDMK;
                    zero = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.DEOBHFAOHEOAHBFJHKFGIAPAKNHIBGCJGMBJ;
                    bars = renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.SelectMany(g => g).ToArray();
                });
                Assert.Equal(ChartAnordnungEnum.Hintereinander, arrangement);
                Assert.InRange(depth, 0f, 0.7f * (picture.Height - 1));
                Assert.True(scale >= 0f, $"value scale {scale}");
                Assert.InRange(zero, 0, picture.Height - 1);
                Assert.All(bars, bar => Assert.True(bar.Top >= 0f && bar.Left >= 0f && bar.Bottom <= picture.Height && bar.Right <= picture.Width, $"{bar} outside {picture}"));
            }
            finally
            {
                GdxViewTests.Ui(() =>
                {
                    page.SwitchChartTable();
                    Toolbox.arrangementDropDown.SelectedIndex = 0;
                });
            }
        }

        // 300 records of p(i) shown as flat columns, as lines or as a 3D tower, where no
        // series stand behind each other, are all in the chart.
        [Theory]
        [InlineData(0, false, "One Row")]
        [InlineData(5, false, null)]
        [InlineData(0, true, "Tower Chart")]
        public void ChartWithoutDepthOrderShowsEverySeries(int type, bool threeD, string order)
        {
            var page = ShowDiagram(Records(300),
                toolbox =>
                {
                    toolbox.threeDCheckBox.Checked = threeD;
                    toolbox.chartTypeDropDown.SelectedIndex = type;
                    if (order != null)
                        ChooseOrder(toolbox, order);
                });
            try
            {
                Assert.Equal(300, TestPlatform.Application.Invoke(() => page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Single().Length));
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // 300 records of p(i) shown as horizontal bars in "One Row", flat and 3D, run up
        // the picture's height and stop at its top: no bar starts above the picture.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HorizontalOneRowBarsStayOnThePicture(bool threeD)
        {
            var page = ShowDiagram(Records(300),
                toolbox =>
                {
                    toolbox.threeDCheckBox.Checked = threeD;
                    toolbox.chartTypeDropDown.SelectedIndex = 2;
                    ChooseOrder(toolbox, "One Row");
                });
            try
            {
                var renderer = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK;
                Assert.Equal(ChartAnordnungEnum.NebenEinander, TestPlatform.Application.Invoke(() => renderer.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL));
                RectangleF[] bars = TestPlatform.Application.Invoke(() => renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.SelectMany(g => g).ToArray());
                Assert.NotEmpty(bars);
                Assert.All(bars, bar => Assert.True(bar.Bottom > 0f, $"{bar} above the picture"));
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // p(i,j) of 300 x 2 records pivoted with i on the columns, shown as horizontal bars
        // in towers (flat and 3D) or clustered, stacks its rows up the picture's height and stops
        // at its top: no bar starts above the picture.
        [Theory]
        [InlineData(false, "Tower Chart")]
        [InlineData(true, "Tower Chart")]
        [InlineData(true, "Clustered")]
        public void HorizontalRowsStayOnThePicture(bool threeD, string order)
        {
            string path = WriteTwoColumns(Enumerable.Range(1, 300).Select(k => "e" + k).ToArray());
            var page = ShowDiagram(path, toolbox =>
            {
                ShowPivotedWithIOnTheColumns(path);
                toolbox.threeDCheckBox.Checked = threeD;
                toolbox.chartTypeDropDown.SelectedIndex = 4;
                toolbox.chartTypeDropDown.SelectedIndex = 2;
                ChooseOrder(toolbox, order);
            });
            try
            {
                var renderer = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK;
                for (int k = 0; k < 100 && TestPlatform.Application.Invoke(() => page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length < 2 || renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE == null); k++) System.Threading.Thread.Sleep(100);
                RectangleF[] bars = TestPlatform.Application.Invoke(() => renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.SelectMany(g => g).ToArray());
                Assert.True(bars.Length > 200, $"{bars.Length} bars");
                Assert.All(bars, bar => Assert.True(bar.Bottom > 0f, $"{bar} above the picture"));
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // p(i,j) of 3 x 2 records pivoted with i on the columns and shown as columns: the
        // painted chart names the elements of i along its category axis.
        [Fact]
        public void PaintedChartNamesTheElementsAlongItsAxis()
        {
            string path = WriteTwoColumns("alpha", "beta", "gamma");
            var page = ShowDiagram(path, toolbox =>
            {
                ShowPivotedWithIOnTheColumns(path);
                toolbox.threeDCheckBox.Checked = false;
            });
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            try
            {
                for (int k = 0; k < 100 && TestPlatform.Application.Invoke(() => chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length < 3 || chart.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE == null); k++) System.Threading.Thread.Sleep(100);
                var graphics = new Graphics(new Bitmap(400, 300, PixelFormat.Format32bppRgba));
                GdxViewTests.Ui(() => StandInPlatform.Paint(chart.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB, graphics));
                Assert.Contains("beta", ((GraphicsBehaviour)HandlerProxy.Of(graphics.Handler)).DrawnTexts);
            }
            finally
            {
                GdxViewTests.Ui(() =>
                {
                    page.SwitchChartTable();
                    Toolbox.threeDCheckBox.Checked = true;
                });
            }
        }

        // p chosen again in the list of symbols and at once shown by the Diagram item as a
        // tower is drawn first with no rows read yet: that drawing draws nothing and logs no error.
        [Fact]
        public void TowerOfASymbolNotReadYetLogsNoError()
        {
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            var page = ShowDiagram(Records(300), toolbox =>
            {
                var symbols = ((AppShell.MainForm)TestPlatform.Application.MainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
                symbols.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                symbols.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                toolbox.threeDCheckBox.Checked = false;
                ChooseOrder(toolbox, "Tower Chart");
            });
            try
            {
                var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length == 0 || chart.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE == null); i++) System.Threading.Thread.Sleep(100);
                Assert.DoesNotContain("Error 10101", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
            }
            finally
            {
                GdxViewTests.Ui(() =>
                {
                    page.SwitchChartTable();
                    Toolbox.threeDCheckBox.Checked = true;
                    Toolbox.arrangementDropDown.SelectedIndex = 0;
                });
            }
        }

        // The parameter p of an opened .gdx, shown by the Diagram item as flat bars (3D
        // unchecked in the chart toolbox), is laid out as columns from its values; Save Image As...
        // of the File menu writes it as an image; the chart type Lines lays it out as points, and
        // 3D bars of 100 % as one tower.
        [Fact]
        public void DiagramShowsTheSymbolAsChartAndSavesItAsImage()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = ShowDiagram(GdxViewTests.WriteGdx(dir, "chart.gdx"), style => style.threeDCheckBox.Checked = false);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            var panel = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB;
            var toolbox = Toolbox;
            var menus = Menus;
            string file = Path.Combine(dir, "chart.png");
            StandInPlatform.CommonDialogAnswer = dialog => { ((SaveFileDialog)dialog).FileName = file; return DialogResult.Ok; };
            try
            {
                GdxViewTests.Ui(() =>
                {
                    Assert.Same(chart.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB, panel.Content);
                    // One group of the three records of p, side by side on a picture 260 wide:
                    // a bar is 260 / 3.5 wide, the 0 gets none, the heights go with the values
                    // from one zero line.
                    Assert.Equal(new[] { new[] { 1.5, 0, 7 } }, chart.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
                    RectangleF[] bars = chart.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.Single();
                    Assert.Equal(2, bars.Length);
                    Assert.Equal(260f / 3.5f, bars[0].Width, 2);
                    Assert.Equal(bars[0].X + 2 * bars[0].Width, bars[1].X, 2);
                    Assert.Equal(7 / 1.5, bars[1].Height / bars[0].Height, 3);
                    Assert.Equal(bars[0].Bottom, bars[1].Bottom, 2);
                    menus.Single(m => m.Text == "Save Image As...").PerformClick();
                });
                byte[] bytes = File.ReadAllBytes(file);
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bytes.Take(4).ToArray());
                var renderer = chart.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK;
                GdxViewTests.Ui(() => toolbox.chartTypeDropDown.SelectedIndex = 5); // Lines
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE != null || renderer.PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB == null); i++) System.Threading.Thread.Sleep(100);
                GdxViewTests.Ui(() =>
                {
                    // Equally ranked, one point per record, the 7 above the 1.5.
                    Assert.Equal(ChartAnordnungEnum.Gleichwertig, chart.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL);
                    PointF[][] points = renderer.PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB;
                    Assert.Equal(3, points.Length);
                    Assert.True(points[2][0].Y < points[0][0].Y);
                    // Back to bars in 3D, as one tower of 100 %.
                    toolbox.chartTypeDropDown.SelectedIndex = 0;
                    toolbox.threeDCheckBox.Checked = true;
                    toolbox.arrangementDropDown.SelectedIndex = toolbox.arrangementDropDown.Items.Count - 1;
                });
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => renderer.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != ChartAnordnungEnum.ZuHundertProzentSummiertChart || renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE == null); i++) System.Threading.Thread.Sleep(100);
                GdxViewTests.Ui(() =>
                {
                    // The shares of 1.5 and 7 in one tower, and the legend as wide as a colour box
                    // and the longest of its labels (at least 20 of the 400 pixels).
                    Assert.Equal(ChartAnordnungEnum.ZuHundertProzentSummiertChart, chart.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL);
                    RectangleF[] tower = renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.Single();
                    Assert.Equal(7 / 1.5, tower.Max(r => r.Height) / tower.Where(r => r.Height > 0).Min(r => r.Height), 3);
                    Assert.True(chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Width * 400 > 20);
                });
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                ShowTableWithDefaultChart(page);
            }
        }

        // q(i) of one key column shown by the Diagram item, then p(i,i) of two picked in
        // the list of symbols: the legend measures its entries anew, widens to all of them and
        // logs no error.
        [Fact]
        public void LegendOfASymbolWithMoreKeyColumnsIsMeasuredAnew()
        {
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = ShowDiagram(GdxViewTests.WriteGdx(dir, "legend.gdx", true), toolbox => { }, 2);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            try
            {
                float width = TestPlatform.Application.Invoke(() => chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Width);
                GdxViewTests.Ui(() => ((AppShell.MainForm)TestPlatform.Application.MainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1));
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Width) <= width; i++) System.Threading.Thread.Sleep(100);
                Assert.True(TestPlatform.Application.Invoke(() => chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Width) > width);
                Assert.DoesNotContain("Error S3008", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // q(i) charted, its legend (one entry of one key column) clicked, then p(i,i) picked:
        // the legend, still selected, is measured and laid out for p, its three entries of two key
        // columns in three rows of one column.
        [Fact]
        public void SelectedLegendIsLaidOutForAnotherSymbol()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = ShowDiagram(GdxViewTests.WriteGdx(dir, "legend.gdx", true), toolbox => { }, 2);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            try
            {
                RectangleF before = default;
                Bitmap picture = null;
                GdxViewTests.Ui(() =>
                {
                    before = chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI;
                    picture = chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN;
                    HandlerProxy.Of(chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Handler).Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Primary, Keys.None, new PointF((before.X + before.Width / 2) * 400, (before.Y + 0.01f) * 300)));
                    Assert.Equal(ChartRectangleSelectedEnum.SkalaSelected, chart.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ);
                    ((AppShell.MainForm)TestPlatform.Application.MainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                });
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN) == picture; i++) System.Threading.Thread.Sleep(100);
                RectangleF after = TestPlatform.Application.Invoke(() => chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI);
                // Wider than q's one key column, yet one column; more than twice q's one row high.
                Assert.InRange(after.Width, before.Width * 1.1f, before.Width * 2);
                Assert.True(after.Height > 2 * before.Height, $"{before} {after}");
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // The variable p(i) shown by the Diagram item with its fields on the category
        // axis: the painted chart names the fields there, not elements of the file.
        [Fact]
        public void PaintedChartNamesTheFieldsOfAVariable()
        {
            var page = ShowDiagram(MergeTests.Write(SymbolTypen.BRATEZAVariable, "alpha", "beta", "gamma"), toolbox => toolbox.threeDCheckBox.Checked = false);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            try
            {
                var graphics = new Graphics(new Bitmap(400, 300, PixelFormat.Format32bppRgba));
                GdxViewTests.Ui(() => StandInPlatform.Paint(chart.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB, graphics));
                var drawn = ((GraphicsBehaviour)HandlerProxy.Of(graphics.Handler)).DrawnTexts;
                Assert.Contains("Level", drawn);
                Assert.DoesNotContain("alpha", drawn);
            }
            finally
            {
                ShowTableWithDefaultChart(page);
            }
        }

        // 3D columns shown "Clustered", then 3D unchecked: the order list drops
        // "Clustered" and the flat chart stands its columns side by side on the picture.
        [Fact]
        public void ClusteredColumnsTurnedFlatStandSideBySideOnThePicture()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = ShowDiagram(GdxViewTests.WriteGdx(dir, "flat.gdx"), toolbox =>
            {
                toolbox.threeDCheckBox.Checked = true;
                toolbox.chartTypeDropDown.SelectedIndex = 2;
                toolbox.chartTypeDropDown.SelectedIndex = 0;
                toolbox.arrangementDropDown.SelectedIndex = 1;
            });
            var renderer = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK;
            try
            {
                Assert.Equal(ChartAnordnungEnum.Hintereinander, TestPlatform.Application.Invoke(() => renderer.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL));
                GdxViewTests.Ui(() => Toolbox.threeDCheckBox.Checked = false);
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => renderer.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ || renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE == null); i++) System.Threading.Thread.Sleep(100);
                GdxViewTests.Ui(() =>
                {
                    Assert.DoesNotContain("Clustered", Toolbox.arrangementDropDown.Items.Select(item => item.Text));
                    Assert.Equal(ChartAnordnungEnum.NebenEinander, renderer.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL);
                    Size picture = renderer.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Size;
                    Assert.All(renderer.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.SelectMany(g => g), bar => Assert.True(bar.Top >= 0f && bar.Left >= 0f && bar.Right <= picture.Width, $"{bar} outside {picture}"));
                });
            }
            finally
            {
                GdxViewTests.Ui(() =>
                {
                    page.SwitchChartTable();
                    Toolbox.threeDCheckBox.Checked = true;
                    Toolbox.arrangementDropDown.SelectedIndex = 0;
                });
            }
        }
    }
}
