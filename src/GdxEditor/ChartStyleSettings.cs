/*
 * Builds a chart style options panel of six font toolbars plus a grid of chart type, 3D, order and
 * line strength controls, then keeps that panel in step with the chart of the current file.
 * OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH creates every control and wires the handlers, so it must
 * run before any handler or GetAxisLabels is used. The chart type choice decides which 3D, order
 * and line strength controls are enabled and which arrangements are offered. Choice changes call
 * IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED on FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK. Text edits are
 * written into that object and arm refreshTimer. The shared initialized flag holds back those
 * calls while lists are being refilled in code.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GdxEditor
{
    partial class ChartStyleSettings : OptionToolboxes.OptionToolbox
    {
        #region declarations
        internal DropDown chartTypeDropDown;
        internal CheckBox threeDCheckBox;
        internal DropDown arrangementDropDown;
        internal DropDown lineStrengthDropDown;
        internal DropDown decimalCountDropDown;
        internal DropDown decimalSignDropDown;
        /// <summary>
        /// Values offered by the line strength drop-down, one item per entry, in array order.
        /// AddChartOptions selects index 4, so the array must hold at least five values before the
        /// panel is built.
        /// </summary>
        internal float[] lineStrengths;
        private AppShell.TextLabel threeDLabel;
        private AppShell.TextLabel orderLabel;
        private AppShell.TextLabel lineStrengthLabel;
        /// <summary>
        /// Holds titleFont's input box, assigned right after that toolbar is created, so it is null
        /// until the panel has been built.
        /// </summary>
        internal TextBox HIPJCKNLGFONDPLNJOEEPFFKDLEOKHOMHAFM;
        internal TextBox secondaryTextBox;
        /// <summary>
        /// Holds captionXFont's input box; TextChanged on it routes to CaptionXTextBox_TextChanged.
        /// </summary>
        internal TextBox NIJCGECFOFOPADAELPCMLINJLBGKLGANHDFD;
        /// <summary>
        /// Holds captionYFont's input box; TextChanged on it routes to CaptionYTextBox_TextChanged.
        /// </summary>
        internal TextBox KGHHKFLCNNDONEHPJAMHBNKPLKBHLMDBDKME;
        private ContextMenu contextMenu;
        /// <summary>
        /// One-shot timer: the text handlers switch it on, and its Elapsed handler switches it off
        /// before acting.
        /// </summary>
        internal UITimer refreshTimer;
        internal TalroDor.Class.FontToolbar titleFont;
        internal TalroDor.Class.FontToolbar scaleFont;
        internal TalroDor.Class.FontToolbar captionXFont;
        internal TalroDor.Class.FontToolbar captionYFont;
        internal TalroDor.Class.FontToolbar labelsXFont;
        internal TalroDor.Class.FontToolbar labelsYFont;
        internal TabStrips.TabStrip.StripTab contentHost;
        /// <summary>
        /// Set once the first Dispose run has finished, so later calls return at once instead of
        /// unsubscribing or disposing twice.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Gate for the redraw calls in the handlers. It is cleared while drop-down lists are
        /// refilled and items are selected in code, so those changes do not each redraw the chart.
        /// UpdateArrangements or AddChartOptions set it again at the end.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Maps each drop-down text to its chart type. Handlers look up
        /// chartTypeDropDown.SelectedValue.ToString() here, so the item texts must match these keys
        /// exactly.
        /// </summary>
        internal Dictionary<string, ChartTypenEnum> chartTypes;
        /// <summary>
        /// Rebuilt on every UpdateArrangements call, so it only ever holds the arrangements valid
        /// for the current chart type and 3D state.
        /// </summary>
        internal Dictionary<string, ChartAnordnungEnum> arrangements;
        #endregion


        /// <summary>
        /// The finalizer passes false, so it skips the managed cleanup of event handlers and
        /// font controls.
        /// </summary>
        ~ChartStyleSettings()
        {
            Dispose(false);
        }


        /// <summary>
        /// Standard dispose pattern: Dispose(true) does the managed cleanup, and SuppressFinalize
        /// stops the finalizer from running a second pass.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            // Managed cleanup runs only on an explicit Dispose. During finalization the referenced
            // controls may already have been collected.
            if (disposing)
            {
                // Each handler is detached behind a null check, because Dispose can run before the
                // panel was built and the controls may not exist yet.
                if (arrangementDropDown != null)
                {
                    arrangementDropDown.SelectedIndexChanged -= ArrangementDropDown_SelectedIndexChanged;
                }
                if (chartTypeDropDown != null)
                {
                    chartTypeDropDown.SelectedIndexChanged -= ChartTypeDropDown_SelectedIndexChanged;
                }
                if (threeDCheckBox != null)
                {
                    threeDCheckBox.CheckedChanged -= ThreeDCheckBox_CheckedChanged;
                }
                if (lineStrengthDropDown != null)
                {
                    lineStrengthDropDown.SelectedIndexChanged -= LineStrengthDropDown_SelectedIndexChanged;
                }
                if (refreshTimer != null)
                {
                    refreshTimer.Elapsed -= RefreshTimer_Elapsed;
                }
                if (HIPJCKNLGFONDPLNJOEEPFFKDLEOKHOMHAFM != null)
                {
                    HIPJCKNLGFONDPLNJOEEPFFKDLEOKHOMHAFM.TextChanged -= TitleTextBox_TextChanged;
                }
                if (secondaryTextBox != null)
                {
                    secondaryTextBox.TextChanged -= SecondaryTextBox_TextChanged;
                }
                if (NIJCGECFOFOPADAELPCMLINJLBGKLGANHDFD != null)
                {
                    NIJCGECFOFOPADAELPCMLINJLBGKLGANHDFD.TextChanged -= CaptionXTextBox_TextChanged;
                }
                if (KGHHKFLCNNDONEHPJAMHBNKPLKBHLMDBDKME != null)
                {
                    KGHHKFLCNNDONEHPJAMHBNKPLKBHLMDBDKME.TextChanged -= CaptionYTextBox_TextChanged;
                }
                // The font toolbars were created by this class through the AddFontSettings
                // helpers, so it disposes them here.
                if (titleFont != null)
                {
                    titleFont.Dispose();
                }
                if (scaleFont != null)
                {
                    scaleFont.Dispose();
                }
                if (captionXFont != null)
                {
                    captionXFont.Dispose();
                }
                if (captionYFont != null)
                {
                    captionYFont.Dispose();
                }
                if (labelsXFont != null)
                {
                    labelsXFont.Dispose();
                }
                if (labelsYFont != null)
                {
                    labelsYFont.Dispose();
                }
                contextMenu = null;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = null;
            }
            disposed = true;
        }


        /// <summary>
        /// Builds the text-to-type map and fills chartTypeDropDown with its keys by enumerating
        /// that map. Because it adds to the drop-down, it must run after chartTypeDropDown exists
        /// and only once per drop-down.
        /// </summary>
        private void FillChartTypes()
        {
            chartTypes = new Dictionary<string, ChartTypenEnum>();
            chartTypes.Add("Bar Chart", ChartTypenEnum.BarChart);
            chartTypes.Add("Cylinder Bar Chart", ChartTypenEnum.CylinderBarChart);
            chartTypes.Add("Horizontal Bar Chart", ChartTypenEnum.HorizontalBarChart);
            chartTypes.Add("Horizontal Cylinder Bar Chart", ChartTypenEnum.HorizontalCylinderBarChart);
            chartTypes.Add("Points", ChartTypenEnum.PointChart);
            chartTypes.Add("Lines", ChartTypenEnum.LineChart);
            chartTypes.Add("Lines & Points", ChartTypenEnum.LinePointChart);
            foreach (KeyValuePair<string, ChartTypenEnum> chartType in chartTypes)
            {
                chartTypeDropDown.Items.Add(chartType.Key);
            }
        }


        /// <summary>
        /// Clears initialized before updating the 3D and order controls. Programmatic selections
        /// inside those calls then skip their own redraws, and one redraw is done here at the end.
        /// </summary>
        private void ChartTypeDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Guards against a selection event that arrives before the drop-down has an item
                // collection.
                if (chartTypeDropDown.Items == null)
                {
                    return;
                }
                initialized = false;
                UpdateThreeDOption();
                UpdateArrangements();
                // UpdateArrangements sets initialized again only when lineStrengthDropDown exists.
                // While AddChartOptions is still building controls, this returns without a redraw.
                if (!initialized)
                {
                    return;
                }
                if (GetCurrentFileVariables() == null)
                {
                    return;
                }
                // The redraw happens only while OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB is one of the
                // Controls of MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB. Otherwise only the option
                // controls change.
                if (!DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls
                    .Contains(GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
                {
                    return;
                }
                GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(
                    ChartSkalaCreateMoveUpEnum.create, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11100", Severity.Normal, true);
            }
        }


        /// <summary>
        /// Refills the order list for the chosen chart type and sets which order and line strength
        /// controls are enabled. For bar types it offers "One Row", "Clustered" (only with 3D
        /// checked), "Tower Chart" and "100 % Tower Chart". Other types disable ordering and enable
        /// line strength instead.
        /// </summary>
        private void UpdateArrangements()
        {
            if (arrangementDropDown == null)
            {
                return;
            }
            // Setting SelectedIndex and SelectedKey below raises
            // ArrangementDropDown_SelectedIndexChanged. With the flag cleared, that handler skips
            // its redraw.
            initialized = false;
            arrangements = new Dictionary<string, ChartAnordnungEnum>();
            // The previous text is captured before Items.Clear so it can be restored afterwards if
            // the new list still offers it.
            string selectedArrangement = arrangementDropDown.SelectedValue?.ToString();
            // Throws KeyNotFoundException if no chart type is selected or the text is not a key of
            // chartTypes. The calling handlers catch and log this.
            ChartTypenEnum chartType = chartTypes[chartTypeDropDown.SelectedValue.ToString()];
            switch (chartType)
            {
                case ChartTypenEnum.BarChart:
                case ChartTypenEnum.CylinderBarChart:
                case ChartTypenEnum.HorizontalBarChart:
                case ChartTypenEnum.HorizontalCylinderBarChart:
                    arrangements.Add("One Row", ChartAnordnungEnum.NebenEinander);
                    if (threeDCheckBox.Checked == true)
                    {
                        arrangements.Add("Clustered", ChartAnordnungEnum.Hintereinander);
                    }
                    arrangements.Add("Tower Chart", ChartAnordnungEnum.TowerChart);
                    arrangements.Add("100 % Tower Chart", ChartAnordnungEnum.ZuHundertProzentSummiertChart);
                    arrangementDropDown.Items.Clear();
                    foreach (KeyValuePair<string, ChartAnordnungEnum> arrangement in arrangements)
                    {
                        arrangementDropDown.Items.Add(arrangement.Key);
                    }
                    // Falls back to the first entry, then restores the earlier choice below.
                    // Example: with "Clustered" selected and 3D then unchecked, "Clustered" is no
                    // longer offered, so the selection stays on "One Row".
                    arrangementDropDown.SelectedIndex = 0;
                    arrangementDropDown.Enabled = true;
                    orderLabel.Enabled = true;
                    if (lineStrengthDropDown != null)
                    {
                        lineStrengthDropDown.Enabled = false;
                        lineStrengthLabel.Enabled = false;
                    }
                    if (selectedArrangement != null)
                    {
                        if (arrangementDropDown.Items.Contains(selectedArrangement))
                        {
                            arrangementDropDown.SelectedKey = selectedArrangement;
                        }
                    }
                    break;
                default:
                    arrangementDropDown.Enabled = false;
                    orderLabel.Enabled = false;
                    lineStrengthDropDown.Enabled = true;
                    lineStrengthLabel.Enabled = true;
                    break;
            }
            // During AddChartOptions this runs before lineStrengthDropDown is created, so
            // initialized stays false until the build finishes.
            if (lineStrengthDropDown != null)
            {
                initialized = true;
            }
        }


        /// <summary>
        /// Redraws with the create mode after the user picks an order. Selections made in code
        /// while initialized is false are ignored.
        /// </summary>
        private void ArrangementDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (initialized)
                {
                    if (GetCurrentFileVariables() == null)
                    {
                        return;
                    }
                    if (!DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls
                        .Contains(GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
                    {
                        return;
                    }
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(
                        ChartSkalaCreateMoveUpEnum.create, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11101", Severity.Normal, true);
            }
        }


        /// <summary>
        /// Enables the 3D box only for BarChart and HorizontalBarChart; the cylinder and point or
        /// line types disable it. The redraw at the end runs only when initialized is true, so the
        /// call from ChartTypeDropDown_SelectedIndexChanged never reaches it.
        /// </summary>
        private void UpdateThreeDOption()
        {
            if (threeDCheckBox == null)
            {
                return;
            }
            var chartType = chartTypes[chartTypeDropDown.SelectedValue.ToString()];
            switch (chartType)
            {
                case ChartTypenEnum.BarChart:
                case ChartTypenEnum.HorizontalBarChart:
                    threeDCheckBox.Enabled = true;
                    threeDLabel.Enabled = true;
                    break;
                default:
                    threeDCheckBox.Enabled = false;
                    threeDLabel.Enabled = false;
                    break;
            }
            // Early out while the panel is being built or lists are being refilled.
            if (!initialized)
            {
                return;
            }
            if (GetCurrentFileVariables() == null)
            {
                return;
            }
            if (!DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls
                .Contains(GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
            {
                return;
            }
            GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(
                ChartSkalaCreateMoveUpEnum.create, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
        }


        /// <summary>
        /// Rebuilds the order list so that "Clustered" follows the new 3D state. It then enables
        /// the order controls only while 3D is checked, which overrides the enablement
        /// UpdateArrangements just set.
        /// </summary>
        private void ThreeDCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // AddChartOptions sets Checked before the order drop-down exists, so any event
                // raised then ends here.
                if (arrangementDropDown == null)
                {
                    return;
                }
                // The list offers "Clustered" only with 3D on.
                UpdateArrangements();
                arrangementDropDown.Enabled = threeDCheckBox.Checked == true;
                orderLabel.Enabled = threeDCheckBox.Checked == true;
                if (!initialized)
                {
                    return;
                }
                if (GetCurrentFileVariables() == null)
                {
                    return;
                }
                if (DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls
                    .Contains(GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
                {
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(
                        ChartSkalaCreateMoveUpEnum.create,
                        DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11102", Severity.Normal, true);
            }
        }


        /// <summary>
        /// Line strength changes redraw with ChartSkalaCreateMoveUpEnum.none, unlike the type, 3D
        /// and order handlers, which pass create.
        /// </summary>
        private void LineStrengthDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (initialized)
                {
                    if (GetCurrentFileVariables() == null)
                    {
                        return;
                    }
                    if (!DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls
                        .Contains(GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB))
                    {
                        return;
                    }
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(
                        ChartSkalaCreateMoveUpEnum.none, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11103", Severity.Normal, true);
            }
        }


        /// <summary>
        /// Opens the chart section of the help. Any exception from the help call is discarded
        /// without logging.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                HelpKlasse.ShowHelp("http://www.gdx-help.example/documentation/gdx-editor/#Charts");
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Acts once per arming: it turns the timer off first, then enables
        /// FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN, but only when AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
        /// is set. A tick that arrives while Enabled is already false does nothing.
        /// </summary>
        private void RefreshTimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                if (refreshTimer.Enabled)
                {
                    refreshTimer.Enabled = false;
                    if (GetCurrentFileVariables() == null)
                    {
                        return;
                    }
                    if (GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF == null)
                    {
                        return;
                    }
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11104", Severity.harmless, false);
            }
        }


        /// <summary>
        /// Copies the edited text into JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP. It calls
        /// CINAADLHNHKMFKMHCPFPBDBEKIEBPONLPDLL at once when AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
        /// exists, then arms refreshTimer.
        /// </summary>
        private void TitleTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetCurrentFileVariables() == null)
                {
                    return;
                }
                if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK == null)
                {
                    return;
                }
                // The sender is cast rather than read from the field, so the handler works for
                // whichever input box it is attached to.
                var textBox = (TextBox)sender;
                GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP = textBox.Text;
                if (GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF != null)
                {
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.CINAADLHNHKMFKMHCPFPBDBEKIEBPONLPDLL();
                }
                refreshTimer.Enabled = true;
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11109", Severity.harmless, false);
            }
        }


        /// <summary>
        /// Stores no text; when FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK exists it only arms
        /// refreshTimer.
        /// </summary>
        private void SecondaryTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetCurrentFileVariables() != null)
                {
                    if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK != null)
                    {
                        var textBox = (TextBox)sender;
                        refreshTimer.Enabled = true;
                    }
                    return;
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11109a", Severity.harmless, false);
            }
        }


        /// <summary>
        /// Writes the X caption text into JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN and arms
        /// refreshTimer, without any immediate call on the chart.
        /// </summary>
        private void CaptionXTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetCurrentFileVariables() != null)
                {
                    if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK == null)
                    {
                        return;
                    }
                    var textBox = (TextBox)sender;
                    GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN = textBox.Text;
                    refreshTimer.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11109b", Severity.harmless, false);
            }
        }


        /// <summary>
        /// Writes the Y caption text into MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE and arms
        /// refreshTimer, in the same way as the X caption handler.
        /// </summary>
        private void CaptionYTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetCurrentFileVariables() == null)
                {
                    return;
                }
                if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK == null)
                {
                    return;
                }
                var textBox = (TextBox)sender;
                GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE = textBox.Text;
                refreshTimer.Enabled = true;
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11109c", Severity.harmless, false);
            }
        }


        /// <summary>
        /// Linear hit test that returns the first index whose rectangle from
        /// OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE contains the mouse position, or -1. With Count 0
        /// the first check is 0 &gt; -1, so it returns -1 at once. Overlapping rectangles resolve
        /// to the lower index.
        /// </summary>
        private int FindSeriesAt(TabStrips.TabStrip chart, MouseEventArgs e)
        {
            int index = 0;
            while (true)
            {
                if (index > chart.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1)
                {
                    return -1;
                }
                RectangleF bounds = chart.OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(index);
                if (bounds.Contains(e.Location))
                {
                    return index;
                }
                index++;
            }
        }


        /// <summary>
        /// Stores the chosen text, then converts it for the current file: "Max" becomes -1 and any
        /// other text is parsed. For example, "3" becomes 3. Text that does not parse throws
        /// FormatException, which is logged as Error 11110.
        /// </summary>
        private void DecimalCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalCount = ((ComboBox)sender).SelectedValue.ToString();
                // The value is read back through GetControlFileInformation() after being written
                // to BaseUni.SteuerungsDateiInformationen on the line above.
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DecimalCount = GetControlFileInformation().DecimalCount == "Max"
                    ? -1
                    : int.Parse(GetControlFileInformation().DecimalCount);
                RefreshOptions(true);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11110", Severity.harmless, true);
            }
        }
        

        private void DecimalSign_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Takes the character at index 1 of the selected text. A value shorter than two
                // characters throws and is logged, as does a selected value that is not a string.
                GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalSign = ((string)((ComboBox)sender).SelectedValue)[1];
                RefreshOptions(false);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11106", Severity.harmless, true);
            }
        }


        /// <summary>
        /// Checked is a nullable bool, so comparing with true maps both unchecked and indeterminate
        /// to false before the flag is stored.
        /// </summary>
        private void ThousandSeparator_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var checkBox = (CheckBox)sender;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ThousandSeparator = checkBox.Checked == true;
                RefreshOptions(true);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11107", Severity.Normal, true);
            }
        }


        /// <summary>
        /// Adds a font group with an input box to layout at the given row, column 0, and returns
        /// the new toolbar through fontControl. Setup adds its own amount to height through the ref
        /// parameter; this method then adds labelWidth * 2 + 2. For example, labelWidth 110 adds
        /// 222.
        /// </summary>
        private void AddFontSettingsWithText(out TalroDor.Class.FontToolbar fontControl, TableLayout layout, Graphics graphics, int row,
                                             string caption, Font font, int labelWidth, GmsManager.GDXFontInformationenStruct fontInfo, ref int height,
                                             EventHandler<EventArgs> TextBoxChangedEvent)
        {
            var group = new FontPanel(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA) {ID = caption};
            layout.Add(group, 0, row);
            fontControl = new TalroDor.Class.FontToolbar();
            var groupLayout = new TableLayout(6, 1);
            groupLayout.SetColumnScale(4, true);
            fontControl.Setup(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN, group, groupLayout,
                               ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK, caption,
                               font, labelWidth, fontInfo, ref height, withAlignment: false, withTextBox: true);
            group.AddControlSync(groupLayout);
            // The handler is attached after Setup, because InputTextBox is only available once
            // Setup has built the toolbar with withTextBox true.
            fontControl.InputTextBox.TextChanged += TextBoxChangedEvent;
            height += labelWidth * 2;
            height += 2;
        }


        /// <summary>
        /// Same layout as AddFontSettingsWithText but without an input box, and it adds nothing to
        /// height beyond what Setup adds.
        /// </summary>
        private void AddFontSettings(out TalroDor.Class.FontToolbar fontControl, TableLayout layout, Graphics graphics, int row, string caption,
                                     Font font, int labelWidth, GmsManager.GDXFontInformationenStruct fontInfo, ref int height)
        {
            var group = new FontPanel(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
            TableLayout groupLayout;
            group.ID = caption;
            layout.Add(group, 0, row);
            fontControl = new TalroDor.Class.FontToolbar();
            groupLayout = new TableLayout(6, 1);
            groupLayout.SetColumnScale(4, true);
            fontControl.Setup(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN, group, groupLayout,
                               ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK, caption,
                               font, labelWidth, fontInfo, ref height, withAlignment: false, withTextBox: false);
            group.AddControlSync(groupLayout);
        }


        /// <summary>
        /// Fills group panel groupIndex with a two-column grid: labels in column 0 and controls in
        /// column 1, one row each for type, 3D, order and line strength. The order of creation
        /// matters, because each update helper returns early or reads only the controls that
        /// already exist.
        /// </summary>
        private void AddChartOptions(int groupIndex, Font font, int labelWidth)
        {
            Panel groupPanel;
            var row = 0;
            TableLayout layout;
            float[] strengths;
            var i = 0;
            float strength;
            groupPanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(groupIndex);
            layout = new TableLayout(2, 4);
            layout.Spacing = new Size(2, 2);
            layout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "Chart Type", font);
            // Kept false for the whole build, so the selection and check changes made below do not
            // reach the chart. It is set true only at the end.
            initialized = false;
            chartTypeDropDown = AddDropDown(layout, 1, row++, labelWidth * 2, ChartTypeDropDown_SelectedIndexChanged);
            FillChartTypes();
            // Selects "Bar Chart", the first key added by FillChartTypes, so later lookups in
            // chartTypes have a valid key.
            chartTypeDropDown.SelectedIndex = 0;
            // On Linux the drop-downs are made twice the font height tall; on other platforms the
            // default height is kept.
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
            {
                chartTypeDropDown.Height = chartTypeDropDown.Font.Height * 2;
            }
            threeDLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "3D", font);
            threeDCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 1, row++, labelWidth * 2, "3D", "3D Chart",
                                         ThreeDCheckBox_CheckedChanged);
            // Starts with 3D on. UpdateThreeDOption runs next so that the enabled state matches
            // the selected chart type.
            threeDCheckBox.Checked = true;
            UpdateThreeDOption();
            orderLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "Order", font);
            arrangementDropDown = AddDropDown(layout, 1, row++, labelWidth * 2, ArrangementDropDown_SelectedIndexChanged);
            // Fills the order list for "Bar Chart" with 3D on, so four entries. initialized stays
            // false here because lineStrengthDropDown is still null.
            UpdateArrangements();
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
            {
                arrangementDropDown.Height = arrangementDropDown.Font.Height * 2;
            }
            lineStrengthLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "Line Strength", font);
            lineStrengthDropDown = AddDropDown(layout, 1, row++, labelWidth * 2, LineStrengthDropDown_SelectedIndexChanged);
            // Starts disabled because the initial chart type is a bar chart, which uses the order
            // list instead of line strength.
            lineStrengthDropDown.Enabled = false;
            lineStrengthLabel.Enabled = false;
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
            {
                lineStrengthDropDown.Height = lineStrengthDropDown.Font.Height * 2;
            }
            strengths = lineStrengths;
            for (i = 0; i < strengths.Length; i++)
            {
                strength = strengths[i];
                lineStrengthDropDown.Items.Add(strength.ToString());
            }
            // Selects the fifth value of lineStrengths as the default; fewer than five values
            // makes this selection fail.
            lineStrengthDropDown.SelectedIndex = 4;
            initialized = true;
            GmsManager.ThreadingExtensions.AddControlSync(groupPanel, layout);
        }


        /// <summary>
        /// Returns three texts for one axis: the two ends and the axis name. Horizontal bar types
        /// swap the sides. For example, HorizontalBarChart with horizontalAxes true gives {"Left",
        /// "X-Axis", "Right"}, while a plain bar chart gives {"Bottom", "X-Axis", "Top"}.
        /// </summary>
        internal string[] GetAxisLabels(bool horizontalAxes)
        {
            var chartType = chartTypes[chartTypeDropDown.SelectedValue.ToString()];
            switch (chartType)
            {
                case ChartTypenEnum.HorizontalBarChart:
                case ChartTypenEnum.HorizontalCylinderBarChart:
                    if (horizontalAxes)
                    {
                        return new string[] {"Left", "X-Axis", "Right"};
                    }
                    return new string[] {"Bottom", "Y-Axis", "Top"};
                default:
                    if (horizontalAxes)
                    {
                        return new string[] {"Bottom", "X-Axis", "Top"};
                    }
                    return new string[] {"Left", "Y-Axis", "Right"};
            }
        }


        /// <summary>
        /// Builds the whole panel: a three-column layout with the font toolbars in column 0, then
        /// the chart options in group 1. It finally adds the layout to
        /// EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.
        /// </summary>
        internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
        {
            int labelWidth;
            int height;
            int row;
            // The small bitmap only provides a Graphics to measure text with; it is not drawn
            // anywhere.
            using (var graphics = new Graphics(new Bitmap(400, 50, PixelFormat.Format24bppRgb)))
            {
                string measureText;
                Font font;
                TableLayout fontLayout;
                Panel fontPanel;
                SizeF textSize;
                measureText = "Diagram Title";
                font = new Font(GmsManager.Base.StandardFontName, 10, FontStyle.Bold, FontDecoration.None);
                textSize = graphics.MeasureString(measureText, font);
                // One label width is used for every row, taken from the bold 10 pt caption
                // "Diagram Title" plus 20. For example, a measured width of 90.4 truncates to 90
                // and gives 110.
                labelWidth = (int) textSize.Width + 20;
                height = 0;
                row = 0;
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(3, 1);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);
                // Seven rows are reserved, and the six font groups below fill rows 0 to 5 in order
                // through row++.
                fontLayout = new TableLayout(1, 7);
                fontPanel = new Panel();
                fontPanel.BackgroundColor = SystemColors.ControlDarkDark;
                fontLayout.Padding = new Padding(2, 0);
                fontLayout.Spacing = new Size(0, 2);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add(fontPanel, 0, 0);
                AddFontSettingsWithText(out titleFont, fontLayout, graphics, row++, "Diagram Title", font, labelWidth,
                                        GetControlFileInformation().GridSystemChartStyleTitle, ref height,
                                        TitleTextBox_TextChanged);
                // Read only after AddFontSettingsWithText has assigned titleFont, which Dispose
                // later relies on to detach TitleTextBox_TextChanged.
                HIPJCKNLGFONDPLNJOEEPFFKDLEOKHOMHAFM = titleFont.InputTextBox;
                AddFontSettingsWithText(out captionXFont, fontLayout, graphics, row++, "Caption X Axis", font, labelWidth,
                                        GetControlFileInformation().GridSystemChartStyleCaptionX, ref height,
                                        CaptionXTextBox_TextChanged);
                NIJCGECFOFOPADAELPCMLINJLBGKLGANHDFD = captionXFont.InputTextBox;
                AddFontSettingsWithText(out captionYFont, fontLayout, graphics, row++, "Caption Y Axis", font, labelWidth,
                                        GetControlFileInformation().GridSystemChartStyleCaptionY, ref height,
                                        CaptionYTextBox_TextChanged);
                KGHHKFLCNNDONEHPJAMHBNKPLKBHLMDBDKME = captionYFont.InputTextBox;
                AddFontSettings(out labelsXFont, fontLayout, graphics, row++, "Labels X Axis", font, labelWidth,
                                GetControlFileInformation().GridSystemChartStyleLabelsX, ref height);
                AddFontSettings(out labelsYFont, fontLayout, graphics, row++, "Labels Y Axis", font, labelWidth,
                                GetControlFileInformation().GridSystemChartStyleLabelsY, ref height);
                AddFontSettings(out scaleFont, fontLayout, graphics, row++, "Scale Labels", font, labelWidth,
                                GetControlFileInformation().GridSystemChartScale, ref height);
                GmsManager.ThreadingExtensions.AddControlSync(fontPanel, fontLayout);
                // Runs after the font toolbars so that the shared label width and font are ready;
                // 1 picks the group panel that takes the chart options.
                AddChartOptions(1, font, labelWidth);
            }
            EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.AddControlSync(KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
        }


        /// <summary>
        /// Shows the panel by making EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA the content of
        /// contentHost. It is only meaningful after OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH has filled
        /// that control.
        /// </summary>
        private void ShowContent()
        {
            contentHost.Content = EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
        }
    }
}
