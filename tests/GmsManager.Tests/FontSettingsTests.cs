using System.IO;
using System.Linq;
using Xunit;
using MainForm = AppShell.MainForm;

namespace GmsManager.Tests
{
    public class FontSettingsTests
    {
        // A changed GDX values font applied through the formatting toolbox reaches the
        // grid and its data source; a family the system lacks falls back to one it has.
        [Fact]
        public void AppliedGdxFontWithUnknownFamilyFallsBackToAnAvailableOne()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = GdxViewTests.Open(main, GdxViewTests.WriteGdx(dir, "fonts.gdx"));
            SteuerungsDateiInformationenStruct saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                GdxViewTests.Ui(() =>
                {
                    main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
                });
                for (int i = 0; i < 100; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    bool loaded = false;
                    GdxViewTests.Ui(() => loaded = page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null);
                    if (loaded) break;
                }
                GdxViewTests.Ui(() =>
                {
                    SteuerungsDateiInformationenStruct settings = BaseUni.SteuerungsDateiInformationen;
                    settings.GDXFontInformationenRegular = new GDXFontInformationenStruct("NoSuchFamily", 12, true, false, false, Align.Right);
                    BaseUni.SteuerungsDateiInformationen = settings;
                    var toolbox = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.FLHBIFDPNAOOEAFJPJAFJIMDIPNKGNACBNLE;
                    toolbox.RefreshOptions(true);
                    Eto.Drawing.Font font = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
                    Assert.Contains(font.FamilyName, Eto.Drawing.Fonts.AvailableFontFamilies.Select(f => f.Name));
                    Assert.Equal(12f, font.Size, 1);
                    Assert.True(font.Bold);
                    Assert.Same(font, page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP);
                });
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }
    }
}
