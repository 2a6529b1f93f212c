/*
 * Shows a read-only grid of model types (rows) against solvers (columns) and lets a click choose
 * the solver for a model type. Context and Selection must be set before Initialize, which hosts
 * the grid in a panel of the dialog layout. LoadData then takes the headers from Selection and
 * builds the cells. RefreshCells rebuilds Cells for the visible column window only, and
 * UpdateLayout trims the row and column arrays to match that window. Clicks write into
 * Selection.SelectedSolvers, and redraws go through RedrawTimer.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Forms;
using Eto.Drawing;

namespace SolverGrids {
	partial class SolverSelectionGrid : GridControls.ListGrid {
		internal AppShell.MainForm Context;
		internal GmsManager.Dialogs.StandardSolverDialog Selection;

		Panel hostPanel;
		[MethodImpl(MethodImplOptions.NoInlining)]
		void HostPanelSizeChanged(Object sender, EventArgs args) {
			try {
				// The grid is resized only when both sides of the panel are positive. The cells
				// are then rebuilt so the visible column window fits the new size.
				if (hostPanel.Width > 0 && hostPanel.Height > 0) {
					Size = hostPanel.Size;
					RefreshCells();
				}
			} catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SG1081", GmsManager.Severity.Normal, false); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Initialize() {
			// These 100 placeholder row headers stay until LoadData replaces them with
			// Selection.ModelTypes.
			RowHeaders = new string[100];
			GridType = GmsManager.GridTyp.SolverWaehlen;
			TextColors = new Color[] { Colors.Black };
			SelectionColor = SystemColors.ControlLightSelected;
			ShowColumnHeaders = true;
			ShowRowHeaders = true;
			hostPanel = new Panel();
			Selection.MainLayout.Add(hostPanel, 0, 0);
			BindContext(Context, hostPanel, false);
			RegisterContext(Context, hostPanel);
			hostPanel.SizeChanged += new EventHandler<EventArgs>(HostPanelSizeChanged);
			FixedColumns = 1;
			ColumnScrollBar.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
			SetReadOnly(true);
			RowScrollBar.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
			RowScrollBar.Visible = true;
			RowScrollBar.Scroll += new EventHandler<ScrollEventArgs>(ScrollBarScroll);
			GmsManager.ThreadingExtensions.AddControlSync(hostPanel, ContainerControl);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetCellText(int row, int column) {
			try {
				// A cell with no entry in the matrix stays blank. Otherwise a licensed solver
				// reads Full ahead of a free one, which reads Demo. A solver in neither list, or
				// an exception, gives an empty string.
				if (!Selection.SolverModelTypeMatrix[row][column]) { return ""; }
				var solver = Selection.Solvers[column];
				if (Selection.licensedSubSystems.Contains(solver)) {
					return "Full"; }
				if (Selection.freeSolvers.Contains(solver)) { 
					return "Demo";
				}
			} catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12400", GmsManager.Severity.Normal, true); }
			return "";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnCellMouseDown(object sender, Eto.Forms.MouseEventArgs args) {
			try {
				int column = -1;
				int row = -1;
				string solver = "";
				string modelType = "";
				
				if (ColumnPositions != null) { GetCellAt(args.X, args.Y, out row, out column); }
				// GetCellAt returns a row and column relative to the view. Adding the first
				// visible index and subtracting one for the header gives the data index; for
				// example, column 3 with first visible column 4 is solver 6. Clicks outside the
				// range are ignored, including the -1 left when ColumnPositions is null and
				// nothing is scrolled.
				if (column + FirstVisibleColumn() - 1 < 0) { return; }
				if (column + FirstVisibleColumn() - 1 >= ColumnHeaders.Length) { return; }
				if (row + FirstVisibleRow() - 1 < 0) { return; }
				if (row + FirstVisibleRow() - 1 >= RowHeaders.Length) { return; }
				solver = ColumnHeaders[column + FirstVisibleColumn() - 1];
				modelType = RowHeaders[row + FirstVisibleRow() - 1];
				if (!Selection.SolverModelTypeMatrix[row + FirstVisibleRow() - 1][column + FirstVisibleColumn() - 1]) { return; }
				// Each model type keeps at most one chosen solver, so a later click replaces the
				// earlier choice.
				if (Selection.SelectedSolvers.ContainsKey(modelType)) { Selection.SelectedSolvers[modelType] = solver; } else { Selection.SelectedSolvers.Add(modelType, solver); }
				Selection.HasChanges = true;
				RedrawTimer.Enabled = true;
			} catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12401", GmsManager.Severity.Normal, true); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LoadData() {
			RowHeaders = Selection.ModelTypes;
			ColumnHeaders = Selection.Solvers;
			// Slot 0 is the header column, 120 wide and right-aligned; the other slots are 80 wide
			// and centred. The array is sized from ModelTypes, and OnPaint compares that size with
			// the number of cell rows.
			ColumnWidths = new int[Selection.ModelTypes.Length + 1];
			ColumnAlignments = new HorizontalAlignment[Selection.ModelTypes.Length + 1];
			for (int index = 1; index < ColumnWidths.Length; index++) {
				ColumnWidths[index] = 80;
				ColumnAlignments[index] = HorizontalAlignment.Center; }
			ColumnWidths[0] = 120;
			ColumnAlignments[0] = HorizontalAlignment.Right;
			RefreshCells();
			// The scroll bar ranges are set only after RefreshCells, and are skipped when no
			// columns fit.
			if (VisibleColumnCount() < 0) { return; }
			ColumnScrollBar.Maximum = Selection.Solvers.Length;
			ColumnScrollBar.LargeChange = VisibleColumnCount() - 1;
			RowScrollBar.Maximum = Selection.ModelTypes.Length - 1 ;
			RowScrollBar.LargeChange = 9;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateLayout() {
			if (RowHeaders == null) { return; }
			// At least one row is kept, even when there are no model types.
			int rowCount = GmsManager.MathBase.Max(RowHeaders.Length, 1);
			RowHeights = new int[rowCount];
			RowPositions = new int[rowCount];
			int columnCount = Cells == null ? 0 : Cells[0].Length;
			if (Cells != null) { SetCellRange(rowCount, columnCount, FixedColumns, 0); }
			if (ColumnPositions == null) { return; }
			// When the visible window runs past the end, the arrays are cut to what remains. For
			// example, 20 model types with first visible row 15 leave 5 rows.
			if (FirstVisibleRow() + RowPositions.Length > RowHeaders.Length) {
				RowHeights = RowHeights.ToList().GetRange(0, GmsManager.MathBase.Max(RowHeaders.Length - FirstVisibleRow(), 0)).ToArray();
				RowPositions = RowPositions.ToList().GetRange(0, GmsManager.MathBase.Max(RowHeaders.Length - FirstVisibleRow(), 0)).ToArray();
			}
			if (FirstVisibleColumn() + ColumnPositions.Length > ColumnHeaders.Length) {
				ColumnPositions = ColumnPositions.ToList().GetRange(0, GmsManager.MathBase.Max(ColumnHeaders.Length - FirstVisibleColumn(), 0)).ToArray();
				ColumnOffsets = ColumnOffsets.ToList().GetRange(0, GmsManager.MathBase.Max(ColumnHeaders.Length - FirstVisibleColumn(), 0)).ToArray();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ScrollBarScroll(Object sender, ScrollEventArgs args) {
			try {
				// The offset comes from the X part of the scroll position, and the cells are then
				// rebuilt for it.
				SetScrollOffset(args.ScrollPosition.X);
				RefreshCells();
				RedrawTimer.Enabled = true;
			} catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12402", GmsManager.Severity.Normal, false); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshCells() {
			if (Selection.ModelTypes == null) { return; }
			if (VisibleColumnCount() < 0) { return; }
			Cells = new string[Selection.ModelTypes.Length][];
			// Each row starts empty so that Cells is valid even when the matrix is missing, which
			// leaves one column.
			for (int row = 0; row < Selection.ModelTypes.Length; row++) { Cells[row] = new string[0]; }
			ColumnCount = 1;
			if (Selection.SolverModelTypeMatrix == null) { return; }
			ColumnCount = Selection.Solvers.Length;
			for (int row = 0; row < Selection.ModelTypes.Length; row++) {
				// Each row holds only the visible window. With 12 solvers, first visible column 10
				// and 5 visible columns, a row gets 5 slots and only slots 0 and 1 are filled.
				Cells[row] = new string[GmsManager.MathBase.Min(VisibleColumnCount(), ColumnCount)];
				int lastColumn = GmsManager.MathBase.Min(FirstVisibleColumn() + VisibleColumnCount(), Selection.Solvers.Length);
				for (int column = FirstVisibleColumn(); column < lastColumn; column++) {
					// A failure here logs the error and returns before UpdateLayout runs.
					try { Cells[row][column - FirstVisibleColumn()] = GetCellText(row, column); } catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error g1611", GmsManager.Severity.Normal, false); return; }
				}
			}
			UpdateLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs args) {
			try {
				if (Cells == null) { return; }
				// Painting waits until ColumnAlignments has one more entry than Cells has rows,
				// which holds after LoadData has built both from the same model types.
				if (ColumnAlignments.Length != Cells.Length + 1) { return; }
				IsPainting = true;
				GridControls.GridRenderer painter = new GridControls.GridRenderer();
				PaintResult = painter.OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, args, -1);
				IsPainting = false;
			} catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12403", GmsManager.Severity.harmless, false); }
		}
	}
}
