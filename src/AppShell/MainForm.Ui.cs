/*
 * Builds the main window's symbol bar from Eto table layouts: a file bar of small icon buttons,
 * plus two alternative bar layouts, each holding a search bar, its own pair of editor switch
 * buttons and further buttons. CADAACCGBJOFMKALAGKCLKIIFNODNDHGOOCG picks button and panel sizes
 * from the screen resolution type, then creates every control and stores it in form fields for
 * other members to use. Checks on Base.FileSystem decide whether the Pause and console buttons
 * exist and whether widths are set by hand. CreateEditorSwitchPanel is called once per layout and
 * hands its two buttons back through out parameters.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal partial class MainForm : GmsManager.MainFormKlasse
    {
        /// <summary> Creates a panel holding the two editor switch buttons for
        /// the symbol bar; the caller places it. </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Panel CreateEditorSwitchPanel(
            int height, int buttonWidth,
            out SymbolBarButton gmsEditorButton,
            out SymbolBarButton gdxEditorButton)
        {
            // This local shadows the field of the same name that the other method uses; here it is
            // a two-column, one-row grid with one cell per switch button.
            TableLayout SymbolLeistenLayout = new TableLayout(2, 1);
            // Linux gets 3 pixels of padding on every side, all other platforms 2.
            SymbolLeistenLayout.Padding = new Padding(Base.FileSystem == FileSystemEnum.Linux ? 3 : 2);
            SymbolLeistenLayout.Spacing = new Size(2, 0);
            SymbolLeistenLayout.BackgroundColor = SystemColors.ControlLight;

            Panel Result = new Panel()
            {
                BackgroundColor = SystemColors.ControlLight,
                Top = 0,
                Height = height
            };
            // The panel width is computed rather than measured: two buttons, the left and right
            // padding, and one gap between the columns. With buttonWidth 52 on Linux this gives
            // 104 + 6 + 2 = 112; elsewhere it gives 104 + 4 + 2 = 110.
            Result.Width = buttonWidth * 2 + SymbolLeistenLayout.Padding.Horizontal + SymbolLeistenLayout.Spacing.Width;
            // rIndex is passed by reference to both calls, so any change the first call makes to
            // it carries into the second.
            int rIndex = 0;
            // The two calls differ only in icon name, tooltip, the boolean flag (true, then false)
            // and the handler. Both buttons start ControlDark, and the caller repaints them
            // afterwards.
            gmsEditorButton = SearchAndReplace.SearchBar.AIFMLNIDGLDIJFLAKICDECKINDKHFPHIKKBM(
                this, SymbolLeistenLayout, 0, ref rIndex, height, buttonWidth,
                "gmsEditor", "GMS Manager (F6)", true, DNKCJPLDACFFABLOGEHKFFGKILNBMMJLHJFC);
            gmsEditorButton.BackgroundColor = SystemColors.ControlDark;
            gdxEditorButton = SearchAndReplace.SearchBar.AIFMLNIDGLDIJFLAKICDECKINDKHFPHIKKBM(
                this, SymbolLeistenLayout, 0, ref rIndex, height, buttonWidth,
                "gdxManager", "GDX Editor (F7)", false, BBBAILLCBIPLENCJLEPBLBCHHLCHNIIFAAIK);
            gdxEditorButton.BackgroundColor = SystemColors.ControlDark;

            // The caller receives the panel already holding the grid and only has to place it.
            Result.AddControlSync(SymbolLeistenLayout);
            return Result;
        }

        /// <summary>
        /// Creates every symbol bar control and stores each one in a field. Any exception is caught
        /// and logged as "Error 0403", so a failure partway through leaves the controls created so
        /// far in place and the rest unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CADAACCGBJOFMKALAGKCLKIIFNODNDHGOOCG()
        {
            try
            {
                int initialRowIndex = 0;
                int FileButtonSize;
                int panelHeight;
                int panelWidth;

                // Sizes by resolution type: k25 gives buttons of 36 and switch panels of 74 by 81;
                // k4 gives 48 and 100 by 108; every other type gives 22 and 47 by 52.
                ScreenResolutionType resolution = Fonts.ScreenResolutionType;
                if (resolution == ScreenResolutionType.k25)
                {
                    FileButtonSize = 36;
                    panelHeight = 74;
                    panelWidth = 81;
                }
                else if (resolution == ScreenResolutionType.k4)
                {
                    FileButtonSize = 48;
                    panelHeight = 100;
                    panelWidth = 108;
                }
                else
                {
                    FileButtonSize = 22;
                    panelHeight = 47;
                    panelWidth = 52;
                }

                // The layout width is tied to the window width only on the OS platform.
                if (Base.FileSystem == FileSystemEnum.OS)
                    SymbolLeistenLayout.Width = Width;

                // Both alternative layouts leave column 3 empty and make it the only scaling
                // column. Content therefore sits in the columns around it, and column 3 takes up
                // any spare width.
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH = new TableLayout(4, 1);
                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH = new TableLayout(5, 1);
                SymbolLeistenLayout.SetColumnScale(1, true);
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.SetColumnScale(3, true);
                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.SetColumnScale(3, true);

                Panel tempPanel = new Panel();
                tempPanel.BackgroundColor = SystemColors.Control;

                // One more column is reserved when the Pause button is created, so the column
                // count here and the buttons added below must change together.
                BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF = new TableLayout(Base.FileSystem == FileSystemEnum.OS ? 10 : 9, 3);
                // Row 2 scales, so extra height goes below the buttons instead of stretching them.
                BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.SetRowScale(2, true);
                BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Padding = new Padding(4,
                    Base.FileSystem == FileSystemEnum.OS ? 6 : 2, 4, 0);
                BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.BackgroundColor = SystemColors.Control;

                if (Base.FileSystem == FileSystemEnum.OS)
                {
                    // On this platform the file bar is sized by hand: each cell takes one button
                    // plus one gap, the trailing gap is removed and the padding added. With 10
                    // cells, 22-pixel buttons, a 2-pixel gap and 4+4 padding, that gives 10 * 24 +
                    // 8 - 2 = 246.
                    BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Width = BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Rows[0].Cells.Count * (FileButtonSize + BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Spacing.Width) + BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Padding.Horizontal - BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF.Spacing.Width;
                }

                // Each call fills the next cell of the file bar, and initialRowIndex is shared by
                // reference across the calls. The order of the calls is the order of the buttons.
                // Six buttons are always added, then Pause on OS only, then Stop, Undo and Redo,
                // which gives 10 or 9 and matches the column count set above.
                KHFKCCOIFCFOFFGIDPIFFHJCLNGPFDFFNLKN = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "NewDocument", "New File (Ctrl + N)", KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KKKOOADNBDMAJEDLLIPAIJDPGCOJBEOHDFEA);
                KKKGNJIDDKKGILKKKKDMCCACDBLMAJIEMKGG = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "OpenFile", "Open File", KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.NPHBDFOMDOCONHLAOAEBBGEGFOKONBEJKKAF);
                NDOAPFKOPHCIGEJOPAAJFFBIPHBAPKAAEMBH = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "save", "Save File (Ctrl + S)", KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN);
                JJHLOHFAFKOPHMFFFHKFBBMKKDDJPLKLEOML = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "SaveAll", "Save All", KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO);
                HAEMLKGNEEGKPCLCKFOHJHOHIIHDJHHGJHGO = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "FormRun", "Debug and run Project File (F9)", JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.LPOIAHODIMGCJPNOMMLCKHFIKOAKIKMJEFLP);
                DLBFPEMALEMBFMONDAKAJOGPHJJGJFFLKMMO = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "StartCompile", "Compile Project File (F8)", JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.LKDBDOLLFGABGBIOFENKLIBCFPBOCHACPJLC);

                if (Base.FileSystem == FileSystemEnum.OS)
                {
                    BDLDNHEMCDMLHIDLNLKOKOOLCGMIKEGJKBBE = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                        1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                        "Pause", "Break", JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB);
                    // Pause, Stop and Undo all start disabled right after creation.
                    BDLDNHEMCDMLHIDLNLKOKOOLCGMIKEGJKBBE.Enabled = false;
                }

                BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "Stop", "Stop (Shift + F9)", JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP);
                BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = false;

                MPCAFGKBKIFILIGLMIEICMMFOAKNEGKDCMKF = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "Edit_Undo", "Undo (Ctrl + Z)", NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO);
                MPCAFGKBKIFILIGLMIEICMMFOAKNEGKDCMKF.Enabled = false;
                PPJIBMNAMLIFJPOEONEDLKLHBDPIAMCCNCNB = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF,
                    1, ref initialRowIndex, FileButtonSize, FileButtonSize,
                    "Edit_Redo", "Redo (Ctrl + Shift + Z)", MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD);

                // Both search bars get this width, one pixel wider than a file button (23 at the
                // default size).
                int treeWidth = FileButtonSize + 1;

                // The file bar is shown through tempPanel, which becomes the symbol bar panel's
                // content; the two alternative layouts are not attached here.
                SymbolBarPanel.Content = tempPanel;
                tempPanel.AddControlSync(BGGFNOFPIGGALGBLIMFIMDNGIHCLIBBLDEGF);
                // Redo is disabled only after the file bar has been added to its panel, unlike the
                // other buttons.
                PPJIBMNAMLIFJPOEONEDLKLHBDPIAMCCNCNB.Enabled = false;

                // From here on the three layouts use an 8-pixel column gap instead of the earlier
                // 2.
                SymbolLeistenLayout.Spacing = new Size(8, 0);
                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Spacing = new Size(8, 0);
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.Spacing = new Size(8, 0);

                // tempH is passed by reference and the first search bar's setup may change it.
                // savedH restores 200 before the second call, so both search bars start from the
                // same height. The second one gets a button size one smaller and the flag true.
                int tempH = 200;
                int savedH = tempH;
                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB = new SearchAndReplace.SearchBar(this);
                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.NCGLHKOPHKEDLHLNPJEJHMMFOHCDAOFIBGJO(
                    ref tempH, treeWidth, FileButtonSize, false);
                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Add(OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO, 0, 0);
                tempH = savedH;

                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF = new SearchAndReplace.SearchBar(this);
                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.NCGLHKOPHKEDLHLNPJEJHMMFOHCDAOFIBGJO(
                    ref tempH, treeWidth, FileButtonSize - 1, true);
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.Add(MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO, 0, 0);

                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.BackgroundColor = SystemColors.Control;
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.BackgroundColor = SystemColors.Control;
                SymbolLeistenLayout.BackgroundColor = SystemColors.Control;

                // Each layout gets its own switch panel in column 1, and therefore its own pair of
                // button fields, written through the out parameters.
                PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Add(CreateEditorSwitchPanel(panelHeight,
                    panelWidth, out OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH, out
                    ACJJGPNJOFKNNOOHHICBBGIEODKLOPEMDCPD), 1, 0);
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.Add(CreateEditorSwitchPanel(panelHeight,
                    panelWidth, out IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF, out
                    MAJPHLJBNKIBLGDONNBPOIGLEDLCHGEKKIBD), 1, 0);
                // The colors override the ControlDark that CreateEditorSwitchPanel set. In the
                // first layout the first button is dark and the second light; in the second layout
                // it is the other way round.
                OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH.BackgroundColor = SystemColors.ControlDark;
                ACJJGPNJOFKNNOOHHICBBGIEODKLOPEMDCPD.BackgroundColor = SystemColors.ControlLight;
                IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF.BackgroundColor = SystemColors.ControlLight;
                MAJPHLJBNKIBLGDONNBPOIGLEDLCHGEKKIBD.BackgroundColor = SystemColors.ControlDark;

                // The console button exists only on OS and goes in column 4 of the five-column
                // layout. Its panel takes the width of the button, which is 3 pixels narrower than
                // panelWidth.
                if (Base.FileSystem == FileSystemEnum.OS)
                {
                    MAIKHPMNPAHDJBCJOACCKBGDHOCPAEGAEJAB = new Panel { BackgroundColor = SystemColors.ControlLight, Height = panelHeight, Top = 0 };

                    int consoleRowIndex = 0;
                    TableLayout PanelLayout = new TableLayout(1, 1);
                    PanelLayout.BackgroundColor = SystemColors.ControlLight;
                    PanelLayout.Padding = new Padding(2);
                    MAIKHPMNPAHDJBCJOACCKBGDHOCPAEGAEJAB.AddControlSync(PanelLayout);
                    HACIBLPKJPPNKMFKDKEJCLPPBDMKBHIGAGIE = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(PanelLayout,
                        0, ref consoleRowIndex, panelHeight, panelWidth - 3, "DosWindow",
                        "Open Console", GHJBKECGOPKKMPDHNEOMPMFONOKKGAGEIMAE);
                    HACIBLPKJPPNKMFKDKEJCLPPBDMKBHIGAGIE.BackgroundColor = SystemColors.ControlDark;
                    MAIKHPMNPAHDJBCJOACCKBGDHOCPAEGAEJAB.Width = HACIBLPKJPPNKMFKDKEJCLPPBDMKBHIGAGIE.Width;
                    PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Add(MAIKHPMNPAHDJBCJOACCKBGDHOCPAEGAEJAB, 4, 0);
                }
                else
                {
                    // Elsewhere the field still gets a panel, one with zero width that is never
                    // added, so the field is set on every platform.
                    MAIKHPMNPAHDJBCJOACCKBGDHOCPAEGAEJAB = new Panel { Top = 0, Width = 0 };
                }

                // The merge button uses the overload that takes a panel instead of a grid and a
                // row index. It is wrapped in a padded 1x1 grid placed in column 2 of the
                // four-column layout.
                IKKMOHFJNLHLFMCLAPENBIMNENHCFIIIJNAD = new Panel { BackgroundColor = SystemColors.ControlLight, Top = 0 };
                IKKMOHFJNLHLFMCLAPENBIMNENHCFIIIJNAD.BackgroundColor = SystemColors.ControlLight;
                LOGLFJMCBOBJKKDGEPNABCBDMMLOILPKGJDJ = KEMMIJFGGFPODOHAJAJNKHGENOLKKIHIIHLP(IKKMOHFJNLHLFMCLAPENBIMNENHCFIIIJNAD,
                    panelHeight, panelWidth, "gdxMerge", "Merge gdx files", CKKBPOCPDLKIBIKFDEPLNAKLIOPNENOCCAEA);
                LOGLFJMCBOBJKKDGEPNABCBDMMLOILPKGJDJ.BackgroundColor = SystemColors.Control;
                LOGLFJMCBOBJKKDGEPNABCBDMMLOILPKGJDJ.Padding = new Padding(2);

                TableLayout mergeLayout = new TableLayout(1, 1);
                mergeLayout.Padding = new Padding(2);
                mergeLayout.BackgroundColor = SystemColors.ControlLight;
                mergeLayout.Add(LOGLFJMCBOBJKKDGEPNABCBDMMLOILPKGJDJ, 0, 0);
                GAGHJBHPGBLHLOBMILNGNFHHCEEDKEGCNEGH.Add(mergeLayout, 2, 0);

                // The menus exist by now (they are built before the symbol bar), so their texts
                // get the key-binding suffixes here.
                UpdateKeyBindingTexts();
            }
            catch (Exception ex)
            {
                // The exception is logged with Severity.Normal and the flag true instead of being
                // rethrown, so a failure here does not stop the form from being built.
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0403", Severity.Normal, true);
            }
        }
    }
}
