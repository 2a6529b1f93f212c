/*
 * Places and sizes an editor over the grid cell given by FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML,
 * using either FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA or, when that is null,
 * KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI. The cell's left edge and width come from the column
 * arrays, and its top and height from the row arrays. An extra sum column or sum row just past the
 * last data column or row is also handled. The position is computed first and applied to the
 * editor. If the cell is then narrower than NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD or lower than the
 * editor, that column or row grows and every later edge shifts. Last, the editor gets its final
 * size.
 */
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;


namespace VALDAREN
{
    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        /// <summary>
        /// Returns early without touching either editor when the mode is SumMinMax, either cell
        /// coordinate is -1, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() returns null, or its symbol
        /// type is BRATEZAAlias.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE()
        {
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.SumMinMax)
                return;
            if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links == -1)
                return;
            if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben == -1)
                return;
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
                return;
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == SymbolTypen.BRATEZAAlias)
                return;

            // Starts true whenever an editor exists; the branches below clear it when the cell
            // falls outside the laid-out columns or rows or below the control.
            bool visible = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null || KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null;
            int column = 0;
            int row = 0;
            int width = 1;
            int height = 1;
            // Turns the absolute cell coordinate into an array index; for example Links 7 with an
            // offset of 3 gives index 4, and Oben is handled the same way on the next line.
            int columnIndex = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            int rowIndex = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();

            if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
            {
                Point location = Point.Empty;
                // The editor height scales with its font, for example a font height of 12 gives 21
                // (12 × 1.8, truncated) on OS and 18 (12 × 1.5) otherwise.
                height = (int) (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Font.Height *
                                (GmsManager.Base.FileSystem == FileSystemEnum.OS ? 1.8 : 1.5));
                // Only kept if neither column branch matches, since both replace it with the cell
                // width.
                width = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.GetWidth();

                // The sum column lies just past the last data column, so its cell index equals
                // OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length plus the first visible column. Its left edge is the right edge
                // of the last column.
                if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0 && FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links == OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length + BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC())
                {
                    // The sum column has no entry of its own in the width array, so column points
                    // at the last data column, and any later widening applies to that entry.
                    column = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1;
                    location.X = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column];
                    width = OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF;
                }
                else if (columnIndex >= IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE && columnIndex < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length)
                {
                    column = columnIndex;
                    location.X = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[columnIndex];
                    width = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[columnIndex];
                }
                else
                    visible = false;

                // Sum-row case, mirroring the sum-column test: the row just past the last data
                // row, existing only when KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI is positive.
                if (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0 && FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben == ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA())
                {
                    row = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1;
                    height = MathBase.Max(height, KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);
                    int top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1] -
                              (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI) / 2 : 0);
                    // A top below the control's own height means the row is scrolled out of view,
                    // so the editor is hidden instead of moved.
                    if (top <= this.Height)
                        location.Y = top;
                    else
                        visible = false;
                }
                else if (rowIndex >= EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP && rowIndex < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length)
                {
                    row = rowIndex;
                    height = MathBase.Max(height, FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[rowIndex]);
                    int top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[rowIndex] -
                              (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[rowIndex]) / 2 : 0);
                    if (top <= this.Height)
                        location.Y = top;
                    else
                        visible = false;
                }
                else
                    visible = false;

                // Visibility is set before the move. The final location adds the screen origin of
                // one of two controls, chosen by NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM, to the cell
                // point, and on OS subtracts a third control's screen origin.
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(visible);
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Location = (Point)(location + (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM
                    ? OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.NIEGEGEEIMACNOGAELBJBFGMDHFCECKKFLKN.PointToScreen(Point.Empty)
                    : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PointToScreen(Point.Empty)) -
                                                                (GmsManager.Base.FileSystem == FileSystemEnum.OS
                                                                    ? OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PointToScreen(Point.Empty)
                                                                    : Point.Empty));
            }
            else if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
            {
                // left and top are assigned on every path that reaches the move below, because
                // each other path hides the editor and returns.
                int left;
                int top;
                height = (int) (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Font.Height *
                                (GmsManager.Base.FileSystem == FileSystemEnum.OS ? 1.8 : 1.5));
                width = KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();

                if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0 && FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links == OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length + BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC())
                {
                    column = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1;
                    left = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1];
                    width = OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF;
                }
                else if (columnIndex >= 0 && columnIndex < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length)
                {
                    column = columnIndex;
                    left = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[columnIndex];
                    // Unlike the first editor, this one is two pixels wider than the column and is
                    // forced visible.
                    width = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[columnIndex] + 2;
                    visible = true;
                }
                else
                {
                    // Returning here skips any column or row widening and the size update.
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(false);
                    return;
                }

                if (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0 && FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben == ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA())
                {
                    row = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1;
                    height = MathBase.Max(KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI, height);
                    top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1];
                }
                else if (rowIndex >= 0)
                {
                    // A row index past the last row is clamped, so with 5 rows a rowIndex of 8
                    // uses row 4.
                    row = MathBase.Min(rowIndex, FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1);
                    height = MathBase.Max(FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row], height);
                    top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row] -
                          (GmsManager.Base.FileSystem == FileSystemEnum.OS ? (height - FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row]) / 2 : 0);
                }
                else
                {
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(false);
                    return;
                }

                // Unlike the first editor, no screen-coordinate conversion is done; the point
                // stays relative to the grid.
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(new Point(left, top));
            }

            if (visible)
            {
                // Only later columns shift, so the editor's own left edge, already applied above,
                // stays correct after widening.
                if (BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column] < NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD)
                {
                    // Every column to the right of the widened one moves by the same amount, so
                    // each OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM entry after it is shifted to keep the left edges contiguous.
                    // Example: widening from 60 to 90 adds 30 to every later left edge.
                    int widthShift = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD - BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column];
                    BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column] = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD;
                    for (int n = column + 1; n < BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length; n++)
                        OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[n] += widthShift;
                    // The running total grows by the same shift so it matches the new sum of
                    // column widths.
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP += widthShift;
                    width = NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD;
                    // Set whenever a column or row has been resized here.
                    CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }

                // The sum row is skipped here because its height comes from KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI and has
                // no own entry in FAACHGBGOBICKPHONCELBAAOPLPENMINFLII; growing it would enlarge the last data row instead.
                if (FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row] < height &&
                    (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI == 0 || FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben != ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()))
                {
                    // Same shift for rows: every ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ after the enlarged row moves down by the
                    // added height, so later rows do not overlap.
                    int heightShift = height - FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row];
                    // The row's stored height becomes the editor height, so the row is never lower
                    // than the editor.
                    FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row] = height;
                    for (int n = row + 1; n < FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length; n++)
                        ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[n] += heightShift;
                    // Same as for columns: the running height total takes the added height.
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL += heightShift;
                    CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }
            }

            // Holds the cell width, or NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD after widening, and
            // the editor height, which is at least the row height.
            Size size = new Size(width, height);
            if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
            {
                // Window style and border are removed before sizing, so the given size is the
                // content size with no frame added.
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.WindowStyle = WindowStyle.None;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.BorderType = BorderType.None;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Size = size;
                // Places GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE directly below
                // PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Top =
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.Top +
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.Height;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(visible);
                // Size and the Top below it are applied a second time after the visibility change.
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Size = size;
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Top =
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.Top +
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.Height;
                // Returning here keeps the size step for FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA from
                // running for this editor.
                return;
            }

            // The size is assigned only when it differs, so repeated calls with an unchanged cell
            // leave the editor alone.
            if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null &&
                (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size.Width != size.Width ||
                 FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size.Height != size.Height))
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Size = size;
        }
    }
}
