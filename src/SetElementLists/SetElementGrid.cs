using System;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace SetElementLists
{
    /// <summary>
    /// The one-column row grid of a set-element list: row i shows the element of the owner's item
    /// index i; marked rows and search hits are drawn highlighted.
    /// </summary>
    internal class SetElementGrid : GridControls.DrawableGrid
    {
        // The list control the grid belongs to.
        internal DomainElementList OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH;
        // Grid in column 0, the vertical scroll bar in column 1 while it is needed.
        internal TableLayout FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG;
        // Rows marked as chosen, one flag per row.
        internal bool[] AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM;

        internal SetElementGrid(DomainElementList owner)
        {
            OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH = owner;
            KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = 1;
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[1];
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[1];
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[1];
            FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG = new TableLayout(2, 1);
            FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.SetColumnScale(0, true);
            FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.SetRowScale(0, true);
            FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(this, 0, 0);
        }

        /// <summary> The item indices the rows show; null before the owner has items. </summary>
        internal int[] AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM()
        {
            return OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH.itemIndices;
        }

        /// <summary> After a new row count: back to the first row and the rows rebuilt. </summary>
        internal void CONFNNOJKKOCDNCIIIJMLPMCOPPOJENKHLMM()
        {
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0;
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }

        /// <summary> For a newly shown symbol: no row marked and no search hit left from the last one. </summary>
        internal void BDNJCOPPFMFONJGCEEMLDMNOOJGEIDMJMEAM()
        {
            AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = null;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
        }

        /// <summary> After a font or width change: the row height from the font, then the layout refit. </summary>
        internal void NHKMFBPMKMGOJJDFAKFCKJMIKLLFMCEOJEEN()
        {
            MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP.Height + 6;
            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, EventArgs.Empty);
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }

        /// <summary>
        /// After new search hits: scrolls to the first hit, no further than the last page of rows
        /// (a list whose rows all fit stays at its first row), and redraws.
        /// </summary>
        internal void LCIHBKLLPAOOBEFGPIINOCDKJBHJLBDFHHDC()
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count > 0)
            {
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(Math.Min(KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben, AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM().Length - PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB()));
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            }
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }

        /// <summary>
        /// The element text of row: item indices past the first list read the second one; with the
        /// element names sorted, row shows the item the sort order of the list's domain puts there.
        /// </summary>
        internal string RowText(int row)
        {
            DomainElementList owner = OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH;
            int itemIndex = owner.itemIndices[owner.ItemAt(row)];
            var first = owner.owner.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            return itemIndex < first.Count ? first[itemIndex] : owner.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD[itemIndex - first.Count];
        }

        /// <summary> A click chooses the rows it selects; the view then shows only the records of the chosen elements. </summary>
        internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, MouseEventArgs args)
        {
            base.KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(sender, args);
            int[] rows = AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM();
            if (rows == null || args.Buttons != MouseButtons.Primary)
            {
                return;
            }
            AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = new bool[rows.Length];
            foreach (GDXZeilenUndSpaltenMarkierungsStruct m in KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI)
            {
                for (int row = Math.Max(Math.Min(m.Oben, m.Unten), 0); row <= Math.Max(m.Oben, m.Unten) && row < rows.Length; row++)
                {
                    AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM[row] = true;
                }
            }
            OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH.owner.ApplyChosenElements();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int[] rows = AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM();
            e.Graphics.FillRectangle(Colors.White, new RectangleF(0, 0, Width, Height));
            if (rows == null || IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP == null)
            {
                return;
            }
            int shown = EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK();
            for (int i = 0; i < shown && FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + i < rows.Length; i++)
            {
                int row = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + i;
                RectangleF cell = new RectangleF(0, i * MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD, Width, MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD);
                bool hit = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Exists(m => m.Oben <= row && row <= m.Unten);
                if (AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM != null && row < AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM.Length && AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM[row])
                {
                    e.Graphics.FillRectangle(SystemColors.Highlight, cell);
                }
                else if (hit)
                {
                    e.Graphics.FillRectangle(Colors.LightYellow, cell);
                }
                e.Graphics.DrawText(IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP, Colors.Black, 2, cell.Y + 3, RowText(row));
            }
        }
    }
}
