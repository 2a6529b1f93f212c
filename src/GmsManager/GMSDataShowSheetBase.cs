/*
 * Paints a spreadsheet-like grid with Eto.Drawing onto PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO:
 * separator lines, an optional numbered title row, key labels above the data columns and key
 * labels left of the data rows. The drawing methods share the same layout arrays.
 * ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ holds row Y positions, with heights in
 * FAACHGBGOBICKPHONCELBAAOPLPENMINFLII at the same index. OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM
 * holds column X positions, with widths in BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE. An optional extra
 * column of width OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF and an extra row of height
 * KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI sit after the last column or below the last row. Label
 * methods draw a key only where it changes from its neighbour, so equal keys read as one merged
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;


namespace VALDAREN
{
    internal partial class GdxGridPainter
    {
        /// <summary>
        /// Zeichnet die Zeilen- und Spaltentrennungslinien.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BADNDGNMIPEILMDIAPDICEMMBPHEBCHKHELM()
        {
            // Each horizontal line runs from x = 2 to CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP plus
            // the extra column width, so it also crosses the extra column when that width is above
            // zero.
            int[] rowPositionsY = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ;

            // Zeichnet die Zeilentrennungslinien
            for (int i = 0; i < rowPositionsY.Length; i++)
            {
                int y = rowPositionsY[i];
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1), 2, y,
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF, y);
            }

            // With the default start of 0, every column gets its left separator, including the key
            // columns.
            int firstColumn = 0;

            // Outside Werte mode the key columns before IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE are
            // painted as one wide field by the row key method, so their inner separators are
            // skipped and lines start at the first data column.
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE != GridViewWertSumUelEnum.Werte)
            {
                firstColumn = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            }

            // Zeichnet die Spaltentrennungslinien
            for (int i = firstColumn; i < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length; i++)
            {
                // Vertical lines go from y = 1 down to HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL plus
                // the extra row height, so they reach through the extra row.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1),
                    OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i], 1, OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i],
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);
            }

            // Zeichnet die rechte Begrenzungslinie der Spalten
            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1),
                CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP, 1, CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP,
                HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);

            // Zeichnet die untere Begrenzungslinie der Zeilen
            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1), 2,
                HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL,
                CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF,
                HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL);

            // Only one of the two closing borders is drawn: with an extra column its right edge,
            // otherwise the bottom edge of the extra row, which lies on the row bottom when the
            // extra row height is zero.
            if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0)
            {
                // Zeichnet die rechte Begrenzungslinie der Zusatzspalte
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1),
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF, 1,
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF,
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL);
            }
            else
            {
                // Zeichnet die untere Begrenzungslinie der Zusatzzeile
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(SystemColors.ActiveBorder, 1), 2,
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI,
                    CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP,
                    HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);
            }
        }

        /// <summary>
        /// Zeichnet die Titelzeile mit den Spaltennummern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CANHACGBOOCOKFIEHDPMMFPKIADNHJGIEFPG()
        {
            // Without the title row flag nothing is drawn here, and the column key method then
            // uses no skipped row, so its first key row takes the top Y position.
            if (!ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL)
            {
                return;
            }

            // The title row always uses index 0 of the row position and height arrays.
            int titleRow = 0;
            Rectangle forField;

            // Draws at most EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD numbers starting at the first
            // data column, and stops early if the column array is shorter.
            for (int i = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                i < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD &&
                i < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length;
                i++)
            {
                forField = new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i],
                    ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[titleRow], BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[i],
                    FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[titleRow]);

                // Insets the text rectangle by the GdxTableGrid padding on the left, 1 pixel on
                // the right and 2 pixels at the top, so text does not touch the separator lines.
                forField.X += GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                forField.Y += 2;
                forField.Width -= GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN + 1;
                forField.Height -= 2;

                // Numbers are 1-based and shifted by OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI; with
                // that offset at 10 and the first data column at index 2, column 2 shows 11 and
                // column 3 shows 12.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                    (OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI + i - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + 1).ToString(),
                    EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP,
                    new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forField,
                    MFJIIPPDEOJOJIKDFPMFDMMECPKOEANADICH);
            }

            // The extra column begins where the last column ends, at the last X position plus the
            // last width.
            if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0)
            {
                // Erweitert die Titelzeile um die Zusatzspalte
                forField = new Rectangle(
                    OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] +
                    BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1],
                    ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[titleRow], OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF,
                    FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[titleRow]);
                forField.X += GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                forField.Y += 2;
                forField.Width -= GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN + 1;
                forField.Height -= 2;

                // The extra column is numbered one past the last visible number; with offset 10
                // and 5 visible columns it shows 16.
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                    (OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI + EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD + 1).ToString(),
                    EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP,
                    new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forField,
                    MFJIIPPDEOJOJIKDFPMFDMMECPKOEANADICH);
            }
        }

        /// <summary>
        /// Liefert den Namen zurück, oder den Platzhalter für leere Namen, falls der Name leer ist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string NameOrEmptyName(string name)
        {
            // Only an exact empty string is replaced; any other value, including null, is returned
            // unchanged.
            if (!(name == ""))
            {
                return name;
            }

            return Base.EmptyName;
        }

        /// <summary>
        /// Zeichnet die Schlüsselfelder der Kopfzeilen über den Spalten.
        /// </summary>
        /// <param name="AlleStarKeysString">Enthält die Schlüssel aller Suchstern-Sets.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void FPBEJFDMKAFNINNLHLBPDBFHABAAPDPMHPJO(List<String> AlleStarKeysString)
        {
            // When the title row is shown, skipRows is 1: the loop draws one row fewer and reads
            // row geometry one index lower, so key rows start below the title row.
            for (int skipRows = ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL ? 1 : 0, row = 0;
                row < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP - skipRows &&
                row + skipRows < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length;
                row++)
            {
                for (int column = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE - skipRows;
                    column < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD &&
                    column < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length;
                    column++)
                {
                    if (column != IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE - 1)
                    {
                        Rectangle forField = new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column],
                            ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row + skipRows],
                            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column],
                            FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row + skipRows]);
                        forField.X += GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                        forField.Y += 2;
                        forField.Width -= GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN + 1;
                        forField.Height -= 2;

                        // keyColumn is the data column index counted from 0 and selects the key in
                        // OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM for this row.
                        int keyColumn = column - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;

                        // A replacement name from FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP takes
                        // priority when its kind is the enum's default value and its number equals
                        // this column's displayed number (the same formula as the title row,
                        // without the +1).
                        if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null &&
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth == default(ColumnRowsBoth) &&
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer ==
                            column + OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
                        {
                            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                NameOrEmptyName(FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen[row][0]),
                                FFBAKDMACMPJBNHHAJMFJDCBGOOPKINBLKIA,
                                new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forField,
                                KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ);
                        }
                        else if (column == IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE ||
                                 OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[row][keyColumn - 1] !=
                                 OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[row][keyColumn])
                        {
                            // Reached only for the first data column or where this column's key
                            // differs from the one to its left; the || order keeps index keyColumn
                            // - 1 from being read as -1. Keys [3, 3, 5] therefore draw labels at
                            // keyColumn 0 and 2, leaving column 1 visually merged.
                            if (row < CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length &&
                                CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[row] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                            {
                                // Rows whose CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM entry equals
                                // HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA take their text from
                                // Base.bratezaLMUpLoArray; the length check sends rows beyond that
                                // array to the string list below.
                                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                    Base.bratezaLMUpLoArray[OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[row][keyColumn]],
                                    FFBAKDMACMPJBNHHAJMFJDCBGOOPKINBLKIA,
                                    new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forField,
                                    KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ);
                            }
                            else
                            {
                                // Here the key is an index into AlleStarKeysString, and an empty
                                // entry is shown as Base.EmptyName.
                                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                    NameOrEmptyName(
                                        AlleStarKeysString[OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[row][keyColumn]]),
                                    FFBAKDMACMPJBNHHAJMFJDCBGOOPKINBLKIA,
                                    new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forField,
                                    KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ);
                            }
                        }
                    }
                }

                // Draws one extra column cell per key row, at the same X as the extra column's
                // title cell.
                if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0)
                {
                    // Zeichnet das Feld der Zusatzspalte
                    Rectangle forExtraField = new Rectangle(
                        OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] +
                        BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1],
                        ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row + skipRows], OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF,
                        FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row + skipRows]);
                    // This cell is inset by only 1 pixel vertically, unlike the 2 pixels used for
                    // the key cells.
                    forExtraField.X += GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                    forExtraField.Y += 1;
                    forExtraField.Width -= GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN + 1;
                    forExtraField.Height -= 1;

                    // A false entry in MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN for this row fills the
                    // cell LightSalmon before the text is drawn over it.
                    if (!MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN[row])
                    {
                        PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(
                            new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.LightSalmon), forExtraField);
                    }

                    // The text is drawn as stored, without the empty-name substitution used for
                    // key labels.
                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[row][0],
                        EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP,
                        new Eto.Drawing.SolidBrush(FOJMMLEHCFJCDOIJGMAFHHCGIBGCLFMAEEKB), forExtraField,
                        KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ);
                }
            }
        }

        /// <summary>
        /// Zeichnet die Schlüsselfelder vor den Zeilen.
        /// </summary>
        /// <param name="AlleStarKeysString">Enthält die Schlüssel aller Suchstern-Sets.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OIIEIICLKPFFDDEMEJBGMCLHMNIMNHKKIFJH(List<String> AlleStarKeysString)
        {
            int numOfSetFeldsToDraw;

            // In Werte mode each key column before the first data column gets its own field; in
            // every other mode a single field is drawn.
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.Werte)
                numOfSetFeldsToDraw = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            else
                numOfSetFeldsToDraw = 1;

            for (int i = 0; i < numOfSetFeldsToDraw; i++)
            {
                // X and width come from key column i, inset by the GdxTableGrid padding on the
                // left and 1 pixel on the right, matching the title cells.
                int x = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i] + GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                int width = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[i] - 1 - GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;

                // Row fields use geometry index j plus EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP,
                // placing them below the header rows, and stop at
                // EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL rows or at the end of the Y array.
                for (int j = 0; j < EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL &&
                                j + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length;
                    j++)
                {
                    Rectangle forField = new Rectangle(x,
                        ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[j + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP], width,
                        FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[j + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP]);

                    // Only a 1-pixel vertical inset is applied here.
                    forField.Y += 1;
                    forField.Height -= 1;

                    // Outside Werte mode the single field is widened to end just before the first
                    // data column's X position, covering all key columns; this matches the
                    // separators skipped in the line method.
                    if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE != GridViewWertSumUelEnum.Werte)
                    {
                        forField.Width = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] - 1 -
                                         GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN;
                    }

                    // A replacement name applies to a row when its kind is Row and its number
                    // equals j plus NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK.
                    if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null &&
                        FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth == ColumnRowsBoth.Row &&
                        FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer ==
                        j + NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK)
                    {
                        PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen[i][0],
                            LNDHOLPHJKMBGAHBIHNEIBNJGNKGKMEAPGNO,
                            new Eto.Drawing.SolidBrush(OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC), forField,
                            LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB);
                    }
                    else if (j == 0 || GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[i][j] != GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[i][j - 1])
                    {
                        // This second check also compares against j plus the scroll offset.
                        if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.Werte &&
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null &&
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth == ColumnRowsBoth.Row &&
                            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer ==
                            j + NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK)
                        {
                            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                NameOrEmptyName(
                                    FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen[i][0]),
                                LNDHOLPHJKMBGAHBIHNEIBNJGNKGKMEAPGNO,
                                new Eto.Drawing.SolidBrush(OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC), forField,
                                LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB);
                        }
                        else if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.Werte &&
                                 i < AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length &&
                                 AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[i] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                        {
                            // When key column i is flagged in AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ
                            // with HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, the key indexes
                            // Base.bratezaLMUpLoArray, as in the column key method.
                            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                Base.bratezaLMUpLoArray[GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[i][j]],
                                LNDHOLPHJKMBGAHBIHNEIBNJGNKGKMEAPGNO,
                                new Eto.Drawing.SolidBrush(OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC), forField,
                                LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB);
                        }
                        else if (GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[i][j] < AlleStarKeysString.Count)
                        {
                            // Keys at or beyond the string list's Count draw nothing, so the field
                            // stays blank instead of throwing.
                            PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                                NameOrEmptyName(AlleStarKeysString[GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[i][j]]),
                                LNDHOLPHJKMBGAHBIHNEIBNJGNKGKMEAPGNO,
                                new Eto.Drawing.SolidBrush(OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC), forField,
                                LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB);
                        }
                    }
                }

                // The extra row starts at the last row's Y plus its height and uses the full extra
                // row height, with no vertical inset.
                if (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0)
                {
                    // Zeichnet das Feld der Zusatzzeile
                    Rectangle forExtraTitleRowField = new Rectangle(x,
                        ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] +
                        FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1],
                        width, KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI);

                    // The LightSalmon flag is read at key column index i here, while the column
                    // key method reads the same array by row.
                    if (!MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN[i])
                    {
                        PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(
                            new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.LightSalmon), forExtraTitleRowField);
                    }

                    // Unlike the extra column cells, these labels go through NameOrEmptyName, so
                    // an empty entry shows Base.EmptyName.
                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                        NameOrEmptyName(OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[i][0]),
                        LNDHOLPHJKMBGAHBIHNEIBNJGNKGKMEAPGNO,
                        new Eto.Drawing.SolidBrush(OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC), forExtraTitleRowField,
                        LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB);
                }
            }
        }
    }
}
