using System;
using System.IO;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE;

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
    }
}
