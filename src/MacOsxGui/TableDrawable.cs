/*
 * Lays out a table drawn on an Eto Drawable and maps pointer coordinates to its cells. The layout
 * method fills per-column start and width arrays and per-row top and height arrays as running
 * sums. The hit tests and the border test then search those arrays, so the layout method must run
 * before them. Visible columns and rows are shifted by the offsets from
 * BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() and FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() when a cell is
 * marked. Refresh, edit and focus steps are virtual hooks that subclasses fill in.
 */
using System;
using System.Collections.Generic;
using GmsManager;
using Eto.Drawing;
using Eto.Forms;

namespace GridControls
{
    internal partial class DrawableGrid : Drawable
    {
        /// <summary>
        /// Only the row arrays and the per-column bool arrays are allocated here. The column start
        /// and width arrays are written in place, so they must already hold at least lastColumn
        /// entries.
        /// </summary>
        internal void LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(int columnCount, int rowCount, int headerRowCount, int fixedColumnCount)
        {
            ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ = new int[rowCount + headerRowCount];
            FAACHGBGOBICKPHONCELBAAOPLPENMINFLII = new int[rowCount + headerRowCount];
            HIECJOHEFNAMNELOHMCGIKFLLCONBGBEOPEP = new bool[columnCount][];
            if (rowCount < 0) return;

            for (int column = 0; column < columnCount; column++) HIECJOHEFNAMNELOHMCGIKFLLCONBGBEOPEP[column] = new bool[rowCount];

            // Each column's start is the previous start plus the previous width, so starts stay
            // contiguous from 0. Fixed columns take their widths from
            // KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF.
            for (int fixedColumn = 0; fixedColumn < fixedColumnCount; fixedColumn++)
            {
                OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[fixedColumn] = fixedColumn == 0 ? 0 : OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[fixedColumn - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[fixedColumn - 1];
                BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[fixedColumn] = KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF[fixedColumn];
            }
            // Scrollable widths are read from CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC starting at the
            // offset, capped by what is left in that array. For example, columnCount 5, length 8,
            // offset 6 and one fixed column give min(5,2)+1 = 3, so i runs 1..2 using entries 6
            // and 7.
            int lastColumn = GmsManager.MathBase.Min(columnCount, CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()) + fixedColumnCount;
            for (int i = fixedColumnCount; i < lastColumn; i++)
            {
                OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i] = i == 0 ? 0 : OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[i - 1];
                BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[i] = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + i - fixedColumnCount];
            }

            // Header rows all share one height and are stacked from 0, so row h starts at
            // height*h.
            for (int headerRow = 0; headerRow < headerRowCount; headerRow++)
            {
                ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[headerRow] = OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC * headerRow;
                FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[headerRow] = OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC;
            }
            // Data rows continue the running sum after the headers, each with the same fixed
            // height.
            for (int row = headerRowCount; row < rowCount + headerRowCount; row++)
            {
                ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row] = row == 0 ? 0 : ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row - 1];
                FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row] = MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            }
        }

        /// <summary>
        /// The product is formed in int before the division, and Math.Round rounds halves to even.
        /// So ScaleValue(10,3,4) = 7.5 gives 8, while ScaleValue(5,1,2) = 2.5 gives 2.
        /// </summary>
        internal static int ScaleValue(int value, int factor, int divisor) => (int)(Math.Round(((double)(value * factor)) / (double)divisor));

        /// <summary>
        /// This is the inverse of ScaleValue, using the same rounding, so scaling and then
        /// unscaling can differ from the input by rounding.
        /// </summary>
        internal static int UnscaleValue(int value, int factor, int divisor) => (int)(Math.Round(((double)(value * divisor)) / (double)factor));

        /// <summary>
        /// Returns true when x lies within 3 pixels of a column edge and sets columnIndex to the
        /// column left of that edge. It rejects points below the row start at index
        /// EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, past the last column's right end, or past Width
        /// less DCOMDOMIAHPGDMMCCBEGFFJNGJBKKBFJPLIE.
        /// </summary>
        internal bool CGPMGOGIHEGGPMECBCKHFNELNLLJHGFFGCBG(int x, int y, ref int columnIndex)
        {
            if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM == null) return false;
            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ == null) return false;
            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length > EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP && y > ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP]) return false;
            if (x > OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1]) return false;
            if (x > (Width - DCOMDOMIAHPGDMMCCBEGFFJNGJBKKBFJPLIE)) return false;

            int column = ColumnAt(x);
            int tolerance = 3;
            if (column < 0)
            {
                columnIndex = -1;
                return false;
            }
            int left = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[column];
            int right = left + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column];
            // For a column at 100 with width 50, x = 148 exceeds 147 and gives that column. Near
            // its left edge, x = 101 is below 103 and gives the column before it, which is -1 for
            // column 0.
            if (x > right - tolerance)
            {
                columnIndex = MathBase.Min(column, OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1);
                return true;
            }
            if (x < left + tolerance)
            {
                columnIndex = column - 1;
                return true;
            }
            columnIndex = -1;
            return false;
        }

        /// <summary>
        /// Trailing zero-width columns are skipped so the search range ends at the last column with
        /// a width. The width passed is still that of the final array entry.
        /// </summary>
        private int ColumnAt(int x)
        {
            int lastVisibleColumn = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1;
            while (lastVisibleColumn >= 0 && BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[lastVisibleColumn] == 0) lastVisibleColumn--;
            return NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM, BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1], x, 0, lastVisibleColumn);
        }

        /// <summary>
        /// Both outputs stay 0 when either row or column layout is empty. A search result of -1
        /// means no column or row was found there.
        /// </summary>
        internal void LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(int x, int y, out int column, out int row)
        {
            column = 0;
            row = 0;
            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length == 0) return;
            if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length == 0) return;

            row = this.NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ, FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1], y, 0, ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1);
            column = ColumnAt(x);

            // With OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0, a point in a strip of that width
            // right of the last column, spanning all rows, gets column = column count, one past
            // the last index. The method returns here whether or not the strip was hit.
            if ((OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0) && (row >= 0) && (column == -1))
            {
                if (new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1], 0, OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF, ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1]).Contains(x, y))
                    column = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length;
                return;
            }
            // In the same way, a strip of height KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI below the
            // last row maps to row = row count.
            if ((KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0) && (column >= 0) && (row == -1))
            {
                if (new Rectangle(0, ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1], OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1], KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI).Contains(x, y))
                    row = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length;
            }
        }

        /// <summary>
        /// These are empty hooks that subclasses override. The base class gives them no behaviour.
        /// </summary>
        internal virtual void EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(bool value) { }
        internal virtual void MCGOKMFDPDMABFIIHBLJNEBODLCNIBLLCIDF(object sender, EventArgs e) { }
        internal virtual void NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(object sender, EventArgs e) { }
        internal virtual void PerformRefresh() { }
        internal virtual void PrepareRefresh() { }

        /// <summary>
        /// The two hooks run in this order before ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA is updated
        /// from the values computed afterwards.
        /// </summary>
        internal virtual void RefreshView()
        {
            PrepareRefresh();
            PerformRefresh();
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + 2;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1);
        }

        internal void OnEditModeRequested(object sender, EventArgs e)
        {
            // The flag is set before the hook runs. Any exception is logged as "Error GB1081" and
            // not rethrown, so the event handler never throws.
            try { HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO = true; EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(true); }
            catch (Exception exception) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error GB1081", Severity.Normal, true); }
        }

        /// <summary>
        /// A cell counts as marked only when exactly one marking exists. Its scroll-shifted column
        /// must lie within Links..Rechts and its row within Oben..Unten, bounds inclusive. An empty
        /// list or several markings give false.
        /// </summary>
        private bool IsMarkedCell(int column, int row)
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null) return false;
            else if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1)
            {
                GDXZeilenUndSpaltenMarkierungsStruct marking = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
                if (marking.Links <= BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column && marking.Rechts >= BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column && marking.Oben <= FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row && marking.Unten >= FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row) return true;
                else return false;
            }
            else return false;
        }

        internal void MarkCell(int column, int row)
        {
            if (this.IsMarkedCell(column, row)) return;
            // Any earlier markings are replaced by one marking covering just this cell, with
            // positions shifted by the current row and column offsets.
            this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>()
            {
                new GDXZeilenUndSpaltenMarkierungsStruct(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column)
            };
            this.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// A lone carriage return is sent through the normal text-input path, as if Enter had been
        /// typed.
        /// </summary>
        internal void SimulateEnterKey(object sender, System.EventArgs e) => OnTextInput(new TextInputEventArgs("\r"));
    }
}
