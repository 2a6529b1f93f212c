using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace EAOCCLHFKKFDEBAMBCHECCANDJLNICADEMME
{
    /// <summary>
    /// List grid drawn by GridRenderer: one header row, rows picked whole, a vertical scroll bar
    /// and column borders that can be dragged. Subclasses supply the cell text.
    /// </summary>
    internal class NGBMEPMLOBDNNKFMELAEENGPPLPGECDIJGDB : Drawable
    {
        #region Felder

        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        // Redraw timer; its tick repaints the grid and switches itself off.
        internal UITimer CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI;
        // The control whose size the grid fills.
        internal Control DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP;
        internal Font IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
        internal Font BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
        internal GridTyp GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH;
        internal bool KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA = true;
        // Marked rows; Oben and Unten are one more than the list index.
        internal List<GDXZeilenUndSpaltenMarkierungsStruct> KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI;
        // Point of the last mouse press.
        internal PointF MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI;
        // Column widths, and left edges and widths of the columns, tops and heights of the rows
        // on screen.
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
        internal int[] OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM;
        internal int[] BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE;
        internal int[] ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ;
        internal int[] FAACHGBGOBICKPHONCELBAAOPLPENMINFLII;
        internal string[] DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI;
        // Cell text of the rows on screen, per column.
        internal string[][] NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL;
        internal HorizontalAlignment[] GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB;
        internal Color[] MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG;
        internal Color GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = SystemColors.ControlBackground;
        internal Color FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM = SystemColors.Highlight;
        internal Color IMECPPNBAPADDBDKBDJNHEHGGNEOEBBGAMOF = SystemColors.ControlBackground;
        internal Color HCANMBENFHNMNOBGFNKLGLNLCNJIEGGIHBHD = SystemColors.Control;
        // Header rows, data rows and current row.
        internal int EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP = 1;
        internal int JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
        internal int JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH;
        // Column border being dragged, -1 when none.
        internal int FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
        internal int MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = 19;
        internal int PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE = 19;
        // Error code of the last paint, 0 when it succeeded.
        internal int CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
        // True: rows in list order, false: reversed.
        internal bool KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;
        internal bool JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE;
        // Set while a paint runs.
        internal bool PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM;
        private int firstRow;
        private int firstColumn;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NGBMEPMLOBDNNKFMELAEENGPPLPGECDIJGDB()
        {
            CanFocus = true;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>();
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF(this);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI = new UITimer();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Interval = 0.05;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Elapsed += MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO;
            IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = new Font(Base.StandardFontName, 8f);
            BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED = new Font(Base.StandardFontName, 8f, FontStyle.Bold);
            MouseDown += FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE;
            MouseUp += KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK;
            MouseMove += BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH;
            MouseDoubleClick += JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB;
            SizeChanged += MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB;
        }

        public new virtual void Dispose()
        {
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Elapsed -= MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO;
            base.Dispose();
        }

        // First row and first column shown below and right of the header.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() { return firstRow; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() { return firstColumn; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(int row) { firstRow = MathBase.Max(row, 0); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() { return ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(bool visible) { ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible = visible; }

        // Rows on screen below the header, a partly shown row counted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            int height = Height - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP * PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            int rowHeight = MathBase.Max(MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD, 1);
            return height < 0 ? -1 : (height + rowHeight - 1) / rowHeight;
        }

        // Rows fully on screen below the header: the page of the scroll bar.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB()
        {
            int height = Height - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP * PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            return height < 0 ? -1 : height / MathBase.Max(MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD, 1);
        }

        // Rebuilds the rows and columns on screen.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL != null ? NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length : 0,
                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL != null && NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL.Length > 0 ? NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[0].Length : 0,
                EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0);
        }

        // Fits the scroll bar to the data after a resize.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH()
        {
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA > PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB());
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = MathBase.Max(JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, 0);
        }

        // After a scroll or a border drag the layout is rebuilt and a redraw requested.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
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
        internal virtual void LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO()
        {
            int page = MathBase.Max(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB(), 1);
            if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() || JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH >= FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + page)
            {
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }
        }

        // Lays out the columns from their widths and the header and data rows on screen.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(int columnCount, int rowCount, int headerRows, int fixedColumns)
        {
            List<int> lefts = new List<int>();
            List<int> widths = new List<int>();
            int x = 0;
            for (int column = fixedColumns == 0 ? BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() : 0; column < columnCount; column++)
            {
                int width = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC != null && column < CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length ? CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[column] : MathBase.Max(Width - x, 0);
                lefts.Add(x);
                widths.Add(width);
                x += width;
            }
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = lefts.ToArray();
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = widths.ToArray();
            List<int> tops = new List<int>();
            List<int> heights = new List<int>();
            int y = 0;
            for (int row = 0; row < headerRows; row++)
            {
                tops.Add(y);
                heights.Add(PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE);
                y += PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            }
            for (int row = 0; row < rowCount && y < Height; row++)
            {
                tops.Add(y);
                heights.Add(MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD);
                y += MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            }
            ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ = tops.ToArray();
            FAACHGBGOBICKPHONCELBAAOPLPENMINFLII = heights.ToArray();
        }

        // Cell under a point, as indexes into the columns and rows on screen (the header is row
        // 0); -1 when outside.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(int x, int y, out int column, out int row)
        {
            column = -1;
            row = -1;
            for (int index = 0; OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM != null && index < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length; index++)
                if (x >= OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[index] && x < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[index] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[index])
                {
                    column = index;
                    break;
                }
            for (int index = 0; ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null && index < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length; index++)
                if (y >= ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[index] && y < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[index] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[index])
                {
                    row = index;
                    break;
                }
        }

        // Index of the column border under a point in the header, -1 when none.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int BorderAt(int x, int y)
        {
            if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM == null || y < 0 || y > PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE)
                return -1;
            for (int index = 0; index < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length; index++)
                if (MathBase.Abs(x - (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[index] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[index])) <= 2)
                    return index;
            return -1;
        }

        // Hit test of a mouse event; a primary click on a data row marks it, with Shift from the
        // current row to the clicked one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(MouseEventArgs args, bool extend, out int row, out int column)
        {
            column = -1;
            row = -1;
            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
                LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(args.X, args.Y, out column, out row);
            if (args.Buttons != MouseButtons.Primary || row < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP || !extend)
                return;
            int mark = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row;
            int anchor = args.Modifiers.HasFlag(Keys.Shift) ? JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + 1 : mark;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(MathBase.Min(anchor, mark), 0, MathBase.Max(anchor, mark), MathBase.Max(BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1, 0)) };
            if (!args.Modifiers.HasFlag(Keys.Shift))
                JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = mark - 1;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, MouseEventArgs args)
        {
            try
            {
                Focus();
                MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI = args.Location;
                FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = args.Buttons == MouseButtons.Primary ? BorderAt(args.X, args.Y) : -1;
                if (FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1)
                    Cursor = Cursors.VerticalSplit;
                else if (FAACHGBGOBICKPHONCELBAAOPLPENMINFLII != null)
                    FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, true, out _, out _);
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 2116", Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, MouseEventArgs args)
        {
            // A border drag started on mouse down ends here instead of counting as a click.
            if (FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1)
            {
                FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
                Cursor = Cursors.Arrow;
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(object sender, MouseEventArgs args)
        {
            int border = FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP;
            if (args.Buttons == MouseButtons.Primary && border > -1 && CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC != null && border < CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length)
            {
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[border] = MathBase.Max(20, args.X - OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[border]);
                GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            else if (args.Buttons == MouseButtons.None)
                Cursor = BorderAt(args.X, args.Y) > -1 ? Cursors.VerticalSplit : Cursors.Arrow;
        }

        // Double click: marks the row under the pointer.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB(object sender, MouseEventArgs args)
        {
            FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, true, out _, out _);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object sender, EventArgs args)
        {
            if (Width < 0 || Height < 0)
                return;
            JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, ScrollEventArgs args)
        {
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL((int)args.ScrollPosition.Y);
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }

        // Timer tick: one repaint, unless a paint is running.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO(object sender, EventArgs args)
        {
            if (PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM)
                return;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = false;
            Invalidate();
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
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = true;
            CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = new GLOMEKBKJGKIMECGCIHFICKGGGPLLDIDAHLM().OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e, JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = false;
        }
    }
}
