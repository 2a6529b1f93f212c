/*
 * Builds the search bar's controls inside a new panel, choosing between a search-only layout and a
 * layout with scope toggles, a folding toggle and a "Replace >>" button. Sizes are scaled by the
 * screen resolution factor and adjusted for the platform and resolution type. Both layouts share
 * one search combo box and a Cancel/Previous/Next row, and every control is wired to handlers
 * elsewhere in the class. Search-only mode puts the main layout into the panel and returns early.
 * The other mode also builds the replace controls in replaceLayout and places the main layout in
 * column 0 of searchReplaceLayout.
 */
using System;
using GmsManager;

namespace SearchAndReplace
{
	internal partial class SearchBar : GmsManager.Base
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void NCGLHKOPHKEDLHLNPJEJHMMFOHCDAOFIBGJO(ref int offset, int mode, int rowHeight, bool searchOnly)
		{
			int dropDownWidth, replaceButtonWidth;
			float scale;
			int comboWidth;
			Eto.Forms.TableLayout mainLayout, optionsLayout, searchLayout;
			int navColumn;
			Eto.Forms.TableLayout navLayout;
			Eto.Forms.ListItem[] searchModes;
			int checkHeight = 0, checkColumn;
			Eto.Drawing.ScreenResolutionType resolution;
			int modeColumn;
			Eto.Forms.TableLayout modeLayout;
			int column;
			Eto.Forms.TableLayout scopeLayout, foldingLayout;
			int foldingColumn;
			Eto.Forms.TableLayout replaceButtons;

			// The row height is stored in controlHeight so that other members of the class can
			// read it after this call.
			controlHeight = rowHeight;
			// The caller's offset grows by 10 on every call; nothing else in this method reads it.
			offset = offset + 10;
			// All pixel widths below are base sizes times this factor, cast to int; for a factor
			// of 1.5 they are 216, 120 and 300.
			scale = Eto.Drawing.Fonts.ScreenResolutionFactor;
			dropDownWidth = (int)(144f * scale);
			replaceButtonWidth = (int)(80f * scale);
			comboWidth = (int)(200f * scale);
			LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO = new Eto.Forms.Panel();
			// The mode argument is overwritten, so searchMode is set to 1 on every call whatever
			// the caller passed.
			mode = 1;
			searchMode = mode;

			if (searchOnly)
			{
				// Search-only options row: column 0 holds the mode selector and columns 1 and 2
				// take the two check buttons.
				optionsLayout = new Eto.Forms.TableLayout(3, 1);
				optionsLayout.Spacing = new Eto.Drawing.Size(1, 2);
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG = new Eto.Forms.DropDown();
				searchModes = new Eto.Forms.ListItem[] { "Search rows + columns", "Search values", "Symbols + domains", "Search all open files", "Project directory" };
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Items.AddRange(searchModes);
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.SelectedIndex = 0;
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Height = rowHeight;
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Width = dropDownWidth;
				// The drop-down shares OnSearchOptionChanged with the check buttons, so any option
				// change goes through one handler.
				EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.SelectedValueChanged += new EventHandler<EventArgs>(OnSearchOptionChanged);
				resolution = Eto.Drawing.Fonts.ScreenResolutionType;
				// The k25 and k4 resolution types get a 9-point font and all others get 8 points.
				if (resolution == Eto.Drawing.ScreenResolutionType.k25 || resolution == Eto.Drawing.ScreenResolutionType.k4)
					EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f);
				else
					EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8f);

				// Linux gets a row of five toggle buttons in place of the drop-down, but
				// EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG is still created and configured above, so the Top assignments
				// below always have an object to act on.
				if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
				{
					optionsLayout.Add(EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG, 0, 0);
				}
				else
				{
					optionsLayout.Spacing = new Eto.Drawing.Size(4, 0);
					modeColumn = 0;
					// The five-column layout holds one toggle per search mode; only the first
					// starts switched on, matching the drop-down's initial SelectedIndex of 0.
					modeLayout = new Eto.Forms.TableLayout(5, 1);
					searchColRowsButton = AddToggleButton(buttonFactory, modeLayout, 0, ref modeColumn, rowHeight, rowHeight + 1, "SearchColRows", "Search UELs in current columns and rows (Ctrl + F)", true, new EventHandler<EventArgs>(OnSearchModeClicked));
					searchValuesButton = AddToggleButton(buttonFactory, modeLayout, 0, ref modeColumn, rowHeight, rowHeight + 1, "SearchVals", "Search values", false, new EventHandler<EventArgs>(OnSearchModeClicked));
					searchSymbolsButton = AddToggleButton(buttonFactory, modeLayout, 0, ref modeColumn, rowHeight, rowHeight + 1, "SearchSymbols", "Search symbols and their domains", false, new EventHandler<EventArgs>(OnSearchModeClicked));
					// The same two fields are assigned in the other branch, to the base-file and
					// directory scope toggles, so code that reads them sees whichever set this
					// call built.
					IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM = AddToggleButton(buttonFactory, modeLayout, 0, ref modeColumn, rowHeight, rowHeight + 1, "SearchAllFiles", "Search symbols and their domains in all opened gdx files (Ctrl + Shift + F)", false, new EventHandler<EventArgs>(OnSearchModeClicked));
					ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF = AddToggleButton(buttonFactory, modeLayout, 0, ref modeColumn, rowHeight, rowHeight + 1, "SearchDirectory", "Search symbols and their domains in project directory and sub-folders (Ctrl + G)", false, new EventHandler<EventArgs>(OnSearchModeClicked));
					optionsLayout.Add(modeLayout, 0, 0);
				}

				resolution = Eto.Drawing.Fonts.ScreenResolutionType;
				// The check-button height and the drop-down's Top depend on the resolution type;
				// with rowHeight 24 the height is 20 for k25, 14 for k4 and 25 otherwise.
				if (resolution == Eto.Drawing.ScreenResolutionType.k25)
				{
					checkHeight = rowHeight - 4;
					EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Top = 4;
				}
				else if (resolution == Eto.Drawing.ScreenResolutionType.k4)
				{
					checkHeight = rowHeight - 10;
					EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Top = 6;
				}
				else
				{
					checkHeight = rowHeight + 1;
					EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.Top = 2;
				}
				// The check buttons start at column 1, to the right of the mode selector in column
				// 0.
				checkColumn = 1;
				// The width is scaled after adding to rowHeight; with rowHeight 24 and scale 1.25,
				// (24 + 4) * 1.25 gives 35.
				OKMCHMALJIFPBNMGACGCDDAPFHPMFFOCLAHH = AddCheckButton(buttonFactory, optionsLayout, ref checkColumn, checkHeight, (int)((rowHeight + 4) * scale), "Case", "Case sensitive", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
				AAMGMEKNJLOFMLDFCJBMLCOKNAAJMEOKPNDG = AddCheckButton(buttonFactory, optionsLayout, ref checkColumn, checkHeight, (int)((rowHeight + 12) * scale), "Whole Words", "Search for whole words only", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
			}
			else
			{
				// Full options row: scope group, Case, Whole words, folding group, and the Replace
				// toggle in the last column.
				optionsLayout = new Eto.Forms.TableLayout(5, 1);
				optionsLayout.Spacing = new Eto.Drawing.Size(1, 0);
				column = 0;
				// The three scope toggles sit in their own layout; the right padding of 3
				// separates them from the check buttons.
				scopeLayout = new Eto.Forms.TableLayout(3, 1);
				scopeLayout.Padding = new Eto.Drawing.Padding(0, 0, 3, 0);
				EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH = AddToggleButton(buttonFactory, scopeLayout, 0, ref column, rowHeight, rowHeight, "SearchOneFile", "Search in current file only (Ctrl + F)", true, new EventHandler<EventArgs>(OnSearchOptionChanged));
				IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM = AddToggleButton(buttonFactory, scopeLayout, 0, ref column, rowHeight, rowHeight, "SearchBase", "Search in base file and all files associated with the base file (Ctrl + Shift + F)", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
				ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF = AddToggleButton(buttonFactory, scopeLayout, 0, ref column, rowHeight, rowHeight, "SearchDirectory", "Search for gms files in current project folder and sub-folders (Ctrl + G)", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
				optionsLayout.Add(scopeLayout, 0, 0);
				// column is set again to 1 after the scope toggles used it, so the check buttons
				// start just after the scope group.
				column = 1;
				OKMCHMALJIFPBNMGACGCDDAPFHPMFFOCLAHH = AddCheckButton(buttonFactory, optionsLayout, ref column, rowHeight, (int)((rowHeight + 3) * scale), "Case", "Case sensitive", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
				AAMGMEKNJLOFMLDFCJBMLCOKNAAJMEOKPNDG = AddCheckButton(buttonFactory, optionsLayout, ref column, rowHeight, (int)((rowHeight + 12) * scale), "Whole words", "Search for whole words only", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
				foldingLayout = new Eto.Forms.TableLayout(1, 1);
				foldingLayout.Padding = new Eto.Drawing.Padding(3, 0);
				foldingColumn = 0;
				// column++ places the folding group at the column the check-button helper left in
				// column, then advances it for the Replace button.
				optionsLayout.Add(foldingLayout, column++, 0);
				// The folding toggle's starting state comes from the stored SearchFoldingAktivTrue
				// setting instead of a fixed value.
				searchFoldingButton = AddToggleButton(buttonFactory, foldingLayout, 0, ref foldingColumn, rowHeight, rowHeight, "SearchFolding", "Fold the code automatically basing on search results", GmsManager.BaseUni.SteuerungsDateiInformationen.SearchFoldingAktivTrue, new EventHandler<EventArgs>(OnSearchOptionChanged));
				showReplaceButton = AddTextButton(optionsLayout, ref column, rowHeight, replaceButtonWidth, "Replace >>", false, new EventHandler<EventArgs>(OnShowReplaceClicked));
			}

			searchLayout = new Eto.Forms.TableLayout(2, 1);
			// The search combo box defaults to an 8-point font, and only k25 and k4 raise it to 10
			// points.
			BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN = new Eto.Forms.ComboBox() { Width = comboWidth, BackgroundColor = Eto.Drawing.Colors.White, Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8.0f) };
			resolution = Eto.Drawing.Fonts.ScreenResolutionType;
			if (resolution == Eto.Drawing.ScreenResolutionType.k25 || resolution == Eto.Drawing.ScreenResolutionType.k4)
				BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 10.0f);
			BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.KeyDown += new EventHandler<Eto.Forms.KeyEventArgs>(OnSearchKeyDown);
			BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.TextChanged += new EventHandler<EventArgs>(OnSearchTextChanged);
			BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.TextInput += new EventHandler<Eto.Forms.TextInputEventArgs>(OnSearchTextInput);
			// Leaving the box hands its text to AddSearchTextToHistory, so history is added on
			// focus loss rather than on each keystroke.
			BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.LostFocus += new EventHandler<EventArgs>(AddSearchTextToHistory);
			searchLayout.Spacing = new Eto.Drawing.Size(1, 0);
			searchLayout.Add(BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN, 0, 0);
			// Only column 0 scales, so the combo box takes the extra width and the navigation
			// buttons keep their size.
			searchLayout.SetColumnScale(0, true);

			navColumn = 0;
			// Rows 0 and 2 of this 3x3 grid scale, which centers the buttons placed in row 1
			// vertically.
			navLayout = new Eto.Forms.TableLayout(3, 3);
			navLayout.Padding = new Eto.Drawing.Padding(2, 0);
			navLayout.Spacing = new Eto.Drawing.Size(2, 0);
			navLayout.SetRowScale(0, true);
			navLayout.SetRowScale(2, true);
			searchLayout.Add(navLayout, 1, 0);
			// The Cancel button is made slightly smaller than rowHeight; its flat style and colors
			// are set afterward.
			cancelButton = buttonFactory.CreateButton(navLayout, 1, ref navColumn, rowHeight - 4, rowHeight - 5, "Cancel", "Cancel Search Operation", new EventHandler<EventArgs>(OnCancelClicked));
			cancelButton.ButtonStyle = Eto.Forms.FlatStyle.Flat;
			cancelButton.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
			cancelButton.MouseOverColor = Eto.Drawing.SystemColors.Control;
			OBJLBFHMOHBMMCBILJNGHCGKGGGIPGPEOJJC = AddToggleButton(buttonFactory, navLayout, 1, ref navColumn, rowHeight - 1, rowHeight - 1, "Previous", "Previous (Shift + F3)", false, new EventHandler<EventArgs>(OnSearchOptionChanged));
			// Next starts switched on and Previous off.
			JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH = AddToggleButton(buttonFactory, navLayout, 1, ref navColumn, rowHeight - 1, rowHeight - 1, "Next", "Next (F3)", true, new EventHandler<EventArgs>(OnSearchOptionChanged));

			mainLayout = new Eto.Forms.TableLayout(1, 2);
			// FileSystem values other than the three listed keep the layout's default spacing and
			// padding.
			switch (GmsManager.Base.FileSystem)
			{
				case GmsManager.FileSystemEnum.Windows:
					mainLayout.Spacing = new Eto.Drawing.Size(0, 2);
					mainLayout.Padding = new Eto.Drawing.Padding(2, 2);
					break;
				case GmsManager.FileSystemEnum.Linux:
					// A nonzero LinuxType gets three pixels of vertical spacing and top padding,
					// while zero gets one pixel.
					if ((int)GmsManager.Base.LinuxType != 0)
					{
						mainLayout.Spacing = new Eto.Drawing.Size(0, 3);
						mainLayout.Padding = new Eto.Drawing.Padding(2, 3, 2, 2);
					}
					else
					{
						mainLayout.Spacing = new Eto.Drawing.Size(0, 1);
						mainLayout.Padding = new Eto.Drawing.Padding(2, 2, 2, 1);
					}
					break;
				case GmsManager.FileSystemEnum.OS:
					mainLayout.Spacing = new Eto.Drawing.Size(0, 1);
					mainLayout.Padding = new Eto.Drawing.Padding(2, 2);
					break;
			}
			// The search row is added to row 1 and the options to row 0, so the options show above
			// the search box even though they are added second.
			mainLayout.Add(searchLayout, 0, 1);
			mainLayout.Add(optionsLayout, 0, 0);
			mainLayout.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;

			if (searchOnly)
			{
				GmsManager.ThreadingExtensions.AddControlSync(LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO, mainLayout);
				// Only on OS is the panel sized to match the layout.
				if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
					LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO.Size = mainLayout.Size;
				return;
			}

			replaceLayout = new Eto.Forms.TableLayout(1, 2);
			// The replace layout copies the padding and spacing that the switch above picked for
			// mainLayout, so it must be built after that switch.
			replaceLayout.Padding = mainLayout.Padding;
			replaceLayout.Spacing = mainLayout.Spacing;
			replaceLayout.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
			// Off Linux the replace box takes the search combo box's actual Width; on Linux it
			// keeps the computed comboWidth.
			if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
				comboWidth = BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Width;
			ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP = new Eto.Forms.ComboBox() { Width = comboWidth, BackgroundColor = Eto.Drawing.Colors.White };
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
				ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Height = rowHeight;
			ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.TextInput += new EventHandler<Eto.Forms.TextInputEventArgs>(OnReplaceTextInput);
			ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.KeyDown += new EventHandler<Eto.Forms.KeyEventArgs>(OnReplaceKeyDown);
			ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.LostFocus += new EventHandler<EventArgs>(AddReplaceTextToHistory);
			// The replace box reuses the search box's font, including the 10-point size chosen for
			// k25 and k4.
			ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Font = BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Font;
			// Each replace button is half the combo width with integer division; a width of 301
			// gives two buttons of 150 pixels each.
			LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI = new GmsManagerPrepare.FlatButton() { Caption = "Replace Next", Size = new Eto.Drawing.Size(comboWidth / 2, rowHeight), BackgroundColor = Eto.Drawing.SystemColors.ControlLight, Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8.0f) };
			LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI.Clicked += new EventHandler<EventArgs>(ReplaceNextRegExOrPlainText);
			INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK = new GmsManagerPrepare.FlatButton() { Caption = "Replace All", Height = rowHeight, Width = comboWidth / 2, BackgroundColor = Eto.Drawing.SystemColors.ControlLight };
			INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8.0f);
			INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK.Clicked += new EventHandler<EventArgs>(ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN);
			replaceButtons = new Eto.Forms.TableLayout(2, 1);
			replaceButtons.Add(LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI, 0, 0);
			replaceButtons.Add(INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK, 1, 0);
			replaceLayout.Add(replaceButtons, 0, 0);
			replaceLayout.Add(ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP, 0, 1);

			searchReplaceLayout = new Eto.Forms.TableLayout(2, 1);
			searchReplaceLayout.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
			searchReplaceLayout.Spacing = new Eto.Drawing.Size(2, 0);
			// The two-column layout is handed to the panel first, and mainLayout is then placed in
			// column 0.
			GmsManager.ThreadingExtensions.AddControlSync(LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO, searchReplaceLayout);
			searchReplaceLayout.Add(mainLayout, 0, 0);
			// As in search-only mode, the panel copies the layout's size only on OS.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
				LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO.Size = searchReplaceLayout.Size;
		}
	}
}
