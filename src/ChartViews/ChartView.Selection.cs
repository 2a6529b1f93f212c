/*
 * Handles pressing and dragging on the chart's movable parts: the headline, the scale and the
 * chart image. Each part's position is kept as a rectangle relative to the chart control. On a
 * press, the current selection's position is saved first, then the old selection form is closed,
 * and the first part under the pointer gets the selection form laid over it, a context menu and a
 * move cursor. When the pointer leaves that form, the selected part's new relative bounds are
 * stored once and the chart is repainted.
 */
using System;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using Drawing = System.Drawing;
using AppShell;
using ZALTARIA;
using ChartViews;
using ChartRendering;



namespace ChartViews
	{
	internal partial class ChartView : IDisposable
		{


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BKNEKFFPLDMHGOBFNFBAEMJKBDHOGOPHEKNC(Eto.Forms.MouseEventArgs e)
			{

			// A press arms the next release to store where the part was dropped.
			FKPDJHIOKALKBHLFLJBMENEAOKGJENENNEFL = false;

			// Saves where the previously selected image or scale now sits, before
			// CloseSelectionForm resets the selection to none and the saved value would be lost.
			UpdateSelectedBounds();

			CloseSelectionForm();

			// The headline is tested first, then the scale, then the image, so where parts overlap
			// the earliest one in this order wins.
			if (ShowSelectionFormIfHit(IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF,
			new Eto.Drawing.Point(e.X, e.Y)))
				{
				// ShowSelectionFormIfHit does not set the selection itself, so each branch records
				// which part was hit right after the form is shown.
				EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.HeadlineSelected;

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Image = BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC;
				}
			else if (ShowSelectionFormIfHit(NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI,
			new Eto.Drawing.Point(e.X, e.Y)))
				{
				if (object.Equals(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP, Eto.Forms.CursorType.Arrow))
					return;

				EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.SkalaSelected;

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Image = LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN;
				}
			else if (ShowSelectionFormIfHit(LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC,
			new Eto.Drawing.Point(e.X, e.Y)))
				{
				EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.ChartImageSelected;

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Image = NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE;
				}

			// This repaint runs whether or not a part was hit.
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();

			// CloseSelectionForm left the selection at none, so reaching this line with none means
			// no part was under the pointer, and no menu or drag state is set up.
			if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.NoneSelected)
				return;

			// A new menu is built on every press that hits a part. For the headline it stays
			// empty.
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu = new Eto.Forms.ContextMenu();

			if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ != GmsManager.ChartRectangleSelectedEnum.HeadlineSelected)
				{
				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Copy",
				GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
				new EventHandler<EventArgs>(FDJOCIKMJMOMPKMDJIGPHNGKHGAEHBMMKCIG));

				// On Linux the image-saving entry is left out of the menu.
				if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
					CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Save Image As...",
					GmsManager.ImageAndFontBase.SymbolLeistenImages["save"],
					new EventHandler<EventArgs>(FFPHGOJOBAJOMJPFMADPJBGJFMBFCBILJENC));

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Save file" +
				GmsManager.EmacsSpecifics.KeyBindingStringErstellen(
				Eto.Forms.KeyEventRelEnum.SaveFile), GmsManager.ImageAndFontBase.SymbolLeistenImages["save"],
					new EventHandler<EventArgs>(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN));

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Save all" +
				GmsManager.EmacsSpecifics.KeyBindingStringErstellen(
				Eto.Forms.KeyEventRelEnum.SaveAllFiles), GmsManager.ImageAndFontBase.SymbolLeistenImages["SaveAll"],
					new EventHandler<EventArgs>(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO));

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Close file" +
				GmsManager.EmacsSpecifics.KeyBindingStringErstellen(
				Eto.Forms.KeyEventRelEnum.CloseTab), (Eto.Drawing.Image)null,
					new EventHandler<EventArgs>(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.JHKNLECKNGOIFCAIGIDLONKFKCJAACIFBMMJ));

				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Items.Add("Show charts documentation",
				(Eto.Drawing.Image)null,
				new EventHandler<EventArgs>(JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO));
				}

			// The menu opens only for the alternate (right) button. A primary press only prepares
			// a move.
			if (e.Buttons == Eto.Forms.MouseButtons.Alternate)
				CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ContextMenu.Show(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP, e.Location);

			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Invalidate();

			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Eto.Forms.Cursors.Move;

			// The press point and the parent window's bounds are captured at press time, before
			// any dragging changes them.
			APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB = new Eto.Drawing.Point(e.X, e.Y);

			GGCLABGLBAKOGENJDDHOLLCFKKPOEEKLBLHB = new Eto.Drawing.Rectangle(
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left,
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top,
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Width,
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Height);

			// Clears any resize handle left from an earlier press.
			CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = default(ResizeHandle);
			}


		/// <summary>
		/// Expresses the moved control's position and size as fractions of the chart control, using
		/// the gap between their screen origins. For example, a control starting 50 px right of a
		/// 500 px wide chart, and 250 px wide, gives X 0.1 and width 0.5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RectangleF GetRelativeBounds()
			{

			return new RectangleF((CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.PointToScreen
			(Eto.Drawing.Point.Empty).X -
				PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.PointToScreen
				(Eto.Drawing.Point.Empty).X)
				/ PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width,
				(CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.PointToScreen(Eto.Drawing.Point.Empty).Y -
				PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.PointToScreen
				(Eto.Drawing.Point.Empty).Y)
				/ PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height,
				(float)CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Width
				/ (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width,
				(float)CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Height
				/ (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height);
			}


		/// <summary>
		/// Resets the selection to none and closes the overlay form. Both steps run on every press,
		/// whether or not a part is hit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CloseSelectionForm()
			{

			EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.NoneSelected;

			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Close();
			}


		/// <summary>
		/// Shows the selection form over one part if the location falls inside it. Returns true
		/// when it does, otherwise returns false and changes nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ShowSelectionFormIfHit(RectangleF bounds, Eto.Drawing.Point location)
			{

			// Turns the stored relative rectangle into the area the mouse location is compared
			// against.
			Rectangle area = IKFLJDMBGJMDGLDCOIONMHPPDDFPGBFLPGIF(bounds);

			if (!area.Contains(location))
				return false;

			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.ShowInsideForm(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);

			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Add
			(JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB);

			// The half-difference between the form's full Size and its Width is taken as its frame
			// thickness. For example, a Size width of 210 with a Width of 200 gives a border of 5,
			// so a 100 px wide area makes the form 110 px wide.
			Size formSize = JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Size;

			int border = (formSize.Width - JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Width) / 2;

			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Size = new Size(area.Width + border * 2, area.Height + border * 2);

			// On Windows the form is placed relative to its host's screen origin. Elsewhere it
			// uses absolute screen coordinates from the chart's origin. Both move it up and left
			// by the border, so its client area lines up with the part.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
				JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Location = new Eto.Drawing.Point
				(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.PointToScreen(Eto.Drawing.Point.Empty) -
				DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PointToScreen(Eto.Drawing.Point.Empty) +
				new Eto.Drawing.Point(area.X - border, area.Y - border));
			else
				JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.Location = new Eto.Drawing.Point
				(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.PointToScreen(Eto.Drawing.Point.Empty) +
				new Eto.Drawing.Point(area.X - border, area.Y - border));

			GmsManager.ThreadingExtensions.AddControlSync(JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB,
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN);

			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.BringToFront();

			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.ID =
			OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;

			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Focus();

			// Outside Windows, an extra LostFocus handler is attached to the form.
			if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
				JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.LostFocus +=
				new EventHandler<EventArgs>(FOHOGKHNOMFBJHEOLMIDGAKFKHEIHEHEBBMH);

			// Leaving the form with the mouse is what triggers storing the part's new position.
			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB.MouseLeave +=
			new EventHandler<Eto.Forms.MouseEventArgs>(NLBPKNGPIPGHJNGJCAKAFDHOFOOBELAHIPFI);

			return true;
			}


		/// <summary>
		/// Only the image and the scale are refreshed here. The headline's bounds change only in
		/// the mouse-leave handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateSelectedBounds()
			{

			GmsManager.ChartRectangleSelectedEnum selected = EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ;

			if (selected == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected)
				LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC = GetRelativeBounds();
			else if (selected == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
				NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = GetRelativeBounds();
			}


		/// <summary>
		/// Mouse-leave handler of the selection form. It copies the moved control's relative bounds
		/// into the field for the selected part, then repaints the chart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NLBPKNGPIPGHJNGJCAKAFDHOFOOBELAHIPFI(object sender, Eto.Forms.MouseEventArgs e)
			{

			try
				{
				// Positions are stored only while this flag is false: a press clears it, this
				// method sets it, so one release after a press stores the move.
				if (!FKPDJHIOKALKBHLFLJBMENEAOKGJENENNEFL)
					{
					GmsManager.ChartRectangleSelectedEnum selected = EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ;

					switch (selected)
						{

						case GmsManager.ChartRectangleSelectedEnum.ChartImageSelected:
							LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC = GetRelativeBounds();

							// After storing the image bounds, another object is notified with the
							// up value.
							FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HCOKADNBJEEPJMOMHNFMOPONGBHELCAFJLCO(this, GmsManager.ChartSkalaCreateMoveUpEnum.up);

							PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();

							break;

						case GmsManager.ChartRectangleSelectedEnum.HeadlineSelected:
							IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF = GetRelativeBounds();

							PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();

							break;

						// The scale is handled like the image: its bounds are stored, then another
						// object is notified with up.
						case GmsManager.ChartRectangleSelectedEnum.SkalaSelected:
							NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = GetRelativeBounds();

							HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ.HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI(this, GmsManager.ChartSkalaCreateMoveUpEnum.up);

							PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();

							break;
						}
					}

				// Set even when nothing is selected, so later leaves do nothing until the next
				// press clears the flag.
				FKPDJHIOKALKBHLFLJBMENEAOKGJENENNEFL = true;
				}
			catch (Exception ex)
				{
				// Failures while storing a position are logged with a fixed error code and are not
				// rethrown.
				AppShell.ErrorLog.bdq(ex, "Error 13004", this, GmsManager.Severity.Normal);
				}
			}
		}
}
