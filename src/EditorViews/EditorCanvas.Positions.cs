using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace EditorViews
{
    /// <summary>
    /// The canvas's completion popup, side panels, caret and selection access, the pixel offsets
    /// and the conversion between screen points and text positions.
    /// </summary>
    internal partial class EditorCanvas : Drawable
    {
        /// <summary>What ICELAEGEHLDHJMCIINMENIHJIMJCIDKGLDOD draws for: the editor on screen, direct print.</summary>
        internal enum DrawTarget
        {
            Input,
            DirektPrint
        }

        /// <summary>
        /// The format pass of CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO: text of the stop formats, backgrounds of the
        /// continue formats, variable marks, error underlines.
        /// </summary>
        internal enum FormatPass
        {
            InputWithStop,
            InputWithContinue,
            InputWithVar,
            InputWithReg
        }

        /// <summary>Code folding margin beside the canvas.</summary>
        internal TextEditing.CodeFoldingMargin KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA;
        /// <summary>Line number panel beside the canvas.</summary>
        internal RowNumbering.RowNumberPanel OMLPNDJOHLGJLGIDEOLEMADGKHOCMBOPMEAB;
        /// <summary>Set while the selection is dragged as a whole (press inside the selection).</summary>
        internal bool AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE;
        /// <summary>Press point of a possible selection drag.</summary>
        internal PointF KJADLHMBMHLHLMAADNNFKAAOOOKABCFEFIPC;
        /// <summary>Line and column under the pointer of the last hit test.</summary>
        internal int FAFAJPNAGMDAOANEPNEIMMIACNFKJAHCCDIB;
        internal int HBECEBOPJCILHFMONPAEGEHDHJACGPICNKJJ;
        /// <summary>Horizontal and vertical pixel offset of the drawn text.</summary>
        internal int GHDLLNPIEGMPAJHHOONLAJNDFOOKGLKFJPCI;
        internal int OHCLFCMFNPABCBCIKOPGJNMLPENDMAKLNLBF;
        /// <summary>Paint modes whose selection is filled with the background colour (none shown when printing).</summary>
        internal static readonly DrawTarget[] AJBFHPMLKKJOOOJEMNICAFHKBOFJEDFLFJOO = { DrawTarget.DirektPrint };
        /// <summary>Code of the first paint error reported; 0 while none is.</summary>
        internal int CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
        /// <summary>First visible row, caret line and anchor line of the last paint preparation.</summary>
        internal int HDLKMDJDLIOPIDODCNFAIGOBNGOEEGDFIHGB;
        internal int LBAPAPLGDMDJMNEEOAMDBGEJBAJCBCAJBGPL;
        internal int AIHDBBKOOOPPODFMGLKFDFDKAHFEHDOHBGOP;
        /// <summary>Paint data released with the canvas.</summary>
        internal object BDEIAFFJDINNACAAMONOPIGCDOLLIEIJCEFF;
        /// <summary>Pens of the error underlines: errors red, fixed errors light orange.</summary>
        internal Pen ABJFGPJAMACGOLHKOODNNEFGNOOJDOMCCIFA;
        internal Pen CLENKNKKLHNNLAPPPKKJDHAIKNCIJADBONOP;
        /// <summary>Width of the vertical scroll bar.</summary>
        internal static int CNEFCIIPPOMCELJPODMONMEPABAHLNFLFCED;

        /// <summary>Caret line.</summary>
        internal int HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP()
        {
            return dokument.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
        }

        /// <summary>Caret column.</summary>
        internal int IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM()
        {
            return dokument.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
        }

        /// <summary>Line where the selection starts (the anchor).</summary>
        internal int FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE()
        {
            return dokument.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
        }

        /// <summary>Column where the selection starts.</summary>
        internal int EHPEOEONKKONNGKNDKJKABBAONFEGALAMFFE()
        {
            return dokument.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
        }

        /// <summary>Caret column of the block selection.</summary>
        internal int PCEPAFMEHCADACNPACCGKLHMNHACBDNOODKK()
        {
            return dokument.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
        }

        /// <summary>
        /// Line and column of a point of the canvas. With <paramref name="anywhere"/> every point
        /// on the text counts; otherwise only a point inside the current selection.
        /// </summary>
        internal bool NPJEOOACIEPAKLMJNDHFMOKNKFBOLIEFINFL(PointF point, out int line, out int column, bool anywhere)
        {
            line = dokument.KLKPHJMMLGODAMBHEJELLOCLHPCFJHPBKCIK(this, IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC((int)point.Y));
            column = MathBase.Max(BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ((int)point.X), 0);
            if (line < 0 || line >= KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count)
            {
                return false;
            }
            if (anywhere)
            {
                return true;
            }
            bool blockMode = JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || dokument.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
            int startLine, endLine, startColumn, endColumn;
            dokument.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(blockMode, out startLine, out endLine, out startColumn, out endColumn);
            if (blockMode)
            {
                return line >= startLine && column > startColumn && line <= endLine && column < endColumn;
            }
            return (line > startLine || line == startLine && column > startColumn)
                && (line < endLine || line == endLine && column < endColumn);
        }

        /// <summary>Shows the text from the given column on (never below 0), keeping the horizontal scroll bar in step.</summary>
        internal void LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(int column)
        {
            int position = KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
            LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(column, ref position, true);
        }

        /// <summary>
        /// Shows the text from the given column on; the column shown is handed back in
        /// <paramref name="position"/> and, with <paramref name="notify"/>, set on the scroll bar.
        /// </summary>
        internal void LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(int column, ref int position, bool notify)
        {
            column = MathBase.Max(column, 0);
            dokument.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL = column;
            position = column;
            if (notify && KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value != column)
            {
                KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = column;
            }
            Invalidate();
        }

        /// <summary>Clears the Ctrl-pointer word mark; a redraw is asked for only when one was shown.</summary>
        internal void HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF()
        {
            if (JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP != null)
            {
                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = null;
        }

        /// <summary>
        /// With Ctrl held over the text, marks the word under the pointer (line, first and end
        /// column) for the underline; a redraw is asked for when the mark changes.
        /// </summary>
        internal void GFOFDILMDJBHOFIAOBHBONBCLFCEFAHHJBFJ(Point location)
        {
            if (!NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI)
            {
                return;
            }
            Tuple<int, int, int> word = null;
            int line, column;
            if (NPJEOOACIEPAKLMJNDHFMOKNKFBOLIEFINFL(location, out line, out column, true))
            {
                int start = column, end = column;
                if (!string.IsNullOrEmpty(APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, line, ref start, ref end, Base.Trennzeichen)))
                {
                    word = Tuple.Create(line, start, end);
                }
            }
            if (!Equals(word, JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP))
            {
                JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = word;
                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
        }

        /// <summary>
        /// Paints one format pass again inside a block selection only: the lines firstLine to
        /// lastLine between the screen columns leftColumn and rightColumn.
        /// </summary>
        internal void CJJHFPGEHLGHHDFJOOJLEADGAENAPAEBIPFE(int[] lineNumbers, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] stopFormats, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] continueFormats, StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats, Graphics graphics, FormatPass formatKind, int firstLine, int lastLine, int leftColumn, int rightColumn)
        {
            int firstIndex = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, firstLine, 0, lineNumbers.Length - 1);
            int lastIndex = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, lastLine, 0, lineNumbers.Length - 1);
            graphics.SetClip(new RectangleF(GetCharWidth() * leftColumn, GetMainFont().Height * firstIndex, GetCharWidth() * (rightColumn - leftColumn), GetMainFont().Height * (lastIndex - firstIndex + 1)));
            try
            {
                CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, formatKind, firstIndex, lastIndex);
            }
            finally
            {
                graphics.ResetClip();
            }
        }

        /// <summary>Pen of one pixel in the given colour for the error underlines.</summary>
        internal Pen GPHJENMNGCIGDIAOFIHLKCHMJLMDIKMKMCMC(Color color)
        {
            return new Pen(color, 1f);
        }

        /// <summary>Wavy error underline from x1 to x2 at the height y, in steps of 2 pixels.</summary>
        internal void GFAEJPIENNOACAFGPJAMOBGHBNKFILEGKENF(Graphics graphics, Color color, int x1, int x2, int y)
        {
            int up = 0;
            for (int x = x1; x < x2; x += 2)
            {
                graphics.DrawLine(color, x, y - up, x + 2, y - 2 + up);
                up = 2 - up;
            }
        }
    }
}
