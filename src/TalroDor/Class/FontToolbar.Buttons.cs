using System;
using Eto.Forms;

namespace TalroDor.Class
{
    internal partial class FontToolbar
    {
        /// <summary>
        /// The option tabs of the GDX side whose grids and chart the row changes: the options host
        /// the refresh after a changed font works on.
        /// </summary>
        internal ZALTARIA.GdxToolPanel Grid { get => OptionsHost; set => OptionsHost = value; }

        /// <summary>
        /// A text button of the row that toggles its mark on each click before the handler runs,
        /// so the handler reads the new state.
        /// </summary>
        private static AppShell.SymbolBarButton CreateTextToggle(TableLayout table, int x, int y, int height, int width, string text, string toolTip, bool isChecked, EventHandler<EventArgs> clickEventHandler)
        {
            return Toggle(AddTextButton(table, x, y, height, width, text, toolTip, isChecked, null), clickEventHandler);
        }

        // The same with an image of GdxViewerImages.
        private static AppShell.SymbolBarButton CreateImageToggle(TableLayout table, int x, int y, int height, int width, string imageKey, string toolTip, bool isChecked, EventHandler<EventArgs> clickEventHandler)
        {
            return Toggle(AddImageButton(table, x, y, height, width, imageKey, toolTip, isChecked, null), clickEventHandler);
        }

        private static AppShell.SymbolBarButton Toggle(AppShell.SymbolBarButton button, EventHandler<EventArgs> clickEventHandler)
        {
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += (sender, e) => button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(!button.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP());
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += clickEventHandler;
            return button;
        }
    }
}
