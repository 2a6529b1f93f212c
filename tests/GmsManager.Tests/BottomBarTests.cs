using System.IO;
using Eto.StandIn;
using GmsManager;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class BottomBarTests
    {
        [Fact]
        public void BottomBarEntryOfTheMenuHidesAndShowsTheBarOfAnOpenProject()
        {
            string project = Path.Combine(MainFormUi.Start(), "Bar.gmp");
            MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = Path.GetDirectoryName(project);
            MainFormUi.AnswerProjectDialogs(project);
            bool shown = BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue;
            try
            {
                MainFormUi.Click("New Project...");
                var split = MainFormUi.Form.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ;
                var states = new System.Collections.Generic.List<bool>();
                for (int click = 0; click < 2; click++)
                {
                    // the entry's check mark becomes the setting, and the bar follows it
                    TestPlatform.Application.Invoke(() => MainFormUi.Form.IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK.PerformClick());
                    Assert.Equal(!BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue, split.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ());
                    states.Add(split.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ());
                }
                Assert.NotEqual(states[0], states[1]);
                MainFormUi.Click("Close Project");
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = shown;
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
            }
        }
    }
}
