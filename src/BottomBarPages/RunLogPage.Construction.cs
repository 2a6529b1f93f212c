using Eto.Forms;
using GmsManager;

namespace BottomBarPages
{
    internal partial class RunLogPage
    {
        /// <summary>
        /// Keeps the bottom panel (the auto-scroll box) in the lower right corner of the page; its
        /// tick is TimerPanelBottomFunktion.
        /// </summary>
        internal UITimer HPOFLDPNCNCAJIEADNNIGBMGPFACOLJELANA;

        /// <summary>
        /// The run page of the base file listKey, shown in the bottom-bar tab listState: the list
        /// of the log lines with its context menu, the auto-scroll box in the bottom panel laid
        /// over the list's lower right corner, and the timers that follow the log (ListTimer),
        /// take up the results once the run is over (ResultTimer) and place the bottom panel.
        /// The timers are started by the run itself.
        /// </summary>
        internal RunLogPage(AppShell.MainForm ownerForm, string listKey,
            TabStrips.TabStrip.StripTab listState)
        {
            this.ownerForm = ownerForm;
            this.listKey = listKey;
            this.listState = listState;

            ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN = new DrawnListBoxes.ListBoxTemplate(ownerForm, false, ListBoxTyp.RunProject);
            ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDown += ListMouseDown;
            ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseUp += ListMouseUp;

            // The list follows the end of the log until the box is cleared.
            AutoScrollCheckBox = new CheckBox { Text = "Auto scroll", Checked = true };
            BottomPanel = new Panel { Content = AutoScrollCheckBox };
            // The panel is placed by position (NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE), so both
            // stand in one pixel layout.
            PixelLayout layout = new PixelLayout();
            layout.Add(ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF, 0, 0);
            layout.Add(BottomPanel, 0, 0);
            listState.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content = layout;

            ListTimer = new UITimer { Interval = 1000d };
            ListTimer.Elapsed += ListTimerElapsed;
            ResultTimer = new UITimer { Interval = 500d };
            ResultTimer.Elapsed += ResultTimerElapsed;
            HPOFLDPNCNCAJIEADNNIGBMGPFACOLJELANA = new UITimer { Interval = 1000d };
            HPOFLDPNCNCAJIEADNNIGBMGPFACOLJELANA.Elapsed += TimerPanelBottomFunktion;
        }
    }
}

namespace BottomBarPages
{
    using System.IO;
    using AppShell;

    /// <summary>
    /// The path helper the run page calls on the path tools, under the name it uses there.
    /// </summary>
    internal static class FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF_rH
    {
        extension(PathTools)
        {
            /// <summary>
            /// After a run of the base file at path was stopped, removes the "225*" scratch folders
            /// the stopped run leaves in the base file's folder (the ones the project open offers
            /// to delete).
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ADMCAHBIPPJGIINCNLIIBLIDILNDOFNPMCFH(object path)
            {
                string directory = PathTools.CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(path);
                if (!Directory.Exists(directory))
                    return;
                foreach (string scratch in Directory.GetDirectories(directory, "225*"))
                    PathTools.DeleteDirectory(null, scratch);
            }
        }
    }
}
