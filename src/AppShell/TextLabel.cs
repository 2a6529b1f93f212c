using Eto.Drawing;
using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// Label whose text is set and read through methods; its alignment and its place in a
    /// PixelLayout can be set, and the frame it is drawn with kept.
    /// </summary>
    internal class TextLabel : Label
    {
        public void IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(string text)
        {
            Text = text;
        }

        public string MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK()
        {
            return Text;
        }

        public TextAlignment PPCIHDBIONECCKMNAJEJCIDDOHAKHMGFJJJK
        {
            get { return TextAlignment; }
            set { TextAlignment = value; }
        }

        public BorderType BorderType { get; set; }

        public new Point Location
        {
            get { return base.Location; }
            set { this.MoveTo(value); }
        }
    }
}
