using System;
using System.Collections.Generic;
using Eto.Forms;
using AppShell;
using GmsManager;

namespace SearchAndReplace
{
    // The search bar built by NCGLHKOPHKEDLHLNPJEJHMMFOHCDAOFIBGJO: its other buttons, layouts
    // and handlers.
    internal partial class SearchBar : GmsManager.Base
    {
        // Previous toggle, cancel, "Replace >>", search folding and the GDX search mode toggles.
        internal SymbolBarButton OBJLBFHMOHBMMCBILJNGHCGKGGGIPGPEOJJC;
        internal GmsManagerPrepare.FlatButton cancelButton;
        internal SymbolBarButton showReplaceButton;
        internal SymbolBarButton searchFoldingButton;
        internal SymbolBarButton searchColRowsButton;
        internal SymbolBarButton searchValuesButton;
        internal SymbolBarButton searchSymbolsButton;
        // The replace column and the row holding the search and, when shown, the replace column.
        internal TableLayout replaceLayout;
        internal TableLayout searchReplaceLayout;
        internal int searchMode;
        internal int controlHeight;

        // The bar's buttons are made by the main form's button helpers.
        private MainForm buttonFactory => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;

        private SymbolBarButton AddToggleButton(MainForm factory, TableLayout layout, int row, ref int column, int height, int width, string imageKey, string toolTip, bool marked, EventHandler<EventArgs> clickHandler)
        {
            return AIFMLNIDGLDIJFLAKICDECKINDKHFPHIKKBM(factory, layout, row, ref column, height, width, imageKey, toolTip, marked, clickHandler);
        }

        /// <summary> A toggle showing text, in row 0 of the layout at column, column moved on. </summary>
        private SymbolBarButton AddCheckButton(MainForm factory, TableLayout layout, ref int column, int height, int width, string text, string toolTip, bool marked, EventHandler<EventArgs> clickHandler)
        {
            SymbolBarButton button = AddTextButton(layout, ref column, height, width, text, marked, clickHandler);
            button.ToolTip = toolTip;
            return button;
        }

        private SymbolBarButton AddTextButton(TableLayout layout, ref int column, int height, int width, string text, bool marked, EventHandler<EventArgs> clickHandler)
        {
            SymbolBarButton button = new SymbolBarButton { HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = text, Height = height, Width = width, BackgroundColor = Eto.Drawing.SystemColors.ControlLight, Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8f) };
            button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(marked);
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += clickHandler;
            layout.Add(button, column++, 0);
            return button;
        }

        /// <summary> The file shown in the GDX or the text editor, null when none is open. </summary>
        private string CurrentSearchFile()
        {
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                    return null;
                return DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                return null;
            return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
        }

        /// <summary>
        /// A clicked toggle: one of the scope buttons or of the direction pair becomes the only
        /// marked one of its group, any other toggle flips; the folding toggle is kept in the
        /// settings and folds each open file to its hits, or unfolds it. Every
        /// change makes the next search run anew.
        /// </summary>
        private void OnSearchOptionChanged(object sender, EventArgs e)
        {
            SymbolBarButton button = sender as SymbolBarButton;
            if (button != null && (button == EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH || button == IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM || button == ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF))
            {
                EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(button == EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH);
                IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(button == IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM);
                ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(button == ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF);
            }
            else if (button != null && (button == OBJLBFHMOHBMMCBILJNGHCGKGGGIPGPEOJJC || button == JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH))
            {
                OBJLBFHMOHBMMCBILJNGHCGKGGGIPGPEOJJC.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(button == OBJLBFHMOHBMMCBILJNGHCGKGGGIPGPEOJJC);
                JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(button == JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH);
            }
            else if (button != null)
            {
                button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP());
                if (button == searchFoldingButton)
                {
                    GmsManager.BaseUni.SteuerungsDateiInformationen.SearchFoldingAktivTrue = button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
                    foreach (string file in new List<string>(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Keys))
                        CFJFBOOBOIFNIBIAGKHBMLOKBLOAFBKFFMMK(file, true);
                }
            }
            CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
        }

        /// <summary> A GDX search mode toggle: it alone is marked and the mode list follows it. </summary>
        private void OnSearchModeClicked(object sender, EventArgs e)
        {
            SymbolBarButton[] modes = { searchColRowsButton, searchValuesButton, searchSymbolsButton, IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM, ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF };
            for (int index = 0; index < modes.Length; index++)
            {
                modes[index].POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(modes[index] == sender);
                if (modes[index] == sender)
                    EINKJNGGHHGLADOCJJJPOMCHKOBMLBNPEAJG.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Enter in the search box: goes on to the next hit when the search is unchanged,
        /// otherwise searches the current file anew.
        /// </summary>
        private void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Keys.Enter)
                return;
            e.Handled = true;
            AddSearchTextToHistory(sender, e);
            if (SearchSettingsUnchanged() && LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB == BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text)
                LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM(false, ReplaceType.none);
            else
                ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG(CurrentSearchFile(), ReplaceType.none, true);
        }

        /// <summary> Typing a new search text stops a search still running for the old one. </summary>
        private void OnSearchTextInput(object sender, TextInputEventArgs e)
        {
            if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy)
                GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
            if (JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.IsBusy)
                JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
        }

        /// <summary> Typing a new replace text drops a replace-all still waiting with the old one. </summary>
        private void OnReplaceTextInput(object sender, TextInputEventArgs e)
        {
            if (HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH == ReplaceType.ReplaceAll)
                HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH = ReplaceType.none;
        }

        /// <summary> Enter in the replace box replaces the next hit. </summary>
        private void OnReplaceKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Keys.Enter)
                return;
            e.Handled = true;
            AddReplaceTextToHistory(sender, e);
            ReplaceNextRegExOrPlainText(sender, e);
        }

        /// <summary> "Replace >>" shows the replace column beside the search column, or hides it. </summary>
        private void OnShowReplaceClicked(object sender, EventArgs e)
        {
            bool show = !showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP();
            showReplaceButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(show);
            searchReplaceLayout.Add(show ? replaceLayout : null, 1, 0);
        }
    }

    /// <summary> The flat buttons of the search bar, made by the main form. </summary>
    internal static class SearchBarButtonFactory
    {
        extension(MainForm owner)
        {
            /// <summary> A flat button showing the image named imageKey at (column, row), column moved on. </summary>
            internal GmsManagerPrepare.FlatButton CreateButton(TableLayout layout, int row, ref int column, int height, int width, string imageKey, string toolTip, EventHandler<EventArgs> clickHandler)
            {
                GmsManagerPrepare.FlatButton button = new GmsManagerPrepare.FlatButton { Image = ImageAndFontBase.SymbolLeistenImages[imageKey], Height = height, Width = width, ToolTip = toolTip };
                button.Clicked += clickHandler;
                layout.Add(button, column++, row);
                return button;
            }
        }
    }
}
