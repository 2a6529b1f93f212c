using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace GridControls
{
    /// <summary>
    /// List grid drawn by GridRenderer on the grid base: one header row, rows picked whole.
    /// Subclasses supply the cell text.
    /// </summary>
    internal class ListGrid : DrawableGrid
    {
        #region Felder

        internal GridTyp GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH;
        internal bool KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA = true;
        internal string[] DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI;
        // Cell text of the rows on screen, per column.
        internal string[][] NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL;
        internal HorizontalAlignment[] GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB;
        // Text colours: one for every row, or one per row on screen.
        internal Color[] MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG = { SystemColors.ControlText };
        internal Color GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = SystemColors.ControlBackground;
        internal Color FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM = SystemColors.Highlight;
        internal Color IMECPPNBAPADDBDKBDJNHEHGGNEOEBBGAMOF = SystemColors.ControlBackground;
        internal Color HCANMBENFHNMNOBGFNKLGLNLCNJIEGGIHBHD = SystemColors.Control;
        // True: rows in list order, false: reversed.
        internal bool KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ListGrid()
        {
            // One header row and no marked row; the rest is set up by the grid base.
            EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP = 1;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>();
            IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = new Font(Base.StandardFontName, 8f);
            BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED = new Font(Base.StandardFontName, 8f, FontStyle.Bold);
            // The columns fit the width, so the horizontal scroll bar the keys move with stays unplaced.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new AppShell.CustomScrollBar(this) { ScrollOrientation = Orientation.Horizontal };
            MouseDoubleClick += JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB;
        }

        public new virtual void Dispose()
        {
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Elapsed -= MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO;
            base.Dispose();
        }

        // Rebuilds the rows and columns on screen.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL != null ? NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length : 0,
                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL != null && NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length > 0 ? NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[0].Length : 0,
                EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0);
        }

        // After a font or width change: the row height from the font, then the layout refit.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NHKMFBPMKMGOJJDFAKFCKJMIKLLFMCEOJEEN()
        {
            MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP.Height + 6;
            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, EventArgs.Empty);
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }

        // Text of a cell, by column and list row; here read back from the rows on screen.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int column, int row)
        {
            int index = row - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            if (NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL == null || column >= NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length || index < 0 || index >= NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[column].Length)
                return null;
            return NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[column][index];
        }

        // Enter: brings the current row into view.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO()
        {
            int page = MathBase.Max(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB(), 1);
            if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() || JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH >= FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + page)
            {
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }
        }

        // Marks the cell at a column and row on screen, unless the row is the header.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB(int column, int row)
        {
            if (row < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP)
                return;
            int mark = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(mark, MathBase.Max(column, 0), mark, MathBase.Max(column, 0)) };
            JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = mark - 1;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        // Context menu "Jump to ...": the same as a double click on the marked row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF(object sender, EventArgs args)
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 0 || ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ == null)
                return;
            int row = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            if (row < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP || row >= ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length)
                return;
            OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Primary, Keys.None, new PointF(1, ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[row] + 1)));
        }

        // Context menu "Copy": the marked rows, cells separated by tabs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP(object sender, EventArgs args)
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL == null)
                return;
            StringBuilder text = new StringBuilder();
            foreach (GDXZeilenUndSpaltenMarkierungsStruct mark in KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI)
                for (int row = mark.Oben - 1; row < mark.Unten && row < JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA; row++)
                    text.AppendLine(string.Join("\t", Enumerable.Range(0, NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length).Select(column => JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(column, row))));
            new Clipboard().Text = text.ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Keys.Enter)
            {
                LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO();
                e.Handled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL == null)
                return;
            // A grid that sets no column alignments draws its text left-aligned.
            if (GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB == null)
                GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = new HorizontalAlignment[NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length];
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = true;
            CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = new GridRenderer().OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e, JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = false;
        }
    }
}
