using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = AppShell.MainForm;

namespace GmsManager.Tests
{
    public class GdxSearchTests
    {
        static void PressEnter(ComboBox box) => ((Control.ICallback)((Eto.ICallbackSource)box).Callback).OnKeyDown(box, new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));

        // The values of p in first.gdx searched for 7, then second.gdx brought to the
        // front by its tab; Enter on the hit brings first.gdx back to the front with the cell of
        // c.a marked in its grid.
        [Fact]
        public void ValueHitOfAFileBehindAnotherBringsItsFileToTheFront()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var bar = main.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            var panel = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH;
            Eto.Drawing.Size size = TestPlatform.Application.Invoke(() => main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size);
            try
            {
                Ui(() => main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size = new Eto.Drawing.Size(800, 20));
                string second = WriteGdx(dir, "second.gdx", true), first = WriteGdx(dir, "first.gdx");
                Open(main, second);
                var page = GdxEditTests.ShowSecondSymbol(main, first);
                Ui(() => { bar.searchValuesButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "7"; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.IsBusy || bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count < 1); i++) Thread.Sleep(100);
                ClickTab(main, second);
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                Ui(() =>
                {
                    panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 5) };
                    ((Control.ICallback)((Eto.ICallbackSource)panel).Callback).OnTextInput(panel, new TextInputEventArgs("\r"));
                });
                // The file comes forward and its cell is marked once the jump's steps have run.
                string front = null;
                GDXZeilenUndSpaltenMarkierungsStruct[] marked = null, cell = null;
                for (int i = 0; i < 50 && (front != first || !cell.SequenceEqual(marked)); i++)
                {
                    if (i > 0) Thread.Sleep(100);
                    TestPlatform.Application.Invoke(() =>
                    {
                        front = gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                        cell = new[] { new GDXZeilenUndSpaltenMarkierungsStruct(grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE) };
                        marked = grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI?.ToArray() ?? new GDXZeilenUndSpaltenMarkierungsStruct[0];
                    });
                }
                Assert.Equal(first, front);
                Assert.Equal(cell, marked);
            }
            finally
            {
                Ui(() => { bar.searchColRowsButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size = size; });
            }
        }

        // The value hits of p listed in descending order: Enter on the first row shown marks the
        // cell of the last hit in the list, the one that row shows.
        [Fact]
        public void EnterOnAValueHitShownInDescendingOrderMarksTheCellOfThatRow()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var bar = main.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF;
            var panel = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH;
            try
            {
                var page = GdxEditTests.ShowSecondSymbol(main, WriteGdx(dir, "desc.gdx"));
                Ui(() => { bar.searchValuesButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "."; PressEnter(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN); });
                for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => bar.JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.IsBusy || panel.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC != bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC || bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count < 2); i++) Thread.Sleep(100);
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                GDXZeilenUndSpaltenMarkierungsStruct[] marked = null, cell = null;
                Ui(() =>
                {
                    var last = panel.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Last();
                    cell = new[] { new GDXZeilenUndSpaltenMarkierungsStruct(grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + last.SuchWortRow, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + last.SuchWortCol, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + last.SuchWortRow, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + last.SuchWortCol) };
                    panel.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = false;
                    panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 5) };
                    ((Control.ICallback)((Eto.ICallbackSource)panel).Callback).OnTextInput(panel, new TextInputEventArgs("\r"));
                    marked = grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI?.ToArray();
                });
                Assert.True(TestPlatform.Application.Invoke(() => panel.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count) > 1);
                Assert.Equal(cell, marked);
            }
            finally
            {
                Ui(() => { panel.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true; bar.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Clear(); bar.searchColRowsButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE(); });
            }
        }
    }
}
