using Eto.Drawing;
using Xunit;
using Fonts = BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG.JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI;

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
                Assert.Equal(34, HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFHOPGDEMFEOAEMKBDOKPIEEAIICHGELFPEK.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD);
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
    }
}
