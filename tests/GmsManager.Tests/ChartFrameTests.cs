using System;
using System.IO;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Xunit;
using ChartView = ODJPOKFDPHBBBDGNHNPHJFDGGIILIOFGFJCP.OBBDADLDKAGGCJDJEKKICJFCHPJECOPMCKIK;

namespace GmsManager.Tests
{
    public class ChartFrameTests
    {
        static void Raise(Control control, string name, MouseButtons buttons, PointF at) =>
            Eto.StandIn.HandlerProxy.Of(control.Handler).Raise(name, new MouseEventArgs(buttons, Keys.None, at));

        // Job 19: a press on the legend of a shown chart holds it in a frame; the pointer at the
        // frame's right edge takes that edge to where it is let go, 30 px further, and the legend
        // takes that width.
        [Fact]
        public void LegendFrameDraggedAtItsRightEdgeWidensTheLegend()
        {
            TestPlatform.Ensure();
            var main = (HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "frame.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            GdxViewTests.Ui(() => gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1));
            GdxViewTests.Shown(page);
            var chart = page.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;
            var panel = page.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB;
            var menus = main.Menu.Items.OfType<ButtonMenuItem>().SelectMany(m => m.Items.OfType<ButtonMenuItem>());
            try
            {
                GdxViewTests.Ui(() =>
                {
                    panel.Size = new Size(400, 300);
                    menus.SelectMany(m => m.Items).OfType<ButtonMenuItem>().Single(m => m.Text == "Diagram").PerformClick();
                });
                for (int i = 0; i < 100 && !TestPlatform.Application.Invoke(() => chart.MONBHHEIPCADJAJAJBILOCOKIABHDENCAJMA); i++) System.Threading.Thread.Sleep(100);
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
    }
}
