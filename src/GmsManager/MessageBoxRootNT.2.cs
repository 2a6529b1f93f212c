namespace GmsManager
{
    using Eto.Drawing;
    using Eto.Forms;

    /// <summary>
    /// Rich text area of the save prompt; its place in a PixelLayout and its text alignment can
    /// be set.
    /// </summary>
    internal class RichTextAreaSub : RichTextArea
    {
        public TextAlignment Alignment
        {
            get { return TextAlignment; }
            set { TextAlignment = value; }
        }

        public new Point Location
        {
            get { return base.Location; }
            set { this.MoveTo(value); }
        }
    }
}
