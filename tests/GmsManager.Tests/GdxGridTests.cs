using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Xunit;
using Grid = GridControls.DrawableGrid;
using InfoGrid = GridControls.InfoGridControl;

namespace GmsManager.Tests
{
    public class GdxGridTests
    {
        static InfoGrid NewGrid()
        {
            TestPlatform.Ensure();
            return new InfoGrid { Size = new Size(300, 200) };
        }

        // A Ctrl click adds a cell to the marking, a second one on the same cell takes it out.
        [Fact]
        public void CtrlClickMarksAndUnmarksCell()
        {
            var grid = NewGrid();
            var ctrl = new MouseEventArgs(MouseButtons.Primary, Keys.Control, new PointF(0, 0));
            grid.UpdateSelection(ctrl, 2, 3, true);
            Assert.Contains(grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI, m => m.Oben == 2 && m.Links == 3 && m.Unten == 2 && m.Rechts == 3);
            grid.UpdateSelection(ctrl, 2, 3, true);
            Assert.DoesNotContain(grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI, m => m.Oben == 2 && m.Links == 3);
        }

        // The cells on screen follow the column widths, and a point is found in its cell.
        [Fact]
        public void LayoutAndHitTest()
        {
            var grid = NewGrid();
            grid.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new[] { 50, 60 };
            grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[2];
            grid.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[2];
            grid.LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(2, 5, 1, 0);
            Assert.Equal(new[] { 0, 50 }, grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM);
            grid.LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(70, 30, out int column, out int row);
            Assert.Equal(1, column);
            Assert.Equal(1, row);
            grid.LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(200, 30, out column, out row);
            Assert.Equal(-1, column);
        }

        // Page right: the first column to show is the one after the column that no longer fits.
        [Fact]
        public void FirstColumnToShow()
        {
            Assert.Equal(1, Grid.NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ(new[] { 20 }, new[] { 30, 30, 30 }, 100, 2));
            Assert.Equal(0, Grid.NCNBGJACFFIAAALJCLNBFPEHJFBGADGOLKNJ(new[] { 20 }, new[] { 30, 30, 30 }, 200, 2));
        }

        // Sorting the grid's records: by keys, the first key deciding, keys mapped to their
        // element position; and by a value column, equal values keeping their order.
        [Fact]
        public void SortRecordsByKeysAndValues()
        {
            int[][] keys = { new[] { 1, 0, 1, 0 }, new[] { 0, 1, 1, 0 } };
            int[] order = { 0, 1, 2, 3 };
            AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(null, keys, 2, 2, true, new[] { 2, 2 }, ref order);
            Assert.Equal(new[] { 3, 1, 0, 2 }, order);
            int[][] mapping = { new[] { 1, 0 }, new[] { 0, 1 } };
            order = new[] { 0, 1, 2, 3 };
            AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(null, keys, mapping, new[] { 0, 1 }, 2, 2, true, new[] { 2, 2 }, ref order);
            Assert.Equal(new[] { 0, 2, 3, 1 }, order);
            int[] rows = { 0, 1, 2, 3 };
            AppShell.RecordSort.NGAOCOMDIKMLGPLDFJBBKHNCKPEJKPMADINL(new[] { 1d, 5d, 1d, 7d }, ref rows);
            Assert.Equal(new[] { 3, 1, 0, 2 }, rows);
        }

        // The list grid on the grid base: Copy puts the marked rows on the clipboard, one line a
        // row, cells separated by tabs.
        [Fact]
        public void ListGridCopiesMarkedRows()
        {
            var grid = NewGrid();
            grid.NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new[] { new[] { "a", "b", "c" }, new[] { "1", "2", "3" } };
            grid.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = 3;
            grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(2, 0, 3, 1) };
            grid.BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP(null, System.EventArgs.Empty);
            Assert.Equal("b\t2" + System.Environment.NewLine + "c\t3" + System.Environment.NewLine, new Clipboard().Text);
        }

        // The header editor's field is pick-only exactly when the drop-down list style is set.
        [Fact]
        public void HeaderComboStyleFollowsField()
        {
            TestPlatform.Ensure();
            var combo = new GridCellEditors.CellComboBox();
            combo.DEOBDCEAOBLBCFGOJAKCNFOOBFLDKKNBOMJL(GmsManager.ComboBoxStyle.DropDownList);
            Assert.True(combo.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.ReadOnly);
            combo.DEOBDCEAOBLBCFGOJAKCNFOOBFLDKKNBOMJL(GmsManager.ComboBoxStyle.DropDown);
            Assert.Equal(GmsManager.ComboBoxStyle.DropDown, combo.IIDBKMCBGIMIMCMKLFKIIJHEDBEADFLBEDJI());
        }

        // A click on the title row of the values grid, painted as its page shows it,
        // starts no new row: "Add Rows..." is drawn below the rows, not over the title row.
        [Fact]
        public void ClickOnTitleRowOfValuesGridAddsNoRow()
        {
            TestPlatform.Ensure();
            var page = GdxEditTests.ShowP((AppShell.MainForm)TestPlatform.Application.MainForm, "title.gdx");
            bool adding = true;
            GdxViewTests.Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                grid.Size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(600, 400);
                Eto.StandIn.StandInPlatform.Paint(grid, new Graphics(new Bitmap(600, 400, PixelFormat.Format32bppRgba)));
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new PointF(grid.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[0] + 5, grid.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[0] + 5));
                Eto.StandIn.HandlerProxy.Of(grid.Handler).Raise("OnMouseDown", at);
                Eto.StandIn.HandlerProxy.Of(grid.Handler).Raise("OnMouseUp", at);
                adding = grid.KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB;
            });
            Assert.False(adding);
        }

        // The statistics grid beside the values, sized by the window before a symbol is
        // picked, lays out and paints the function rows once the statistics of the picked
        // symbol arrive.
        [Fact]
        public void StatisticsGridSizedBeforeThePickPaintsItsRows()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "sums.gdx"));
            var sums = page.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB;
            GdxViewTests.Ui(() =>
            {
                var values = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                values.Size = values.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(600, 400);
                sums.Size = sums.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(600, 80);
                page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = new[] { "Minimum" };
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
            });
            GdxViewTests.Shown(page);
            for (int i = 0; i < 50 && TestPlatform.Application.Invoke(() => page.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen == null); i++) System.Threading.Thread.Sleep(100);
            var graphics = new Graphics(new Bitmap(600, 80, PixelFormat.Format32bppRgba));
            GdxViewTests.Ui(() => Eto.StandIn.StandInPlatform.Paint(sums, graphics));
            Assert.Contains("Minimum", ((Eto.StandIn.GraphicsBehaviour)Eto.StandIn.HandlerProxy.Of(graphics.Handler)).DrawnTexts);
        }

        // p(i,j) of path opened with i on the rows and j on the columns, in a 600 x 400 grid
        // without statistics, its column bar moved to its end.
        static ZALTARIA.GdxPage ShowPivotedAtItsLastColumns(AppShell.MainForm main, string path)
        {
            var page = GdxViewTests.Open(main, path);
            GdxViewTests.Ui(() =>
            {
                var values = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                values.Size = values.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(600, 400);
                page.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = new string[0];
                page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = new[] { 0 };
                page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = new[] { 1 };
                page.ShowSymbol(page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["p"]);
            });
            GdxViewTests.Shown(page);
            var bar = page.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
            GdxViewTests.Ui(() => bar.Value = bar.Maximum);
            GdxViewTests.Shown(page);
            return page;
        }

        // p(i,j) of 60 x 40 elements with j on the columns, no statistics chosen: the
        // column scroll bar set to its end shows the last column j40.
        [Fact]
        public void ColumnBarAtItsEndShowsTheLastColumn()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            int[] i = Enumerable.Range(1, 2400).Select(k => 1 + (k - 1) / 40).ToArray(), j = Enumerable.Range(0, 2400).Select(k => 61 + k % 40).ToArray();
            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, Enumerable.Range(1, 60).Select(k => "i" + k).Concat(Enumerable.Range(1, 40).Select(k => "j" + k)).ToList(), false, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { Enumerable.Range(1, 60).ToArray() }, null, new[] { new double[60] }, true, true);
                w.AddSymbolData(fs, "j", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { Enumerable.Range(61, 40).ToArray() }, null, new[] { new double[40] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "j" }, new[] { i, j }, null, new[] { i.Select(k => (double)k).ToArray() }, true, true);
            }
            var page = ShowPivotedAtItsLastColumns(main, path);
            var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
            var graphics = new Graphics(new Bitmap(600, 400, PixelFormat.Format32bppRgba));
            GdxViewTests.Ui(() => Eto.StandIn.StandInPlatform.Paint(grid, graphics));
            Assert.Contains("j40", ((Eto.StandIn.GraphicsBehaviour)Eto.StandIn.HandlerProxy.Of(graphics.Handler)).DrawnTexts);
            // The painted columns, j40 the last of them, end inside the grid.
            Assert.True(TestPlatform.Application.Invoke(() => grid.CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP <= grid.Width), "j40 lies right of the grid");
        }

        // With the decimals set to "Max", the value column of p(i) with its one value is
        // measured on that value, so the value fits.
        [Fact]
        public void MaxDecimalsColumnOfASingleValueFitsTheValue()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a" }, false, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1 } }, null, new[] { new double[1] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { new[] { 1 } }, null, new[] { new[] { 123456789.125 } }, true, true);
            }
            string decimals = BaseUni.SteuerungsDateiInformationen.DecimalCount;
            BaseUni.SteuerungsDateiInformationen.DecimalCount = "Max";
            try
            {
                var page = GdxViewTests.Open(main, path);
                GdxViewTests.Ui(() =>
                {
                    var values = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    values.Size = values.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(600, 400);
                    page.ShowSymbol(page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["p"]);
                });
                GdxViewTests.Shown(page);
                var view = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
                float text = TestPlatform.Application.Invoke(() => new Graphics(new Bitmap(600, 22, PixelFormat.Format32bppRgba)).MeasureString(view.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP, "123456789.125").Width);
                Assert.True(TestPlatform.Application.Invoke(() => page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[0]) >= text);
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.DecimalCount = decimals;
            }
        }

        // Tab in a value cell's editor of a grid scrolled to its last columns and then
        // widened, so that they fit with room to spare, moves the mark one column on and logs no
        // error.
        [Fact]
        public void TabInAGridScrolledToItsEndMovesTheMarkOn()
        {
            TestPlatform.Ensure();
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            int[] j = Enumerable.Range(2, 40).ToArray();
            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new[] { "i1" }.Concat(Enumerable.Range(1, 40).Select(k => "j" + k)).ToList(), false, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1 } }, null, new[] { new double[1] }, true, true);
                w.AddSymbolData(fs, "j", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { j }, null, new[] { new double[40] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "j" }, new[] { j.Select(k => 1).ToArray(), j }, null, new[] { j.Select(k => (double)k).ToArray() }, true, true);
            }
            var page = ShowPivotedAtItsLastColumns(main, path);
            string log = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
            int column = -1, marked = -1;
            GdxViewTests.Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                grid.Size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Size(900, 400);
                int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                column = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + grid.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, column, row, column);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                grid.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = "5";
                Eto.StandIn.HandlerProxy.Of(grid.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Tab, KeyEventType.KeyDown));
                marked = grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links;
            });
            Assert.Equal(column + 1, marked);
            Assert.DoesNotContain("Error 12601", System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Substring(before) : "");
        }

        // The key search over the stored label positions: found at its entry, or the insertion
        // point with found cleared; the value dimension takes no part.
        [Fact]
        public void KeySearchAmongStoredPositions()
        {
            var values = new SymbolValues.SymbolValueTable();
            int[][] table = { new[] { 0, 0, 1, 1 }, new[] { 0, 1, 0, 1 }, new[] { 9, 9, 9, 9 } };
            bool found = false;
            Assert.Equal(2, values.KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, new[] { 1, 0, 3 }, 0, 3, ref found, 2));
            Assert.True(found);
            Assert.Equal(4, values.KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, new[] { 1, 2, 9 }, 0, 3, ref found, 2));
            Assert.False(found);
        }
    }
}
