using System;
using Eto.Drawing;
using Eto.Forms;

namespace AppShell
{
    using GmsManager;

    /// <summary>
    /// Flat button of the symbol bars and option pages: shows its image (or its text) centred,
    /// framed while marked as the current choice, and raises its click event on a left mouse
    /// release inside it while enabled.
    /// </summary>
    internal class SymbolBarButton : Drawable
    {
        private Image image;
        private string text = "";
        private bool marked;
        private Font font;

        internal event EventHandler<EventArgs> KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL;

        internal SymbolBarButton()
        {
            Paint += OnButtonPaint;
            MouseUp += OnButtonMouseUp;
        }

        internal Image Image
        {
            get => image;
            set { image = value; Invalidate(); }
        }

        internal Font Font
        {
            get => font;
            set { font = value; Invalidate(); }
        }

        /// <summary> The text shown when the button has no image. </summary>
        internal string HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA
        {
            get => text;
            set { text = value ?? ""; Invalidate(); }
        }

        /// <summary> Marks the button as the current choice (framed) or clears the mark. </summary>
        internal void POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(bool isMarked)
        {
            marked = isMarked;
            Invalidate();
        }

        /// <summary> Whether the button is marked as the current choice. </summary>
        internal bool AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP()
        {
            return marked;
        }

        /// <summary> Acts as a click on the button: raises its click event. </summary>
        internal void KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE()
        {
            KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL?.Invoke(this, EventArgs.Empty);
        }

        /// <summary> Shows or hides the button. </summary>
        internal void ChangeVisibility(bool visible)
        {
            Visible = visible;
        }

        /// <summary> Whether the button is shown. </summary>
        internal bool IsVisible()
        {
            return Visible;
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (Enabled && e.Buttons == MouseButtons.Primary && e.Location.X >= 0 && e.Location.Y >= 0 && e.Location.X < Width && e.Location.Y < Height)
                KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL?.Invoke(this, EventArgs.Empty);
        }

        private void OnButtonPaint(object sender, PaintEventArgs e)
        {
            if (image != null)
            {
                e.Graphics.DrawImage(image, (Width - image.Width) / 2f, (Height - image.Height) / 2f);
            }
            else if (text.Length > 0)
            {
                Font textFont = font ?? new Font(Base.StandardFontName, 9, FontStyle.None, FontDecoration.None);
                SizeF size = e.Graphics.MeasureString(textFont, text);
                e.Graphics.DrawText(textFont, Enabled ? SystemColors.ControlText : SystemColors.DisabledText, (Width - size.Width) / 2f, (Height - size.Height) / 2f, text);
            }
            if (marked)
                e.Graphics.DrawRectangle(SystemColors.Highlight, 0, 0, Width - 1, Height - 1);
        }
    }
}
