using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace GridControls
{
    internal partial class DrawableGrid : Drawable
    {
        #region Felder

        // Scroll bars: vertical (rows) and horizontal (columns).
        internal AppShell.VerticalScrollBarControl ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        internal AppShell.CustomScrollBar KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
        // Redraw timer; its tick repaints the grid and switches itself off.
        internal UITimer CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI;
        // The control whose size the grid fills.
        internal Control DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP;
        internal Font IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
        internal Font BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
        internal GridViewWertSumUelEnum GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE;
        // Marked ranges, absolute rows and columns, and the current cell marker.
        internal List<GDXZeilenUndSpaltenMarkierungsStruct> KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI;
        internal GDXZeilenUndSpaltenMarkierungsStruct FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1);
        internal PointF MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI;
        // Column widths of the scrolling and of the fixed columns.
        internal int[] CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
        internal int[] KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
        // Left edges and widths of the columns on screen, tops and heights of the rows on screen.
        internal int[] OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM;
        internal int[] BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE;
        internal int[] ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ;
        internal int[] FAACHGBGOBICKPHONCELBAAOPLPENMINFLII;
        // Width of the extra strip right of the last column and height of the one below the
        // last row.
        internal int OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF;
        internal int KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI;
        // Per column and row: whether the cell was changed.
        internal bool[][] HIECJOHEFNAMNELOHMCGIKFLLCONBGBEOPEP;
        // Fixed header rows and fixed columns.
        internal int EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
        internal int IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
        // Data rows and columns, and the number of columns on screen.
        internal int JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
        internal int KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
        internal int JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
        internal int BGBHLBBEKFEKANEJINPOIIOEALJDHPNBGMDE;
        // Anchor of a Shift range (absolute row and column), -1 when none is set.
        internal int HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = -1;
        internal int NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = -1;
        // Current cell, relative to the fixed rows and columns.
        internal int JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH;
        internal int PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ;
        // Splitter being dragged, -1 when none.
        internal int FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
        internal int DCOMDOMIAHPGDMMCCBEGFFJNGJBKKBFJPLIE = 20;
        internal int HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = 1;
        internal int AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC;
        internal int NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH;
        // Row height, height of the header area and of one header row.
        internal int MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = 19;
        internal int OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC = 19;
        internal int PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE = 19;
        internal int CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
        internal bool EALENJCGKPEIJPMDPLFFGKOIHOOGJGDKEOBB;
        internal bool EMJBHCACFCNKBJIFINGFLEBKAGBLFIPDOBFJ;
        internal bool HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED;
        internal bool HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO;
        internal bool JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE;
        internal bool PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM;
        internal ErrorType KJMCGHJAIAGKPJFLKABOGOMCAKJIGEOHOOIH;
        internal ErrorType MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE;
        internal ErrorType MIIJGAHIAACKHCNFMMHHAJBOBAKBJNMCLBPP;
        internal ErrorType NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK;
        internal ErrorType PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI;
        private int firstRow;
        private int firstColumn;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawableGrid()
        {
            CanFocus = true;
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>() { FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML };
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new AppShell.VerticalScrollBarControl(this);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI = new UITimer();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Interval = 50d;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Elapsed += MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO;
            MouseDown += FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE;
            MouseUp += KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK;
            MouseMove += BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH;
            SizeChanged += MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB;
        }

        // The redraw timer stops with the grid, so a tick due later does not repaint a disposed grid.
        protected override void Dispose(bool disposing)
        {
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = false;
            base.Dispose(disposing);
        }

        // First row and first column shown after the fixed ones.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() { return firstRow; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() { return firstColumn; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(int row) { firstRow = MathBase.Max(row, 0); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(int column) { firstColumn = MathBase.Max(column, 0); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() { return ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(bool visible) { ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible = visible; }

        // Rows on screen below the header, a partly shown row counted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            int height = MathBase.Max(Height - OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC, 0);
            int rowHeight = MathBase.Max(MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD, 1);
            return (height + rowHeight - 1) / rowHeight;
        }

        // Rows fully on screen below the header: the page of the vertical bar.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB()
        {
            return MathBase.Max(Height - OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC, 0) / MathBase.Max(MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD, 1);
        }

        // Rebuilds the rows and columns on screen.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
        }

        // Fits the scroll bars to the data after a resize.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH()
        {
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA > PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB());
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = MathBase.Max(JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1, 0);
            if (KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE != null)
            {
                KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Maximum = MathBase.Max(KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - 1, 0);
            }
        }

        // After a scroll or a splitter drag: the layout is rebuilt and a redraw requested.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        // Index of the entry whose interval holds position, searched between low and high in the
        // ascending starts; the last entry reaches lastSize past its start. -1 when outside.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(int[] starts, int lastSize, int position, int low, int high)
        {
            if (high < low || position < starts[low] || position >= starts[high] + lastSize)
            {
                return -1;
            }
            while (low < high)
            {
                int middle = (low + high + 1) / 2;
                if (starts[middle] <= position)
                {
                    low = middle;
                }
                else
                {
                    high = middle - 1;
                }
            }
            return low;
        }

        // Range from the anchor to the clicked position, clamped to the shown part.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(int position, int anchor, int offset, int count, ref int start, ref int end)
        {
            start = MathBase.Max(MathBase.Min(anchor, offset + position), 0);
            end = MathBase.Max(anchor, offset + MathBase.Min(position, MathBase.Max(count - 1, 0)));
        }
    }
}
