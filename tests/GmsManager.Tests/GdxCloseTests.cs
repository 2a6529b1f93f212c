using System;
using System.IO;
using System.Linq;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = AppShell.MainForm;

namespace GmsManager.Tests
{
    public class GdxCloseTests
    {
        // Closing the GDX files from the File menu releases each view: its grids go.
        [Fact]
        public void ClosedGdxViewIsReleased()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = Open(main, WriteGdx(dir, "close.gdx"));
            MainFormUi.DiscardChanges();
            try
            {
                Ui(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ACMHIJAEPDLFAFOGJJOCODKGLPKODMEPOHHD(null, EventArgs.Empty));
            }
            finally
            {
                Eto.StandIn.StandInPlatform.DialogShown = null;
            }
            Ui(() => Assert.True(page.WirdFreigegeben && page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF == null));
        }

        // An error its file watcher reports for a GDX file already closed is logged once, as a
        // warning, and not a second time as the error.
        [Fact]
        public void ErrorOfAClosedGdxFileIsLoggedOnceAsWarning()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = Open(main, WriteGdx(dir, "closed.gdx"));
            MainFormUi.DiscardChanges();
            try
            {
                Ui(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ACMHIJAEPDLFAFOGJJOCODKGLPKODMEPOHHD(null, EventArgs.Empty));
            }
            finally
            {
                Eto.StandIn.StandInPlatform.DialogShown = null;
            }
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Ui(() => AppShell.ErrorLog.bdu(null, "Error GW1001", page, Severity.Normal, false));
            string logged = File.ReadAllText(log).Substring(before);
            Assert.Contains("Warning GW1001", logged);
            Assert.DoesNotContain("Error GW1001", logged);
        }

        // An alias added with Add Symbol marks the file and its tab changed, so Close All
        // Files in GDX-Editor asks whether to save it.
        [Fact]
        public void AliasAddedWithAddSymbolIsAskedForOnCloseAll()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            MainFormUi.DiscardChanges();
            MainFormUi.Click("Close All Files in GDX-Editor");
            var page = GdxEditTests.ShowSecondSymbol(main, WriteGdx(dir, "alias.gdx"));
            ShowSymbolList(true);
            bool marked = false;
            int asked = 0;
            Ui(() =>
            {
                GdxEditTests.AddAlias(main, page, "jj");
                marked = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP;
            });
            Eto.StandIn.StandInPlatform.DialogShown = d => { if (d is MessageBoxRootNT prompt) { asked++; prompt.YesNoAllCanceled = YesNoAllCancel.No; } };
            try
            {
                MainFormUi.Click("Close All Files in GDX-Editor");
            }
            finally
            {
                Eto.StandIn.StandInPlatform.DialogShown = null;
            }
            Assert.True(marked);
            Assert.Equal(1, asked);
        }
    }
}
