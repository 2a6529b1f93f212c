using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE;
using Page = ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD;

namespace GmsManager.Tests
{
    public class GdxEditTests
    {
        // Opens a fresh p(i,i) = (a.b 1.5, a.c 0, c.a 7) and shows p, one record a row.
        static Page ShowP(MainForm main, string name)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, name));
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Assert.NotNull(Shown(page));
            return page;
        }

        // Job 16: a value typed into the third row's cell is written to that record (c.a) when the
        // editor closes; Undo of the Edit menu brings the old values back, Redo the edited ones.
        [Fact]
        public void CellEditIsWrittenToItsRecordAndUndoneThroughEditMenu()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = ShowP(main, "edit.gdx");
            var values = new System.Collections.Generic.List<double[]>();
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                grid.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = "2.5";
                grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
                foreach (string menu in new[] { null, "NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO", "MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD" })
                {
                    if (menu != null)
                        typeof(MainForm).GetMethod(menu, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(main, new object[] { null, EventArgs.Empty });
                    values.Add(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].ToArray());
                }
            });
            Assert.Equal(new[] { 1.5, 0, 2.5 }, values[0]);
            Assert.Equal(new[] { 1.5, 0, 7 }, values[1]);
            Assert.Equal(values[0], values[2]);
            Assert.True(page.KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM);
        }

        // Job 17: Copy in the values grid's menu puts the marked block on the clipboard, one line
        // a row, with each row's keys in front when the copy options ask for headers.
        [Fact]
        public void ValuesGridCopiesMarkedBlockWithRowKeys()
        {
            TestPlatform.Ensure();
            Page page = ShowP((MainForm)TestPlatform.Application.MainForm, "copy.gdx");
            var headers = GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders;
            string copied = null;
            try
            {
                Ui(() =>
                {
                    var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                    grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top + 2, left) };
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithHeaders;
                    grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(null, EventArgs.Empty);
                    copied = new Eto.Forms.Clipboard().Text;
                });
            }
            finally { GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = headers; }
            string nl = Environment.NewLine;
            Assert.EndsWith("a\tb\t1.500" + nl + "a\tc\t" + nl + "c\ta\t7.000" + nl, copied);
        }

        // Job 16: a .gdx another program changed on disk is reloaded once the prompt is answered Yes.
        [Fact]
        public void GdxChangedOnDiskIsReloadedAfterPrompt()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "changed.gdx");
            Page page = Open(main, path);
            // The file is changed once the view has read it and rests, as a user would see it.
            Assert.NotNull(Shown(page));
            File.Copy(WriteGdx(Directory.CreateDirectory(Path.Combine(dir, "other")).FullName, "changed.gdx", true), path, true);
            string asked = null;
            Eto.StandIn.StandInPlatform.MessageBoxAnswer = (text, caption) => { asked = caption; return Eto.Forms.DialogResult.Yes; };
            try
            {
                Ui(() => page.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ(null, new FileSystemEventArgs(WatcherChangeTypes.Changed, dir, "changed.gdx")));
                bool reloaded = false;
                for (int i = 0; i < 100 && !reloaded; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Ui(() => reloaded = page.JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB.ContainsKey("q"));
                }
                Assert.True(reloaded);
                Assert.Equal("File changed", asked);
            }
            finally { Eto.StandIn.StandInPlatform.MessageBoxAnswer = null; }
        }
    }
}
