/*
 * Builds and runs the editor's formatting page: a six-column Eto table whose first column lists
 * font types and whose next columns are rebuilt for the selected type with color scheme, font
 * family, fore and back color, font style and letter case controls. Changes go into the shared
 * GmsManager.BaseUni.SteuerungsDateiInformationen settings, where each text category has a current
 * font (GMS...) and an individual copy (IndGMS...). Font and color changes then reach the editor
 * through EditorFonts.FontManager.ApplyFonts and refresh timers.
 * OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH must run before the handlers, because they read the font
 * type selector, its panel and the layout it creates. ColorSchemeClick fills the current fonts
 * from fixed Bright or Dark values or from the individual copies, and CopyToIndividual copies the
 * current fonts back into the individual set when the two general backgrounds differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;

namespace TalroDor
{
    /// <summary>
    /// Keeps references to the page's panels and controls so the handlers can read, check and clear
    /// them. The fields for columns 1 to 4 are reassigned each time the font type selection
    /// changes, so they point at the controls built last, not at the first ones.
    /// </summary>
    internal class FormattingPage : PageBuilding.InstallPageBuilder
    {
        /// <summary>
        /// Column width handed to every panel builder and used as the width of the fore and back
        /// color panels when heights are recalculated; it is set while the page is built in
        /// OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH.
        /// </summary>
        private int maxLenghtFormatting;
        /// <summary>
        /// Handed to the reset call in ResetFormatting and assigned to
        /// DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA after the page is rebuilt.
        /// </summary>
        internal AppShell.ProjectFileManager settingsReset;
        /// <summary>
        /// Column 0 list of font types. Its selected text decides which panels
        /// FontTypeSelectionChanged builds and which settings category FontAttributesChanged and
        /// SetStateForActionInCasing write to.
        /// </summary>
        internal FontTypeSelector fontTypeSelector;
        /// <summary>
        /// Assigned only when the selected font type takes colors; the name selected in its list is
        /// looked up in ColorPerNameDict to give the foreground of the stored font.
        /// </summary>
        private ColorSelector foreColorSelector;
        /// <summary>
        /// Counterpart of foreColorSelector for the background color; FontAttributesChanged reads
        /// it whenever foreColorSelector exists, so the two are built together.
        /// </summary>
        private ColorSelector backColorSelector;
        internal PageStates.FormattingState.Snapshot formattingState;

        /// <summary>
        /// Panel of column 0. CreateColorSelector reads its Width to size the color lists, and the
        /// height recalculation returns early while its Width is below 1, so it must be built
        /// before those run.
        /// </summary>
        internal Panel fontTypePanel;
        internal Panel colorSchemePanel;
        /// <summary>
        /// Both color panels get the shared column height on each recalculation; foreColorPanel
        /// through Size and backColorPanel through ClientSize.
        /// </summary>
        internal Panel foreColorPanel;
        internal Panel backColorPanel;
        /// <summary>
        /// Holds the case radio buttons; SetStateForActionInCasing unchecks every radio button in
        /// its TableLayout content before checking the clicked one.
        /// </summary>
        internal Panel casePanel;
        /// <summary>
        /// FontFamilyClick walks the TableLayout in its Content to uncheck the other font buttons.
        /// </summary>
        internal Panel fontPanel;
        internal Panel fontStylePanel;

        /// <summary>
        /// Bold 10-point headline font created when the page is built; every panel builder uses it
        /// for its headline and the scheme and font panels use its height in their size formulas.
        /// </summary>
        private Font headlineFont;
        /// <summary>
        /// The three style check boxes call FontAttributesChanged. FontTypeSelectionChanged
        /// detaches that handler while it loads a type's stored style, so loading does not write a
        /// partly set style back.
        /// </summary>
        private CheckBox cbxBold;
        private CheckBox cbxItalic;
        private CheckBox cbxUnderline;
        /// <summary>
        /// Enabled by ColorSchemeClick when the editor or its paint color table is not ready,
        /// disabled once a scheme is applied, and enabled again at the end of each scheme panel
        /// build.
        /// </summary>
        private UITimer tmrApplyColorScheme;

        /// <summary>
        /// Scheme buttons grouped under the Bright button; their Text values are the scheme names
        /// that ColorSchemeClick stores and switches on.
        /// </summary>
        private RadioButton cbxColorSchemeBright;
        private RadioButton cbxColorSchemeDark;
        private RadioButton cbxColorSchemeIndividual;
        /// <summary>
        /// Case buttons grouped under the Default button; SetStateGMSCaseState checks the one
        /// matching a stored LetterCase and SetStateForActionInCasing maps the clicked one back to
        /// a LetterCase.
        /// </summary>
        private RadioButton cbxDefaultCase;
        private RadioButton cbxAllLowerCase;
        private RadioButton cbxAllUpperCase;
        private RadioButton cbxFirstLetterUpperCase;

        internal bool CloseList2;
        internal int minContentLenght;
        /// <summary>
        /// minContentLenght enters the height formula of the recalculation; borderWidth adds three
        /// borders to the fixed width of the style, font and scheme panels.
        /// </summary>
        internal int borderWidth;
        /// <summary>
        /// Row height used only by CreateFontStylePanel when it sizes its panel outside Linux.
        /// </summary>
        internal static int rowHeight = 20;

        /// <summary>
        /// Text of the font type handled last; FontTypeSelectionChanged returns before rebuilding
        /// anything when the selection still has this text.
        /// </summary>
        private string lastSelectedText;
        /// <summary>
        /// Headline of the font type column; the same string is measured while the page is built.
        /// </summary>
        private string fontTypeHeadline;

        /// <summary>
        /// Resets the formatting part of the shared settings, then drops the current layout and
        /// builds the page again, so the new controls read the reset values. Any exception is
        /// logged with critical severity.
        /// </summary>
        internal void ResetFormatting(object a, EventArgs b)
        {
            try
            {
                // The shared settings are passed by reference and only the formatting tab type is
                // reset.
                AppShell.ProjectFileManager.LPNNBIHIMKNNMCJLLNLIELPPKPJBGOBMHBHK(ref GmsManager.BaseUni.SteuerungsDateiInformationen, GmsManager.ResetTabType.GMSFormatting);
                settingsReset.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
                // The old layout is removed before OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH builds and adds a new one.
                EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Content = null;
                // Rebuilding after the reset matters because the builders take their starting
                // state from the shared settings, such as GMSFontName for the font buttons and
                // GMSColorScheme for the scheme buttons.
                OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO = settingsReset;
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error reseting options", GmsManager.Severity.critical, true);
            }
        }

        /// <summary>
        /// Opens the formatting section of the help; any exception is swallowed so a failed help
        /// call leaves the page usable.
        /// </summary>
        private void ShowFormattingHelp(object a, EventArgs b)
        {
            try
            {
                GmsManager.HelpKlasse.ShowHelp("http://www.editor-docs.example/documentation/editor/#Formatting");
            }

            catch (Exception) { }
        }

        /// <summary>
        /// Fits the column panels to the window height and sizes the font type scroll bar. It
        /// returns early until the font type selector and its items exist and the font type panel
        /// has a width, so it does nothing when called from SizeChanged during construction.
        /// </summary>
        internal void NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE()
        {
            int indexAdd, mainHeight;

            if (fontTypeSelector == null || fontTypeSelector.GetItems() == null)
                return;

            // indexAdd and the later terms take a fixed margin off the client height. Example:
            // minContentLenght 4 and a client height of 500 give indexAdd 3 + 8 = 11 and
            // mainHeight 500 - 11 - 12 - 1 = 476.
            indexAdd = 3 + minContentLenght * 2;

            if (fontTypePanel.Width < 1)
                return;

            mainHeight = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ClientSize.Height - indexAdd - minContentLenght * 3 - 1;

            if (fontTypePanel != null)
                fontTypePanel.Height = mainHeight;

            if (foreColorPanel != null)
                foreColorPanel.Size = new Size(maxLenghtFormatting, mainHeight);

            if (backColorPanel != null)
                backColorPanel.ClientSize = new Size(maxLenghtFormatting, mainHeight);

            // The maximum is one more than the number of font types and the large change equals
            // the lines the list shows, so a page step moves by one screen of entries.
            fontTypeSelector.ScrollBar.Maximum = fontTypeSelector.GetItems().Count + 1;
            fontTypeSelector.ScrollBar.SetLargeChange(fontTypeSelector.ListBox.GetVisibleLineCount());
        }

        /// <summary>
        /// Returns the position of the first entry equal to selText, or 0 when nothing matches or
        /// the list is empty, so an unknown color name falls back to the first entry. Example: in
        /// Black, White, Red the name White gives 1 and Blue gives 0.
        /// </summary>
        private int GetItemIndex(string selText, List<string> listBoxItems)
        {
            int component = 0;

            foreach (string kp in listBoxItems)
            {
                if (kp == selText)
                    return component;

                component++;
            }

            return 0;
        }

        /// <summary>
        /// Clears all four case buttons first so at most one ends up checked; a value outside the
        /// four handled cases leaves all of them unchecked.
        /// </summary>
        private void SetStateGMSCaseState(GmsManager.LetterCase camelCase)
        {
            cbxDefaultCase.Checked = false;
            cbxAllLowerCase.Checked = false;
            cbxAllUpperCase.Checked = false;
            cbxFirstLetterUpperCase.Checked = false;

            switch (camelCase)
            {
                case GmsManager.LetterCase.DefaultCase:
                    cbxDefaultCase.Checked = true;
                    break;
                case GmsManager.LetterCase.LowerCase:
                    cbxAllLowerCase.Checked = true;
                    break;
                case GmsManager.LetterCase.UpperCase:
                    cbxAllUpperCase.Checked = true;
                    break;
                case GmsManager.LetterCase.FirstUpperCase:
                    cbxFirstLetterUpperCase.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds columns 1 to 4 for the newly selected font type and loads that type's stored
        /// style, colors and case into the new controls. General gets the scheme and font panels;
        /// types whose enum value lies from 10 to 14 get emptied columns; every other type gets
        /// fore color, back color and style panels. Case panels follow from the switch at the end.
        /// Errors are logged and leave the layout as far as it got.
        /// </summary>
        private void FontTypeSelectionChanged(object a, ArrowControls.ArrowListBox.SelectionChangedEventArgs b)
        {
            GmsManager.GMSFontInformationenStruct ds;
            Font df;
            bool withColors;
            GmsManager.FontInformationType fontInformationType;

            try
            {
                // The stored font of the selected type comes from the selector's
                // FontInformationen, and df is the screen font for its style, read below for the
                // check box states.
                var selText = fontTypeSelector.ListBox.GetSelectedText();

                ds = fontTypeSelector.FontInformationen[GmsManager.Base.FontInformationTypeJeString[selText]];
                df = fontTypeSelector.ScreenFonts[ds.fontStyle];

                // Only a changed selection goes on. ColorSchemeClick calls this method again after
                // applying a scheme; with the same type still selected the panels stay as they
                // are.
                if (lastSelectedText == fontTypeSelector.ListBox.GetSelectedText())
                    return;

                lastSelectedText = fontTypeSelector.ListBox.GetSelectedText();
                fontInformationType = GmsManager.Base.FontInformationTypeJeString[fontTypeSelector.ListBox.GetSelectedText()];

                // General: the scheme panel goes in column 1, the font panel in column 2, and
                // adding null empties columns 3 and 4.
                if (fontInformationType == GmsManager.FontInformationType.General)
                {
                    CreateColorSchemePanel(1, headlineFont, maxLenghtFormatting);
                    CreateFontPanel(2, headlineFont, maxLenghtFormatting);
                    KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 3, 0);
                    KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 4, 0);
                    withColors = false;
                }

                else if ((int)fontInformationType >= 10 && (int)fontInformationType <= 14)
                {
                    // Enum values 10 to 14 take no color or style controls, so columns 2 to 4 are
                    // emptied.
                    withColors = false;
                    KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 2, 0);
                    KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 3, 0);
                    KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 4, 0);
                }

                else
                    withColors = true;

                // Fore and back color lists go in columns 1 and 2 and the style check boxes in
                // column 3; the selectors are created new on each change.
                if (withColors)
                {
                    foreColorSelector = CreateColorSelector(1, headlineFont, "Fore Color", maxLenghtFormatting, GmsManager.BackOrTextColor.ForegroundColor, out foreColorPanel, GmsManager.ListBoxTyp.ForeGroundAuswahl);
                    backColorSelector = CreateColorSelector(2, headlineFont, "Back Color", maxLenghtFormatting, GmsManager.BackOrTextColor.BackgroundColor, out backColorPanel, GmsManager.ListBoxTyp.BackGroundAuswahl);
                    CreateFontStylePanel(3, headlineFont, maxLenghtFormatting);
                }

                // cbxBold can still be the box from an earlier type when this type built no style
                // panel. Detaching FontAttributesChanged while Checked is set keeps the three
                // assignments from each storing a style, and the handler is attached again
                // afterwards.
                if (cbxBold != null)
                {
                    cbxBold.CheckedChanged -= FontAttributesChanged;
                    cbxItalic.CheckedChanged -= FontAttributesChanged;
                    cbxUnderline.CheckedChanged -= FontAttributesChanged;

                    cbxBold.Checked = df.Bold;
                    cbxItalic.Checked = df.Italic;
                    cbxUnderline.Checked = df.Underline;

                    cbxBold.CheckedChanged += FontAttributesChanged;
                    cbxItalic.CheckedChanged += FontAttributesChanged;
                    cbxUnderline.CheckedChanged += FontAttributesChanged;
                }

                if (foreColorSelector != null)
                {
                    // Selects the stored color by name and scrolls it to about mid-list. Example:
                    // SelectedIndex 10 with 7 visible lines gives top index 10 - 3 = 7; index 2
                    // gives Max(-1, 0) = 0. The refresh timer then repaints the list.
                    foreColorSelector.ListBox.SelectedIndex = GetItemIndex(ds.ForegroundColor.Name, foreColorSelector.GetItems());
                    foreColorSelector.ListBox.SetTopIndex(GmsManager.MathBase.Max(foreColorSelector.ListBox.SelectedIndex - foreColorSelector.ListBox.GetVisibleLineCount() / 2, 0));
                    foreColorSelector.ListBox.RefreshTimer.Enabled = true;
                }

                if (backColorSelector != null)
                {
                    // Same selection and centering for the background color list, using the stored
                    // background color name.
                    backColorSelector.ListBox.SelectedIndex = GetItemIndex(ds.BackgroundColor.Name, backColorSelector.GetItems());
                    backColorSelector.ListBox.SetTopIndex(GmsManager.MathBase.Max(backColorSelector.ListBox.SelectedIndex - backColorSelector.ListBox.GetVisibleLineCount() / 2, 0));
                    backColorSelector.ListBox.RefreshTimer.Enabled = true;
                }

                // Elements, SystemWords and Dollar place the case panel in column 4, while Par,
                // Set, Var, Macro and Equ place it in column 1; each loads its own stored
                // LetterCase. Any other known type empties column 4.
                if (fontTypeSelector.ListBox.GetSelectedText() != null && GmsManager.Base.FontInformationTypeJeString.ContainsKey(fontTypeSelector.ListBox.GetSelectedText()))
                {
                    switch (GmsManager.Base.FontInformationTypeJeString[fontTypeSelector.ListBox.GetSelectedText()])
                    {
                        case GmsManager.FontInformationType.Elements:
                            CreateCasePanel(4, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSetElemente);
                            break;
                        case GmsManager.FontInformationType.Par:
                            CreateCasePanel(1, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolParameter);
                            break;
                        case GmsManager.FontInformationType.Set:
                            CreateCasePanel(1, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolSet);
                            break;
                        case GmsManager.FontInformationType.Var:
                            CreateCasePanel(1, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolVariable);
                            break;
                        case GmsManager.FontInformationType.SystemWords:
                            CreateCasePanel(4, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseReserved);
                            break;
                        case GmsManager.FontInformationType.Macro:
                            CreateCasePanel(1, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolMacro);
                            break;
                        case GmsManager.FontInformationType.Equ:
                            CreateCasePanel(1, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolEquation);
                            break;
                        case GmsManager.FontInformationType.Dollar:
                            CreateCasePanel(4, headlineFont, maxLenghtFormatting);
                            SetStateGMSCaseState(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseDollar);
                            break;
                        default:
                            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add((Control)null, 4, 0);
                            break;
                    }
                }

                // The rebuilt layout is set back as the container's content and then sized to the
                // window.
                EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Content = KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG;
                NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE();
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 19002", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Builds column 0: a headline row and a scaling row that holds the font type selector,
        /// whose SelectionChanged event runs FontTypeSelectionChanged. It has to run before
        /// CreateColorSelector, which reads fontTypePanel and fontTypeSelector.
        /// </summary>
        private void CreateFontTypeSelector(int a, Font b, int c)
        {
            int row;
            TableLayout selectorLayout;

            fontTypePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            selectorLayout = new TableLayout(1, 2);
            // Row 1 scales, so the list takes all the height left under the headline.
            selectorLayout.SetRowScale(1, true);
            selectorLayout.Spacing = new Size(0, 2);
            selectorLayout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(selectorLayout, 0, row++, c, fontTypeHeadline, b);

            fontTypeSelector = new FontTypeSelector(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this);
            fontTypeSelector.ListBox.SelectionChanged += FontTypeSelectionChanged;
            fontTypeSelector.ScrollBar.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            fontTypeSelector.ListBox.Top = row;
            selectorLayout.Add(fontTypeSelector.Container, 0, 1);

            // Like every panel builder in this class, the finished layout is added to its panel
            // through ThreadingExtensions.AddControlSync.
            GmsManager.ThreadingExtensions.AddControlSync(fontTypePanel, selectorLayout);
        }

        /// <summary>
        /// Builds a color list column with a headline, returns the selector and hands its panel
        /// back through the out parameter. Selection changes in the list run FontAttributesChanged,
        /// and the entries are drawn in the stored editor font at 10 points.
        /// </summary>
        private ColorSelector CreateColorSelector(int a, Font b, string headline, int width, GmsManager.BackOrTextColor backOrText, out Panel panel, GmsManager.ListBoxTyp listBoxTyp)
        {
            int row;
            TableLayout selectorLayout;
            ColorSelector selector;

            panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            selectorLayout = new TableLayout(1, 2);
            selectorLayout.SetRowScale(1, true);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(selectorLayout, 0, row++, width, headline, b);

            selector = new ColorSelector(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, backOrText, listBoxTyp);
            selectorLayout.Add(selector.Container, 0, 1);
            selector.ScrollBar.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            // The list is as wide as the font type panel minus its scroll bar and 5 pixels.
            // Example: a 220-pixel panel with a 17-pixel scroll bar gives 220 - 17 - 5 = 198.
            selector.ListBox.Width = fontTypePanel.Width - fontTypeSelector.ScrollBar.Width - 5;
            selector.ListBox.Top = row;
            selector.ListBox.SelectionChanged += FontAttributesChanged;
            selector.ListBox.Font = new Font(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontName, 10f, FontStyle.None, FontDecoration.None);

            GmsManager.ThreadingExtensions.AddControlSync(panel, selectorLayout);

            return selector;
        }

        /// <summary>
        /// Collects the style and colors shown on the page, stores them for the selected font type,
        /// sets the scheme name from the sender and applies the fonts to the editor. The Bright and
        /// Dark buttons set their own scheme name; any other sender whose exact type is RadioButton
        /// or CheckBox switches the scheme to Individual; other senders, such as color lists, leave
        /// the name as it is.
        /// </summary>
        private void FontAttributesChanged(object a, EventArgs b)
        {
            GmsManager.GMSFontInformationenStruct fontInformation;
            GmsManager.FontInformationType fontInformationType;

            try
            {
                var stylecontainer = FontStyle.None;

                // When no style panel exists the style stays None.
                if (cbxBold != null)
                {
                    if (cbxBold.Checked == true)
                        stylecontainer |= FontStyle.Bold;

                    if (cbxItalic.Checked == true)
                        stylecontainer |= FontStyle.Italic;

                    if (cbxUnderline.Checked == true)
                        stylecontainer |= FontStyle.Underline;
                }

                if (a == cbxColorSchemeBright)
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = "Bright";

                else if (a == cbxColorSchemeDark)
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = "Dark";

                else if (a.GetType() == typeof(RadioButton) || a.GetType() == typeof(CheckBox))
                {
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = "Individual";
                    cbxColorSchemeBright.Checked = false;
                    cbxColorSchemeDark.Checked = false;
                    // Click is detached while the Individual button is checked so ColorSchemeClick
                    // does not run from this change, then it is attached again.
                    cbxColorSchemeIndividual.Click -= ColorSchemeClick;
                    cbxColorSchemeIndividual.Checked = true;
                    cbxColorSchemeIndividual.Click += ColorSchemeClick;
                }

                if (foreColorSelector != null)
                {
                    // The stored font pairs the style flags with the colors whose names are
                    // selected in both lists; a name missing from ColorPerNameDict throws and the
                    // error is logged.
                    fontInformation = new GmsManager.GMSFontInformationenStruct(stylecontainer,
                        GmsManager.Base.ColorPerNameDict[foreColorSelector.ListBox.GetSelectedText()],
                        GmsManager.Base.ColorPerNameDict[backColorSelector.ListBox.GetSelectedText()]);

                    // Passing this as sender skips the write. Otherwise the font goes into both
                    // the current and the individual setting of the selected type, so it comes
                    // back when Individual is chosen later. General and types outside the switch
                    // store nothing.
                    if (a != this && fontTypeSelector.ListBox.GetSelectedText() != null
                        && GmsManager.Base.FontInformationTypeJeString.ContainsKey(fontTypeSelector.ListBox.GetSelectedText()))
                    {
                        fontInformationType = GmsManager.Base.FontInformationTypeJeString[fontTypeSelector.ListBox.GetSelectedText()];

                        switch (fontInformationType)
                        {
                            case GmsManager.FontInformationType.FirstPlaceComment:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontFirstPlaceComment = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Var:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolVariable = fontInformation;
                                break;
                            case GmsManager.FontInformationType.SymbolDescription:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetHeadKommentar = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Set:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolSet = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Ontext:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontOntextComment = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Dollar:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontDollar = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontDollar = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Par:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolParameter = fontInformation;
                                break;
                            case GmsManager.FontInformationType.SystemWords:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontReserved = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Elements:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElemente = fontInformation;
                                break;
                            case GmsManager.FontInformationType.ElementDescription:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElementKommentar = fontInformation;
                                break;
                            case GmsManager.FontInformationType.EOLComment:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontEOLComment = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Equ:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolEquation = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Quote:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontQuote = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontQuote = fontInformation;
                                break;
                            case GmsManager.FontInformationType.Macro:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolMacro = fontInformation;
                                break;
                            case GmsManager.FontInformationType.InlineComment:
                                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment = fontInformation;
                                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontInlineComment = fontInformation;
                                break;
                        }
                    }
                }

                // Scheme buttons skip CopyToIndividual, so the fixed Bright and Dark fonts are not
                // copied into the individual set.
                if (a != cbxColorSchemeBright && a != cbxColorSchemeDark && a != cbxColorSchemeIndividual)
                    CopyToIndividual();

                // ApplyFonts passes the settings to the editor fonts; the font type preview and
                // the editor are then redrawn to show them.
                EditorFonts.FontManager.ApplyFonts(GmsManager.BaseUni.SteuerungsDateiInformationen);

                if (fontTypeSelector != null)
                {
                    fontTypeSelector.UpdatePreview();
                    fontTypeSelector.ListBox.RefreshTimer.Enabled = true;
                }

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.RefreshEditor();
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 19001", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Makes the clicked family the only checked button in the font panel, stores its name as
        /// GMSFontName and passes it to the open document, the tool window lists and the font type
        /// preview. It returns at once when the font panel has no layout content.
        /// </summary>
        private void FontFamilyClick(object a, EventArgs b)
        {
            try
            {
                var fontLayout = (TableLayout)fontPanel.Content;
                if (fontLayout == null) return;

                foreach (var item in fontLayout.Controls)
                {
                    if (item.GetType() != typeof(RadioButton)) continue;
                    ((RadioButton)item).Checked = false;
                }

                ((RadioButton)a).Checked = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontName = ((RadioButton)a).Text;

                // Only the document of the selected tab is refreshed, and only when that tab's key
                // is present in Documents.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab() != null
                    && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Documents.ContainsKey(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab().Key))
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Documents[DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab().Key].View.RefreshFont();
                }

                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ToolWindows.Entries != null)
                {
                    // Tool window lists get the new family at 9 points with no style.
                    foreach (ToolWindowEntry entry in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ToolWindows.Entries.Values)
                        entry.Selector.ListBox.Font = EditorFonts.FontManager.CreateFont(FontStyle.None, 9f, GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontName);
                }

                // The preview's screen fonts are fetched again so its entries are drawn in the new
                // family before the list is invalidated.
                if (fontTypeSelector != null && fontTypeSelector.ListBox != null)
                {
                    ((FontListBox)fontTypeSelector.ListBox).GetSelectedFontInformation(out fontTypeSelector.ScreenFonts);
                    fontTypeSelector.ListBox.Invalidate();
                }
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error GmF1081", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Copies all 16 current category fonts into the individual set, each as a new struct from
        /// CopyFont, but only when the individual general background differs from the current one;
        /// when the two backgrounds are equal nothing is copied.
        /// </summary>
        private void CopyToIndividual()
        {
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral.BackgroundColor != GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor)
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontInlineComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontOntextComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontFirstPlaceComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontEOLComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElemente = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElementKommentar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetHeadKommentar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolSet = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolParameter = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolVariable = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolEquation = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolMacro = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontQuote = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontQuote);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontDollar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontDollar);
                GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontReserved = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved);
            }
        }

        /// <summary>
        /// Handles a click on a case button: it becomes the only checked case button, the scheme
        /// switches to Individual, and the matching LetterCase is stored for the selected font
        /// type. A sender other than the lower, upper and first upper buttons maps to DefaultCase.
        /// Types without a case setting store nothing, yet CopyToIndividual still runs.
        /// </summary>
        private void SetStateForActionInCasing(object a, EventArgs b)
        {
            GmsManager.LetterCase container;

            try
            {
                foreach (var item in ((TableLayout)casePanel.Content).Controls)
                {
                    if (item.GetType() != typeof(RadioButton)) continue;
                    ((RadioButton)item).Checked = false;
                }

                ((RadioButton)a).Checked = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = "Individual";

                cbxColorSchemeBright.Checked = false;
                cbxColorSchemeDark.Checked = false;
                // As in FontAttributesChanged, Click is detached while Individual is checked so
                // ColorSchemeClick does not reapply the scheme here.
                cbxColorSchemeIndividual.Click -= ColorSchemeClick;

                cbxColorSchemeIndividual.Checked = true;
                cbxColorSchemeIndividual.Click += ColorSchemeClick;

                if (a == cbxAllLowerCase)
                    container = GmsManager.LetterCase.LowerCase;

                else if (a == cbxAllUpperCase)
                    container = GmsManager.LetterCase.UpperCase;

                else if (a == cbxFirstLetterUpperCase)
                    container = GmsManager.LetterCase.FirstUpperCase;

                else
                    container = GmsManager.LetterCase.DefaultCase;

                // A sender of this skips the store, matching the guard in FontAttributesChanged.
                if (a != this && fontTypeSelector.ListBox.GetSelectedText() != null
                    && GmsManager.Base.FontInformationTypeJeString.ContainsKey(fontTypeSelector.ListBox.GetSelectedText()))
                {
                    switch (GmsManager.Base.FontInformationTypeJeString[fontTypeSelector.ListBox.GetSelectedText()])
                    {
                        case GmsManager.FontInformationType.SystemWords:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseReserved = container;
                            break;
                        case GmsManager.FontInformationType.Elements:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSetElemente = container;
                            break;
                        case GmsManager.FontInformationType.Set:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolSet = container;
                            break;
                        case GmsManager.FontInformationType.Par:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolParameter = container;
                            break;
                        case GmsManager.FontInformationType.Var:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolVariable = container;
                            break;
                        case GmsManager.FontInformationType.Equ:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolEquation = container;
                            break;
                        case GmsManager.FontInformationType.Macro:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolMacro = container;
                            break;
                        case GmsManager.FontInformationType.Dollar:
                            GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCaseDollar = container;
                            break;
                    }
                }

                CopyToIndividual();
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error GmF1082", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Builds the style column: a headline and Bold, Italic and Underline check boxes, each
        /// drawn in its own style and wired to FontAttributesChanged. Linux gets a table with one
        /// extra row and keeps its automatic size; other systems get a fixed size.
        /// </summary>
        private void CreateFontStylePanel(int a, Font b, int c)
        {
            int row;
            TableLayout styleLayout;

            fontStylePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            styleLayout = new TableLayout(1, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? 5 : 4);
            styleLayout.Spacing = new Size(0, 2);
            styleLayout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(styleLayout, 0, row++, c, "Font style", b);

            cbxBold = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(styleLayout, 0, row++, c, "Bold", "Bold", FontAttributesChanged);
            cbxBold.Font = Fonts.Monospace(8f, FontStyle.Bold, FontDecoration.None);
            cbxItalic = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(styleLayout, 0, row++, c, "Italic", "Italic", FontAttributesChanged);
            cbxItalic.Font = Fonts.Monospace(8f, FontStyle.Italic, FontDecoration.None);
            cbxUnderline = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(styleLayout, 0, row++, c, "Underline", "Underline", FontAttributesChanged);
            cbxUnderline.Font = Fonts.Monospace(8f, FontStyle.Underline, FontDecoration.Underline);

            GmsManager.ThreadingExtensions.AddControlSync(fontStylePanel, styleLayout);

            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                return;

            // Example: c 200, borderWidth 1, four rows, rowHeight 20 and spacing 2 give a width of
            // 204 and a height of 4 * 23 + 4 = 96, the 4 being top and bottom padding of 2.
            fontStylePanel.ClientSize = new Size(c + 1 + borderWidth * 3,
                styleLayout.Rows.Count * (rowHeight + 1 + styleLayout.Spacing.Height) + styleLayout.Padding.Vertical);
        }

        /// <summary>
        /// Creates a radio button joined to group, or leading a new group when group is null, adds
        /// it at column 0 of the given row and attaches handler to Click. It starts checked only
        /// when text equals GMSFontName; the scheme and case buttons are checked by their own code
        /// afterwards.
        /// </summary>
        private RadioButton AddRadioButton(RadioButton group, string text, TableLayout layout, int column, int row, int width, Font font, EventHandler<EventArgs> handler)
        {
            var radioButton = group == null ? new RadioButton() : new RadioButton(group);

            radioButton.Font = font;
            radioButton.Checked = GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontName == text;
            radioButton.Width = width;
            radioButton.Text = text;
            // The height follows the screen factor: 18 at factor 1 and 27 at factor 1.5.
            radioButton.Height = (int)(18f * Fonts.ScreenResolutionFactor);
            layout.Add(radioButton, 0, row);
            radioButton.Click += handler;

            return radioButton;
        }

        /// <summary>
        /// Adds a button for fontName only when an installed family has exactly that name; the
        /// first button added becomes the group, handed back through the ref parameter, and later
        /// buttons join it.
        /// </summary>
        private void AddFontRadioButton(ref RadioButton group, string fontName, TableLayout layout, int column, int row, int width)
        {
            RadioButton radioButton;

            foreach (FontFamily family in Fonts.AvailableFontFamilies)
            {
                if (family.Name != fontName)
                    continue;

                radioButton = AddRadioButton(group, fontName, layout, column, row, width, new Font(fontName, 9f, FontStyle.None, FontDecoration.None), FontFamilyClick);

                if (group == null)
                    group = radioButton;
            }
        }

        /// <summary>
        /// Builds the case column: a headline and four grouped buttons for default, lower, upper
        /// and first upper case, all handled by SetStateForActionInCasing. Their checked state is
        /// set by SetStateGMSCaseState after the build.
        /// </summary>
        private void CreateCasePanel(int a, Font b, int c)
        {
            int row;
            TableLayout caseLayout;

            casePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            caseLayout = new TableLayout(1, 5);
            caseLayout.Spacing = new Size(0, 2);
            caseLayout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(caseLayout, 0, row++, c, "Case (Auto complete)", b);

            cbxDefaultCase = AddRadioButton(null, "Default", caseLayout, 0, row++, c, Fonts.Monospace(8f, FontStyle.None, FontDecoration.None), SetStateForActionInCasing);
            cbxAllLowerCase = AddRadioButton(cbxDefaultCase, "All lower case", caseLayout, 0, row++, c, Fonts.Monospace(8f, FontStyle.None, FontDecoration.None), SetStateForActionInCasing);
            cbxAllUpperCase = AddRadioButton(cbxDefaultCase, "All upper case", caseLayout, 0, row++, c, Fonts.Monospace(8f, FontStyle.None, FontDecoration.None), SetStateForActionInCasing);
            cbxFirstLetterUpperCase = AddRadioButton(cbxDefaultCase, "First upper case", caseLayout, 0, row++, c, Fonts.Monospace(8f, FontStyle.None, FontDecoration.None), SetStateForActionInCasing);

            GmsManager.ThreadingExtensions.AddControlSync(casePanel, caseLayout);
        }

        /// <summary>
        /// Builds the font family column with one button per installed family from a fixed list for
        /// the current platform. If the stored font name matched none of them, the first button is
        /// clicked so a family is chosen. Outside Linux the panel is sized from the sum of its
        /// controls' heights.
        /// </summary>
        private void CreateFontPanel(int a, Font b, int c)
        {
            int row, index, firstRadioIndex, panelHeight;
            bool anyChecked;
            RadioButton group;
            TableLayout fontLayout;

            fontPanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            fontLayout = new TableLayout(1, 16);
            fontLayout.Spacing = new Size(0, 2);
            fontLayout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(fontLayout, 0, row++, c, "Font", b);

            group = null;

            switch (GmsManager.Base.FileSystem)
            {
                case GmsManager.FileSystemEnum.Windows:
                    // The row counter advances even when a family is not installed, so missing
                    // families leave empty rows in the 16-row table.
                    AddFontRadioButton(ref group, "Courier New", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Consolas", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Lucida Console", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Lucida Sans Typewriter", fontLayout, 0, row++, c);
                    break;

                case GmsManager.FileSystemEnum.Linux:
                    AddFontRadioButton(ref group, "DejaVu Sans Mono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Tlwg Mono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Liberation Mono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Courier 10 Pitch", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Nimbus Mono L", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Tlwg Typo", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "FreeMono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Ubuntu Mono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Monospace", fontLayout, 0, row++, c);
                    break;

                case GmsManager.FileSystemEnum.OS:
                    AddFontRadioButton(ref group, "Menlo", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Andale Mono", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Courier New", fontLayout, 0, row++, c);
                    AddFontRadioButton(ref group, "Courier", fontLayout, 0, row++, c);
                    break;
            }

            anyChecked = false;
            index = 0;
            firstRadioIndex = -1;

            // Finds whether any font button is checked and the control index of the first one.
            foreach (var control in fontLayout.Controls)
            {
                if (control.GetType() == typeof(RadioButton))
                {
                    if (((RadioButton)control).Checked)
                        anyChecked = true;

                    if (firstRadioIndex == -1)
                        firstRadioIndex = index;
                }

                index++;
            }

            // PerformClick runs FontFamilyClick through the Click handler attached in
            // AddRadioButton.
            if (!anyChecked && firstRadioIndex > -1)
                ((RadioButton)fontLayout.Controls.ElementAt(firstRadioIndex)).PerformClick();

            GmsManager.ThreadingExtensions.AddControlSync(fontPanel, fontLayout);

            panelHeight = 0;

            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                return;

            foreach (var control in fontLayout.Controls)
                panelHeight += control.Height;

            // Example: controls adding up to 120 with a 16-pixel headline font give a height of
            // 120 + 8 + 4 = 132 and a width of c + 1 + 3 * borderWidth.
            fontPanel.Size = new Size(c + 1 + borderWidth * 3, panelHeight + (int)(b.Height * 0.5) + fontLayout.Padding.Vertical);
        }

        /// <summary>
        /// Returns a new struct with the same style and colors, so the current and individual sets
        /// each hold their own value.
        /// </summary>
        private GmsManager.GMSFontInformationenStruct CopyFont(GmsManager.GMSFontInformationenStruct a)
        {
            return new GmsManager.GMSFontInformationenStruct(a.fontStyle, a.ForegroundColor, a.BackgroundColor);
        }

        /// <summary>
        /// Applies the scheme named in GMSColorScheme to the settings and the editor. A radio
        /// button sender becomes the only checked one and its Text becomes the scheme name. Bright
        /// and Dark set fixed fonts for all 16 categories and the editor colors; Individual copies
        /// the individual set into the current one. Then margins, tabs, tool windows, search and
        /// output views are recolored and the page handlers run again with the same sender.
        /// </summary>
        internal void ColorSchemeClick(object a, EventArgs b)
        {
            try
            {
                if (a.GetType() == typeof(RadioButton))
                {
                    var formattingmodeTableLayout = (TableLayout)colorSchemePanel.Content;

                    foreach (var item in colorSchemePanel.Controls)
                    {
                        if (item.GetType() != typeof(RadioButton)) continue;
                        ((RadioButton)item).Checked = false;
                    }

                    ((RadioButton)a).Checked = true;
                    GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = ((RadioButton)a).Text;
                }

                // Without an editor or paint color table nothing is applied; the timer is enabled
                // and the method returns.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor == null || EditorPaint.PaintColorBase.ColorTable == null)
                {
                    tmrApplyColorScheme.Enabled = true;
                    return;
                }

                tmrApplyColorScheme.Enabled = false;

                switch (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme)
                {
                    case "Bright":
                        // Bright: white background with black general text, and each category has
                        // its own style and colors.
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.Black, Colors.LightGreen);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.ForestGreen, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.DarkViolet, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.RoyalBlue, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold | FontStyle.Italic, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontQuote = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.DarkRed, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontDollar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.MediumBlue, Colors.White);

                        if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor == null)
                            break;

                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.Background] = Colors.White;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor = Colors.White;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor = Colors.Black;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.HighlightColor = SystemColors.ControlLightSelected;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.HighlightColor = SystemColors.ControlLightSelected;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.HighlightColor = SystemColors.ControlLightSelected;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.PanelColor = Colors.LightGray;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.PanelColor = Colors.LightGray;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.PanelColor = Colors.LightGray;
                        // The inactive selection color is derived from the selection color set on
                        // the line before, so these two assignments must stay in this order.
                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.CurrentLine] = GmsManager.PaintLight.FromArgb(60, Colors.LightSalmon);
                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.Selection] = GmsManager.PaintLight.FromArgb(80, Colors.Orange);
                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.SelectionInactive] = GmsManager.PaintLight.FromArgb(80, GmsManager.PaintLight.LightLight(EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.Selection]));
                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.BracketHighlight] = GmsManager.PaintLight.FromArgb(25, Colors.CornflowerBlue);
                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.SearchHighlight] = GmsManager.PaintLight.FromArgb(100, Colors.OrangeRed);
                        break;

                    case "Dark":
                        // Dark uses a black background with light text; its highlight colors come
                        // from ApplyDarkColors.
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.Black, Colors.LightGreen);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.LightGray, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.LightGray, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment = new GmsManager.GMSFontInformationenStruct(FontStyle.Italic, Colors.LightGray, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.LightGreen, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.MediumVioletRed, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.LightCoral, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold | FontStyle.Italic, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontQuote = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.OrangeRed, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontDollar = new GmsManager.GMSFontInformationenStruct(FontStyle.None, Colors.White, Colors.Black);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved = new GmsManager.GMSFontInformationenStruct(FontStyle.Bold, Colors.Aqua, Colors.Black);

                        if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor == null)
                            break;

                        EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.Background] = Colors.Black;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor = Colors.Black;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor = Colors.White;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.HighlightColor = SystemColors.ControlLightSelectedDark;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.HighlightColor = SystemColors.ControlLightSelectedDark;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.HighlightColor = SystemColors.ControlLightSelectedDark;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.PanelColor = Colors.DarkGray;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.PanelColor = Colors.DarkGray;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.PanelColor = Colors.DarkGray;
                        EditorPaint.PaintColorBase.ApplyDarkColors();
                        break;

                    case "Individual":
                        // Individual restores the current fonts from the individual set and takes
                        // the frame and editor colors from the individual general font.
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontInlineComment);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontOntextComment);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontFirstPlaceComment);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontEOLComment);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElemente);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElementKommentar);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSetHeadKommentar);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolSet);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolParameter);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolVariable);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolEquation);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolMacro);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontQuote = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontQuote);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontDollar = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontDollar);
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved = CopyFont(GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontReserved);

                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Frame.ContentBase.BackgroundColor = GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral.BackgroundColor;

                        if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor != null)
                        {
                            EditorPaint.PaintColorBase.ColorTable[EditorPaint.PaintColorBase.ColorSlot.Background] = GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral.BackgroundColor;
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor = GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral.BackgroundColor;
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor = GmsManager.BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral.ForegroundColor;
                        }
                        break;
                }

                // The margins take the editor back and fore colors that the scheme branch just
                // set, and their update timers are enabled so they repaint.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor != null)
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.OutputArea.Margin.Bar.MarginBackColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.OutputArea.Margin.Bar.MarginForeColors = new Color[] { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor };
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.OutputArea.Margin.Bar.UpdateTimer.Enabled = true;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.MarginBackColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.MarginForeColors = new Color[] { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor };
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.LineNumberMargin.Bar.UpdateTimer.Enabled = true;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.MarginBackColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.MarkerMargin.UpdateTimer.Enabled = true;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.MarginBackColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.MarginForeColors = new Color[] { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor };
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.FoldingMargin.UpdateTimer.Enabled = true;

                    // Fonts are applied and LeftRightBackFont is rebuilt from the editor's fore
                    // and back colors.
                    EditorFonts.FontManager.ApplyFonts(GmsManager.BaseUni.SteuerungsDateiInformationen);
                    EditorFonts.FontManager.LeftRightBackFont = new GmsManager.GMSFontInformationenStruct(FontStyle.None, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.ForeColor, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor);

                    foreach (EditorTabs.DocumentTab tab in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Documents.Values)
                    {
                        if (tab.HeaderLabel == null)
                            continue;

                        // Tab headers have two looks only: a white general background gives white
                        // headers with black text, any other background black headers with white
                        // text.
                        if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Colors.White)
                        {
                            tab.HeaderLabel.BackgroundColor = Colors.White;
                            tab.HeaderLabel.TextColor = Colors.Black;
                        }

                        else
                        {
                            tab.HeaderLabel.BackgroundColor = Colors.Black;
                            tab.HeaderLabel.TextColor = Colors.White;
                        }
                    }

                    // Only the view of the selected document is redrawn, and only when its key is
                    // present in Documents.
                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab() != null
                        && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Documents.ContainsKey(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab().Key))
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Documents[DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.TabControl.GetSelectedTab().Key].View.RedrawTimer.Enabled = true;
                    }

                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ToolWindows.Entries != null)
                    {
                        // Errors while updating tool windows are ignored so the rest of the scheme
                        // still applies.
                        try
                        {
                            foreach (ToolWindowEntry entry in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ToolWindows.Entries.Values)
                            {
                                entry.Selector.ListBox.Font = EditorFonts.FontManager.CreateFont(FontStyle.None, 9f, GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontName);
                                entry.Selector.ListBox.RefreshTimer.Enabled = true;
                            }
                        }

                        catch (Exception) { }
                    }

                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Search.RefreshTimer.Enabled = true;

                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Search.ResultView != null)
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Search.ResultView.RefreshTimer.Enabled = true;
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.Search.ResultView.BackgroundPanel.BackgroundColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                    }

                    // Errors in the output views are ignored for the same reason.
                    try
                    {
                        foreach (OutputViews.OutputView view in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.OutputArea.Views.Values)
                        {
                            view.GetSelectors().Left.ListBox.BackgroundColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                            view.GetSelectors().Left.ListBox.RefreshTimer.Enabled = true;
                            view.GetSelectors().Right.ListBox.BackgroundColor = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Editor.TextArea.BackColor;
                            view.GetSelectors().Right.ListBox.RefreshTimer.Enabled = true;
                        }
                    }

                    catch (Exception) { }

                    // Running both handlers with the scheme button as sender stores the scheme
                    // name without CopyToIndividual and reloads the panels;
                    // FontTypeSelectionChanged returns early when the selected type is unchanged.
                    FontAttributesChanged(a, null);
                    FontTypeSelectionChanged(a, null);
                }
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error GmF1083", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Builds the scheme column with Bright, Dark and Individual buttons, checks the one
        /// matching GMSColorScheme and applies it at once through ColorSchemeClick. A stored name
        /// other than Bright or Dark is treated as Individual.
        /// </summary>
        private void CreateColorSchemePanel(int a, Font b, int c)
        {
            int row;
            TableLayout schemeLayout;
            AppShell.TextLabel headline;
            string colorScheme;

            colorSchemePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
            row = 0;
            schemeLayout = new TableLayout(1, 5);
            schemeLayout.Spacing = new Size(0, 2);
            schemeLayout.Padding = new Padding(2, 2);
            headline = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(schemeLayout, 0, row++, c, "Color scheme", b);

            cbxColorSchemeBright = AddRadioButton(null, "Bright", schemeLayout, 0, row++, c, new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None), ColorSchemeClick);
            cbxColorSchemeDark = AddRadioButton(cbxColorSchemeBright, "Dark", schemeLayout, 0, row++, c, new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None), ColorSchemeClick);
            cbxColorSchemeIndividual = AddRadioButton(cbxColorSchemeBright, "Individual", schemeLayout, 0, row++, c, new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None), ColorSchemeClick);

            colorScheme = GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme;

            if (colorScheme == "Bright")
            {
                cbxColorSchemeBright.Checked = true;
                ColorSchemeClick(cbxColorSchemeBright, null);
            }

            else if (colorScheme == "Dark")
            {
                cbxColorSchemeDark.Checked = true;
                ColorSchemeClick(cbxColorSchemeDark, null);
            }

            else
            {
                cbxColorSchemeIndividual.Checked = true;
                ColorSchemeClick(cbxColorSchemeIndividual, null);
            }

            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
            {
                // Height is the headline, one radio font height for each button row (5 rows minus
                // 2 leaves 3), 1.5 headline font heights and the padding. Example: headline 20,
                // radio font 15 and headline font 16 give 20 + 45 + 24 + 4 = 93.
                colorSchemePanel.Size = new Size(c + 1 + borderWidth * 3,
                    headline.Height + (schemeLayout.Rows.Count - 2) * cbxColorSchemeBright.Font.Height + (int)(b.Height * 1.5) + schemeLayout.Padding.Vertical);
            }

            // The timer is enabled after each build, whatever ColorSchemeClick did above.
            tmrApplyColorScheme.Enabled = true;
            GmsManager.ThreadingExtensions.AddControlSync(colorSchemePanel, schemeLayout);
        }

        /// <summary>
        /// Keeps the panel heights in step with the layout size; errors are logged and resizing
        /// goes on.
        /// </summary>
        private void FormattingLayout_SizeChanged(object a, EventArgs b)
        {
            try
            {
                NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE();
            }

            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error GmF1084", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Builds the whole page: a six-column layout, then the font type, color scheme and font
        /// panels in columns 0 to 2, and selects the first font type. The font type column is built
        /// first because the color selectors read its panel and selector. The finished layout is
        /// then added to the container.
        /// </summary>
        internal void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
        {
            int column;
            SizeF size;

            // The Graphics over the bitmap serves to measure the headline text and is disposed at
            // the end of the block.
            using (var graphics = new Graphics(new Bitmap(400, 50, PixelFormat.Format32bppRgba)))
            {
                headlineFont = new Font(GmsManager.Base.StandardFontName, 10f, FontStyle.Bold, FontDecoration.None);

                size = graphics.MeasureString(fontTypeHeadline, headlineFont);
                maxLenghtFormatting = (int)size.Width + 20;
                maxLenghtFormatting = 200;

                column = 0;
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(6, 1);
                // Column 5 scales, so it takes the width the other columns leave.
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(5, true);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
                // Each resize recalculates the panel heights through
                // NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE.
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SizeChanged += FormattingLayout_SizeChanged;
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
                KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);

                CreateFontTypeSelector(column++, headlineFont, maxLenghtFormatting);
                CreateColorSchemePanel(column++, headlineFont, maxLenghtFormatting);
                CreateFontPanel(column, headlineFont, maxLenghtFormatting);

                // Selecting the first entry gives the other columns a starting font type.
                fontTypeSelector.ListBox.SelectIndex(0);
            }

            // The layout is attached to the container only after all its columns are built.
            GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
        }
    }
}
