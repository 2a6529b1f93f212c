using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG
{
    /// <summary>
    /// The canvas's completion popup, side panels, caret and selection access, the pixel offsets
    /// and the conversion between screen points and text positions.
    /// </summary>
    internal partial class MDGJJADKPFFJMGPOINGAEMLKBMHBJDAGAGGJ : Drawable
    {
        /// <summary>What ICELAEGEHLDHJMCIINMENIHJIMJCIDKGLDOD draws for: the editor on screen, direct print.</summary>
        internal enum OPIONNPNFFKMCHFCJACBJCFANEDCGDPLEDMF
        {
            Input,
            DirektPrint
        }

        /// <summary>
        /// The format pass of CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO: text of the stop formats, backgrounds of the
        /// continue formats, variable marks, error underlines.
        /// </summary>
        internal enum FKJIOFHENOCLGLIAPBIPCIIPEIJMAMJFDNDF
        {
            InputWithStop,
            InputWithContinue,
            InputWithVar,
            InputWithReg
        }

        /// <summary>Completion popup of the canvas.</summary>
        internal HHEAIFFAPBDHDMMLHMEODBNPLGCBIFEBFBFJ.HNADAICAFNLJACOBFKHPGNNMBEDBIMMNGNPL BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN;
        /// <summary>Code folding margin beside the canvas.</summary>
        internal IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.LHOKBKCGEEOACNMIAJHOJCAEBCHKGHJBMKBI KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA;
        /// <summary>Line number panel beside the canvas.</summary>
        internal JDIPBDCOFCBPNOLNHDBLBJHDJIHNHOOMFNBN.CNIAGPEFALGBDCFNEDJPCNNFFPFAFCNHBPBK OMLPNDJOHLGJLGIDEOLEMADGKHOCMBOPMEAB;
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
        /// <summary>Word under the pointer while Ctrl is held: line, first and end column.</summary>
        internal Tuple<int, int, int> JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP;
        /// <summary>Paint modes whose selection is filled with the background colour (none shown when printing).</summary>
        internal static readonly OPIONNPNFFKMCHFCJACBJCFANEDCGDPLEDMF[] AJBFHPMLKKJOOOJEMNICAFHKBOFJEDFLFJOO = { OPIONNPNFFKMCHFCJACBJCFANEDCGDPLEDMF.DirektPrint };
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

        /// <summary>Screen row at the height y; y above the text counts as row 0, e.g. y 40 at a line height of 16 gives row 2.</summary>
        internal int IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(int y)
        {
            return (int)(MathBase.Max(y, 0d) / GetMainFont().Height);
        }

        /// <summary>
        /// Text column at x. Half a character width is added, so a click on the right half of a
        /// character places the caret after it; e.g. width 8 and x 13 give (13 + 4) / 8 = 2 before
        /// the first visible column is added.
        /// </summary>
        internal int BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(int x)
        {
            return (int)((x + GetCharWidth() / 2f) / GetCharWidth()) + GetStartColumn();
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

        /// <summary>
        /// Zoom: the size index is stepped first and clamped afterwards, so repeated zooming at
        /// either end stays within the sizes there are; then every font is rebuilt.
        /// </summary>
        internal void CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(bool larger)
        {
            // Without a document there is nothing to zoom, and the size stays unchanged.
            if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
            {
                return;
            }
            JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE += larger ? 1 : -1;
            try
            {
                JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = MathBase.Max(MathBase.Min(JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE, JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI.FontSizes.Length - 1), 0);
                // A failure while applying the zoom leaves the editor as it is.
                EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The word around the column <paramref name="end"/> of a line, bounded by the separators;
        /// <paramref name="start"/> and <paramref name="end"/> come back as its bounds. A single
        /// separator and a number are no word (""); with <paramref name="skip"/> nothing is looked
        /// up (null).
        /// </summary>
        internal string APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(bool skip, int lineIndex, ref int start, ref int end, char[] separators)
        {
            // The line is read before the skip check, so lineIndex must be valid even with skip.
            string line = KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()[lineIndex];
            if (skip)
            {
                return null;
            }
            // A stale caret past the end of a shortened line lands on its last position.
            end = KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count == 0 ? 0 : MathBase.Max(0, MathBase.Min(end, line.Length));
            // On a space right after a word the word to its left is taken: "foo bar" with end 3 gives "foo".
            if (end < line.Length && end > 0 && line[end] == ' ' && line[end - 1] != ' ')
            {
                end = end - 1;
            }
            if (end == 0)
            {
                start = 0;
                int first = line.IndexOfAny(separators);
                end = first == -1 ? line.Length : first;
            }
            else
            {
                int before = end < line.Length ? line.Substring(0, end).LastIndexOfAny(separators) : line.LastIndexOfAny(separators);
                start = before == -1 ? 0 : before == end ? before : before + 1;
                int after = line.IndexOfAny(separators, end);
                end = after == -1 ? line.Length : after;
            }
            if (line.Length == 0)
            {
                return "";
            }
            string word;
            if (end > line.Length - 1)
            {
                word = line.Substring(start);
            }
            else if (start == end)
            {
                word = "";
            }
            else
            {
                word = line.Substring(start, end - start);
            }
            if (word.Length == 1 && Base.TrennzeichenHash.Contains(word[0]))
            {
                return "";
            }
            if (double.TryParse(word, out _))
            {
                return "";
            }
            return word;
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
        internal void CJJHFPGEHLGHHDFJOOJLEADGAENAPAEBIPFE(int[] lineNumbers, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN>[] stopFormats, StaticCpForProGui.RangeList<JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN>[] continueFormats, StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats, Graphics graphics, FKJIOFHENOCLGLIAPBIPCIIPEIJMAMJFDNDF formatKind, int firstLine, int lastLine, int leftColumn, int rightColumn)
        {
            int firstIndex = PGIFODBBOKEMGAEIBMINIINFAKNBBDDBHCDH.MAFMFMKFKKDPOAOIIJFCDJCGFAPDMMGHKEHE.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, firstLine, 0, lineNumbers.Length - 1);
            int lastIndex = PGIFODBBOKEMGAEIBMINIINFAKNBBDDBHCDH.MAFMFMKFKKDPOAOIIJFCDJCGFAPDMMGHKEHE.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, lastLine, 0, lineNumbers.Length - 1);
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
