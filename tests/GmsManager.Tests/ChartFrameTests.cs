using System;
using System.IO;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Xunit;
using ChartView = ChartViews.ChartView;

namespace GmsManager.Tests
{
    public class ChartFrameTests
    {
        static void Raise(Control control, string name, MouseButtons buttons, PointF at) =>
            Eto.StandIn.HandlerProxy.Of(control.Handler).Raise(name, new MouseEventArgs(buttons, Keys.None, at));

        // Opens a GDX file with p(i,i) and shows its chart, 400 x 300, through the Diagram item.
        static ZALTARIA.GdxPage ShowChart(out ChartView chart)
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "frame.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Ui(() => gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1));
            GdxViewTests.Shown(page);
            var shown = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            var panel = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB;
            var menus = main.Menu.Items.OfType<ButtonMenuItem>().SelectMany(m => m.Items.OfType<ButtonMenuItem>());
            GdxViewTests.Ui(() =>
            {
                panel.Size = new Size(400, 300);
                menus.SelectMany(m => m.Items).OfType<ButtonMenuItem>().Single(m => m.Text == "Diagram").PerformClick();
            });
            for (int i = 0; i < 100 && !TestPlatform.Application.Invoke(() => shown.MONBHHEIPCADJAJAJBILOCOKIABHDENCAJMA); i++) System.Threading.Thread.Sleep(100);
            chart = shown;
            return page;
        }

        // Waits up to 5 s for the legend picture to be drawn anew.
        static void LegendRedrawn(ChartView chart, Bitmap old)
        {
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN) == old; i++) System.Threading.Thread.Sleep(100);
        }

        // The legend pressed and let go on the chart, which holds it in its frame, and that frame
        // dragged by drag on the UI thread; gives where the legend stood, once it is drawn anew.
        static RectangleF DragLegendFrame(ChartView chart, Action<Control> drag)
        {
            RectangleF before = default;
            Bitmap picture = null;
            GdxViewTests.Ui(() =>
            {
                before = chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI;
                picture = chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN;
                var at = new PointF((before.X + before.Width / 2) * 400, (before.Y + 0.01f) * 300);
                Raise(chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP, "OnMouseDown", MouseButtons.Primary, at);
                Raise(chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP, "OnMouseUp", MouseButtons.Primary, at);
                drag(chart.CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN);
            });
            LegendRedrawn(chart, picture);
            return before;
        }

        // On the UI thread: the pointer over the frame at x from, pressed there and moved to x to.
        static void DragFrameEdge(Control frame, float from, float to)
        {
            Raise(frame, "OnMouseMove", MouseButtons.None, new PointF(from, 3));
            Raise(frame, "OnMouseDown", MouseButtons.Primary, new PointF(from, 3));
            Raise(frame, "OnMouseMove", MouseButtons.Primary, new PointF(to, 3));
        }

        // A press on the legend of a shown chart holds it in a frame; the pointer at the
        // frame's right edge takes that edge to where it is let go, 30 px further, and the legend
        // takes that width.
        [Fact]
        public void LegendFrameDraggedAtItsRightEdgeWidensTheLegend()
        {
            var page = ShowChart(out var chart);
            try
            {
                RectangleF before = default, after = default;
                GdxViewTests.Ui(() =>
                {
                    before = chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI;
                    Raise(chart.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP, "OnMouseDown", MouseButtons.Primary, new PointF((before.X + before.Width / 2) * 400, (before.Y + 0.01f) * 300));
                    Assert.Equal(ChartRectangleSelectedEnum.SkalaSelected, chart.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ);
                    var frame = chart.CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN;
                    int width = frame.ParentWindow.Width;
                    Raise(frame, "OnMouseMove", MouseButtons.None, new PointF(width - 1, 3));
                    Assert.Equal(Cursors.SizeRight, frame.Cursor);
                    Raise(frame, "OnMouseDown", MouseButtons.Primary, new PointF(width - 1, 3));
                    Raise(frame, "OnMouseMove", MouseButtons.Primary, new PointF(width + 30, 3));
                    after = chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI;
                });
                Assert.Equal(before.X, after.X, 3);
                Assert.Equal(before.Width * 400 + 30, after.Width * 400, 0);
            }
            finally
            {
                GdxViewTests.Ui(() => page.SwitchChartTable());
            }
        }

        // The legend (three entries in one column) pressed and let go on the chart, then its
        // frame widened by 120 px at its right edge and left: the legend stays where it was and,
        // redrawn on the release, lays its entries out in two columns.
        [Fact]
        public void LegendWidenedInItsFrameIsRedrawnInTwoColumnsWhenLetGo()
        {
            var page = ShowChart(out var chart);
            try
            {
                RectangleF before = DragLegendFrame(chart, frame => DragFrameEdge(frame, frame.ParentWindow.Width - 1, frame.ParentWindow.Width + 120));
                Bitmap picture = TestPlatform.Application.Invoke(() => chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN);
                GdxViewTests.Ui(() => Raise(chart.JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB, "OnMouseLeave", MouseButtons.None, new PointF(-1, 3)));
                LegendRedrawn(chart, picture);
                RectangleF after = TestPlatform.Application.Invoke(() => chart.NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI);
                Assert.Equal(before.X, after.X, 3);
                Assert.Equal(2 * before.Width, after.Width, 3);
            }
            finally
            {
                GdxViewTests.Ui(() => page.SwitchChartTable());
            }
        }

        // The legend's frame widened 20 px at its left edge: the legend redrawn during the
        // drag, with one column's room up to the chart's right edge, keeps its three entries in rows.
        [Fact]
        public void LegendWidenedAtItsLeftEdgeKeepsItsRowsWhileDragged()
        {
            var page = ShowChart(out var chart);
            try
            {
                RectangleF before = DragLegendFrame(chart, frame => DragFrameEdge(frame, 1, -19));
                Bitmap picture = TestPlatform.Application.Invoke(() => chart.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN);
                Assert.True(picture.Height >= before.Height * 300, $"{picture.Width}x{picture.Height}");
            }
            finally
            {
                GdxViewTests.Ui(() => page.SwitchChartTable());
            }
        }
    }
}
