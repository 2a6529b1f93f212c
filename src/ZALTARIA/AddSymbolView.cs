/*
 * Shows a form inside a host panel of a GdxPage for entering a new symbol (name, description,
 * type, dimension and one domain per dimension), and on Add runs three GdxLibraryCalls steps whose
 * error messages refer to saving the symbol to the gdx file. The constructor builds every control
 * through the Create helpers, sets the parent's flag to true and hooks the dimension and size
 * handlers. Changing the dimension shows exactly that many domain rows. Add checks the name, runs
 * the library steps in a fixed order, then reloads the page's symbol data, stores it back into the
 * parent, selects the new name and clears the flag. Cancel only removes the form and clears the
 * flag.
 */
using System;
using GmsManager;
using Eto.Forms;
using AppShell;
using Eto.Drawing;
namespace ZALTARIA
{

    /// <summary>
    /// Keeps the controls built by the constructor so the event handlers can read them later; the
    /// disposed flag only keeps Dispose from unhooking the handlers twice.
    /// </summary>
    internal class AddSymbolView : IDisposable
    {

        /// <summary>
        /// Taken from parentView in the constructor and passed on to the split panel, every
        /// CreatePanel call, GdxLibraryCalls and GdxSymbolData.
        /// </summary>
        private MainForm owner;

        private GdxPage parentView;

        private Eto.Forms.Panel hostPanel;

        internal Eto.Forms.TableLayout layout;

        private Eto.Forms.TableLayout domainLayout;

        private SplitContainerPanel symbolPanel;

        internal TextLabel titleLabel;

        /// <summary>
        /// Holds 20 entries, one per nonzero dimension; index i labels the domain for dimension i +
        /// 1.
        /// </summary>
        private TextLabel[] domainLabels;

        private Eto.Forms.DropDown dimensionDropDown;

        private Eto.Forms.DropDown typeDropDown;

        /// <summary>
        /// Parallel to domainLabels. Entry 0 also serves as the list of existing set and alias
        /// names for the duplicate-name check in AddButtonClick.
        /// </summary>
        private Eto.Forms.DropDown[] domainDropDowns;

        private Eto.Forms.TextBox nameTextBox;

        private Eto.Forms.TextBox descriptionTextBox;

        private Eto.Forms.Button addButton;

        private Eto.Forms.Button cancelButton;

        private bool disposed;

        /// <summary>
        /// Set to 16 by the static constructor, so one row pitch (ControlHeight + RowSpacing) is
        /// 18.
        /// </summary>
        internal static int ControlHeight;

        internal static int RowSpacing;

        internal static int ColumnSpacing;

        /// <summary>
        /// Builds the form in hostPanel: the title above a split panel with name, description,
        /// type, dimension and the buttons on the left, the domain rows on the right. The view
        /// counts as adding a symbol until Add or Cancel.
        /// </summary>
        internal AddSymbolView(GdxPage parentView, Eto.Forms.Panel hostPanel)
        {
            this.parentView = parentView;
            this.hostPanel = hostPanel;
            owner = parentView.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            var font = new Eto.Drawing.Font(Base.StandardFontName, 8);
            // Tracks the vertical position of the left-hand fields: name at 2, description at 20,
            // type at 38, dimension at 56, and 74 is left for the buttons.
            var top = RowSpacing;
            titleLabel = CreateLabel(hostPanel, 0, 0, 400, ControlHeight + RowSpacing, "Add Symbol", font);
            symbolPanel = new SplitContainerPanel(owner);
            nameTextBox = CreateTextBox(top, 0, 200);
            descriptionTextBox = CreateTextBox(top += ControlHeight + RowSpacing, 0, 200);
            top += ControlHeight + RowSpacing;
            typeDropDown = CreateDropDown(ref top, 0, 200);
            // The order is the type number the file stores, 0 set to 4 alias.
            foreach (var type in new[] { "Set", "Parameter", "Variable", "Equation", "Alias" })
            {
                typeDropDown.Items.Add(type);
            }

            typeDropDown.SelectedIndex = 0;
            dimensionDropDown = CreateDropDown(ref top, 0, 200);
            // Adds 21 entries, "0" to "20", so SelectedIndex equals the chosen dimension and
            // Items.Count - 1 gives 20 domain rows.
            for (var d = 0; d <= 20; d++)
            {
                dimensionDropDown.Items.Add(d.ToString());
            }

            dimensionDropDown.SelectedIndex = 0;
            // CreateButton makes each button 1.5 × ControlHeight = 24 high; Cancel's left edge is
            // 80 + 3 = 83.
            addButton = CreateButton(symbolPanel, top, 0, 80, ControlHeight, font, "addButton", "Add", AddButtonClick);
            cancelButton = CreateButton(symbolPanel, top, 80 + ColumnSpacing, 80, ControlHeight, font, "cancelButton", "Cancel", CancelButtonClick);
            // Two columns by five rows: four label and field pairs, then the button row in the
            // right column.
            var fieldLayout = new Eto.Forms.TableLayout(2, 5) { Spacing = new Eto.Drawing.Size(ColumnSpacing, RowSpacing) };
            fieldLayout.Add(CreateLabel(symbolPanel, 0, 0, 80, ControlHeight, "Name", font), 0, 0);
            fieldLayout.Add(nameTextBox, 1, 0);
            fieldLayout.Add(CreateLabel(symbolPanel, 0, 0, 80, ControlHeight, "Description", font), 0, 1);
            fieldLayout.Add(descriptionTextBox, 1, 1);
            fieldLayout.Add(CreateLabel(symbolPanel, 0, 0, 80, ControlHeight, "Type", font), 0, 2);
            fieldLayout.Add(typeDropDown, 1, 2);
            fieldLayout.Add(CreateLabel(symbolPanel, 0, 0, 80, ControlHeight, "Dimension", font), 0, 3);
            fieldLayout.Add(dimensionDropDown, 1, 3);
            fieldLayout.Add(new Eto.Forms.StackLayout { Orientation = Eto.Forms.Orientation.Horizontal, Spacing = ColumnSpacing, Items = { addButton, cancelButton } }, 1, 4);
            CreatePanel(owner, symbolPanel.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, 0, 0).Content = fieldLayout;
            // One domain row per possible dimension below the header row; each offers "*" and
            // the sets of the open file, in upper case like the name check in AddButtonClick.
            domainLayout = new Eto.Forms.TableLayout(2, dimensionDropDown.Items.Count) { Spacing = new Eto.Drawing.Size(ColumnSpacing, RowSpacing) };
            domainLayout.Add(CreateLabel(symbolPanel, 0, 0, 80, ControlHeight, "Domains", font), 0, 0);
            // 21 items minus the "0" entry gives 20 labels; no row is needed for dimension 0.
            domainLabels = new TextLabel[dimensionDropDown.Items.Count - 1];
            domainDropDowns = new Eto.Forms.DropDown[domainLabels.Length];
            // Resets the position so the domain rows start again at the top of their own panel.
            top = RowSpacing;
            for (var i = 0; i < domainLabels.Length; i++)
            {
                domainLabels[i] = CreateLabel(symbolPanel, 0, top, 80, ControlHeight, "Domain " + (i + 1), font);
                domainDropDowns[i] = CreateDropDown(ref top, 80 + ColumnSpacing, 200);
                domainDropDowns[i].Items.Add("*");
                // When the page has no symbol data, every domain dropdown holds only "*", so the
                // name check in AddButtonClick has nothing else to match against.
                if (parentView.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE != null)
                {
                    foreach (var symbol in parentView.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
                    {
                        // Only sets and aliases can serve as domains; other symbol types are left
                        // out.
                        if (symbol.SymbolTyp == SymbolTypen.BRATEZASet || symbol.SymbolTyp == SymbolTypen.BRATEZAAlias)
                        {
                            domainDropDowns[i].Items.Add(symbol.SymbolNameNoUpper.ToUpper());
                        }
                    }
                }

                // Each domain starts on "*".
                domainDropDowns[i].SelectedIndex = 0;
            }

            CreatePanel(owner, symbolPanel.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB, 0, 0).Content = domainLayout;
            // SelectedIndex was set to 0 before the handler was attached, so no event fired; this
            // direct call hides and empties all 20 domain rows for dimension 0. The handler is
            // attached only afterwards.
            DimensionDropDownSelectedIndexChanged(dimensionDropDown, EventArgs.Empty);
            dimensionDropDown.SelectedIndexChanged += DimensionDropDownSelectedIndexChanged;
            // The split position can only be set once the panel has a real size, so it is done in
            // the first usable SizeChanged event.
            symbolPanel.SizeChanged += SymbolPanelSizeChanged;
            layout = new Eto.Forms.TableLayout(1, 2);
            // Row 1 scales, so the split panel takes all the height left below the title.
            layout.SetRowScale(1, true);
            layout.Add(titleLabel, 0, 0);
            layout.Add(symbolPanel, 0, 1);
            // Stays true until Add succeeds or Cancel runs; a failing library call in
            // AddButtonClick returns with it still set.
            parentView.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON = true;
            ThreadingExtensions.AddControlSync(hostPanel, layout);
        }

        /// <summary>
        /// The finalizer passes false, so it leaves the button and dropdown handlers attached; those
        /// controls may already be finalized.
        /// </summary>
        ~AddSymbolView()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// With disposing true it detaches the two Click handlers and the dimension handler.
        /// Nothing else is released, and a second call returns at once.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (addButton != null)
                {
                    addButton.Click -= AddButtonClick;
                }

                if (cancelButton != null)
                {
                    cancelButton.Click -= CancelButtonClick;
                }

                if (dimensionDropDown != null)
                {
                    dimensionDropDown.SelectedIndexChanged -= DimensionDropDownSelectedIndexChanged;
                }
            }

            disposed = true;
        }
        /// <summary>
        /// Runs only once the panel is larger than 1 × 1, because earlier events may report a size
        /// before layout. It unhooks itself first, so the split is set only once, at half the width
        /// (e.g. 600 → 300). Exceptions are logged under "Error AS1081" and swallowed.
        /// </summary>
        private void SymbolPanelSizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (symbolPanel.Width > 1 && symbolPanel.Height > 1)
                {
                    symbolPanel.SizeChanged -= SymbolPanelSizeChanged;
                    symbolPanel.HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(symbolPanel.Width / 2);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error AS1081", GmsManager.Severity.Normal);
            }
        }
        /// <summary>
        /// Makes a bezel panel at left/top and adds it to container through AddControlSync; the
        /// caller fills in Content.
        /// </summary>
        internal Eto.Forms.Panel CreatePanel(MainForm action, Eto.Forms.Panel container, System.Int32 left, System.Int32 top)
        {
            var panel = new Eto.Forms.Panel();
            panel.Left = left;
            panel.Top = top;
            panel.BorderType = Eto.Forms.BorderType.Bezel;
            panel.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
            ThreadingExtensions.AddControlSync(container, panel);
            return panel;
        }
        /// <summary>
        /// The casts require text to be a string and font an Eto Font; any other type throws
        /// InvalidCastException. The text is centered.
        /// </summary>
        internal static TextLabel CreateLabel(object parent, System.Int32 left, System.Int32 top, System.Int32 width, System.Int32 height, object text, object font)
        {
            var label = new TextLabel
            {
                Left = left,
                Top = top,
                PPCIHDBIONECCKMNAJEJCIDDOHAKHMGFJJJK = Eto.Forms.TextAlignment.Center,
                Size = new Eto.Drawing.Size(width, height),
                Font = (Eto.Drawing.Font)font
            };
            label.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ((System.String)text);
            label.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
            label.BorderType = Eto.Forms.BorderType.Bezel;
            return label;
        }
        /// <summary>
        /// Height is scaled by 1.5 and truncated to int; with ControlHeight 16 that gives 24.
        /// Because the handler is attached here, Dispose has to detach it again.
        /// </summary>
        internal static Eto.Forms.Button CreateButton(object parent, System.Int32 top, System.Int32 left, System.Int32 width, System.Int32 height, object font, object id, object text, System.EventHandler<System.EventArgs> ClickEvent)
        {
            var button = new Eto.Forms.Button
            {
                ID = (System.String)id,
                Left = left,
                Top = top,
                Height = (System.Int32)(height * 1.5),
                Text = (System.String)text,
                Width = width,
                BackgroundColor = Eto.Drawing.SystemColors.Control
            };
            button.Click += ClickEvent;
            button.Font = (Eto.Drawing.Font)font;

            return button;
        }
        /// <summary>
        /// Does not add the box to a container; the caller places it, here in a TableLayout.
        /// </summary>
        internal Eto.Forms.TextBox CreateTextBox(System.Int32 top, System.Int32 left, System.Int32 width)
        {

            return new Eto.Forms.TextBox
            {
                Left = left,
                Top = top,
                Height = ControlHeight,
                Width = width,
                BackgroundColor = Eto.Drawing.Colors.White
            };
        }
        /// <summary>
        /// Moves the caller's top down one row pitch (18), so successive calls stack. On Linux the
        /// dropdown keeps its default height instead of ControlHeight. It is not added to any
        /// container.
        /// </summary>
        internal Eto.Forms.DropDown CreateDropDown(ref System.Int32 top, System.Int32 left, System.Int32 width)
        {
            var dropDown = new Eto.Forms.DropDown();
            dropDown.Left = left;
            dropDown.Top = top;
            dropDown.Font = new Eto.Drawing.Font(Base.StandardFontName, 8);
            dropDown.Size = new Eto.Drawing.Size(width, Base.FileSystem == FileSystemEnum.Linux
                ? dropDown.DefaultSize.Height
                : ControlHeight);
            dropDown.BackgroundColor = Eto.Drawing.SystemColors.Control;
            dropDown.Items.Clear();
            top = top + (ControlHeight + RowSpacing);
            return dropDown;
        }
        /// <summary>
        /// Like CreateDropDown, but it adds the combo box to container, sets no font, and also
        /// moves top down one row pitch.
        /// </summary>
        internal Eto.Forms.ComboBox CreateComboBox(Eto.Forms.Panel container, ref System.Int32 top, System.Int32 left, System.Int32 width)
        {
            var comboBox = new Eto.Forms.ComboBox();
            comboBox.Left = left;
            comboBox.Top = top;
            comboBox.Size = new Eto.Drawing.Size(width, Base.FileSystem == FileSystemEnum.Linux
                ? comboBox.DefaultSize.Height
                : ControlHeight);
            comboBox.BackgroundColor = Eto.Drawing.SystemColors.Control;
            comboBox.Items.Clear();
            ThreadingExtensions.AddControlSync(container, comboBox);
            top = top + (ControlHeight + RowSpacing);
            return comboBox;
        }
        /// <summary>
        /// Shows and enables the first SelectedIndex domain rows in layout rows 1 onward, then
        /// clears and hides the rest. Example: dimension 3 fills rows 1–3 with i = 0..2, and j =
        /// 3..19 empties rows 4–20.
        /// </summary>
        private void DimensionDropDownSelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                domainLayout.SuspendLayout();
                for (var i = 0; i < dimensionDropDown.SelectedIndex; i++)
                {
                    domainLayout.Add(domainLabels[i], 0, i + 1);
                    domainLayout.Add(domainDropDowns[i], 1, i + 1);
                    domainLabels[i].Enabled = true;
                    domainDropDowns[i].Enabled = true;
                    domainLabels[i].Visible = true;
                    domainDropDowns[i].Visible = true;
                }

                // Max with 0 covers SelectedIndex -1 (nothing selected). In that case the first
                // loop does nothing and this loop hides all 20 rows.
                for (var j = MathBase.Max(dimensionDropDown.SelectedIndex, 0); j < dimensionDropDown.Items.Count - 1; j++)
                {
                    domainLayout.Add((Eto.Forms.Control)null, 0, j + 1);
                    domainLayout.Add((Eto.Forms.Control)null, 1, j + 1);
                    domainLabels[j].Enabled = false;
                    domainDropDowns[j].Enabled = false;
                    domainLabels[j].Visible = false;
                    domainDropDowns[j].Visible = false;
                }

                domainLayout.ResumeLayout();
            }
            catch (System.Exception ex)
            {
                ErrorLog.bds(ex, "Error 11900", parentView, GmsManager.Severity.Normal);
            }
        }
        /// <summary>
        /// Runs a fixed sequence: validate the name, then three library calls. Each call treats a
        /// nonzero return as failure, logs it as critical and returns. After that it reloads the
        /// symbol data, updates the parent and selects the new symbol.
        /// </summary>
        private void AddButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                // Only an empty name is rejected; a name made only of spaces passes.
                if (nameTextBox.Text == "")
                {
                    Eto.Forms.MessageBox.Show("Please enter a Symbol Name.", Eto.Forms.MessageBoxType.Information);
                    nameTextBox.Focus();
                    return;
                }

                // Compares the upper-cased name with "*" and the upper-cased set and alias names
                // in the first domain dropdown. A name that clashes only with a parameter,
                // variable or equation is not caught here, and "*" is rejected.
                if (domainDropDowns[0].Items.Contains(nameTextBox.Text.ToUpper()))
                {
                    Eto.Forms.MessageBox.Show("The Symbol Name does already exist. Please change the name.",
                        Eto.Forms.MessageBoxType.Information);
                    nameTextBox.Focus();
                    return;
                }

                var text = "";
                var assemblyCreation = new GdxLibraryCalls(owner, ref text);
                var num = 0;
                // The path given here is the same one later reloaded into GdxSymbolData. On
                // failure only KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC is called before returning.
                if (assemblyCreation.DFIEBMMLJDOPPPLJAJMHNPGAIHCBNEKGHCMM(
                        parentView.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, "GMS Manager", ref num) != 0)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null,
                        "An error occured when trying to save the symbol to the gdx file.",
                        GmsManager.Severity.critical, true);
                    assemblyCreation.KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
                    return;
                }

                // The dimension comes from the selected text "0"–"20", and the type is
                // SelectedIndex in the order the constructor set. On failure both cleanup members
                // run, BIJJ... first and then KEID....
                if (assemblyCreation.FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK(nameTextBox.Text, descriptionTextBox.Text,
                        int.Parse(dimensionDropDown.SelectedValue.ToString()),
                        typeDropDown.SelectedIndex, 0) != 0)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null,
                        "An error occured when trying to save the symbol to the gdx file.",
                        GmsManager.Severity.critical, true);
                    assemblyCreation.BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ();
                    assemblyCreation.KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
                    return;
                }

                // Array length equals the dimension, and entry k comes from domain dropdown k.
                // Dimension 0 passes an empty array; dimension 2 passes, e.g., { "*", "I" }.
                var array = new string[int.Parse(dimensionDropDown.SelectedValue.ToString())];
                for (var k = 0; k < array.Length; k++)
                {
                    array[k] = domainDropDowns[k].SelectedValue.ToString();
                }

                // On this failure only BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ runs before returning.
                if (assemblyCreation.PBIILFPGDFIJLKBGEMDMHLBKHOEGFGMHPBFN(array) != 0)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null,
                        "An error occured when trying to define the domains of the symbol.",
                        GmsManager.Severity.critical, true);
                    assemblyCreation.BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ();
                    return;
                }

                assemblyCreation.BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ();
                assemblyCreation.KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
                // The form is removed before the reload. If errorType is nonzero, the method
                // returns with the form gone and the parent's flag still true.
                hostPanel.Remove(titleLabel);
                hostPanel.Remove(symbolPanel);
                parentView.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE = new LanguageData.GdxSymbolData(
                    owner,
                    parentView.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM,
                    false, true, out var errorType);
                if (errorType != 0)
                {
                    return;
                }

                // Stores both the new data object and its symbol dictionary at the parent's index
                // LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC.
                parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KGMNNAJPOCGLIBHGNILILGDHLPLJIOEBNGFH[
                        parentView.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] =
                    parentView.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
                parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[
                        parentView.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] =
                    parentView.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
                // GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0) runs only when the text is not "All" and
                // the chosen type index differs from PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() + 1.
                if (parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN
                        .IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != "All" &&
                    typeDropDown.SelectedIndex !=
                    parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP
                        .DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() + 1)
                {
                    parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN
                        .GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                }

                var found = false;
                parentView.KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM = true;
                parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[parentView.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = true;
                parentView.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON = false;
                parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false);
                var entries = parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP
                    .NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI;
                var text2 = nameTextBox.Text.ToUpper();
                // Finds the first entry whose name matches the new name without regard to case,
                // and passes its index on; found ends the loop. If nothing matches, nothing is
                // selected.
                for (var j = 0; j < entries.Length && !found; j++)
                {
                    if (entries[j].SymbolNameOhneKlammern.ToUpper() != text2)
                    {
                        continue;
                    }

                    found = true;
                    parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB
                        .GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(j);
                }

                ThreadingExtensions.AddControlSync(owner.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB,
                    parentView.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()
                        .EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE);
                // Add and Cancel both end with this call on the parent.
                parentView.PLAFNCJGJGBAJJMCNHDAJBPCBICDBJPFLAAJ();
            }
            catch (System.Exception ex)
            {
                // Any exception in the steps above is logged as critical; steps that already ran
                // are not undone.
                ErrorLog.bds(ex, "Error adding symbol", parentView,
                    GmsManager.Severity.critical);
            }
        }
        /// <summary>
        /// Touches no file. It removes the two controls that Add also removes, clears the flag set
        /// by the constructor and calls the same parent member that Add calls last.
        /// </summary>
        private void CancelButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                hostPanel.Remove(symbolPanel);
                hostPanel.Remove(titleLabel);
                parentView.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON = false;
                parentView.PLAFNCJGJGBAJJMCNHDAJBPCBICDBJPFLAAJ();
            }
            catch (System.Exception ex)
            {
                ErrorLog.bds(ex, "Error 11902", 
                    parentView,
                    GmsManager.Severity.Normal);
            }
        }
        /// <summary>
        /// Runs before the first use of the class. It makes the first call, then sets the sizes
        /// every layout calculation above depends on: 16, 2 and 3.
        /// </summary>
        static AddSymbolView()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
            ControlHeight = 16;
            RowSpacing = 2;
            ColumnSpacing = 3;
        }
    }
}
