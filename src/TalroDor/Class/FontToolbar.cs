/*
 * Builds one row of font controls into a TableLayout for one FontPanel and writes the user's
 * changes back into shared font settings. The row holds a family drop-down, a size combo box and
 * three style toggles, then either three alignment toggles, a text box or an empty spacer. Setup
 * must run first: it creates the controls, stores the target panel, copies the caption into the
 * panel's ID and hooks the handlers, which Dispose later unhooks. Each handler switches on that ID
 * to choose which GDXFontInformationenStruct in GmsManager.BaseUni.SteuerungsDateiInformationen to
 * change; chart targets also update a matching struct from GetCurrentFileVariables(). Which styles
 * a family supports comes from GmsManagerPrepare.FontManager.AvailableFonts, keyed by family name,
 * and exceptions are logged with a per-method error code rather than rethrown.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;

namespace TalroDor.Class
{
    internal partial class FontToolbar : GmsManagerPrepare.GmsManagerElementAccess
    {
        /// <summary>
        /// Filled in Setup with the name of every family in Fonts.AvailableFontFamilies; its
        /// selected value's string is the key used to look the family up in AvailableFonts.
        /// </summary>
        internal DropDown FontFamilyDropDown;
        /// <summary>
        /// Editable list of preset sizes; both selection changes and typed text are routed to
        /// FontSizeChanged.
        /// </summary>
        internal ComboBox FontSizeComboBox;
        /// <summary>
        /// The three style toggles are shared by StyleButtonClicked and ApplyStyleButton, which
        /// tell them apart by reference comparison against these fields.
        /// </summary>
        internal AppShell.SymbolBarButton BoldButton;
        internal AppShell.SymbolBarButton ItalicButton;
        internal AppShell.SymbolBarButton UnderlineButton;
        /// <summary>
        /// The alignment toggles exist only when Setup ran with withAlignment; otherwise these
        /// fields stay null.
        /// </summary>
        internal AppShell.SymbolBarButton AlignLeftButton;
        internal AppShell.SymbolBarButton AlignCenterButton;
        internal AppShell.SymbolBarButton AlignRightButton;
        /// <summary>
        /// Created only when withTextBox is set and withAlignment is not.
        /// </summary>
        internal TextBox InputTextBox;
        /// <summary>
        /// Set by Setup; every handler dereferences it and switches on its ID, so no handler may
        /// fire before Setup has assigned it.
        /// </summary>
        private FontPanel TargetPanel;
        /// <summary>
        /// Set once by Dispose(bool) so that a second Dispose, or the finalizer after Dispose,
        /// returns at once.
        /// </summary>
        private bool _disposed;
        private bool _reserved;
        internal Dictionary<string, GmsManager.ChartTypenEnum> ChartTypes;
        internal Dictionary<string, GmsManager.ChartAnordnungEnum> ChartArrangements;

        public FontToolbar()
        {
            // Runs before any control exists; the controls themselves are only created in Setup.
            AppCore.Bootstrapper.EnsureInitialized();
        }

        /// <summary>
        /// The finalizer calls Dispose(false), so the unhooking code never runs on the finalizer
        /// thread, even when Dispose was never called.
        /// </summary>
        ~FontToolbar()
        {
            Dispose(false);
        }

        /// <summary>
        /// Unhooks the event handlers, then suppresses the finalizer because the cleanup has
        /// already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches other objects; the finalizer path just marks the
        /// instance as disposed, because referenced managed objects may already be finalized by
        /// then.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // Each control is null-checked, since Setup may have stopped part-way through its
                // try block, or skipped the optional controls entirely, leaving these fields
                // unset.
                if (FontFamilyDropDown != null)
                {
                    FontFamilyDropDown.SelectedValueChanged -= FontFamilyChanged;
                }
                if (FontSizeComboBox != null)
                {
                    FontSizeComboBox.SelectedValueChanged -= FontSizeChanged;
                }
                if (BoldButton != null)
                {
                    BoldButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= StyleButtonClicked;
                }
                if (ItalicButton != null)
                {
                    ItalicButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= StyleButtonClicked;
                }
                if (UnderlineButton != null)
                {
                    UnderlineButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= StyleButtonClicked;
                }
                if (AlignLeftButton != null)
                {
                    AlignLeftButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= AlignmentButtonClicked;
                }
                if (AlignLeftButton != null)
                {
                    AlignCenterButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= AlignmentButtonClicked;
                }
                if (AlignLeftButton != null)
                {
                    AlignRightButton.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL -= AlignmentButtonClicked;
                }
                // Drops the grid reference that Setup stored.
                Grid = null;
            }

            _disposed = true;
        }

        /// <summary>
        /// Builds the toolbar into layout and returns its total pixel width through the ref width
        /// parameter. withAlignment takes precedence over withTextBox; when neither is set an empty
        /// spacer is added. If any step throws, the error is logged as Error 11004, and the
        /// controls built so far stay in place, with width holding only the widths summed up to
        /// that point.
        /// </summary>
        internal void Setup(AppShell.MainForm owner, ZALTARIA.GdxToolPanel grid, FontPanel panel, TableLayout layout, int buttonSize, string caption, Font captionFont, int labelWidth, GmsManager.GDXFontInformationenStruct fontInfo, ref int width, bool withAlignment, bool withTextBox)
        {
            try
            {
                // Owner and grid are kept in members inherited from the base class; Dispose later
                // clears Grid.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner;
                Grid = grid;
                // The caller's incoming width is discarded; the value is rebuilt from zero as each
                // control is added.
                width = 0;
                // Scales the size box: a factor of 1.5 turns the 60 base pixels into 90.
                float scale = Fonts.ScreenResolutionFactor;
                layout.Padding = new Padding(1);
                layout.Spacing = new Size(3, 0);
                // The caption becomes the panel ID that every handler switches on, so only
                // captions such as "Regular Cells" or "Diagram Title" lead to settings being
                // written; any other caption only triggers the refresh calls.
                panel.ID = caption;
                panel.FontInformation = fontInfo;
                panel.BackgroundColor = SystemColors.Control;
                TargetPanel = panel;

                int column = 0;
                int row = 0;
                // Column 0 holds the caption label; the post-increment moves each following
                // control one column to the right.
                AppShell.TextLabel label = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, column++, row, labelWidth, caption, captionFont);
                width = width + (label.Width + layout.Padding.Horizontal);

                FontFamilyDropDown = new DropDown();
                // On Linux the drop-down keeps its default width, yet the width total below still
                // adds JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF in both cases.
                if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                {
                    FontFamilyDropDown.Width = JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF;
                }
                List<ListItem> familyItems = new List<ListItem>();
                foreach (FontFamily family in Fonts.AvailableFontFamilies)
                {
                    familyItems.Add(family.Name);
                }
                layout.Add(FontFamilyDropDown, column++, row);
                FontFamilyDropDown.Items.AddRange(familyItems.ToArray());
                // Selects the stored family by key; if that family is not in the list, nothing is
                // selected and the first family is chosen instead.
                FontFamilyDropDown.SelectedKey = fontInfo.font;
                if (FontFamilyDropDown.SelectedValue == null)
                {
                    FontFamilyDropDown.SelectedIndex = 0;
                }
                // Hooked only after the initial selection, so setting up the toolbar does not run
                // FontFamilyChanged and rewrite the settings.
                FontFamilyDropDown.SelectedValueChanged += FontFamilyChanged;
                FontFamilyDropDown.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.Italic, FontDecoration.None);
                width = width + (JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF + layout.Spacing.Width);

                FontSizeComboBox = new ComboBox();
                // Fixed preset sizes; a stored size outside the list, for example 14, matches no
                // item in the SelectedKey lookup below, although the user can still type any
                // value.
                ListItem[] sizes = new ListItem[]
                {
                    (ListItem)"4", (ListItem)"4.5", (ListItem)"5", (ListItem)"6", (ListItem)"7",
                    (ListItem)"8", (ListItem)"9", (ListItem)"10", (ListItem)"11", (ListItem)"12",
                    (ListItem)"13", (ListItem)"15", (ListItem)"18", (ListItem)"20", (ListItem)"22",
                    (ListItem)"25", (ListItem)"28", (ListItem)"30", (ListItem)"35", (ListItem)"40"
                };
                FontSizeComboBox.Left = width;
                FontSizeComboBox.Top = row;
                FontSizeComboBox.Items.AddRange(sizes);
                FontSizeComboBox.SelectedKey = fontInfo.TextSize.ToString();
                FontSizeComboBox.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.Italic, FontDecoration.None);
                FontSizeComboBox.Width = (int)(60f * scale);
                layout.Add(FontSizeComboBox, column++, row);
                // Both events go to the same handler, so each keystroke is parsed; text that does
                // not parse is ignored there.
                FontSizeComboBox.SelectedValueChanged += FontSizeChanged;
                FontSizeComboBox.TextChanged += FontSizeChanged;
                // With a factor of 1.25 and a spacing of 3, this adds 75 + 3 = 78.
                width = width + ((int)(60f * scale) + layout.Spacing.Width);

                // A 3×3 sub-layout whose rows 0 and 2 scale, so the toggles placed in row 1 stay
                // vertically centred.
                TableLayout styleLayout = new TableLayout(3, 3);
                styleLayout.SetRowScale(0, true);
                styleLayout.SetRowScale(2, true);
                int styleColumn = 0;
                // Style toggles are two pixels larger than buttonSize, and their initial states
                // come from fontInfo.
                BoldButton = CreateTextToggle(styleLayout, styleColumn++, 1, buttonSize + 2, buttonSize + 2, "B", "Bold", fontInfo.Bold, StyleButtonClicked);
                BoldButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
                ItalicButton = CreateTextToggle(styleLayout, styleColumn++, 1, buttonSize + 2, buttonSize + 2, "I", "Italic", fontInfo.Italic, StyleButtonClicked);
                ItalicButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Italic, FontDecoration.None);
                UnderlineButton = CreateTextToggle(styleLayout, styleColumn++, 1, buttonSize + 2, buttonSize + 2, "U", "Underline", fontInfo.Underline, StyleButtonClicked);
                UnderlineButton.Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
                layout.Add(styleLayout, column++, 0);
                // With buttonSize 20 this adds 3 × 22 + 3 = 69.
                width = width + (3 * (buttonSize + 2) + layout.Spacing.Width);

                // Alignment, text box and spacer are mutually exclusive; the text box and the
                // spacer are both placed at column 5 instead of the next free column.
                if (withAlignment)
                {
                    TableLayout alignLayout = new TableLayout(3, 3);
                    alignLayout.SetRowScale(0, true);
                    alignLayout.SetRowScale(2, true);
                    int alignColumn = 0;
                    // Exactly one of the three starts active, the one matching fontInfo.align.
                    AlignLeftButton = CreateImageToggle(alignLayout, alignColumn++, 1, buttonSize, buttonSize, "AlignLeft", "Align Left", fontInfo.align == GmsManager.Align.Left, AlignmentButtonClicked);
                    // These IDs are the strings AlignmentButtonClicked compares against to tell
                    // the buttons apart.
                    AlignLeftButton.ID = "AlignLeftButton";
                    AlignCenterButton = CreateImageToggle(alignLayout, alignColumn++, 1, buttonSize, buttonSize, "AlignCenter", "Align Center", fontInfo.align == GmsManager.Align.Center, AlignmentButtonClicked);
                    AlignCenterButton.ID = "AlignCenterButton";
                    AlignRightButton = CreateImageToggle(alignLayout, alignColumn++, 1, buttonSize, buttonSize, "AlignRight", "Align Right", fontInfo.align == GmsManager.Align.Right, AlignmentButtonClicked);
                    AlignRightButton.ID = "AlignRightButton";
                    // Uses the created button's actual Width instead of buttonSize.
                    width = width + (AlignLeftButton.Width * 3 + layout.Spacing.Width);
                    layout.Add(alignLayout, column++, 0);
                }
                else if (withTextBox)
                {
                    // The box is 1.5 × labelWidth wide, but the total grows by 2 × labelWidth:
                    // with labelWidth 100 the box is 150 wide and width rises by 200.
                    InputTextBox = AddTextBox(layout, 5, 0, (int)(labelWidth * 1.5));
                    width = width + labelWidth * 2;
                }
                else
                {
                    // The spacer takes the same column and width as the text box would, but adds
                    // nothing to the reported width.
                    layout.Add(new Panel { Width = (int)(labelWidth * 1.5) }, 5, 0);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller continues with whatever
                // was built.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11004", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Shared click handler for the bold, italic and underline toggles. When the clicked button
        /// is enabled, it writes the style into the struct chosen by the panel ID, and for chart
        /// targets into the current file's struct too. It then refreshes the view that matches the
        /// target and calls RefreshOptions(true). Errors are logged as Error 11001.
        /// </summary>
        private void StyleButtonClicked(object sender, EventArgs e)
        {
            try
            {
                AppShell.SymbolBarButton button = (AppShell.SymbolBarButton)sender;
                // Focus moves to the panel before the enabled check, so it happens even for a
                // disabled button.
                TargetPanel.Focus();

                // Disabled buttons, including those that UpdateStyleButtons locked on, write
                // nothing.
                if (button.Enabled)
                {
                    switch (TargetPanel.ID)
                    {
                        case "Regular Cells":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular);
                            break;
                        case "Row Headers":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRows);
                            break;
                        case "Column Headers":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenCols);
                            break;
                        case "Scale Labels":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartScale);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().KEGOHDCCGAKHECKFCCGILCCJIEJIHEHLLKIJ);
                            break;
                        case "Diagram Title":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().PJNMOIEGONOCHGEDAKHJJMLJECFDLACHFANB);
                            break;
                        case "Caption X Axis":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionX);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().PIDFNEOKCAJHJBICPGOIMEKKCMCNPCOGPEKF);
                            break;
                        case "Labels X Axis":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsX);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().PILGAOJNIPOEDONLGCOAHHGFEPOENEIJGALI);
                            break;
                        case "Caption Y Axis":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionY);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().LAMPAKDHKNEPFEMMFOEMHKOFPKBIPIKNHFFH);
                            break;
                        case "Labels Y Axis":
                            ApplyStyleButton(button, ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsY);
                            ApplyStyleButton(button, ref GetCurrentFileVariables().DFAALLOKKIFILMFHEPHBGPDHFKGINPBDLEEI);
                            break;
                    }
                }

                // The refresh switch runs whether or not anything was written above.
                switch (TargetPanel.ID)
                {
                    case "Regular Cells":
                    case "Row Headers":
                    case "Column Headers":
                        // For table targets this returns early, skipping RefreshOptions, when
                        // there is no current file variables object or its
                        // ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD member is null.
                        if (GetCurrentFileVariables() == null || GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                        {
                            return;
                        }
                        // Replaces the array with a new one of the same length; a new bool array
                        // starts with every element false.
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Diagram Title":
                        // Only the FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK member is null-checked, so
                        // GetCurrentFileVariables() itself must be non-null on the chart paths.
                        if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK != null)
                        {
                            GetCurrentFileVariables()?.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK?.Rebuild();
                            // The title is the only chart target that also gets Redraw after
                            // Rebuild.
                            GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.Redraw();
                            GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                        }
                        break;
                    case "Scale Labels":
                    case "Caption X Axis":
                    case "Labels X Axis":
                    case "Caption Y Axis":
                    case "Labels Y Axis":
                        // The remaining chart targets get Rebuild only, followed by the same
                        // Enabled = true.
                        if (GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK != null)
                        {
                            GetCurrentFileVariables()?.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK?.Rebuild();
                            GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                        }
                        break;
                }

                RefreshOptions(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11001", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Makes the three alignment toggles behave as a group. A click counts only when the
        /// clicked button's AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() returns true; the other two are
        /// then set to false and the matching Align value is stored for table targets. It finishes
        /// with RefreshOptions(false), and errors are logged as Error 11002.
        /// </summary>
        private void AlignmentButtonClicked(object sender, EventArgs e)
        {
            try
            {
                AppShell.SymbolBarButton button = (AppShell.SymbolBarButton)sender;
                // When the clicked button reports false, the handler returns before any other
                // button or setting changes.
                if (!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                {
                    return;
                }

                // Left is the default, so a button whose ID matches none of the three leaves Left
                // as the value stored below.
                GmsManager.Align align = GmsManager.Align.Left;
                string id = button.ID;
                if (id == "AlignLeftButton")
                {
                    AlignCenterButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    AlignRightButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    align = GmsManager.Align.Left;
                }
                else if (id == "AlignCenterButton")
                {
                    AlignLeftButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    AlignRightButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    align = GmsManager.Align.Center;
                }
                else if (id == "AlignRightButton")
                {
                    AlignLeftButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    AlignCenterButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                    align = GmsManager.Align.Right;
                }

                // Makes sure the clicked button ends with
                // POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true) after the other two have been set to
                // false.
                if (!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                {
                    button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                }

                // Only the three table targets store alignment. For any other panel ID the buttons
                // change, but only RefreshOptions(false) follows.
                id = TargetPanel.ID;
                if (id == "Regular Cells")
                {
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular.align = align;
                }
                else if (id == "Column Headers")
                {
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenCols.align = align;
                }
                else if (id == "Row Headers")
                {
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRows.align = align;
                }

                RefreshOptions(false);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11002", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Parses the combo box text as a float and stores it as TextSize in the structs chosen by
        /// the panel ID. Because it also runs on TextChanged, typing "12" first stores 1 and then
        /// 12. No range check is applied, so "0" stores 0, while empty or non-numeric text returns
        /// before any write. Errors are logged as Error 11003.
        /// </summary>
        internal void FontSizeChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                float size = 0f;
                // float.TryParse without a culture argument uses the current culture's decimal
                // separator.
                if (!float.TryParse(comboBox.Text, out size))
                {
                    return;
                }

                switch (TargetPanel.ID)
                {
                    case "Regular Cells":
                        // Table targets follow a fixed order: reset the array, store the size,
                        // call the refresh method on both members, then invalidate. Unlike
                        // StyleButtonClicked, there is no null guard on the current file variables
                        // here.
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular.TextSize = size;
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Row Headers":
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRows.TextSize = size;
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Column Headers":
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenCols.TextSize = size;
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    // For this and the axis targets only the two structs change;
                    // RefreshOptions(true) is the only follow-up.
                    case "Scale Labels":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartScale.TextSize = size;
                        GetCurrentFileVariables().KEGOHDCCGAKHECKFCCGILCCJIEJIHEHLLKIJ.TextSize = size;
                        break;
                    // The title target alone rebuilds and redraws here.
                    case "Diagram Title":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle.TextSize = size;
                        GetCurrentFileVariables().PJNMOIEGONOCHGEDAKHJJMLJECFDLACHFANB.TextSize = size;
                        GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.Rebuild();
                        GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.Redraw();
                        break;
                    case "Caption X Axis":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionX.TextSize = size;
                        GetCurrentFileVariables().PIDFNEOKCAJHJBICPGOIMEKKCMCNPCOGPEKF.TextSize = size;
                        break;
                    case "Labels X Axis":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsX.TextSize = size;
                        GetCurrentFileVariables().PILGAOJNIPOEDONLGCOAHHGFEPOENEIJGALI.TextSize = size;
                        break;
                    case "Caption Y Axis":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionY.TextSize = size;
                        GetCurrentFileVariables().LAMPAKDHKNEPFEMMFOEMHKOFPKBIPIKNHFFH.TextSize = size;
                        break;
                    case "Labels Y Axis":
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsY.TextSize = size;
                        GetCurrentFileVariables().DFAALLOKKIFILMFHEPHBGPDHFKGINPBDLEEI.TextSize = size;
                        break;
                }

                RefreshOptions(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11003", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Writes the family name along with all three current toggle states, so a family change
        /// also overwrites the stored Bold, Italic and Underline flags with whatever the buttons
        /// show at that moment.
        /// </summary>
        private void ApplyFontFamily(ref GmsManager.GDXFontInformationenStruct fontInfo, string family)
        {
            fontInfo.Bold = BoldButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
            fontInfo.Italic = ItalicButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
            fontInfo.Underline = UnderlineButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
            fontInfo.font = family;
        }

        /// <summary>
        /// Runs when the user picks another family. The toggles are adjusted to that family's
        /// styles first and only then copied into the chosen structs, so any style that
        /// UpdateStyleButtons locked on is stored with the new family. A null selection makes
        /// ToString throw, which is caught and logged as Error 11000.
        /// </summary>
        internal void FontFamilyChanged(object sender, EventArgs e)
        {
            try
            {
                DropDown dropDown = (DropDown)sender;
                // Must come before ApplyFontFamily, because ApplyFontFamily reads the toggle
                // states that this call may change.
                UpdateStyleButtons(dropDown, ref BoldButton, ref ItalicButton, ref UnderlineButton);

                switch (TargetPanel.ID)
                {
                    case "Regular Cells":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular, dropDown.SelectedValue.ToString());
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Row Headers":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRows, dropDown.SelectedValue.ToString());
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Column Headers":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GDXFontInformationenCols, dropDown.SelectedValue.ToString());
                        GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[GetCurrentFileVariables().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
                        GetCurrentFileVariables().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
                        break;
                    case "Scale Labels":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartScale, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().KEGOHDCCGAKHECKFCCGILCCJIEJIHEHLLKIJ, dropDown.SelectedValue.ToString());
                        break;
                    case "Diagram Title":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().PJNMOIEGONOCHGEDAKHJJMLJECFDLACHFANB, dropDown.SelectedValue.ToString());
                        // The title is redrawn right away; the other chart targets rely on
                        // RefreshOptions(true).
                        GetCurrentFileVariables().FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.Redraw();
                        break;
                    case "Caption X Axis":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionX, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().PIDFNEOKCAJHJBICPGOIMEKKCMCNPCOGPEKF, dropDown.SelectedValue.ToString());
                        break;
                    case "Labels X Axis":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsX, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().PILGAOJNIPOEDONLGCOAHHGFEPOENEIJGALI, dropDown.SelectedValue.ToString());
                        break;
                    case "Caption Y Axis":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionY, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().LAMPAKDHKNEPFEMMFOEMHKOFPKBIPIKNHFFH, dropDown.SelectedValue.ToString());
                        break;
                    case "Labels Y Axis":
                        ApplyFontFamily(ref GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsY, dropDown.SelectedValue.ToString());
                        ApplyFontFamily(ref GetCurrentFileVariables().DFAALLOKKIFILMFHEPHBGPDHFKGINPBDLEEI, dropDown.SelectedValue.ToString());
                        break;
                }

                RefreshOptions(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11000", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Sets one style flag in fontInfo from the clicked toggle in two stages. Availability is
        /// looked up by the family stored in fontInfo, not by the drop-down's current selection.
        /// Example: for a family with bold but no italic, clicking Italic while its state reads
        /// true leaves Italic unchanged and sets Bold to true instead.
        /// </summary>
        private void ApplyStyleButton(AppShell.SymbolBarButton button, ref GmsManager.GDXFontInformationenStruct fontInfo)
        {
            // First stage: when the button reports false and the family has a regular face, its
            // flag is cleared.
            if (!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() && GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].RegularAvailable)
            {
                if (button == BoldButton)
                {
                    fontInfo.Bold = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
                else if (button == ItalicButton)
                {
                    fontInfo.Italic = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
                else if (button == UnderlineButton)
                {
                    fontInfo.Underline = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
            }

            // Second stage: bold is set only when the button reports true and the family has a
            // bold face, so clearing bold relies on the first stage.
            if (button == BoldButton)
            {
                if (button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() && GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].BoldAvailable)
                {
                    fontInfo.Bold = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
            }
            else if (button == ItalicButton)
            {
                // Italic follows the button whenever the family has an italic face.
                if (GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].ItalicAvailable)
                {
                    fontInfo.Italic = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
                else if (button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() && GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].BoldAvailable)
                {
                    fontInfo.Bold = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
            }
            else if (button == UnderlineButton)
            {
                // Underline follows the button whenever the family supports it, with the same bold
                // fallback otherwise.
                if (GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].UnderlineAvailable)
                {
                    fontInfo.Underline = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
                else if (button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() && GmsManagerPrepare.FontManager.AvailableFonts[fontInfo.font].BoldAvailable)
                {
                    fontInfo.Bold = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                }
            }
        }

        /// <summary>
        /// Enables each toggle only if the selected family has that style. For a family without a
        /// regular face, the first available style, in the order bold, italic, underline, is forced
        /// on and then disabled so it cannot be turned off. Example: a family with only italic gets
        /// italic forced on and locked, while bold and underline stay disabled because they are
        /// unavailable.
        /// </summary>
        private void UpdateStyleButtons(DropDown dropDown, ref AppShell.SymbolBarButton bold, ref AppShell.SymbolBarButton italic, ref AppShell.SymbolBarButton underline)
        {
            GmsManager.FontInformationenJeFamilyVorhandenStruct styles = GmsManagerPrepare.FontManager.AvailableFonts[dropDown.SelectedValue.ToString()];
            bold.Enabled = styles.BoldAvailable;
            italic.Enabled = styles.ItalicAvailable;
            underline.Enabled = styles.UnderlineAvailable;

            // Families with a regular face keep the user's toggle states; only the enabled flags
            // change.
            if (styles.RegularAvailable)
            {
                return;
            }

            if (styles.BoldAvailable)
            {
                bold.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                bold.Enabled = false;
            }
            else if (styles.ItalicAvailable)
            {
                italic.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                italic.Enabled = false;
            }
            else if (styles.UnderlineAvailable)
            {
                underline.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                underline.Enabled = false;
            }
        }
    }
}
