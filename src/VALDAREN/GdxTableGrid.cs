/*
 * Defines a drawable grid control for one table page, holding its editors, layout rectangles,
 * alignments, flags and value and text arrays. The shown methods do several things: count how many
 * grid rows fit in the available height, attach the grid to a parent panel at a fixed start
 * position, build numeric format strings from settings, order kind codes for display, and build
 * suffixed subset names. Disposal runs through ReleaseResources, which removes this grid's
 * handlers from the combo box and text box editors before disposing the base grid. A flag makes
 * any later call return at once.
 */
using SymbolViews;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace VALDAREN
{
    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        internal ZALTARIA.GdxWorkspace IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;

        internal ZALTARIA.GdxToolPanel DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;

        internal string caption;

        internal ZALTARIA.GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;

        internal GdxGridPainter settings;

        /// <summary>
        /// Text box editor; ReleaseResources removes the same LostFocus, key and text handlers from
        /// it as from the combo box, when it is not null.
        /// </summary>
        internal CellValueTextBox FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA;

        /// <summary>
        /// Combo box editor whose two inner controls and two events get this grid's handlers
        /// removed in ReleaseResources; it may be null there.
        /// </summary>
        internal GridCellEditors.CellComboBox KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI;

        internal GmsManager.GdxZeilenOderSpaltenVeraenderteUngespeichertStruct FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP;

        internal GmsManager.ValuesOderSumMinMaxEnum EMBENAJNEECEKEIMFODGOOKNPANNOCKPGJDD;

        internal Rectangle LDMCPHDHIHKBHCLEPCONHDFKHLFMEAJLBKHN;

        internal Rectangle PGPAILPOAEIFHFJLEHGLEBMIEOCOIKEJEKGN;

        internal Rectangle PNGIHCKGMMBGGOLFMICNCJNHJNGIKKIPKCGN;

        internal Rectangle NNPLKEFONBODLFCJBLGMCDEADADDAIHCBPBB;

        private GmsManager.RectanglePositionEnum rectanglePosition;

        internal ContextMenu MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE;

        internal CultureInfo KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP;

        internal HorizontalAlignment JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ;

        internal HorizontalAlignment KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ;

        internal HorizontalAlignment LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB;

        internal Font font;

        internal GmsManager.bratezaLMUpLoEnum[] upLoKinds;

        internal GmsManager.bratezaLMUpLoStruct upLo;

        internal bool firstFlag;

        internal bool secondFlag;

        internal bool thirdFlag;

        internal bool fourthFlag;

        internal bool fifthFlag;

        internal bool sixthFlag;

        internal bool[] flags;

        internal bool seventhFlag;

        internal bool eighthFlag;

        internal int firstIndex;

        internal int secondIndex;

        internal int thirdIndex;

        internal int fourthIndex;

        /// <summary>
        /// Static, so every grid instance shares it; ResetLayout copies it into a child control's
        /// width.
        /// </summary>
        internal static int sharedWidth;

        internal static int sharedSize;

        internal int fifthIndex;

        internal int sixthIndex;

        internal double[][] values;

        internal double[] firstValues;

        internal double[] secondValues;

        internal int[][] firstIndices;

        internal int[][] secondIndices;

        internal string firstText;

        internal string secondText;

        internal string thirdText;

        internal string fourthText;

        internal string fifthText;

        internal string sixthText;

        internal string[][] texts;

        /// <summary>
        /// Set by the first ReleaseResources call on either path, after which later calls return at
        /// once.
        /// </summary>
        private bool disposed;

        internal string seventhText;

        private Tuple<int, int> position;

        internal int seventhIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal SymbolViewData NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
        {
            // Gives null when the page field is null instead of throwing.
            return OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~GdxTableGrid()
        {
            // The finalizer passes false, so handler removal and base disposal do not run on the
            // finalizer thread.
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                ReleaseResources(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void Dispose()
        {
            // The true path removes editor handlers and disposes the base grid. Because this
            // method hides the base Dispose with new, a call through a base-typed reference runs
            // the base method and never reaches this one.
            ReleaseResources(true);
            // Keeps the finalizer from later calling ReleaseResources(false) on an object already
            // released.
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseResources(bool disposing)
        {
            // Guards against a second release, for example Dispose followed by a finalizer or a
            // repeated Dispose.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // The combo box's key event and the text box's KeyDown share one handler, and its
                // other event shares the text box's TextChanged handler.
                if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                {
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.LostFocus -= NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA;
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.LostFocus -= NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA;
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.IAGELECNKEFPBCLDNILGMNLLHMLHCEAPJCMJ -= BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL;
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.MJFFNIMKFNPBPNEKOCBCDCOGHCHKABPFFJGP -= EPKGGMAPDEELDKLIJINPAHHJKFFBFDAKLHJG;
                }

                if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
                {
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.LostFocus -= NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA;
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.KeyDown -= BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL;
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextChanged -= EPKGGMAPDEELDKLIJINPAHHJKFFBFDAKLHJG;
                }

                // Runs only on the disposing path, so a finalizer run leaves the base control
                // untouched.
                base.Dispose();
            }

            disposed = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal override int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            // On Linux the height is read from a separate member rather than this control's own
            // Height.
            int value = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux
                ? DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height
                : Height;

            bool checkSymbolType = true;
            // A height of zero or less falls back to the height of the control in row 2, column 0
            // of the page's layout table. In that case checkSymbolType records whether the page's
            // symbol data exists.
            if (value <= 0)
            {
                value = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Rows[2].Cells[0].Control.Height;
                checkSymbolType = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null;
            }

            // Short-circuit: with no symbol data the type check is skipped and the split
            // adjustment always applies. When the height was positive, the symbol data is read, so
            // it must be present.
            if (!checkSymbolType || OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp != 0)
            {
                // With this flag set, the whole height becomes a single split size; otherwise both
                // split sizes are subtracted from it.
                if (HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED)
                {
                    value = GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetsErgVsMinMax;
                }
                else
                {
                    value -= GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetsErgVsMinMax + GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetVsErgebnisse;
                }
            }

            // Subtracts a fixed offset, divides by a row height and rounds up. With an offset of
            // 25 and a row height of 20, a value of 205 gives 9.0, which returns 9; 210 gives
            // 9.25, which returns 10. Negative fractions truncate toward zero, so -0.5 returns 0,
            // which is still the ceiling.
            double num4 = (double)(value - OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC) / (double)MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            int value2 = (int)num4;
            if (num4 > value2)
            {
                return value2 + 1;
            }
            return value2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AttachTo(Panel parent)
        {
            // Lays out against the page's table first, then resets position before the grid is
            // added to the parent.
            DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, parent, false);
            ResetLayout();
            parent.AddControlSync(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE()
        {
            // Indexes are zero-based, so index 0 is shown as "Line: 1" and likewise for the
            // column.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ($"Line: {1 + JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH}");
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ($"Column: {1 + PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ}");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(GmsManager.SteuerungsDateiInformationenStruct st, bool relative, out string plainFormat, out string groupedFormat, out string scientificFormat)
        {
            // These are custom-format specifiers; the actual decimal and group symbols come from
            // the culture used at formatting time.
            char value = '.';
            char value2 = ',';

            int num;
            if (relative)
            {
                // "Max" maps to -1. Any other text must parse as an integer or int.Parse throws; a
                // negative number is then treated like "Max".
                num = st.RelativeDecimalCount == "Max" ? -1 : int.Parse(st.RelativeDecimalCount);
            }
            else
            {
                num = st.DecimalCount == "Max" ? -1 : int.Parse(st.DecimalCount);
            }

            bool thousandSeparator = st.ThousandSeparator;
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            if (thousandSeparator)
            {
                // "0,0" turns on digit grouping, so with 2 decimals the grouped format is
                // "{0:0,0.00}" while the plain one is "{0:0.00}".
                stringBuilder.Append("{0:0" + value2 + "0");
            }
            else
            {
                stringBuilder.Append("{0:0");
            }
            stringBuilder2.Append("{0:0");

            // Zero decimals adds no fractional part, giving "{0:0}".
            if (num > 0)
            {
                stringBuilder.Append(value);
                stringBuilder2.Append(value);
                for (int num2 = 0; num2 < num; num2++)
                {
                    // Appending the int 0 writes the digit character "0".
                    stringBuilder.Append(0);
                    stringBuilder2.Append(0);
                }
            }
            else if (num < 0)
            {
                // "Max" appends 17 optional digits, "{0:0.#################}", so trailing zeros
                // are dropped.
                stringBuilder.Append(value);
                stringBuilder2.Append(value);
                for (int num3 = 0; num3 < 17; num3++)
                {
                    stringBuilder.Append("#");
                    stringBuilder2.Append("#");
                }
            }

            stringBuilder.Append("}");
            stringBuilder2.Append("}");
            plainFormat = stringBuilder2.ToString();
            groupedFormat = stringBuilder.ToString();
            // The scientific format does not depend on the settings.
            scientificFormat = "{0:E}";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetLayout()
        {
            // Fixed start position, one pixel in from the left.
            this.Left = 1;
            this.Top = 0;
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
            PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(0);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = sharedWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] SortByDisplayOrder(object c)
        {
            // The argument must be an int sequence or the cast throws.
            IEnumerable<int> kinds = (IEnumerable<int>)c;
            List<int> list = new List<int>();
            // Output order is 1, 0, 2, 4, 3, keeping only codes present. Duplicates collapse and
            // other values are dropped, so {3, 0, 7, 0} gives [0, 3], and an empty input gives an
            // empty array.
            if (kinds.Contains(1))
            {
                list.Add(1);
            }
            if (kinds.Contains(0))
            {
                list.Add(0);
            }
            if (kinds.Contains(2))
            {
                list.Add(2);
            }
            if (kinds.Contains(4))
            {
                list.Add(4);
            }
            if (kinds.Contains(3))
            {
                list.Add(3);
            }
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string IHIPONPNNBOFOLCCMPIMAMBNMNDINMOJFIOI(object name, int index)
        {
            // Names longer than 8 characters are cut to their first 8, so "Capacities" with index
            // 2 becomes "Capaciti_" plus the prefix plus "3". The suffix number is one-based. A
            // null name throws on Length.
            if (((string)name).Length > 8)
            {
                return ((string)name).Substring(0, 8) + "_" + GmsManager.Base.SubSetPrefixe + (index + 1);
            }
            return name + "_" + GmsManager.Base.SubSetPrefixe + (index + 1);
        }
    }
}
