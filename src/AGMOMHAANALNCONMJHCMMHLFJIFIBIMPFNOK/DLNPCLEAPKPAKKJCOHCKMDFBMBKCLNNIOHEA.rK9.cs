namespace FEKEHKHPBGJJDALIICBBDGMEKOGNMPKGLLAE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Eto.Drawing;
    using Eto.Forms;
    using GmsManager;

    internal abstract partial class DLNPCLEAPKPAKKJCOHCKMDFBMBKCLNNIOHEA
    {
        // The chart options of the chart toolbox: chart type, 3D and the order of the series; the
        // chart reads them when it is drawn anew.
        internal DropDown chartTypeDropDown;
        internal CheckBox threeDCheckBox;
        internal DropDown arrangementDropDown;
        private HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.OPEMPGAFABCFBPLLMFPDGOPEDPGHLDFCDEFJ threeDLabel;
        private HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.OPEMPGAFABCFBPLLMFPDGOPEDPGHLDFCDEFJ orderLabel;
        private bool initialized;
        internal Dictionary<string, ChartTypenEnum> chartTypes;
        internal Dictionary<string, ChartAnordnungEnum> arrangements;

        /// <summary>
        /// The chart options in the group panel of the given column; initialized stays false while
        /// the controls are created and filled, so their selections do not redraw the chart.
        /// </summary>
        internal void AddChartOptions(int groupIndex, Font font, int labelWidth)
        {
            int row = 0;
            Panel groupPanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(groupIndex);
            TableLayout layout = new TableLayout(2, 4) { Spacing = new Size(2, 2), Padding = new Padding(2, 2) };
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "Chart Type", font);
            initialized = false;
            chartTypeDropDown = AddDropDown(layout, 1, row++, labelWidth * 2, ChartTypeDropDown_SelectedIndexChanged);
            chartTypes = new Dictionary<string, ChartTypenEnum> { { "Bar Chart", ChartTypenEnum.BarChart }, { "Cylinder Bar Chart", ChartTypenEnum.CylinderBarChart }, { "Horizontal Bar Chart", ChartTypenEnum.HorizontalBarChart }, { "Horizontal Cylinder Bar Chart", ChartTypenEnum.HorizontalCylinderBarChart }, { "Points", ChartTypenEnum.PointChart }, { "Lines", ChartTypenEnum.LineChart }, { "Lines & Points", ChartTypenEnum.LinePointChart } };
            foreach (string key in chartTypes.Keys) chartTypeDropDown.Items.Add(key);
            chartTypeDropDown.SelectedIndex = 0;
            threeDLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "3D", font);
            threeDCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 1, row++, labelWidth * 2, "3D", "3D Chart", ThreeDCheckBox_CheckedChanged);
            // Checked before the first arrangement list, so that it offers "Clustered".
            threeDCheckBox.Checked = true;
            UpdateThreeDOption();
            orderLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row, labelWidth, "Order", font);
            arrangementDropDown = AddDropDown(layout, 1, row++, labelWidth * 2, ArrangementDropDown_SelectedIndexChanged);
            UpdateArrangements();
            ThreadingExtensions.AddControlSync(groupPanel, layout);
        }

        private void ChartTypeDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared while the dependent controls are refreshed, so the chart is drawn once.
                initialized = false;
                UpdateThreeDOption();
                UpdateArrangements();
                if (initialized)
                {
                    RebuildChart();
                }
            }
            catch (Exception exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11100", Severity.Normal, true);
            }
        }

        /// <summary>
        /// The arrangement list for the chart type: bar types choose the order ("Clustered" only
        /// in 3D) and keep the one chosen while it is still offered; points and lines have none.
        /// </summary>
        private void UpdateArrangements()
        {
            if (arrangementDropDown == null)
            {
                return;
            }
            initialized = false;
            string selectedArrangement = arrangementDropDown.SelectedValue?.ToString();
            switch (chartTypes[chartTypeDropDown.SelectedValue.ToString()])
            {
                case ChartTypenEnum.BarChart:
                case ChartTypenEnum.CylinderBarChart:
                case ChartTypenEnum.HorizontalBarChart:
                case ChartTypenEnum.HorizontalCylinderBarChart:
                    arrangements = new Dictionary<string, ChartAnordnungEnum> { { "One Row", ChartAnordnungEnum.NebenEinander } };
                    if (threeDCheckBox.Checked == true)
                    {
                        arrangements.Add("Clustered", ChartAnordnungEnum.Hintereinander);
                    }
                    arrangements.Add("Tower Chart", ChartAnordnungEnum.TowerChart);
                    arrangements.Add("100 % Tower Chart", ChartAnordnungEnum.ZuHundertProzentSummiertChart);
                    arrangementDropDown.Items.Clear();
                    foreach (string key in arrangements.Keys) arrangementDropDown.Items.Add(key);
                    arrangementDropDown.SelectedIndex = MathBase.Max(0, arrangements.Keys.ToList().IndexOf(selectedArrangement));
                    arrangementDropDown.Enabled = true;
                    orderLabel.Enabled = true;
                    break;
                default:
                    arrangementDropDown.Enabled = false;
                    orderLabel.Enabled = false;
                    break;
            }
            initialized = true;
        }

        private void ArrangementDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (initialized)
                {
                    RebuildChart();
                }
            }
            catch (Exception exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11101", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Only plain and horizontal bar charts can be shown in 3D; the other types disable the
        /// option but keep its checked state.
        /// </summary>
        private void UpdateThreeDOption()
        {
            if (threeDCheckBox == null)
            {
                return;
            }
            ChartTypenEnum chartType = chartTypes[chartTypeDropDown.SelectedValue.ToString()];
            threeDCheckBox.Enabled = threeDLabel.Enabled = chartType == ChartTypenEnum.BarChart || chartType == ChartTypenEnum.HorizontalBarChart;
            if (initialized)
            {
                RebuildChart();
            }
        }

        private void ThreeDCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (arrangementDropDown == null)
                {
                    return;
                }
                // The arrangement choice follows the 3D flag.
                arrangementDropDown.Enabled = orderLabel.Enabled = threeDCheckBox.Checked == true;
                if (initialized)
                {
                    RebuildChart();
                }
            }
            catch (Exception exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 11102", Severity.Normal, true);
            }
        }

        /// <summary>
        /// The chart of the GDX file selected is drawn anew for its panel, when it is shown there.
        /// </summary>
        private void RebuildChart()
        {
            ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ();
            Panel chartArea = DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB;
            if (view != null && chartArea.Content == view.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB)
            {
                view.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(ChartSkalaCreateMoveUpEnum.create, chartArea.Size);
            }
        }
    }
}
