/*
 * Builds the copy options toolbox and keeps its controls in step with the copy settings in
 * GmsManager.BaseUni.SteuerungsDateiInformationen. OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH measures
 * title text to size the panels and creates the outer layout. It fills panel 0 with value copy
 * options and panel 1 with element name copy options, each control created with its event handler
 * already attached. The radio handlers store an enum value picked by the clicked control's ID and
 * then leave only the clicked radio checked, while the check box handlers copy their checked state
 * straight into the settings. Dispose(true) detaches these handlers again, and ShowInOptionsTab
 * puts the built toolbox panel into the options tab.
 */
using System;
namespace GmsManagerPrepare
{
/// <summary>
/// Zuständig für die Kopier-Optionen-Toolbox
/// </summary>
internal class CopyOptionsToolbox : OptionToolboxes.OptionToolbox
{
/// <summary>
/// Optionen-Panel der Form für die Toolbox unter Optionen
/// </summary>
Eto.Forms.Panel optionsPanel;
/// <summary>
/// RadioButton zum Kopieren der Werte mit Kopfzeilen
/// </summary>
Eto.Forms.RadioButton copyWithHeadersRadio;
/// <summary>
/// RadioButton zum Kopieren der Werte ohne Kopfzeilen
/// </summary>
Eto.Forms.RadioButton copyWithoutHeadersRadio;
/// <summary>
/// Weiterer RadioButton der Kopfzeilen-Optionen
/// </summary>
Eto.Forms.RadioButton extraHeaderRadio;
/// <summary>
/// CheckBox zum Kopieren inklusive Spaltenvergleich
/// </summary>
Eto.Forms.CheckBox copyCompareCheckBox;
/// <summary>
/// Das Combobox Array für die Toolbox im Optionen-Tab
/// </summary>
Eto.Forms.ComboBox[] optionComboBoxes;
/// <summary>
/// RadioButton zum Umstellen auf CopyPasteSpaceStattTabOhnePunkt
/// </summary>
internal Eto.Forms.RadioButton spaceWithoutPointRadio;
/// <summary>
/// RadioButton zum Umstellen auf CopyPasteSpaceStattTabMitPunkt
/// </summary>
internal Eto.Forms.RadioButton spaceWithPointRadio;
/// <summary>
/// RadioButton zum Umstellen auf CopyPasteNurTab
/// </summary>
internal Eto.Forms.RadioButton tabOnlyRadio;
/// <summary>
/// CheckBox zum Kopieren der Spalten- und Zeilennamen in Anführungszeichen
/// </summary>
internal Eto.Forms.CheckBox quotedNamesCheckBox;
/// <summary>
/// Tab, in dem das Optionen-Panel angezeigt wird.
/// </summary>
internal TabStrips.TabStrip.StripTab optionsTab;
private System.Collections.Generic.Dictionary<string, int> isolatedFontSizes;
/// <summary>
/// Merker, ob die Ereignisbehandlungen bereits freigegeben wurden.
/// </summary>
private bool disposed;
private bool fontSizeComboChanged;
private bool fontSizeComboChangedByCode;
internal bool fontSizesCalculated;
private bool[] syntaxHighlightFlags;
private int fontSliderManualValue;
private int savedFontSliderValue;
private string lastOptionsTabName;
/// <summary>
/// Der Destruktor der Form. Gibt keine verwalteten Objekte frei.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
~CopyOptionsToolbox()
{
    // The finalizer passes false, so the handler removal below does not run here; the controls
    // may already be finalized.
    Dispose(false);
}
/// <summary>
/// Aufräumen für die Optionen-Toolbox Form.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Dispose()
{
    // Runs the cleanup with handler removal, then GC.SuppressFinalize stops the finalizer from
    // running later for an object that is already cleaned up.
    Dispose(true);
    GC.SuppressFinalize(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void Dispose(bool disposing)
{
    // Any second or later call returns here, so handlers are detached at most once.
    if (disposed)
    {
        return;
    }
    if (disposing)
    {
        // Each field is null if its creation method never ran. Removing with a new delegate
        // instance still works because delegates compare equal when their target and method match.
        if (copyWithHeadersRadio != null)
        {
            copyWithHeadersRadio.Click -= new System.EventHandler<System.EventArgs>(HeaderOption_Click);
        }
        if (copyWithoutHeadersRadio != null)
        {
            copyWithoutHeadersRadio.Click -= new System.EventHandler<System.EventArgs>(HeaderOption_Click);
        }
        if (extraHeaderRadio != null)
        {
            extraHeaderRadio.Click -= new System.EventHandler<System.EventArgs>(HeaderOption_Click);
        }
        if (copyCompareCheckBox != null)
        {
            copyCompareCheckBox.CheckedChanged -= new System.EventHandler<System.EventArgs>(CopyCompare_CheckedChanged);
        }
        if (quotedNamesCheckBox != null)
        {
            quotedNamesCheckBox.CheckedChanged -= new System.EventHandler<System.EventArgs>(QuotedNames_CheckedChanged);
        }
        if (spaceWithoutPointRadio != null)
        {
            spaceWithoutPointRadio.Click -= new System.EventHandler<System.EventArgs>(TabSpaceOption_Click);
        }
        if (spaceWithPointRadio != null)
        {
            spaceWithPointRadio.Click -= new System.EventHandler<System.EventArgs>(TabSpaceOption_Click);
        }
        if (tabOnlyRadio != null)
        {
            tabOnlyRadio.Click -= new System.EventHandler<System.EventArgs>(TabSpaceOption_Click);
        }
    }
    // Set on the finalizer path as well, so the object counts as disposed either way.
    disposed = true;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void QuotedNames_CheckedChanged(object sender, System.EventArgs e)
{
    try
    {
        // Eto's CheckBox.Checked is a nullable bool, and the comparison with true stores false for
        // the indeterminate (null) state. Exceptions are dropped silently here, while the radio
        // handlers log them.
        GmsManager.BaseUni.SteuerungsDateiInformationen.GDXCopyPasteQuotesUmNamenTrue = quotedNamesCheckBox.Checked == true;
    }
    catch (Exception)
    {
    }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void TabSpaceOption_Click(object sender, System.EventArgs e)
{
    try
    {
        // spaceWithPointRadio is the last of the three radios created in
        // CreateElementNameCopyOptions, so once it is set the other two are set too and the
        // unchecking below does not meet a null field.
        if (spaceWithPointRadio == null)
        {
            return;
        }
        // The cast assumes the sender is a radio button, and this handler is attached only to the
        // three tab and space radios.
        Eto.Forms.RadioButton radio = (Eto.Forms.RadioButton)sender;
        string id = radio.ID;
        // The control ID picks the setting. An ID that matches none of the three leaves the
        // setting unchanged, but the radios are still reset below.
        if (id == "CopyPasteNurTab")
        {
            GmsManager.BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.NurTab;
        }
        else if (id == "CopyPasteSpaceStattTabOhnePunkt")
        {
            GmsManager.BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceOhnePunkt;
        }
        else if (id == "CopyPasteSpaceStattTabMitPunkt")
        {
            GmsManager.BaseUni.SteuerungsDateiInformationen.TabSpaceMitOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
        }
        // All three are cleared before the sender is checked. For example, a click on
        // spaceWithPointRadio (ID CopyPasteSpaceStattTabMitPunkt) stores SpaceMitPunkt and leaves
        // only that radio checked.
        tabOnlyRadio.Checked = false;
        spaceWithoutPointRadio.Checked = false;
        spaceWithPointRadio.Checked = false;
        radio.Checked = true;
    }
    catch (Exception ex)
    {
        // Failures are logged under the code "Error 11201", the same code that HeaderOption_Click
        // uses.
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11201", GmsManager.Severity.Normal, true);
    }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void HeaderOption_Click(object sender, System.EventArgs e)
{
    try
    {
        // copyWithoutHeadersRadio is created after copyWithHeadersRadio, so this check also covers
        // the first radio before the unchecking below.
        if (copyWithoutHeadersRadio == null)
        {
            return;
        }
        Eto.Forms.RadioButton radio = (Eto.Forms.RadioButton)sender;
        string id = radio.ID;
        // Only the two header IDs change GdxCopyHeaders. For any other ID the stored value stays
        // as it was.
        if (id == "CopyWithHeaders")
        {
            GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = GmsManager.CopyHeaderEnum.CopyWithHeaders;
        }
        else if (id == "CopyWithOutHeaders")
        {
            GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = GmsManager.CopyHeaderEnum.CopyWithoutHeaders;
        }
        // Only these two fields are cleared before the sender is checked, so clicking "Copy values
        // without headers" stores CopyWithoutHeaders and unchecks the with-headers radio.
        copyWithHeadersRadio.Checked = false;
        copyWithoutHeadersRadio.Checked = false;
        radio.Checked = true;
    }
    catch (Exception ex)
    {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11201", GmsManager.Severity.Normal, true);
    }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CopyCompare_CheckedChanged(object sender, System.EventArgs e)
{
    try
    {
        // The nullable Checked value maps null to false, the same way QuotedNames_CheckedChanged
        // does.
        GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = copyCompareCheckBox.Checked == true;
    }
    catch (Exception)
    {
    }
}

/// <summary>
/// Der Tabcontent für den ersten Options-Tab
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal void CreateValueCopyOptions(int panelIndex, Eto.Drawing.Font titleFont, int width, string title)
{
    // The target panel is fetched by its index, and OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH passes 0
    // here.
    Eto.Forms.Panel panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(panelIndex);
    Eto.Forms.TableLayout layout = new Eto.Forms.TableLayout(1, 5);
    layout.Spacing = new Eto.Drawing.Size(0, 2);
    layout.Padding = new Eto.Drawing.Padding(2, 2);
    int row = 0;
    // row++ is a post-increment, so the title goes into row 0, the two radios into rows 1 and 2,
    // and the check box into row 3.
    DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, width, title, titleFont);
    copyWithHeadersRadio = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(null, layout, 0, row++, width, "CopyWithHeaders", "Copy values with headers", new System.EventHandler<System.EventArgs>(HeaderOption_Click));
    // The settings object is read fresh for each check. A radio is set to checked only when the
    // stored value matches and is never set to false here.
    if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders == GmsManager.CopyHeaderEnum.CopyWithHeaders)
    {
        copyWithHeadersRadio.Checked = true;
    }
    copyWithoutHeadersRadio = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(copyWithHeadersRadio, layout, 0, row++, width, "CopyWithOutHeaders", "Copy values without headers", new System.EventHandler<System.EventArgs>(HeaderOption_Click));
    if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders == GmsManager.CopyHeaderEnum.CopyWithoutHeaders)
    {
        copyWithoutHeadersRadio.Checked = true;
    }
    copyCompareCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 0, row++, width, "CopyCompare", "Copy including column comparison", new System.EventHandler<System.EventArgs>(CopyCompare_CheckedChanged));
    // Unlike the radios, the check box is always assigned, so a false setting clears it.
    copyCompareCheckBox.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyCompareValuesTrue;
    // The layout is attached to the panel only after all its rows are filled.
    GmsManager.ThreadingExtensions.AddControlSync(panel, layout);
}

/// <summary>
/// Der Tabcontent für den zweiten Options-Tab
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal void CreateElementNameCopyOptions(int panelIndex, Eto.Drawing.Font titleFont, int width, string title)
{
    Eto.Forms.Panel panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(panelIndex);
    int row = 0;
    Eto.Forms.TableLayout layout = new Eto.Forms.TableLayout(1, 6);
    layout.Spacing = new Eto.Drawing.Size(0, 2);
    layout.Padding = new Eto.Drawing.Padding(2, 2);
    // Rows follow the same post-increment pattern: title in row 0, the three radios in rows 1 to
    // 3, and the quotes check box in row 4.
    DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, width, title, titleFont);
    tabOnlyRadio = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(null, layout, 0, row++, width, "CopyPasteNurTab", "Copy table using tabs between element names and values", new System.EventHandler<System.EventArgs>(TabSpaceOption_Click));
    // Only the radio that matches the stored setting starts checked.
    tabOnlyRadio.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().TabSpaceMitOhnePunkt == GmsManager.TabSpaceMitOhnePunktEnum.NurTab;
    spaceWithoutPointRadio = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(tabOnlyRadio, layout, 0, row++, width, "CopyPasteSpaceStattTabOhnePunkt", "Copy table using empty spaces instead of tabs", new System.EventHandler<System.EventArgs>(TabSpaceOption_Click));
    spaceWithoutPointRadio.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().TabSpaceMitOhnePunkt == GmsManager.TabSpaceMitOhnePunktEnum.SpaceOhnePunkt;
    spaceWithPointRadio = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(tabOnlyRadio, layout, 0, row++, width, "CopyPasteSpaceStattTabMitPunkt", "Copy in BRATEZA table style", new System.EventHandler<System.EventArgs>(TabSpaceOption_Click));
    spaceWithPointRadio.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().TabSpaceMitOhnePunkt == GmsManager.TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
    quotedNamesCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 0, row++, width, "CopyPasteQuotes", "Copy column and row names in quotes", new System.EventHandler<System.EventArgs>(QuotedNames_CheckedChanged));
    quotedNamesCheckBox.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GDXCopyPasteQuotesUmNamenTrue;
    GmsManager.ThreadingExtensions.AddControlSync(panel, layout);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
{
    // The Graphics object draws on an off-screen 400 by 50 bitmap and is used here only to call
    // MeasureString, and the using block disposes it when the method leaves the block.
    using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 50, Eto.Drawing.PixelFormat.Format24bppRgb)))
    {
        Eto.Drawing.Font titleFont = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 10f, Eto.Drawing.FontStyle.Bold, Eto.Drawing.FontDecoration.None);
        string measureText = "Copy Regarding Selected Compare Options";
        Eto.Drawing.SizeF textSize = graphics.MeasureString(measureText, titleFont);
        // The measured width is cut down to a whole number by the int cast and becomes the row
        // width for the first panel.
        int width = (int)textSize.Width;
        int panelIndex = 0;
        // The outer layout has three columns in one row, a dark background, and 5 pixels of
        // horizontal spacing and padding between and around the panels.
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new Eto.Forms.TableLayout(3, 1);
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = Eto.Drawing.SystemColors.ControlDarkDark;
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Eto.Drawing.Size(5, 0);
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Eto.Drawing.Padding(5, 0);
        // panelIndex++ passes 0 to this call and leaves 1 for the element name panel.
        CreateValueCopyOptions(panelIndex++, titleFont, width, "Copy Options for values");
        // The second width comes from a longer string, so the element name panel's rows are wider
        // than the value panel's.
        measureText = "Copy table using empty spaces instead of tabs and points between element names";
        textSize = graphics.MeasureString(measureText, titleFont);
        width = (int)textSize.Width;
        CreateElementNameCopyOptions(panelIndex, titleFont, width, "Copy Options for element names");
    }
    // The outer layout is attached to the toolbox panel only after both panels are built, and
    // ShowInOptionsTab later shows that same panel.
    GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ShowInOptionsTab()
{
    // The same toolbox panel built in OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH becomes the tab content, so it should
    // be created first.
    optionsTab.Content = EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
}
}
}
