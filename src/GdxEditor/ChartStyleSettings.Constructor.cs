namespace GdxEditor
{
    partial class ChartStyleSettings
    {
        /// <summary>
        /// The line strengths the page offers for point and line charts, and the timer that draws
        /// the chart once after a burst of edits of its texts.
        /// </summary>
        internal ChartStyleSettings()
        {
            lineStrengths = new float[] { 0.5f, 1f, 1.5f, 2f, 2.5f, 3f, 4f, 5f };
            refreshTimer = new Eto.Forms.UITimer { Interval = 100d };
            refreshTimer.Elapsed += RefreshTimer_Elapsed;
        }
    }
}
