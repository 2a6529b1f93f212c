namespace GmsManager
{
    using Eto.Drawing;
    using Eto.Forms;

    internal partial class MessageBoxRootNT
    {
        /// <summary>
        /// Asks whether fileName is saved; "Save All" is offered when allowSaveAll is true.
        /// </summary>
        internal MessageBoxRootNT(Window owner, string fileName, bool allowSaveAll)
        {
            InitializeComponent(allowSaveAll);
            Owner = owner;
            textBox1.Text = "Do you want to save the changes to\r\n" + fileName + "?";
        }
    }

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
