/*
 * Holds the drawing state for a grid painter: fonts, colours, alignments, layout rectangles,
 * scroll and selection positions, and the row and column key arrays. At the start of a paint,
 * DCMDALBNGEPNLNKJMMNIFAAPNMJLMFHAABJF copies the edit mode, error state, key arrays, their counts
 * and the header settings from a GdxTableGrid and from the object its
 * NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() returns. JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD records and
 * logs only the first error code. Because the paint method overwrites the stored error code with
 * the view's, whether an error is logged depends on what the view had already recorded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using Color = Eto.Drawing.Color;
using Control = Eto.Forms.Control;
using FontStyle = Eto.Drawing.FontStyle;
using Size = Eto.Drawing.Size;

namespace VALDAREN
{
	internal partial class GdxGridPainter
	{
		internal Graphics PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO;

		internal Font headerFont;

		internal Font cellFont;

		internal Font boldCellFont;

		internal Font titleFont;

		internal Font smallFont;

		internal Color backgroundColor;

		internal Color foregroundColor;

		internal Color gridLineColor;

		internal Color highlightColor;

		private Size PBOAGFJMJELIKBCOMEKPEPNGCPJNIDJOIKNN;

		private CultureInfo KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP;

		internal HorizontalAlignment JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ;

		internal HorizontalAlignment KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ;

		internal HorizontalAlignment LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB;

		internal HorizontalAlignment MFJIIPPDEOJOJIKDFPMFDMMECPKOEANADICH;

		private SymbolTypen HGHDAJDENMMEKECBMHPPLGGBHFBFOOBACOGB;

		private ColumnRowsBoth AKNFLGJHPEODDDHHLAFIEKICAHLJAENKJFIJ;

		internal Rectangle LDMCPHDHIHKBHCLEPCONHDFKHLFMEAJLBKHN;

		internal Rectangle PGPAILPOAEIFHFJLEHGLEBMIEOCOIKEJEKGN;

		internal Rectangle PNGIHCKGMMBGGOLFMICNCJNHJNGIKKIPKCGN;

		internal Rectangle NNPLKEFONBODLFCJBLGMCDEADADDAIHCBPBB;

		private List<GDXZeilenUndSpaltenMarkierungsStruct>
			KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI;

		private bratezaLMUpLoEnum[] levelFields;

		private GridViewWertSumUelEnum GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE;

		private GdxZeilenOderSpaltenVeraenderteUngespeichertStruct
			FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP;

		private Dictionary<bratezaLMUpLoEnum, double> defaultValues;

		internal bool[] levelFieldVisibility;

		/// <summary>
		/// Set at the start of each paint. It is true only when the view shows values (Werte) and
		/// the view's own editable flag is set.
		/// </summary>
		private bool isEditable;

		private bool showHeaders;

		private bool isDirty;

		private bool isPainting;

		private bool isSelecting;

		private bool showGridLines;

		private bool isResizing;

		private bool showRowHeaders;

		private bool isScrolling;

		private bool showColumnHeaders;

		private bool showTotals;

		private bool readOnly;

		private bool wrapText;

		private bool autoSizeColumns;

		private bool showZeroes;

		private bool showUelTexts;

		private bool showDomainNames;

		/// <summary>
		/// Zero means no error has been recorded yet. JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD only logs while it is zero.
		/// </summary>
		internal int CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;

		internal int firstVisibleRow;

		internal int firstVisibleColumn;

		internal int visibleRowCount;

		internal int visibleColumnCount;

		/// <summary>
		/// Number of entries in AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, or 0 when that array is null.
		/// For example, a three-element array gives 3.
		/// </summary>
		internal int FHMNJKMOHMAOFMFCJEAFIPMDBFAIDEEBJABA;

		/// <summary>
		/// Number of entries in CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, or 0 when that array is null.
		/// </summary>
		internal int NIFIMNMMAKCJDFGBJGJHKGFOEAHMFLHMKCMP;

		private int maxDimensions;

		internal int[] AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;

		internal int[] CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;

		private int cellPadding;

		internal int HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;

		internal int[] columnWidths;

		internal int[] rowHeights;

		private int borderWidth;

		internal int[] columnOrder;

		internal int selectedRow;

		internal int[] dimensionOrder;

		internal int selectedColumn;

		private int scrollStep;

		private int hoveredIndex;

		private int minColumnWidth;

		private int lineWidth;

		private int scrollOffset;

		internal int totalRows;

		internal int totalColumns;

		internal int[][] rowKeys;

		internal int[][] columnKeys;

		internal int[][] GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;

		internal int[][] OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;

		private int rowHeaderWidth;

		private int columnHeaderHeight;

		private double zoomFactor;

		private double scrollX;

		private double scrollY;

		private double fontSizeValue;

		private bool[][] cellMarked;

		private bool[] rowMarked;

		private double[] rowSums;

		private double[][] cellValues;

		private string fileName;

		private string companyName;

		private string website;

		private string productName;

		private string statusText;

		private string lastError;

		private string[][] cellTexts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(Exception exception, int code)
		{
			// Only the first nonzero code is kept and logged. Later calls leave CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM
			// unchanged and just return their code.
			if (CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0)
			{
				// Runs only for the first error, before the code is stored.
				EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();
				// Once this is nonzero, later calls skip this block, so no second error is logged
				// until the field is reset to zero.
				CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = code;
				// The message is built from the code. For example, code 17 is logged as "Error
				// G17".
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
					exception, "Error G" + code, Severity.Normal, false);
			}
			// The code is returned whether or not it was logged, so callers can write "return
			// JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, n);".
			return code;
		}

		/// <summary>
		/// Loads per-paint state from the view into this painter's fields. It only assigns fields
		/// and draws nothing. The PaintEventArgs argument is not read here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void DCMDALBNGEPNLNKJMMNIFAAPNMJLMFHAABJF(GdxTableGrid view,
			PaintEventArgs e)
		{
			isEditable =
				view.GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GridViewWertSumUelEnum.Werte &&
				view.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.isEditable;
			// Takes over the view's error state. If the view has already recorded a code,
			// JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD will not log during this paint. If the view's
			// code is zero, logging is enabled again.
			CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = view.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
			// Array assignment shares the reference, so changes made to the array's elements
			// through the source object are visible here without copying.
			AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
			CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
			HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
			// The null check keeps the count at 0 instead of throwing when no array is set. The
			// source getter is called again for the length, so it must return the same array both
			// times.
			FHMNJKMOHMAOFMFCJEAFIPMDBFAIDEEBJABA = view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
				.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ == null
				? 0
				: view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ
					.Length;
			NIFIMNMMAKCJDFGBJGJHKGFOEAHMFLHMKCMP = view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
				.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM == null
				? 0
				: view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
					.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length;
			// Stores the jagged array references as-is, without copying.
			GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
				.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
			OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
					.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
			// Display flags and header sizes are refreshed on every paint, so changes made in the
			// view take effect on the next repaint.
			showUelTexts =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().showUelTexts;
			showDomainNames =
				view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().showDomainNames;
			rowHeaderWidth = view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
				.rowHeaderWidth;
			columnHeaderHeight = view.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()
				.columnHeaderHeight;
		}
	}
}
