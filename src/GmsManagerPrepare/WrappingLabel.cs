using Eto.Drawing;
using Eto.Forms;

namespace GmsManagerPrepare
{
    /// <summary>
    /// A label that wraps its text at word ends within its width, placed by its location.
    /// </summary>
    internal class WrappingLabel : Label
    {
        internal WrappingLabel()
        {
            Wrap = WrapMode.Word;
        }

        internal void SetText(string text) => Text = text;

        internal TextAlignment Alignment { get => TextAlignment; set => TextAlignment = value; }

        internal new Point Location { get => base.Location; set => this.MoveTo(value); }
    }
}
