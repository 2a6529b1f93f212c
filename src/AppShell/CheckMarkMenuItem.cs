using System;
using System.Runtime.CompilerServices;
using Eto.Forms;

namespace AppShell
{
    using GmsManager;

    internal class CheckMarkMenuItem : ButtonMenuItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CheckMarkMenuItem(string text, bool isChecked, EventHandler<EventArgs> onClick)
        {
            this.Text = text;
            this.Click += onClick;
            // The mark is chosen only here, so a later state change does not update the image. A
            // missing image key throws KeyNotFoundException.
            if (isChecked)
                this.Image = ImageAndFontBase.SymbolLeistenImages["Haekchen"];
            else
                this.Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
        }
    }
}
