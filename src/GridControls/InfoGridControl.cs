/*
 * Hosts a list grid inside a two-column TableLayout next to a vertical scroll bar, and copies a
 * selected block of cells to the clipboard. Initialize must run first, after ColumnHeaders is set:
 * it builds the layout and then calls InitializeFonts. InitializeFonts sets the row height and
 * then rebuilds the column arrays through GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM. Mouse and scroll
 * handlers repeat that rebuild and then enable CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI. Painting is
 * handed to GridRenderer only while CellData is set.
 */
using System;
using System.Linq;
using System.Text;

namespace GridControls
{
    /// <summary>
    /// Cell text for clipboard copies comes from GetCellText, which returns null here, so a derived
    /// type has to override it for copies to carry any text.
    /// </summary>
    class InfoGridControl : ListGrid
    {
        #region Felder

        /// <summary>
        /// Cell (0,0) holds the grid itself and cell (1,0) holds the vertical scroll bar or
        /// nothing; the layout is created in Initialize, so members that use it need Initialize to
        /// have run.
        /// </summary>
        internal Eto.Forms.TableLayout GridLayout;
        internal TabStrips.TabStrip PrimarySetting;
        internal TabStrips.TabStrip SecondarySetting;
        internal Eto.Forms.HorizontalAlignment[] ColumnAlignments;
        internal Eto.Drawing.Color GridBackColor;
        internal Eto.Drawing.Color GridTextColor;
        internal Eto.Drawing.Color GridLineColor;
        internal Eto.Drawing.Color[] RowColors;
        /// <summary>
        /// Chooses which container-position record a primary mouse click stores.
        /// </summary>
        internal GmsManager.GridTyp GridType;
        internal bool AlternateMode;
        /// <summary>
        /// Stays false until the first scroll-bar visibility call finishes, so the first such call
        /// never takes the early return.
        /// </summary>
        bool layoutInitialized;
        // Whether the scroll bar cell holds the scroll bar.
        bool KDGLHMIAENOHNMHHBINDAOKICJFHEGPONMNI;
        int reservedIndex;
        /// <summary>
        /// Its Length sets the column count in Initialize and in
        /// GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM; Initialize reads Length directly, so the array
        /// must be set before Initialize runs.
        /// </summary>
        internal string[] ColumnHeaders;
        internal string[] RowHeaders;
        /// <summary>
        /// The row length is read from CellData[0]; while CellData is null, nothing is painted and
        /// zero rows are passed on.
        /// </summary>
        internal string[][] CellData;

        #endregion
        #region Eigenschaften

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override bool HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() { return KDGLHMIAENOHNMHHBINDAOKICJFHEGPONMNI; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(bool visible)
        {
            if (layoutInitialized
                && ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible == visible
                && KDGLHMIAENOHNMHHBINDAOKICJFHEGPONMNI == visible
                && ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width > 1
                && ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Height > 1
                && GridLayout.Width <= DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width)
            {
                return;
            }
            if (visible) GridLayout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0); else GridLayout.Add(null, 1, 0);
            KDGLHMIAENOHNMHHBINDAOKICJFHEGPONMNI = visible;
            if (DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height > 0 && DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width > 0)
            {
                // The layout follows the container size only once both of the container's
                // dimensions are positive.
                GridLayout.Size = DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            }
            else if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows && visible)
            {
                // When the container has no size yet, Windows only invalidates the layout when
                // showing, to force a redraw.
                GridLayout.Invalidate();
            }
            layoutInitialized = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitializeFonts()
        {
            // Regular and bold 8-point fonts in the standard font name.
            IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8, Eto.Drawing.FontStyle.None);
            BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 8, Eto.Drawing.FontStyle.Bold);
            using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(40, 40, Eto.Drawing.PixelFormat.Format24bppRgb)))
            {
                // Row height is the bold font height plus 6; a height of 11 gives 17. The same
                // value is copied into the two fields below, one of which is the header offset
                // used by EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK.
                MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED.Height + 6;
            }
            PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE = MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC = MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            // The column arrays are rebuilt after the heights are set.
            MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
                // Any exception while losing focus is swallowed, so focus changes never throw from
                // here.
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception) { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            // Visible rows are the client height minus the header offset, divided by the row
            // height and rounded up so a partial row counts. For example, (200 − 17) / 17 ≈ 10.76
            // gives 11, while an exact 10.0 stays 10.
            double rows = (GridLayout.ClientSize.Height - OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC) / (double)MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
            int fullRows = (int)rows;
            return (rows > fullRows) ? (fullRows + 1) : fullRows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Initialize(AppShell.MainForm owner, Eto.Forms.Panel parent)
        {
            KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = ColumnHeaders.Length;
            // Column 0 and row 0 scale so the grid takes the spare space, and 1-pixel horizontal
            // spacing separates the grid from the scroll bar.
            GridLayout = new Eto.Forms.TableLayout(2, 1);
            GridLayout.SetColumnScale(0, true);
            GridLayout.Spacing = new Eto.Drawing.Size(1, 0);
            GridLayout.SetRowScale(0, true);
            // The scroll range starts empty until content is loaded.
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = 0;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.ID = "vScrollBarErrors";
            // The horizontal bar is created on the parent panel and is not placed in GridLayout
            // here.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new AppShell.CustomScrollBar(parent);
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.ScrollOrientation = Eto.Forms.Orientation.Horizontal;
            // These positions match the cell that the visibility method swaps.
            GridLayout.Add(this, 0, 0);
            GridLayout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
            // Called last because it rebuilds columns from ColumnHeaders and needs the layout
            // fields already set.
            InitializeFonts();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ResetSelection()
        {
            // Clearing the selection list makes the clipboard copy do nothing until a new
            // selection exists.
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(object sender, Eto.Forms.MouseEventArgs e)
        {
            try
            {
                base.BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(sender, e);
                // Only primary clicks act, and only when FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP is
                // not -1.
                if (e.Buttons != Eto.Forms.MouseButtons.Primary) return;
                if (FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP == -1) return;
                switch (GridType)
                {
                    case GmsManager.GridTyp.ErrorGrid:
                        // ErrorGrid stores six entries of CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC and
                        // SetParVarGrid stores five; any other grid type stores nothing but still
                        // rebuilds.
                        GmsManager.BaseUni.SteuerungsDateiInformationen.FehlerContainerPos = new GmsManager.FehlerContainerPositionsStruct(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[0], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[1], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[2], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[3], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[4], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[5]);
                        break;
                    case GmsManager.GridTyp.SetParVarGrid:
                        GmsManager.BaseUni.SteuerungsDateiInformationen.SPVContainerPos = new GmsManager.SetParVarGridContainerPositionsStruct(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[0], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[1], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[2], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[3], CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[4]);
                        break;
                }
                GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12700", GmsManager.Severity.Normal, false); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            if (ColumnHeaders == null) return;
            // At least one column is kept even with zero headers; both int arrays are reallocated,
            // discarding their previous contents.
            int columnCount = GmsManager.MathBase.Max(ColumnHeaders.Length, 1);
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[columnCount];
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[columnCount];
            int rowLength = CellData != null ? CellData[0].Length : 0;
            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP is passed as the first-row offset.
            LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(columnCount, rowLength, EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, Eto.Forms.ScrollEventArgs e)
        {
            try
            {
                base.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(sender, e);
                GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception ex)
            {
                // Only the first failure is logged; once the error type is EventError, later
                // scroll failures are swallowed silently.
                if (PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI == GmsManager.ErrorType.NoError)
                {
                    PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI = GmsManager.ErrorType.EventError;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10701", GmsManager.Severity.Normal, false);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual string GetCellText(int column, int row) { return null; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(bool a)
        {
            int firstColumn, lastColumn, firstRow, lastRow;

            System.Text.StringBuilder text;
            int column, row;

            // Only a single selection rectangle is copied; none, or several, leave the clipboard
            // untouched.
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count != 1) return;

            GmsManager.GDXZeilenUndSpaltenMarkierungsStruct selection;
            selection = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
            // Selection bounds become data indices by subtracting the column and row offsets. Rows
            // are clamped to 0 through JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA − 1, but columns are
            // not clamped. For example, Oben 5, Unten 9, offset 3 and a row count of 5 give rows 2
            // to 4.
            firstColumn = selection.Links - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            lastColumn = selection.Rechts - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            firstRow = GmsManager.MathBase.Max(selection.Oben - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0);
            lastRow = GmsManager.MathBase.Min(selection.Unten - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1);
            text = new StringBuilder();
            // Cells are joined by tabs and rows by line breaks, with no trailing separator; if
            // firstRow ends up above lastRow, the clipboard receives empty text.
            for (row = firstRow; row <= lastRow; row++)
            {
                for (column = firstColumn; column <= lastColumn; column++)
                {
                    text.Append(GetCellText(column, row));
                    if (column < lastColumn) text.Append('\t');
                }
                if (row < lastRow) text.AppendLine();
            }
            Eto.Forms.Clipboard clipboard = new Eto.Forms.Clipboard(); clipboard.Text = text.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            // PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM is true only while the renderer runs, and the
            // renderer's result is stored for later use.
            if (CellData == null) return;
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = true;
            GridRenderer painter = new GridRenderer();
            CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = painter.OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e, -1);
            PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = false;
        }

        #endregion
    }
}
