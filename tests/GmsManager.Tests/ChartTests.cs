using System;
using System.IO;
using Eto.Drawing;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Renderer = OJOKHGOONBKFDGDEFKCFDMEHOMNLAGOLFCBG.ICJOLIMLJDBLLNKOJHEODKABKBCBHABPJOOC;
using ChartView = ODJPOKFDPHBBBDGNHNPHJFDGGIILIOFGFJCP.OBBDADLDKAGGCJDJEKKICJFCHPJECOPMCKIK;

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

        [Fact]
        public void SaveImageWritesTheChosenFormat()
        {
            var chart = NewChart();
            var renderer = new Renderer(null);
            renderer.CFDNMBGCHEILJMDKFBNGMNOHEEDGFCAFPNEI(chart);
            chart.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE = renderer.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE;
            string file = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".bmp");
            var system = Base.FileSystem;
            Base.FileSystem = FileSystemEnum.Windows;
            StandInPlatform.CommonDialogAnswer = dialog => { ((SaveFileDialog)dialog).FileName = file; return DialogResult.Ok; };
            try
            {
                chart.FFPHGOJOBAJOMJPFMADPJBGJFMBFCBILJENC(null, EventArgs.Empty);
                byte[] bytes = File.ReadAllBytes(file);
                Assert.Equal((byte)'B', bytes[0]);
                Assert.Equal((byte)'M', bytes[1]);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                Base.FileSystem = system;
                File.Delete(file);
            }
        }
    }
}
