using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class GdxEditTests
    {
        // Opens a fresh p(i,i) = (a.b 1.5, a.c 0, c.a 7) and shows p, one record a row.
        // Types text into the cell of the grid's first shown column on the given row through the
        // cell editor, closed with Enter.
        internal static void TypeValue(VALDAREN.GdxTableGrid grid, int row, string text)
        {
            grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, row, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
            grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
            grid.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = text;
            grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
        }

        internal static Page ShowP(MainForm main, string name)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            return ShowSecondSymbol(main, WriteGdx(dir, name));
        }

        // Opens the file and shows its second symbol as picked in the symbol list.
        internal static Page ShowSecondSymbol(MainForm main, string path)
        {
            Page page = Open(main, path);
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Assert.NotNull(Shown(page));
            return page;
        }

        // A value typed into the third row's cell is written to that record (c.a) when the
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
                TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, "2.5");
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
            Assert.True(page.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM());
        }

        // A value typed into a cell marks the file and its tab changed; Undo of the Edit
        // menu back to the values saved takes both marks away again.
        [Fact]
        public void UndoBackToTheSavedValuesLeavesTheFileUnchanged()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = ShowP(main, "undosaved.gdx");
            var marks = new System.Collections.Generic.List<bool>();
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                var tab = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
                TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2, "2.5");
                marks.AddRange(new[] { page.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM(), tab.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP });
                typeof(MainForm).GetMethod("NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(main, new object[] { null, EventArgs.Empty });
                marks.AddRange(new[] { page.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM(), tab.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP });
            });
            Assert.Equal(new[] { true, true, false, false }, marks);
        }

        // A row header renamed in its key editor (c to b) is written to the records when
        // the editor closes; Undo of the Edit menu brings the old name back, Redo the new one.
        [Fact]
        public void RowHeaderRenameIsWrittenWhenItsEditorClosesAndUndone()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = ShowP(main, "rename.gdx");
            var names = new System.Collections.Generic.List<string>();
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 2;
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 0);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                grid.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = "b";
                grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
                names.Add(FirstKeyOfRecord(page, 2));
                foreach (string menu in new[] { "NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO", "MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD" })
                {
                    typeof(MainForm).GetMethod(menu, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(main, new object[] { null, EventArgs.Empty });
                    names.Add(FirstKeyOfRecord(page, 2));
                }
            });
            Assert.Equal(new[] { "b", "c", "b" }, names);
        }

        static string FirstKeyOfRecord(Page page, int record)
        {
            var data = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            return page.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[data.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[0][data.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0][record]]];
        }

        static void Paint(VALDAREN.GdxTableGrid grid) =>
            Eto.StandIn.StandInPlatform.Paint(grid, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(600, 400, Eto.Drawing.PixelFormat.Format32bppRgba)));

        static void Click(VALDAREN.GdxTableGrid grid, Eto.Drawing.Rectangle button)
        {
            var at = new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(button.X + 5, button.Y + 5));
            grid.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(grid, at);
            grid.JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(grid, at);
        }

        // Adds a parameter z(*), or z(i) when overSet, with Add Symbol to a fresh file: it is shown
        // without records; Add Rows, the key b picked in the new row's key editor and Accept give it
        // the record b.
        static Page AddSymbolWithRow(MainForm main, string name, bool overSet = false)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, name));
            Assert.NotNull(Shown(page));
            // The Add Symbol button sits beside the list of symbols.
            ShowSymbolList(true);
            Ui(() =>
            {
                main.Children.OfType<Eto.Forms.Button>().First(b => b.Text == "Add Symbol").PerformClick();
                var view = (Eto.Forms.Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL;
                view.Children.OfType<Eto.Forms.TextBox>().First().Text = "z";
                var lists = view.Children.OfType<Eto.Forms.DropDown>().ToArray();
                lists[0].SelectedIndex = 1;
                lists[1].SelectedIndex = 1;
                // The first domain's list, "*" and the file's sets, shows once the dimension is 1.
                view.Children.OfType<Eto.Forms.DropDown>().ElementAt(2).SelectedIndex = overSet ? 1 : 0;
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                view.Children.OfType<Eto.Forms.Button>().First(b => b.Text == "Add").PerformClick();
            });
            Assert.NotNull(Shown(page));
            Ui(() =>
            {
                Assert.Equal("z", page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper);
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                Assert.Equal(0, grid.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA);
                // Sized as the page lays it out, the grid paints its Add Rows button.
                grid.Size = grid.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size = new Eto.Drawing.Size(600, 400);
                Paint(grid);
                Click(grid, grid.PGPAILPOAEIFHFJLEHGLEBMIEOCOIKEJEKGN);
                Paint(grid);
                int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 0);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                grid.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = "b";
                grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
                Paint(grid);
                Click(grid, grid.PNGIHCKGMMBGGOLFMICNCJNHJNGIKKIPKCGN);
            });
            return page;
        }

        // The record a row added to a new symbol through Add Rows and Accept gives it;
        // Undo takes it away.
        [Fact]
        public void AddedSymbolGetsKeyThroughAddRowsAndAccept()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = AddSymbolWithRow(main, "addkey.gdx");
            string key = null;
            int records = -1;
            Ui(() =>
            {
                key = FirstKeyOfRecord(page, 0);
                typeof(MainForm).GetMethod("NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(main, new object[] { null, EventArgs.Empty });
                records = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
            });
            Assert.Equal("b", key);
            Assert.Equal(0, records);
        }

        // The row added to a new symbol is shown in the grid, and a value typed into its
        // cell becomes the value of its record.
        [Fact]
        public void RowAddedToNewSymbolIsShownAndTakesTypedValue()
        {
            TestPlatform.Ensure();
            Page page = AddSymbolWithRow((MainForm)TestPlatform.Application.MainForm, "addshown.gdx");
            Assert.Equal(new[] { new[] { 0.0 } }, Shown(page));
            string key = null;
            double[] values = null;
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, "2.5");
                key = FirstKeyOfRecord(page, 0);
                values = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].ToArray();
            });
            Assert.Equal("b", key);
            Assert.Equal(new[] { 2.5 }, values);
        }

        // A new symbol over the set i offers i's elements in the key editor of a row added
        // through Add Rows; the value typed into the row reaches the file saved as another name.
        [Fact]
        public void RowAddedToNewSymbolOverSetTakesElementAndValue()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = AddSymbolWithRow(main, "addoverset.gdx", true);
            Assert.Equal(new[] { new[] { 0.0 } }, Shown(page));
            string target = Path.Combine(Path.GetDirectoryName(page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "saved.gdx");
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, "2.5");
                Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs));
            });
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("z", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { "b" }, keys[0].Select(k => r.UelList[k]));
            Assert.Equal(new[] { 2.5 }, values[0]);
        }

        // An alias j of the set i added with Add Symbol (type Alias, dimension 1, domain
        // I) is written to the file and kept by Save As.
        [Fact]
        public void AliasAddedWithAddSymbolReachesTheSavedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = ShowSecondSymbol(main, WriteGdx(dir, "addalias.gdx"));
            ShowSymbolList(true);
            string target = Path.Combine(dir, "saved.gdx");
            Ui(() =>
            {
                AddAlias(main, page, "j");
                Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs));
            });
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(SymbolTypen.BRATEZAAlias, r.SymbolDict["j"].SymbolTyp);
            Assert.Equal("i", r.SymbolDict["j"].Domains[0]);
        }

        // Add Symbol, type Alias, dimension 1, domain I, then Add (on the UI thread).
        internal static void AddAlias(MainForm main, Page page, string name)
        {
            main.Children.OfType<Eto.Forms.Button>().First(b => b.Text == "Add Symbol").PerformClick();
            var view = (Eto.Forms.Container)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL;
            view.Children.OfType<Eto.Forms.TextBox>().First().Text = name;
            var lists = view.Children.OfType<Eto.Forms.DropDown>().ToArray();
            lists[0].SelectedIndex = 4;
            lists[1].SelectedIndex = 1;
            view.Children.OfType<Eto.Forms.DropDown>().ElementAt(2).SelectedIndex = 1;
            view.Children.OfType<Eto.Forms.Button>().First(b => b.Text == "Add").PerformClick();
        }

        // Copy in the values grid's menu puts the marked block on the clipboard, one line
        // a row (no line break after the last), with each row's keys in front when the copy
        // options ask for headers.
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
            Assert.EndsWith("a\tb\t1.500" + nl + "a\tc\t" + nl + "c\ta\t7.000", copied);
        }

        // A .gdx another program changed on disk is reloaded once the prompt is answered Yes.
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

        // p shown, its file changed on disk to p(a.b) = 11 and the prompt answered Yes:
        // the grid shows p's new value without p being picked again.
        [Fact]
        public void ReloadedFileShowsTheNewValuesOfTheShownSymbol()
        {
            TestPlatform.Ensure();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "reloaded.gdx");
            Page page = ShowSecondSymbol((MainForm)TestPlatform.Application.MainForm, path);
            var w = new GdxFiles.GdxFile(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b" }, true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2 } }, null, new[] { new double[2] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "i" }, new[] { new[] { 1 }, new[] { 2 } }, null, new[] { new[] { 11.0 } }, true, true);
            }
            Eto.StandIn.StandInPlatform.MessageBoxAnswer = (text, caption) => Eto.Forms.DialogResult.Yes;
            try
            {
                Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; page.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ(null, new FileSystemEventArgs(WatcherChangeTypes.Changed, dir, "reloaded.gdx")); });
                Assert.Equal(new[] { new[] { 11.0 } }, Shown(page));
            }
            finally { Eto.StandIn.StandInPlatform.MessageBoxAnswer = null; }
        }
    }
}
