using System;
using System.IO;
using System.Linq;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;

namespace GmsManager.Tests
{
    public class GdxSaveTests
    {
        // A cell edited in p (c.a to 2.5) and a row key renamed (a.b to b.b) reach the file
        // saved as another name; the save begins behind the licence check, where the file
        // controller's save routine takes over.
        [Fact]
        public void SaveAsWritesEditedCellAndRenamedKey()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "save.gdx");
            string target = Path.Combine(Path.GetDirectoryName(page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "saved.gdx");
            bool saved = false;
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                GdxEditTests.TypeValue(grid, row + 2, "2.5");
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 0);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                grid.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = "b";
                grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
                saved = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs);
            });
            Assert.True(saved);
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            var records = Enumerable.Range(0, values[0].Length).Select(n => r.UelList[keys[0][n]] + "." + r.UelList[keys[1][n]] + "=" + values[0][n]);
            Assert.Equal(new[] { "a.c=0", "b.b=1.5", "c.a=2.5" }, records);
        }

        // A plain Save writes the edited cell into the opened file itself; the other
        // symbols, a scalar among them, keep their records and are read after it.
        [Fact]
        public void SaveWritesEditedCellIntoTheOpenedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "plain.gdx", true);
            // and a scalar s = 3.5 after them
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.ReadFile(path, path, false));
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                w.AddSymbolData(fs, "s", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new string[0], new[] { new[] { 0 } }, null, new[] { new[] { 3.5 } }, true, true);
            Page page = Open(main, path);
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Assert.NotNull(Shown(page));
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                GdxEditTests.TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 1, "2.5");
                // The watcher of the file rests while it is saved and takes the saved file as its
                // new state, as the Save command has it around the save.
                page.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(false);
                Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, path, GdxSpeicherArt.SaveOhneSaveAs));
                page.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FCCHBFGHDGFNMDJJCHJAFBMKIDCLADKLDGFF();
                page.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(true);
                page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(2);
            });
            Assert.Equal(new[] { 4.0 }, Shown(page).SelectMany(v => v).ToArray());
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(path, path, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1.5, 2.5, 7 }, values[0]);
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("s", out keys, out values));
            Assert.Equal(new[] { 3.5 }, values[0]);
        }

        // A cell edited in p (c.a to 2.5) stays when q is shown next: p picked again shows
        // it, and the file saved as another name holds it beside q's edit (b to 5).
        [Fact]
        public void EditsOfASymbolLeftReachTheSavedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, "left.gdx", true));
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Func<int, double[]> pick = symbol =>
            {
                Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(symbol); });
                return Shown(page).SelectMany(v => v).ToArray();
            };
            Action<int, string> edit = (record, text) =>
            {
                Ui(() =>
                {
                    var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + record;
                    GdxEditTests.TypeValue(grid, row, text);
                });
                Shown(page);
            };
            pick(1);
            edit(2, "2.5");
            pick(2);
            edit(0, "5");
            Assert.Equal(new[] { 1.5, 0, 2.5 }, pick(1));
            pick(2);
            string target = Path.Combine(dir, "saved.gdx");
            Ui(() => Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs)));
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1.5, 0, 2.5 }, values[0]);
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("q", out keys, out values));
            Assert.Equal(new[] { 5.0 }, values[0]);
        }

        // A new name given to a row of u(*) (b to x) stays when v(*) is shown next and
        // gets a name of its own (c to y): the file saved as another name holds both names, each
        // with its own number, in the records of their symbols.
        [Fact]
        public void NewNamesOfASymbolLeftReachTheSavedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "names.gdx", true);
            // and u(*) = (a 1, b 2), v(*) = (c 3) after them
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.ReadFile(path, path, false));
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.AddSymbolData(fs, "u", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2 } }, null, new[] { new[] { 1.0, 2 } }, true, true);
                w.AddSymbolData(fs, "v", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 3 } }, null, new[] { new[] { 3.0 } }, true, true);
            }
            Page page = Open(main, path);
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Action<int, int, string> rename = (symbol, record, name) =>
            {
                Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(symbol); });
                Shown(page);
                Ui(() =>
                {
                    var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + record;
                    grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, 0, row, 0);
                    grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                    grid.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = name;
                    grid.JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.Normal, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.Enter, Eto.Forms.KeyEventType.KeyDown));
                });
                Shown(page);
            };
            rename(3, 1, "x");
            rename(4, 0, "y");
            string target = Path.Combine(dir, "saved.gdx");
            Ui(() => Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs)));
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Func<string, string[]> records = symbol =>
            {
                Assert.Equal(ErrorType.none, r.ReadSymbolRecords(symbol, out int[][] keys, out double[][] values));
                return Enumerable.Range(0, values[0].Length).Select(n => r.UelList[keys[0][n]] + "=" + values[0][n]).ToArray();
            };
            Assert.Equal(new[] { "a=1", "x=2" }, records("u"));
            Assert.Equal(new[] { "y=3" }, records("v"));
        }

        // A file whose last symbol is an alias (j of i) keeps the alias when a cell of p
        // is edited and the file saved as another name.
        [Fact]
        public void AliasAsLastSymbolReachesTheSavedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "alias.gdx", true);
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.ReadFile(path, path, false));
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.AddSymbolData(fs, "j", "Aliased with i", SymbolTypen.BRATEZAAlias, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { new int[0] }, null, null, true, true);
                // the tables written as a finished file holds them
                w.WriteDomains(fs, w.DomainData);
                w.WriteSymbolInfo(fs, w.SymbolInfoData, true);
            }
            Page page = Open(main, path);
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Shown(page);
            string target = Path.Combine(dir, "saved.gdx");
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                GdxEditTests.TypeValue(grid, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, "2.5");
                Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs));
            });
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 2.5, 0, 7 }, values[0]);
            Assert.Equal(SymbolTypen.BRATEZAAlias, r.SymbolDict["j"].SymbolTyp);
            Assert.Equal("i", r.SymbolDict["j"].Domains[0]);
        }

        // An element renamed in the UEL editor (a to x) and saved there reaches the GDX
        // file written by Save As.
        [Fact]
        public void UelRenameReachesTheSavedFile()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "uel.gdx");
            string target = Path.Combine(Path.GetDirectoryName(page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "renamed.gdx");
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            Ui(() =>
            {
                gdx.EditorButton_Click(null, EventArgs.Empty);
                var layout = (Eto.Forms.TableLayout)page.LFGNMEPKEIHDNAGOIBKGHPGMIAFEGHCJBHOL;
                var editor = (UelEditing.UelEditor)layout.Rows[0].Cells[0].Control;
                editor.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = 0;
                editor.NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC("x");
                ((Eto.Forms.Button)((Eto.Forms.StackLayout)layout.Rows[1].Cells[0].Control).Items[0].Control).PerformClick();
                Assert.True(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LoadGdx(page, page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.StandardSaveAs));
            });
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(target, target, false));
            Assert.Equal(new[] { "x", "b", "c" }, r.UelList.GetRange(1, 3));
        }

        // A plain Save taken over into a file that is neither the opened file nor its
        // working copy, and that stood there before, writes the saved data into that file.
        [Fact]
        public void PlainSaveTakenOverIntoAnotherFileWritesThatFile()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "other.gdx");
            string target = Path.Combine(Path.GetDirectoryName(page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), "earlier.gdx");
            File.WriteAllText(target, "earlier");
            Ui(() => page.HDPJHCBIHFMMLMAKEEOCNHPGLFBNHMKPAHFJ(page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, target, GdxSpeicherArt.SaveOhneSaveAs));
            Assert.Equal(File.ReadAllBytes(page.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM), File.ReadAllBytes(target));
        }
    }
}
