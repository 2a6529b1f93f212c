using System;
using System.Runtime.CompilerServices;
using Eto.Forms;
using Eto.Drawing;

namespace SolverGrids {
	// The readable names of the solver grid on the members of the list grid it is drawn by.
	partial class SolverSelectionGrid {
		// Model types, one per row; the solver names are the column headers.
		internal string[] RowHeaders;
		internal bool ShowRowHeaders;
		internal bool ReadOnly;
		// Grid, row scroll bar and column scroll bar, laid out for the host panel.
		internal TableLayout ContainerControl;

		internal string[] ColumnHeaders { get => DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI; set => DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = value; }
		internal string[][] Cells { get => NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL; set => NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = value; }
		internal HorizontalAlignment[] ColumnAlignments { get => GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB; set => GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = value; }
		internal Color[] TextColors { get => MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG; set => MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG = value; }
		internal Color SelectionColor { get => FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM; set => FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM = value; }
		internal GmsManager.GridTyp GridType { get => GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH; set => GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH = value; }
		internal bool ShowColumnHeaders { get => KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA; set => KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA = value; }
		internal int[] ColumnWidths { get => CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC; set => CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = value; }
		internal int[] ColumnPositions { get => OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM; set => OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = value; }
		internal int[] ColumnOffsets { get => BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE; set => BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = value; }
		internal int[] RowPositions { get => ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ; set => ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ = value; }
		internal int[] RowHeights { get => FAACHGBGOBICKPHONCELBAAOPLPENMINFLII; set => FAACHGBGOBICKPHONCELBAAOPLPENMINFLII = value; }
		internal int FixedColumns { get => IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; set => IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE = value; }
		internal int RowCount { get => JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA; set => JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = value; }
		internal int ColumnCount { get => KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO; set => KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = value; }
		internal bool IsPainting { get => PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM; set => PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = value; }
		internal int PaintResult { get => CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM; set => CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = value; }
		internal AppShell.VerticalScrollBarControl RowScrollBar => ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
		internal AppShell.CustomScrollBar ColumnScrollBar => KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
		internal UITimer RedrawTimer => CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI;

		internal int FirstVisibleRow() => FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
		internal int FirstVisibleColumn() => BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
		internal int VisibleColumnCount() => JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
		internal void SetScrollOffset(int column) => PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(column);
		internal void SetCellRange(int columnCount, int rowCount, int headerRowCount, int fixedColumnCount) => LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(columnCount, rowCount, headerRowCount, fixedColumnCount);
		internal void SetReadOnly(bool readOnly) { ReadOnly = readOnly; }

		// Row and column on screen under a point, -1 where it falls outside them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GetCellAt(int x, int y, out int row, out int column) {
			column = ColumnPositions.Length == 0 ? -1 : NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(ColumnPositions, ColumnOffsets[ColumnOffsets.Length - 1], x, 0, ColumnPositions.Length - 1);
			row = RowPositions == null || RowPositions.Length == 0 ? -1 : NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(RowPositions, RowHeights[RowHeights.Length - 1], y, 0, RowPositions.Length - 1);
		}

		// The column scroll bar is made for the panel the grid fills; showRows sets the row bar.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BindContext(AppShell.MainForm owner, Panel parent, bool showRows) {
			DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = parent;
			KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new AppShell.CustomScrollBar(parent);
			KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.ScrollOrientation = Orientation.Horizontal;
			KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll += ScrollBarScroll;
			BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(showRows);
		}

		// Grid and row bar side by side, the column bar below them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RegisterContext(AppShell.MainForm owner, Panel parent) {
			ContainerControl = new TableLayout(2, 2);
			ContainerControl.SetColumnScale(0, true);
			ContainerControl.SetRowScale(0, true);
			ContainerControl.Add(this, 0, 0);
			ContainerControl.Add(RowScrollBar, 1, 0);
			ContainerControl.Add(ColumnScrollBar, 0, 1);
		}

		internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM() { UpdateLayout(); }
		internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, MouseEventArgs args) { OnCellMouseDown(sender, args); }
	}
}
