/*
 * Paints overlay pieces of a grid onto the shared graphics object
 * PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO. These are add buttons, light separator bars and a white
 * fill block. The button method hands each button rectangle back through a ref parameter. All
 * methods share the column offsets in OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM, the row offsets in
 * ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ, and the grid extents CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP
 * (width) and HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL (height). The extra offsets
 * OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF and KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI are read here and
 * assigned by LMAJLJLFIEJOFPBKLHNDOHHFGDBMHJODJNLB.
 */
using Eto.Drawing;
using System.Runtime.CompilerServices;

namespace VALDAREN
{
    internal partial class GdxGridPainter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BDENNDHIHCLLCPMJJAJFIINNOMDKIGNIJNPF(int maxWidth, int maxHeight, ref Rectangle columnsButton, ref Rectangle rowsButton)
        {
            // SumMinMax mode draws neither button and also skips the trailing
            // CCFBMOKNNPDFGIKNALOKIBCDANEOHAALFMFK call.
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.SumMinMax)
                return;

            int padding = 5;

            // This case is Werte mode with a null EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE and room on
            // both axes. The columns block would be skipped here while the rows block would draw,
            // so returning here suppresses the rows button and the trailing call.
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null
                && GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte
                && CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP < maxWidth
                && NIFIMNMMAKCJDFGBJGJHKGFOEAHMFLHMKCMP > 0
                && DLKLBGLACFOKHIPPBMEEMIAMEACPMJHAIGJI
                && HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL < maxHeight
                && FHMNJKMOHMAOFMFCJEAFIPMDBFAIDEEBJABA > 0
                && GPDLEFIOCNFONPLMCDBBANPOGOCHJBHBMKMK)
                return;

            // The columns button is drawn only in Werte mode, when the grid is narrower than
            // maxWidth and so leaves room to its right.
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte
                && CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP < maxWidth
                && NIFIMNMMAKCJDFGBJGJHKGFOEAHMFLHMKCMP > 0
                && DLKLBGLACFOKHIPPBMEEMIAMEACPMJHAIGJI
                && EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null)
            {
                SizeF textSize = PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.MeasureString("Add Columns...", IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP);
                int textWidth = (int)textSize.Width;
                int top = padding;
                // The button sits just right of the grid edge plus the horizontal offset. For
                // example, width 300 with offset 0 gives left 305.
                int left = CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF + padding;

                // Width is text plus three paddings plus 14 for the 12 px plus icon and its gap.
                // For example, text 80 gives 80 + 15 + 14 = 109; height is font height plus 10.
                columnsButton = new Rectangle(
                    left,
                    top,
                    textWidth + padding * 3 + 14,
                    IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP.Height + padding * 2);

                var background = new RectangleF(
                    columnsButton.X,
                    columnsButton.Y,
                    columnsButton.Width,
                    columnsButton.Height);
                // The ref rectangle stays integer for the caller while a float copy is filled.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush(SystemColors.ControlDarkDark), background);

                // Two 4 px green strokes cross at the icon centre, 6 px into a 12 px square that
                // begins one padding inside the button.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(Colors.LightGreen, 4),
                    left + padding, top + padding + 6, left + padding + 12, top + padding + 6);
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(Colors.LightGreen, 4),
                    left + padding + 6, top + padding, left + padding + 6, top + padding + 12);
                // Text starts 14 px after the icon's left edge, leaving about 2 px clear of it.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText("Add Columns...",
                    IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP,
                    Colors.WhiteSmoke, left + padding + 14, top + padding);
            }

            // The rows button needs spare height and either Uel mode or a positive
            // FHMNJKMOHMAOFMFCJEAFIPMDBFAIDEEBJABA with GPDLEFIOCNFONPLMCDBBANPOGOCHJBHBMKMK set.
            if (HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL < maxHeight
                && (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Uel
                    || (FHMNJKMOHMAOFMFCJEAFIPMDBFAIDEEBJABA > 0 && GPDLEFIOCNFONPLMCDBBANPOGOCHJBHBMKMK)))
            {
                string label = GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Uel
                    ? "Add Element Name (Uel...)"
                    : "Add Rows...";
                SizeF textSize = PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.MeasureString(label, IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP);
                int textWidth = (int)textSize.Width;
                // In Uel mode, or when EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE is set, the button
                // goes below the grid plus the vertical offset (for example, height 200 and offset
                // 0 give 205). Otherwise it is fixed at 60.
                int top = GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Uel
                    || EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null
                    ? padding + HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI
                    : 60;

                // Unlike the columns button, this one is pinned to the left margin, so its icon
                // and text use padding * 2 rather than left + padding.
                rowsButton = new Rectangle(
                    padding,
                    top,
                    textWidth + padding * 3 + 14,
                    IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP.Height + padding * 2);

                var background = new RectangleF(
                    rowsButton.X,
                    rowsButton.Y,
                    rowsButton.Width,
                    rowsButton.Height);
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush(SystemColors.ControlDarkDark), background);

                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(Colors.LightGreen, 4),
                    padding * 2, top + padding + 6, padding * 2 + 12, top + padding + 6);
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(Colors.LightGreen, 4),
                    padding * 2 + 6, top + padding, padding * 2 + 6, top + padding + 12);
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(label,
                    IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP,
                    Colors.WhiteSmoke, new PointF(padding * 2 + 14, top + padding));
            }

            // This is reached in every case except the two early returns above.
            CCFBMOKNNPDFGIKNALOKIBCDANEOHAALFMFK(padding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CIEGFKBHNCEELOFBHFKHBFEODMFBLJEOAONA(int height)
        {
            // The array is sized to all column offsets, but outside Werte mode only index 0 is
            // set. The remaining entries keep default zero-size rectangles and paint nothing.
            var separators = new RectangleF[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length];
            // This requires at least one column offset, since index 0 is read unconditionally. The
            // bar is 3 px wide and runs from y = 2 to the given height.
            separators[0] = new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[0], 2, 3, height - 2);
            // With a positive EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL, the first bar stops one pixel
            // above the grid height instead of spanning the full height.
            if (EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL > 0)
                separators[0].Height = HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL - 1;

            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte)
            {
                for (int column = 1; column < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length; column++)
                {
                    separators[column] = new RectangleF(
                        OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column], 2, 3, height - 2);
                    // Only columns whose index is below EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL get
                    // the shortened bar; later columns span the full height.
                    if (column < EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL)
                        separators[column].Height = HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL - 1;
                }
            }

            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangles(new SolidBrush(SystemColors.ControlLightLight), separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FPBOGGBHLDCNHNIHDOMKLDJPILHHOACCMOLF()
        {
            // Row bars run from x = 2 across the grid width minus one.
            int width = CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP - 1;
            var separators = new RectangleF[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length];
            for (int row = 0; row < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length; row++)
            {
                separators[row] = new RectangleF(
                    2,
                    ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row],
                    width, 3);
            }

            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangles(new SolidBrush(SystemColors.ControlLightLight), separators);
        }

        /// <summary>
        /// This assigns at most one offset per call. When the first condition holds, the horizontal
        /// offset is set and the vertical one is left untouched even if its own condition also
        /// holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LMAJLJLFIEJOFPBKLHNDOHHFGDBMHJODJNLB()
        {
            if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK
                && CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP < PBOAGFJMJELIKBCOMEKPEPNGCPJNIDJOIKNN.Width)
            {
                OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF = BBOHFOLAKEJHALDFEAEFFOPBDHNEONONCFPF;
                return;
            }

            if (KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB
                && HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL < PBOAGFJMJELIKBCOMEKPEPNGCPJNIDJOIKNN.Height)
            {
                KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI = MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MPEBHDELBBGDLOMEBGMMPOELBDDCAAOPMGGG()
        {
            // A column index past the last offset draws nothing.
            if (IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE >= OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length)
                return;

            int left = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE];
            // A row index past the end falls back to the last row offset, and the adjustment below
            // then handles that case.
            int top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length > EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP
                ? ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP]
                : ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1];

            // The block extends from the chosen cell corner to the grid's right and bottom edges,
            // each widened by its extra offset.
            var area = new Rectangle(
                left,
                top,
                CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP - left + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF,
                HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL - top + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);

            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length <= EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP)
            {
                // When the row index was out of range, the top moves down by the last
                // FAACHGBGOBICKPHONCELBAAOPLPENMINFLII entry and the height shrinks by the same
                // amount, so the bottom edge stays put. For example, top 100 with last entry 20
                // gives Y 120.
                area.Y += FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1];
                area.Height -= FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1];
            }

            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush(Colors.White), area);
        }
    }
}
