using System;
using Eto.Forms;

namespace TalroDor.Class
{
    internal partial class FontToolbar
    {
        /// <summary>
        /// The framed panel a font row is built into; its ID names the font it sets (for example
        /// "Diagram Title" or "Regular Cells") and it carries that font's settings.
        /// </summary>
        internal class FontPanel : Panel
        {
            internal GmsManager.GDXFontInformationenStruct FontInformation;
        }

        /// <summary>
        /// The faces of the installed font families are read once, before the first row is built;
        /// the style buttons are enabled from them.
        /// </summary>
        static FontToolbar()
        {
            if (GmsManagerPrepare.FontManager.AvailableFonts == null)
            {
                new GmsManagerPrepare.FontManager().LoadAvailableFonts();
            }
        }

        // The form whose GDX side shows the grids and the chart the row changes.
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE Grid;

        /// <summary>
        /// The view of the GDX file selected on the form's GDX side (its grids, data and chart);
        /// null while none is selected.
        /// </summary>
        private ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD GetGridHost()
        {
            return Grid.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME.MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ();
        }

        /// <summary>
        /// After a font change: the grids of the view take the settings and are drawn anew; with
        /// applyChanges the data source also takes the grid fonts.
        /// </summary>
        private void OnSettingsChanged(bool applyChanges)
        {
            Grid.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME.FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(applyChanges);
        }

        /// <summary>
        /// A text button of the row that toggles its mark on each click before the handler runs,
        /// so the handler reads the new state.
        /// </summary>
        private static HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE CreateTextToggle(TableLayout table, int x, int y, int height, int width, string text, string toolTip, bool isChecked, EventHandler<EventArgs> clickEventHandler)
        {
            return Toggle(AddTextButton(table, x, y, height, width, text, toolTip, isChecked, null), clickEventHandler);
        }

        // The same with an image of GdxViewerImages.
        private static HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE CreateImageToggle(TableLayout table, int x, int y, int height, int width, string imageKey, string toolTip, bool isChecked, EventHandler<EventArgs> clickEventHandler)
        {
            return Toggle(AddImageButton(table, x, y, height, width, imageKey, toolTip, isChecked, null), clickEventHandler);
        }

        private static HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE Toggle(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFJEJCFBHEPMNBMBGMBGBPLEKHPHFDJHJOIE button, EventHandler<EventArgs> clickEventHandler)
        {
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += (sender, e) => button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP());
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += clickEventHandler;
            return button;
        }
    }
}
