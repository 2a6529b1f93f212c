using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using DataSource = SymbolViews.SymbolViewData;
using Gdx = GdxFileAccess.GdxReaderWriter;
using MainForm = AppShell.MainForm;
using Page = ZALTARIA.GdxPage;
using Watcher = AppShell.FileWatcher;

namespace GmsManager.Tests
{
    public class GdxViewTests
    {
        internal static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // Writes set i(*) and parameter p(i,i) = (a.b 1.5, a.c 0, c.a 7) with the program's writer;
        // withQ adds parameter q(i) = (b 4).
        internal static string WriteGdx(string dir, string name, bool withQ = false)
        {
            string path = Path.Combine(dir, name);
            var w = new Gdx(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b", "c" }, true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "i" }, new[] { new[] { 1, 1, 3 }, new[] { 2, 3, 1 } }, null, new[] { new[] { 1.5, 0, 7 } }, true, true);
                if (withQ)
                    w.AddSymbolData(fs, "q", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { new[] { 2 } }, null, new[] { new[] { 4.0 } }, true, true);
            }
            return path;
        }

        // Opens path through the file controller as the File menu does; the project the GDX side
        // takes its folder from is stood in for when none is loaded.
        internal static Page Open(MainForm main, string path)
        {
            Page page = null;
            Ui(() =>
            {
                var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                if (files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF == null)
                    files.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF = Path.Combine(Path.GetDirectoryName(path), "p.gmp");
                files.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, Eto.Drawing.Colors.White, null, false, false, false, true, ErrorType.none, true);
                page = files.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[path];
            });
            return page;
        }

        // Clicks the entry of the View menu's "GDX Editor..." submenu captioned text.
        internal static void ClickGdxEditorEntry(string text) =>
            Ui(() => MainFormUi.Item(MainFormUi.Item(MainFormUi.Form.Menu.Items, "GDX Editor...").Items, text).PerformClick());

        // The "List of symbols" entry of the GDX side, clicked when its list is not shown as wanted.
        internal static void ShowSymbolList(bool shown)
        {
            if (BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue != shown)
                ClickGdxEditorEntry("List of symbols (Ctrl + 6)");
        }

        // An opened .gdx lists its symbols; the symbol picked in the list is shown in the
        // values grid, each record a row; pivoted, its first domain is on the rows and its second
        // on the columns.
        [Fact]
        public void OpenedGdxListsSymbolsShowsPickedOneAndPivotsIt()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, "pivot.gdx"));
            Ui(() =>
            {
                var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
                Assert.Equal(new[] { "i", "p" }, list.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Select(e => e.SymbolName));
                Assert.Equal(new[] { "a", "b", "c" }, page.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Skip(1));
                list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                Assert.Equal("p", page.CurrentSymbol);
            });
            double[][] shown = null;
            for (int i = 0; i < 100 && shown == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => shown = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            }
            Assert.Equal(new[] { new[] { 1.5, 0, 7 } }, shown);
            Ui(() =>
            {
                Assert.Equal(new[] { new[] { 1, 1, 3 }, new[] { 2, 3, 1 } }, page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ);
                BratezaSymbolVereinfachtStruct p = page.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["p"];
                page.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = new[] { 0 };
                page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = new[] { 1 };
                var pivot = new DataSource(page, p);
                var work = new DoWorkEventArgs(null);
                pivot.PrepareView(null, work);
                Assert.False(work.Cancel);
                Assert.Equal(new[] { 1, 3 }, pivot.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0]);
                Assert.Equal(new[] { 1, 2, 3 }, pivot.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[0]);
                Assert.Equal(new[] { new[] { 0, 7.0 }, new[] { 1.5, 0 }, new[] { 0, 0.0 } }, pivot.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            });
        }

        // After Close All Files in GDX-Editor, with two .gdx files opened in a window whose
        // tabs panel has its width, a click on a file's tab header brings that file to the front
        // with its symbols in the list.
        [Fact]
        public void ClickedFileTabComesToTheFrontWithItsSymbols()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var strip = gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK;
            Eto.Drawing.Size size = TestPlatform.Application.Invoke(() => main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size);
            var seen = new System.Collections.Generic.List<string>();
            try
            {
                MainFormUi.DiscardChanges();
                MainFormUi.Click("Close All Files in GDX-Editor");
                Ui(() => main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size = new Eto.Drawing.Size(800, 20));
                string first = WriteGdx(dir, "first.gdx"), second = WriteGdx(dir, "second.gdx", true);
                Open(main, first);
                Open(main, second);
                Ui(() =>
                {
                    foreach (string file in new[] { first, second })
                    {
                        var header = strip.OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.IndexOf(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file]));
                        foreach (string mouse in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                            Eto.StandIn.HandlerProxy.Of(strip.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Handler).Raise(mouse, new Eto.Forms.MouseEventArgs(mouse == "OnMouseMove" ? Eto.Forms.MouseButtons.None : Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(header.X + 6, header.Y + header.Height / 2)));
                        seen.Add(Path.GetFileName(strip.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD) + ": " + string.Join(" ", gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Select(e => e.SymbolName)));
                    }
                });
                Assert.Equal(new[] { "first.gdx: i p", "second.gdx: i p q" }, seen);
            }
            finally
            {
                Ui(() => main.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Size = size);
                Eto.StandIn.StandInPlatform.DialogShown = null;
            }
        }

        // A click on the header of file's tab in the GDX file strip (the strip laid out to a width).
        internal static void ClickTab(MainForm main, string file)
        {
            Ui(() => ClickTab(main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK, file));
        }

        // A click on the header of file's tab in a laid-out file strip, on the UI thread.
        internal static void ClickTab(TabStrips.TabStrip strip, string file)
        {
            var header = strip.OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Items.IndexOf(strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file]));
            foreach (string mouse in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                Eto.StandIn.HandlerProxy.Of(strip.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Handler).Raise(mouse, new Eto.Forms.MouseEventArgs(mouse == "OnMouseMove" ? Eto.Forms.MouseButtons.None : Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(header.X + 6, header.Y + header.Height / 2)));
        }

        internal static double[][] Shown(Page page)
        {
            double[][] shown = null;
            for (int i = 0; i < 100 && shown == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => shown = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            }
            // The values come before the rows worker is through; wait until both workers rest.
            for (int calm = 0, i = 0; i < 100 && calm < 5; i++)
            {
                System.Threading.Thread.Sleep(100);
                Ui(() => calm = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.IsBusy || page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.IsBusy
                    || page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null ? 0 : calm + 1);
            }
            Ui(() => shown = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            return shown;
        }

        // A set and a variable are shown too; the variable's level, marginal, lower and
        // upper bound each make a value column.
        [Fact]
        public void SetAndVariableAreShown()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = Path.Combine(dir, "var.gdx");
            var w = new Gdx(null);
            w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b", "c" }, true, true);
                w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true);
                w.AddSymbolData(fs, "x", "", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.positive, new[] { "i" }, new[] { new[] { 1, 3 } }, null,
                    new[] { new[] { 1.0, 2 }, new[] { 0, 0.5 }, new[] { 0.0, 0 }, new[] { 8.0, 9 }, new[] { 1.0, 1 } }, true, true);
            }
            Page page = Open(main, path);
            var list = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;
            var shown = new System.Collections.Generic.Dictionary<string, double[][]>();
            foreach (int k in new[] { 0, 1 })
            {
                Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; list.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(k); });
                shown[page.CurrentSymbol] = Shown(page);
            }
            Assert.Equal(new[] { new[] { 1.0, 1, 1 } }, shown["i"]);
            Assert.Equal(new[] { new[] { 1.0, 2 }, new[] { 0, 0.5 }, new[] { 0.0, 0 }, new[] { 8.0, 9 }, new[] { 1.0, 1 } }, shown["x"]);
            Ui(() => Assert.Equal(5, page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[0].Length));
        }

        // "Sort element names descending" of the Sorting tab shows p's rows in that
        // order (c.a, a.c, a.b), also when p is picked again; "Default" brings the order of the
        // file back.
        [Fact]
        public void SortingTabOrdersRowsByElementNames()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, "sort.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var sorting = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            var rows = new System.Collections.Generic.List<int[][]>();
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Shown(page);
            foreach (var choice in new[] { sorting.OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE, null, sorting.GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH })
            {
                Ui(() =>
                {
                    page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                    if (choice == null) gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                    else sorting.CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(choice, EventArgs.Empty);
                });
                Shown(page);
                Ui(() => rows.Add(page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ));
            }
            Assert.Equal(new[] { new[] { 3, 1, 1 }, new[] { 1, 3, 2 } }, rows[0]);
            Assert.Equal(rows[0], rows[1]);
            Assert.Equal(new[] { new[] { 1, 1, 3 }, new[] { 2, 3, 1 } }, rows[2]);
        }

        // An apply of the Sorting tab that comes while its column lists are not filled yet
        // applies nothing, so filling the lists afterwards still starts a new choice and clears
        // the column sort stored on the symbol.
        [Fact]
        public void SortListsAreFilledAfterAnApplyThatCameBeforeThem()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, "early.gdx"));
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var sorting = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            Ui(() => { page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null; gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1); });
            Shown(page);
            Ui(() =>
            {
                sorting.BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = false;
                sorting.ApplySortSelection();
                page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE = new[] { 0 };
                sorting.PDOIBKCPEMAGPLHHCPBJAOMHFBPBNDHBHOOO();
                Assert.Null(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE);
            });
        }

        // The Sorting tab built again with "Sort selected" stored as on shows its box checked and
        // its column panel, so the columns can be chosen.
        [Fact]
        public void SortingTabBuiltWithSortSelectedOnShowsTheColumnPanel()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            var sorting = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
            bool selected = BaseUni.SteuerungsDateiInformationen.SortSelected;
            Action rebuild = () => { sorting.EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Content = null; sorting.OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH(); };
            try
            {
                var shown = TestPlatform.Application.Invoke(() =>
                {
                    BaseUni.SteuerungsDateiInformationen.SortSelected = true;
                    rebuild();
                    return new[] { sorting.JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE.Checked == true, sorting.EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK.Visible };
                });
                Assert.Equal(new[] { true, true }, shown);
            }
            finally
            {
                Ui(() =>
                {
                    BaseUni.SteuerungsDateiInformationen.SortSelected = selected;
                    rebuild();
                });
            }
        }

        // The Copy/Paste toolbox, built again as the window does, shows the stored options for
        // element names: the table-style radio checked rather than tabs only, and names in quotes.
        [Fact]
        public void CopyPasteToolboxShowsStoredElementNameOptions()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            var copy = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK;
            TabSpaceMitOhnePunktEnum separator = BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt;
            bool quotes = BaseUni.SteuerungsDateiInformationen.GDXCopyPasteQuotesUmNamenTrue;
            Action rebuild = () => { copy.EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Content = null; copy.OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH(); };
            try
            {
                Ui(() =>
                {
                    BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt = TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
                    BaseUni.SteuerungsDateiInformationen.GDXCopyPasteQuotesUmNamenTrue = true;
                    rebuild();
                    Assert.True(copy.spaceWithPointRadio.Checked);
                    Assert.False(copy.tabOnlyRadio.Checked);
                    Assert.True(copy.quotedNamesCheckBox.Checked);
                });
            }
            finally
            {
                Ui(() =>
                {
                    BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt = separator;
                    BaseUni.SteuerungsDateiInformationen.GDXCopyPasteQuotesUmNamenTrue = quotes;
                    rebuild();
                });
            }
        }

        // A marked cell (as a search hit marks it) stays marked when the grid scrolls and
        // its rows are prepared again.
        [Fact]
        public void MarkedCellStaysMarkedWhenGridScrolls()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "mark.gdx");
            var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
            var cell = new GDXZeilenUndSpaltenMarkierungsStruct(0, 0, 0, 0);
            Ui(() =>
            {
                cell = new GDXZeilenUndSpaltenMarkierungsStruct(grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 1, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 1, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { cell };
                grid.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                grid.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(grid, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, 1)));
            });
            Assert.NotNull(Shown(page));
            Ui(() => Assert.Equal(new[] { cell }, grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI));
        }

        [Fact]
        public void PasteWritesValueIntoMarkedCell()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            Page page = GdxEditTests.ShowP(main, "paste.gdx");
            Ui(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                var cell = new GDXZeilenUndSpaltenMarkierungsStruct(grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { cell };
                new Eto.Forms.Clipboard().Text = "4.5";
                grid.NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(null, EventArgs.Empty);
                Assert.Contains(4.5, page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0]);
                Assert.Equal(new[] { cell }, grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI);
            });
        }

        // A .gdx the reader refuses, opened while another GDX file is shown, leaves that
        // file's tab selected and no error of the file strip in the log.
        [Fact]
        public void RefusedGdxLeavesTheShownFileSelectedWithoutError()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string shown = WriteGdx(dir, "shown.gdx");
            Open(main, shown);
            string refused = Path.Combine(dir, "unread.gdx");
            File.WriteAllText(refused, new string('x', 3000));
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            var files = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            Ui(() => files.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(refused, null, Eto.Drawing.Colors.White, null, false, false, false, true, ErrorType.none, true));
            Assert.Equal(shown, TestPlatform.Application.Invoke(() => files.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD));
            string logged = File.Exists(log) ? File.ReadAllText(log).Substring(before) : "";
            Assert.Contains("GDX Header not recognized", logged);
            Assert.DoesNotContain("Error 13502", logged);
        }

        // With the list of symbols hidden, the values grid and the element lists of the
        // shown symbol stay in the window, the list does not; the Statistics, Sort Options and
        // Show & Hide Options entries of the View menu each bring their toolbox into the window.
        [Fact]
        public void ToolboxesAndElementListsOfTheShownFileAreInTheWindow()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Page page = Open(main, WriteGdx(dir, "tools.gdx"));
            Shown(page);
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var tools = gdx.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;
            Func<Eto.Forms.Control, bool> inWindow = control => TestPlatform.Application.Invoke(() => main.Children.Contains(control));
            var settings = new Func<bool>[] { () => BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue, () => BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue, () => BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue };
            var items = new[] { "Statistics (Ctrl + Shift + 1)", "Sort Options (Ctrl + Shift + 5)", "Show & Hide Options (Ctrl + Shift + 4)" };
            var toolboxes = new OptionToolboxes.OptionToolbox[] { tools.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO, tools.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC, tools.KDJGEFIPCIIILNMAAFFEEMCCGLBGJDAEKIFH };
            bool listShown = BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue;
            bool[] shownBefore = settings.Select(shown => shown()).ToArray();
            try
            {
                ShowSymbolList(false);
                Assert.True(inWindow(page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF));
                Assert.True(inWindow(page.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.SetListsLayout));
                Assert.False(inWindow(gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL));
                for (int t = 0; t < items.Length; t++)
                {
                    // An entry whose toolbox is shown already hides it first.
                    if (settings[t]())
                        ClickGdxEditorEntry(items[t]);
                    ClickGdxEditorEntry(items[t]);
                    Assert.True(inWindow(toolboxes[t].EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA));
                }
            }
            finally
            {
                for (int t = 0; t < items.Length; t++)
                    if (settings[t]() != shownBefore[t])
                        ClickGdxEditorEntry(items[t]);
                ShowSymbolList(listShown);
            }
        }

        // With the settings of a first start (no ProjectControl.ini yet), an opened .gdx
        // shows its list of symbols.
        [Fact]
        public void FirstStartSettingsShowTheListOfSymbols()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            var files = main.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO;
            var gdx = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
            var saved = BaseUni.SteuerungsDateiInformationen;
            string folder = files.ControlFolder;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                files.ControlFolder = dir;
                Ui(() => files.LoadControlFile());
                Shown(Open(main, WriteGdx(dir, "first.gdx")));
                Assert.True(TestPlatform.Application.Invoke(() => main.Children.Contains(gdx.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL)));
            }
            finally
            {
                files.ControlFolder = folder;
                BaseUni.SteuerungsDateiInformationen = saved;
                Ui(() => gdx.UpdateSymbolPane());
            }
        }

        [Fact]
        public void GdxSaveIsRefusedWithoutLicence()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = WriteGdx(dir, "refused.gdx");
            Open(main, path);
            byte[] before = File.ReadAllBytes(path);
            DateTime written = File.GetLastWriteTimeUtc(path);
            Ui(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(path, GdxSpeicherArt.SaveOhneSaveAs));
            Assert.False(Page.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO);
            Assert.Equal(before, File.ReadAllBytes(path));
            Assert.Equal(written, File.GetLastWriteTimeUtc(path));
        }

        // The watcher, set up as the GDX view and the editor set it up (size,
        // last write and creation time, a poll of 10), reports a file another program changed.
        [Fact]
        public void WatcherReportsFileChangedOnDisk()
        {
            TestPlatform.Ensure();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "run.gdx");
            File.WriteAllText(file, "a");
            var watcher = new Watcher(out ErrorType error);
            Assert.Equal(ErrorType.KeinFehler, error);
            watcher.ALOJEABIJDDAJOMILFLHKCHIPJMJLEKEKAAI(NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime);
            watcher.Path = dir;
            watcher.FKGBDDGOHFJADFGJCCHECFNAAJELJLPHPHDJ(10);
            watcher.JMNCDANONDBBPEPHDLADIMEOFNINEGPGBLFF("run.gdx");
            FileSystemEventArgs seen = null;
            watcher.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ += (s, e) => seen = e;
            File.SetLastWriteTime(file, DateTime.Now.AddMinutes(5));
            var timer = (TimerKlasse)typeof(Watcher).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watcher);
            for (int i = 0; i <= timer.MaximumCounter && seen == null; i++)
                timer.Tick_Ausfuehren(timer, EventArgs.Empty);
            Assert.NotNull(seen);
            Assert.Equal(WatcherChangeTypes.Changed, seen.ChangeType);
            Directory.Delete(dir, true);
        }
    }
}
