/*
 * Builds and runs an options page for copy settings, with a font section holding three font
 * toolbars (column headers, row headers, regular cells) and a decimals section holding two
 * decimal-count drop-downs, a decimal-sign drop-down and a thousand-separator check box. The build
 * method lays the controls out in table layouts and sizes captions by measuring text on an
 * offscreen bitmap. It sets each control from GetControlFileInformation before hooking its change
 * event. The handlers write the choice into BaseUni.SteuerungsDateiInformationen; count and
 * separator changes also update the object reached through GetCurrentFileVariables, reset two of
 * its arrays and call RefreshOptions(true), while a sign change only calls RefreshOptions(false).
 * Dispose detaches the handlers and disposes the three toolbars.
 */
using System;
using System.ComponentModel;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace GmsManager.CopySettings
{
    internal class CopyOptionsPage : OptionToolboxes.OptionToolbox
    {
        /// <summary>
        /// Offers "0" through "17" plus "Max", and shares its change handler with
        /// relativeDecimalsDropDown, which tells the two apart by sender.
        /// </summary>
        private DropDown decimalsDropDown;
        private DropDown relativeDecimalsDropDown;
        /// <summary>
        /// Items hold the sign after a leading space (" ." and " ,"), which is why the handler
        /// reads character 1.
        /// </summary>
        private DropDown decimalSignDropDown;
        private CheckBox thousandSeparatorCheckBox;
        internal TabStrips.TabStrip.StripTab tabPage;
        private ContextMenu contextMenu;
        /// <summary>
        /// The three toolbars are created through AddFontRow by ref, reset to null on each rebuild,
        /// and disposed in Dispose(true).
        /// </summary>
        private TalroDor.Class.FontToolbar columnHeaderRow;
        private TalroDor.Class.FontToolbar rowHeaderRow;
        private TalroDor.Class.FontToolbar regularCellRow;
        /// <summary>
        /// Set once Dispose has run in either mode, so later calls return at once.
        /// </summary>
        private bool disposed;
        private IContainer components;

        /// <summary>
        /// Passes false, so the finalizer only sets the disposed flag and touches no other objects.
        /// </summary>
        ~CopyOptionsPage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization afterwards keeps the finalizer from running Dispose(false) on a
        /// page that is already disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup happens only when disposing is true. Each field is null-checked because
        /// the controls exist only after the build method has run.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (decimalsDropDown != null)
                {
                    decimalsDropDown.SelectedValueChanged -= DecimalsDropDown_SelectedValueChanged;
                }
                if (relativeDecimalsDropDown != null)
                {
                    // The relative drop-down was subscribed to the same handler as
                    // decimalsDropDown, so the same delegate is removed here.
                    relativeDecimalsDropDown.SelectedValueChanged -= DecimalsDropDown_SelectedValueChanged;
                }
                if (decimalSignDropDown != null)
                {
                    decimalSignDropDown.SelectedValueChanged -= DecimalSignDropDown_SelectedValueChanged;
                }
                if (thousandSeparatorCheckBox != null)
                {
                    thousandSeparatorCheckBox.CheckedChanged -= ThousandSeparatorCheckBox_CheckedChanged;
                }
                if (columnHeaderRow != null)
                {
                    columnHeaderRow.Dispose();
                }
                if (rowHeaderRow != null)
                {
                    rowHeaderRow.Dispose();
                }
                if (regularCellRow != null)
                {
                    regularCellRow.Dispose();
                }
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = null;
            }

            disposed = true;
        }

        /// <summary>
        /// Walks the tab indices in order and returns the first whose rectangle contains the mouse
        /// location. It returns -1 when none does, including when the strip has no tabs. The
        /// location is cast to Point before the test.
        /// </summary>
        private int GetTabIndexAt(TabStrips.TabStrip tabControl, MouseEventArgs e)
        {
            for (int index = 0; index <= tabControl.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1; index++)
            {
                Rectangle tabRectangle = tabControl.OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(index);
                if (tabRectangle.Contains((Point)e.Location))
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Serves both decimal drop-downs. The chosen string is stored first, so it is kept even
        /// when there is no file object and the method returns early.
        /// </summary>
        private void DecimalsDropDown_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == decimalsDropDown)
                {
                    BaseUni.SteuerungsDateiInformationen.DecimalCount = ((DropDown)sender).SelectedValue.ToString();
                }
                else
                {
                    BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount = ((DropDown)sender).SelectedValue.ToString();
                }

                // With no current file, or a null member, the work stops after the setting has
                // been stored.
                if (GetCurrentFileVariables()?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                {
                    return;
                }

                // "Max" maps to -1 and any other entry is parsed as an integer, so "3" gives 3.
                // Both counts are written every time, whichever drop-down changed.
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DecimalCount = GetControlFileInformation().DecimalCount == "Max" ? -1 : int.Parse(GetControlFileInformation().DecimalCount);
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.RelativeDecimalCount = GetControlFileInformation().RelativeDecimalCount == "Max" ? -1 : int.Parse(GetControlFileInformation().RelativeDecimalCount);
                // Both arrays are replaced by new ones of the same length, which leaves every
                // element false or 0, before RefreshOptions(true) runs.
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH.Length];
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length];
                RefreshOptions(true);
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure, is logged under this code and not
                // rethrown, so the UI event returns normally.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11301", Severity.Normal, true);
            }
        }

        private void DecimalSignDropDown_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 1 skips the leading space, so " ," yields ','. Unlike the decimal-count
                // handler, this resets no arrays and passes false to RefreshOptions.
                BaseUni.SteuerungsDateiInformationen.DecimalSign = ((DropDown)sender).SelectedValue.ToString()[1];
                RefreshOptions(false);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11302", Severity.Normal, true);
            }
        }

        private void ThousandSeparatorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkBox = (CheckBox)sender;
                // Eto's Checked is a nullable bool, so comparing it with true turns an
                // indeterminate null into false.
                BaseUni.SteuerungsDateiInformationen.ThousandSeparator = checkBox.Checked == true;

                if (GetCurrentFileVariables()?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                {
                    return;
                }

                // This is the same reset as in the decimal handler: fresh arrays of unchanged
                // length, then a refresh with true.
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH.Length];
                GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length];
                RefreshOptions(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11303", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Fills the panel for sectionIndex with a one-column, four-row layout. Row 0 holds the
        /// header, row 1 a two-column grid of labels and drop-downs, and row 2 the
        /// thousand-separator check box. graphics is used only to measure label text.
        /// </summary>
        private void BuildDecimalsSection(Graphics graphics, int sectionIndex, Font headerFont, int headerWidth, string headerText)
        {
            Panel sectionPanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(sectionIndex);
            TableLayout sectionLayout = new TableLayout(1, 4);
            TableLayout valuesLayout = new TableLayout(2, 3);
            sectionLayout.Add(valuesLayout, 0, 1);
            sectionLayout.Spacing = new Size(0, 2);
            sectionLayout.Padding = new Padding(2, 2);
            // The inner grid reuses the outer layout's 2-pixel row spacing so that the rows line
            // up.
            valuesLayout.Spacing = sectionLayout.Spacing;

            int top = 0;
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(sectionLayout, 0, top, headerWidth, headerText, headerFont);

            // Pixel sizes below are multiplied by this factor. At 1.5 the 45-pixel drop-down width
            // becomes 67 and the label gets 30 pixels of slack.
            float scale = Fonts.ScreenResolutionFactor;

            decimalsDropDown = new DropDown();
            AppShell.TextLabel absoluteLabel = new AppShell.TextLabel();
            absoluteLabel.Font = new Font(Base.StandardFontName, 10f, FontStyle.None, FontDecoration.None);
            SizeF absoluteSize = graphics.MeasureString("Absolute values", absoluteLabel.Font);
            // The width is the measured text plus 20 scaled pixels, and each part is truncated to
            // int separately.
            int labelWidth = (int)absoluteSize.Width + (int)(20f * scale);
            absoluteLabel.Width = labelWidth;
            absoluteLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Absolute values");
            valuesLayout.Add(absoluteLabel, 0, 0);

            int controlWidth = (int)(45f * scale);
            decimalsDropDown.Width = controlWidth;
            decimalsDropDown.Font = new Font(Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
            // Only on Linux is the height pinned to the control's default height; other platforms
            // keep the size the toolkit picks.
            if (Base.FileSystem == FileSystemEnum.Linux)
            {
                decimalsDropDown.Height = decimalsDropDown.DefaultSize.Height;
            }
            // Adds "0" through "17" and then "Max" as the nineteenth entry. These strings are what
            // the handler later parses.
            for (int count = 0; count < 18; count++)
            {
                decimalsDropDown.Items.Add(count.ToString());
            }
            decimalsDropDown.Items.Add("Max");
            // The stored setting selects the initial entry before the handler is attached, so this
            // assignment cannot trigger it.
            decimalsDropDown.SelectedKey = GetControlFileInformation().DecimalCount;
            valuesLayout.Add(decimalsDropDown, 1, 0);
            decimalsDropDown.SelectedValueChanged += DecimalsDropDown_SelectedValueChanged;

            relativeDecimalsDropDown = new DropDown();
            AppShell.TextLabel relativeLabel = new AppShell.TextLabel();
            relativeLabel.Font = absoluteLabel.Font;
            relativeLabel.Width = controlWidth;
            relativeLabel.Left = absoluteLabel.Left;
            relativeLabel.Top = top;
            relativeLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Relative values");
            valuesLayout.Add(relativeLabel, 0, 1);

            relativeDecimalsDropDown.Left = decimalsDropDown.Left;
            relativeDecimalsDropDown.Top = relativeLabel.Top;
            relativeDecimalsDropDown.Width = controlWidth;
            relativeDecimalsDropDown.Font = decimalsDropDown.Font;
            if (Base.FileSystem == FileSystemEnum.Linux)
            {
                relativeDecimalsDropDown.Height = decimalsDropDown.DefaultSize.Height;
            }
            for (int count = 0; count < 18; count++)
            {
                relativeDecimalsDropDown.Items.Add(count.ToString());
            }
            relativeDecimalsDropDown.Items.Add("Max");
            relativeDecimalsDropDown.SelectedKey = GetControlFileInformation().RelativeDecimalCount;
            valuesLayout.Add(relativeDecimalsDropDown, 1, 1);
            // This uses the same handler as the absolute drop-down, which branches on sender to
            // choose which setting to write.
            relativeDecimalsDropDown.SelectedValueChanged += DecimalsDropDown_SelectedValueChanged;

            AppShell.TextLabel decimalSignLabel = new AppShell.TextLabel();
            decimalSignLabel.Font = absoluteLabel.Font;
            decimalSignLabel.Width = controlWidth;
            decimalSignLabel.Left = absoluteLabel.Left;
            decimalSignLabel.Top = top;
            decimalSignLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Decimal point");
            valuesLayout.Add(decimalSignLabel, 0, 2);

            ListItem[] decimalSigns = new ListItem[] { " .", " ," };
            decimalSignDropDown = new DropDown();
            decimalSignDropDown.Left = relativeDecimalsDropDown.Left;
            decimalSignDropDown.Width = controlWidth;
            decimalSignDropDown.Font = new Font(Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
            if (Base.FileSystem == FileSystemEnum.Linux)
            {
                decimalSignDropDown.Height = decimalsDropDown.DefaultSize.Height;
            }
            decimalSignDropDown.Items.AddRange(decimalSigns);
            SteuerungsDateiInformationenStruct settings = GetControlFileInformation();
            // The stored sign gets the same leading space as the item strings so that it matches
            // one of them, for example ',' becomes " ,".
            decimalSignDropDown.SelectedKey = string.Concat(" ", settings.DecimalSign.ToString());
            valuesLayout.Add(decimalSignDropDown, 1, 2);
            decimalSignDropDown.SelectedValueChanged += DecimalSignDropDown_SelectedValueChanged;

            thousandSeparatorCheckBox = new CheckBox();
            thousandSeparatorCheckBox.Left = decimalSignLabel.Left;
            thousandSeparatorCheckBox.Text = "1000 Separator";
            thousandSeparatorCheckBox.Font = relativeLabel.Font;
            if (GetControlFileInformation().ThousandSeparator)
            {
                thousandSeparatorCheckBox.Checked = true;
            }
            // The check box goes in row 2 of the outer section layout, below the grid rather than
            // inside it.
            sectionLayout.Add(thousandSeparatorCheckBox, 0, 2);
            thousandSeparatorCheckBox.CheckedChanged += ThousandSeparatorCheckBox_CheckedChanged;

            // The layout is attached to the section panel only after every control is built and
            // wired.
            ThreadingExtensions.AddControlSync(sectionPanel, sectionLayout);
        }

        /// <summary>
        /// Creates one font toolbar and hands it back through row, with a FontPanel tag whose ID is
        /// the caption. Setup builds it into a five-column row layout and takes height by ref.
        /// Afterwards height grows by 1 plus twice KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO, so if that
        /// member were 3, height would rise by 7.
        /// </summary>
        private void AddFontRow(ref TalroDor.Class.FontToolbar row, TableLayout layout, int rowIndex, string caption, Font font, int captionWidth, GDXFontInformationenStruct fontInformation, ref int height)
        {
            FontPanel tag = new FontPanel(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
            tag.ID = caption;
            row = new TalroDor.Class.FontToolbar();
            TableLayout rowLayout = new TableLayout(5, 1);
            rowLayout.BackgroundColor = SystemColors.Control;
            row.Setup(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN, tag, rowLayout, ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK, caption, font, captionWidth, fontInformation, ref height, true, false);
            layout.Add(rowLayout, 0, rowIndex);
            height = height + (1 + KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 2);
        }

        /// <summary>
        /// Rebuilds the whole page. Measuring text needs a Graphics, so a 400x50 bitmap serves as
        /// the drawing surface and the using block releases the Graphics. The three toolbar fields
        /// are cleared first so that AddFontRow fills them again.
        /// </summary>
        internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
        {
            using (Graphics graphics = new Graphics(new Bitmap(400, 50, PixelFormat.Format24bppRgb)))
            {
                string caption = "Column Headers";
                Font captionFont = new Font(Base.StandardFontName, 10f, FontStyle.Bold, FontDecoration.None);
                SizeF captionSize = graphics.MeasureString(caption, captionFont);
                // Here the 20 pixels of slack are not scaled, unlike the label widths in
                // BuildDecimalsSection.
                int captionWidth = (int)captionSize.Width + 20;
                int height = 0;

                columnHeaderRow = null;
                rowHeaderRow = null;
                regularCellRow = null;
                int rowIndex = 0;

                // The outer layout has three columns in one row. Column 0 takes the font panel,
                // and the decimals section is placed through section index 1.
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(3, 1);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);

                Panel fontPanel = new Panel();
                TableLayout fontLayout = new TableLayout(1, 4);
                // Rows 0 to 2 take the three font toolbars, and row 3 is scaled to absorb leftover
                // height so the toolbars stay packed at the top.
                fontLayout.SetRowScale(3, true);
                fontLayout.Padding = new Padding(2, 0);
                fontLayout.Spacing = new Size(0, 2);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add(fontPanel, 0, 0);
                ThreadingExtensions.AddControlSync(fontPanel, fontLayout);

                // rowIndex++ passes 0, 1 and 2 in turn, and height accumulates across the three
                // calls.
                AddFontRow(ref columnHeaderRow, fontLayout, rowIndex++, "Column Headers", captionFont, captionWidth, GetControlFileInformation().GDXFontInformationenCols, ref height);
                AddFontRow(ref rowHeaderRow, fontLayout, rowIndex++, "Row Headers", captionFont, captionWidth, GetControlFileInformation().GDXFontInformationenRows, ref height);
                AddFontRow(ref regularCellRow, fontLayout, rowIndex++, "Regular Cells", captionFont, captionWidth, GetControlFileInformation().GDXFontInformationenRegular, ref height);

                // The header width for the decimals section comes from measuring this longer
                // string, with no slack added.
                captionSize = graphics.MeasureString("Decimals[Space und noch mehr space]", captionFont);
                captionWidth = (int)captionSize.Width;

                BuildDecimalsSection(graphics, 1, captionFont, captionWidth, "Decimals");
            }

            // The outer layout is added to the page container only after both sections are
            // complete.
            ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private void AttachContent()
        {
            // tabPage is dereferenced directly, so it must be set before this is called. The build
            // method should also have run first so the container holds the finished layout.
            tabPage.Content = EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
        }
    }
}
