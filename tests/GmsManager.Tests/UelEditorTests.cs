using System;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Xunit;
using UelEditor = UelEditing.UelEditor;

namespace GmsManager.Tests
{
    public class UelEditorTests
    {
        // The UEL editor of a file opened from the command line: names sorted, one renamed,
        // Save writes the names in the file's order, the renamed one included, to the UEL gdx.
        [Fact]
        public void UelEditorSortsRenamesAndWritesTheUelGdx()
        {
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b", "a", "c");
            var gdx = Open(path, out var view);
            string uel = UelGdx(view);
            TestPlatform.Application.Invoke(() => view.ShowSymbol(view.JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB["p"]));
            double[][] shown = null;
            for (int i = 0; i < 100 && shown == null; i++)
            {
                Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => shown = view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC == null ? null : view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            }
            TestPlatform.Application.Invoke(() =>
            {
                gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[path]);
                // The panel the editor is shown in, as a window gives it its size.
                var host = gdx.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB;
                var size = host.Size;
                host.Size = new Eto.Drawing.Size(300, 200);
                gdx.EditorButton_Click(null, EventArgs.Empty);
                host.Size = size;
                var layout = (TableLayout)view.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL;
                var editor = (UelEditor)layout.Rows[0].Cells[0].Control;
                // The names are laid out at once, one row each below the title row.
                Assert.Equal(4, editor.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length);
                editor.ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB(UelEditing.UelSortOrder.AufsteigendNachName);
                Assert.Equal(new[] { "a", "b", "c" }, editor.DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG);
                editor.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = 0;
                editor.NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC("x");
                var buttons = (StackLayout)layout.Rows[1].Cells[0].Control;
                ((Button)buttons.Items[0].Control).PerformClick();
                // Save closes the editor after writing, and the main form leaves the editing state.
                Assert.False(view.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM);
            });
            Assert.Equal(new[] { "b", "x", "c" }, WrittenNames(uel, 3));
        }

        // Before the shown symbol is prepared, Save right after the symbol is picked still
        // writes the UEL gdx and closes the editor.
        [Fact]
        public void UelEditorSavesBeforeTheViewIsPrepared()
        {
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b", "a");
            var gdx = Open(path, out var view);
            // The opened file has its working copy, beside which the UEL gdx is written.
            Assert.True(File.Exists(view.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM));
            string uel = UelGdx(view);
            TestPlatform.Application.Invoke(() =>
            {
                view.ShowSymbol(view.JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB["p"]);
                gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[path]);
                gdx.EditorButton_Click(null, EventArgs.Empty);
                Save(view);
                Assert.False(view.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM);
            });
            Assert.Equal(new[] { "b", "a" }, WrittenNames(uel, 2));
        }

        // A name clicked in the UEL editor and Enter open the cell editor over it without
        // an error; a name typed and Enter rename it, and Save writes the new name to the UEL gdx.
        [Fact]
        public void NameRenamedInTheCellEditorReachesTheUelGdx()
        {
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b", "a");
            var gdx = Open(path, out var view);
            string uel = UelGdx(view);
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            TestPlatform.Application.Invoke(() =>
            {
                var editor = ShowEditor(gdx, view, path);
                // The first name's cell, below the title row.
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(editor.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[1] + 5, editor.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[1] + 5));
                editor.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(editor, at);
                editor.JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(editor, at);
                Eto.StandIn.HandlerProxy.Of(editor.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
                editor.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = "x";
                Eto.StandIn.HandlerProxy.Of(editor.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
                Save(view);
            });
            Assert.Equal(new[] { "x", "a" }, WrittenNames(uel, 2));
            Assert.DoesNotContain("Error 10601", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
        }

        // "Add Element Name (Uel...)" of the UEL editor adds a row whose cell editor takes
        // the new name; Save writes it after the file's names to the UEL gdx.
        [Fact]
        public void AddElementNameButtonAddsTheTypedName()
        {
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b", "a");
            var gdx = Open(path, out var view);
            string uel = UelGdx(view);
            TestPlatform.Application.Invoke(() =>
            {
                var editor = ShowEditor(gdx, view, path);
                // The paint lays out the button, as the window sizes the editor.
                editor.Size = new Eto.Drawing.Size(300, 200);
                Eto.StandIn.StandInPlatform.Paint(editor, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(300, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
                var button = editor.PGPAILPOAEIFHFJLEHGLEBMIEOCOIKEJEKGN;
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(button.X + 5, button.Y + 5));
                editor.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(editor, at);
                editor.JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(editor, at);
                editor.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = "new";
                Eto.StandIn.HandlerProxy.Of(editor.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
                Save(view);
            });
            Assert.Equal(new[] { "b", "a", "new" }, WrittenNames(uel, 3));
        }

        // A click on the title of the names column of the UEL editor, painted as its
        // window shows it, sorts the names by name and adds no empty name.
        [Fact]
        public void ClickOnNamesTitleSortsByName()
        {
            string path = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b", "a", "c");
            var gdx = Open(path, out var view);
            string[] names = null;
            TestPlatform.Application.Invoke(() =>
            {
                var editor = ShowEditor(gdx, view, path);
                editor.Size = new Eto.Drawing.Size(300, 200);
                Eto.StandIn.StandInPlatform.Paint(editor, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(300, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(editor.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[1] + 5, editor.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[0] + 5));
                Eto.StandIn.HandlerProxy.Of(editor.Handler).Raise("OnMouseDown", at);
                Eto.StandIn.HandlerProxy.Of(editor.Handler).Raise("OnMouseUp", at);
                names = editor.DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.ToArray();
            });
            Assert.Equal(new[] { "a", "b", "c" }, names);
        }

        // Two files of one project in a folder whose name holds a dot each get their own
        // UEL gdx.
        [Fact]
        public void FilesInAFolderWithADotKeepTheirOwnUelGdx()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "run.1")).FullName;
            string first = Path.Combine(dir, "m.gdx"), second = Path.Combine(dir, "n.gdx");
            File.Move(MergeTests.Write(SymbolTypen.BRATEZAParameter, "a"), first);
            File.Move(MergeTests.Write(SymbolTypen.BRATEZAParameter, "b"), second);
            var gdx = Open(first, out var one);
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { second }, false));
            ZALTARIA.GdxPage two = null;
            for (int i = 0; i < 50 && two == null; i++)
            {
                Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => gdx.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.TryGetValue(second, out two));
            }
            Assert.NotEqual(ZALTARIA.GdxSymbolPreparer.bdy(one, "UEL"), ZALTARIA.GdxSymbolPreparer.bdy(two, "UEL"));
        }

        // The UEL gdx the editor of the view writes to.
        static string UelGdx(ZALTARIA.GdxPage view) => ZALTARIA.GdxSymbolPreparer.bdy(view, "UEL") + ".gdx";

        // The first count names of the UEL gdx, read back, and its folder removed.
        static string[] WrittenNames(string uel, int count)
        {
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(uel, uel, false));
            string[] names = r.UelList.GetRange(1, count).ToArray();
            Directory.Delete(Path.GetDirectoryName(uel), true);
            return names;
        }

        // On the UI thread: p shown, the file chosen in the list of files and its UEL editor opened
        // by the Editor button in a panel of 300 x 200; gives the editor.
        static UelEditor ShowEditor(GmsGdx.GdxFileManager gdx, ZALTARIA.GdxPage view, string path)
        {
            view.ShowSymbol(view.JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB["p"]);
            gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[path]);
            gdx.Owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size = new Eto.Drawing.Size(300, 200);
            gdx.EditorButton_Click(null, EventArgs.Empty);
            return (UelEditor)((TableLayout)view.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Rows[0].Cells[0].Control;
        }

        // On the UI thread: the Save button below the view's UEL editor clicked.
        static void Save(ZALTARIA.GdxPage view) =>
            ((Button)((StackLayout)((TableLayout)view.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL).Rows[1].Cells[0].Control).Items[0].Control).PerformClick();

        // Opens the file from the command line as a project and waits for its GDX view.
        static GmsGdx.GdxFileManager Open(string path, out ZALTARIA.GdxPage view)
        {
            TestPlatform.Ensure();
            // Projects open only with a system folder set.
            Base.sysDir = MainFormUi.StandInSystem();
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            TestPlatform.Application.Invoke(() =>
            {
                main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", path });
                string project = main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
            });
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            ZALTARIA.GdxPage found = null;
            for (int i = 0; i < 50 && found == null; i++)
            {
                Thread.Sleep(100);
                TestPlatform.Application.Invoke(() => gdx.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.TryGetValue(path, out found));
            }
            view = found;
            return gdx;
        }
    }
}
