using Eto.Drawing;
using Xunit;
using Fonts = EditorViews.EditorFontStyles;

namespace GmsManager.Tests
{
    public class CanvasTests
    {
        [Fact]
        public void EditorFontsFollowTheZoomStepAndMeasureTheCharacterWidth()
        {
            TestPlatform.Ensure();
            int index = Fonts.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE;
            try
            {
                Fonts.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = 7;
                Fonts.EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF(null, "Courier New");
                Assert.Equal(13f, Fonts.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Size, 1);
                Assert.Equal(8, Fonts.DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK.Count);
                Assert.True(Fonts.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC > Fonts.MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE);
                Assert.True(Fonts.MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE > 0);
                // Lucida Console has no bold face: bold falls back to the regular weight.
                Fonts.EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF(null, "Lucida Console");
                Assert.False(Fonts.EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB.Bold);
            }
            finally
            {
                Fonts.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = index;
            }
        }

        [Fact]
        public void ScrollBarWidthScalesWithTheScreen()
        {
            TestPlatform.Ensure();
            float factor = Eto.Drawing.Fonts.ScreenResolutionFactor;
            try
            {
                Eto.Drawing.Fonts.ScreenResolutionFactor = 2f;
                Assert.Equal(34, AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD);
            }
            finally
            {
                Eto.Drawing.Fonts.ScreenResolutionFactor = factor;
            }
        }

        [Fact]
        public void SymbolNamesArePaintedInTheFormatOfTheirKind()
        {
            TestPlatform.Ensure();
            Fonts.LoadStyles(BaseUni.SteuerungsDateiInformationen);
            var format = Fonts.MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK[SymbolTypen.BRATEZAVariable];
            Assert.Equal(BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable, Fonts.PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA[format]);
            Assert.Equal(Fonts.MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK[SymbolTypen.BRATEZASet], Fonts.MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK[SymbolTypen.BRATEZAAlias]);
        }

        // Shift+Alt+Down selects a column block: a letter typed then goes in on each of its lines.
        [Fact]
        public void ShiftAltDownSelectsAColumnBlockThatTypingFills()
        {
            var doc = EditorFaultTests.Open("abcd\nefgh\nijkl\n");
            TestPlatform.Application.Invoke(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 0;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 2;
            });
            for (int i = 0; i < 2; i++)
            {
                EditorFaultTests.Press(doc, Eto.Forms.Keys.Shift | Eto.Forms.Keys.Alt | Eto.Forms.Keys.Down);
                Handled(doc);
            }
            TestPlatform.Application.Invoke(() => Eto.StandIn.HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new Eto.Forms.TextInputEventArgs("X")));
            Handled(doc);
            string text = null;
            TestPlatform.Application.Invoke(() => text = doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n"));
            Assert.Equal("abXcd\nefXgh\nijXkl", text);
        }

        // A block that begins above the scrolled view and ends inside it is marked on the rows of
        // it that are shown.
        [Fact]
        public void BlockStartingAboveTheViewIsMarkedOnItsShownRows()
        {
            var doc = EditorFaultTests.Open(string.Concat(System.Linq.Enumerable.Repeat("abcd\n", 60)));
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            object[] args = { 10, 25, 0, 0 };
            bool shown = false;
            TestPlatform.Application.Invoke(() =>
            {
                doc.EHJPGPBLFHDGDLBHACCENOFPFLKAIPMOLMJG(20);
                canvas.GIAIGFJINIDGELOLMLGOGJOJFJLLAIOHDJGK();
                shown = (bool)typeof(EditorViews.EditorCanvas).GetMethod("NBCLOKEKFNBIDKILGKLMCECPPKLNCOLHJEML", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(canvas, args);
            });
            Assert.True(shown);
            Assert.Equal(0, args[2]);
            Assert.Equal(5, args[3]);
        }

        // The editor's queue of keys is empty and its worker idle.
        static void Handled(TextEditing.DocumentTab doc)
        {
            var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            bool busy = true;
            for (int i = 0; i < 100 && busy; i++)
            {
                TestPlatform.Application.Invoke(() => busy = keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy);
                if (busy)
                    System.Threading.Thread.Sleep(10);
            }
        }
    }
}
