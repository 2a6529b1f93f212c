using Eto.Forms;
using Eto.Drawing;
using AlraVo;

namespace AppShell
{
    class PositionHelper
    {
        /// <summary>
        /// Always returns (0,0); the control argument is not read.
        /// </summary>
        internal static Point GetPosition(object control)
        {
            return new Point(0,0);
        }

        public PositionHelper()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
    }
}
