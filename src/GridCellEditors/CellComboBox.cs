/*
 * Runs a combo box that edits grid cells. It has a text field,
 * NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG, and a borderless form,
 * GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE, both placed over DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.
 * Opening shows the form only when there is at least one item, adds it to
 * BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB and places it under the field; closing reverses both steps.
 * Setting the items resizes the form, and the field's ReadOnly flag sets both the style and which
 * control takes focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;

namespace GridCellEditors
{
	internal class CellComboBox : DrawnListBoxes.ListBoxTemplate
    {
        /// <summary>
        /// Borderless form hosting JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF;
        /// BJPMHOGFMKBBCAMGOGKFMPNNOJHKEFEJHEKC reports its Visible flag, the item setter sets its
        /// Height and NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC sets its Width.
        /// </summary>
        internal Eto.Forms.Form GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE;
        /// <summary>
        /// Its AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF member converts the point given to
        /// HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM into screen coordinates.
        /// </summary>
        internal ZALTARIA.GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
        internal GmsManager.ColumnRowsBoth LBCNHNFBEDNCFIIBCCNDIHFCIOFFNJJDBDHD;
        internal int OMGNPCECOKLHMICICEKMOKPDAGFNFHNHFJNE;
        internal int CKCOBAIOFBGJEIHJJEBEAJMBIEFGJEKAMKDN;
        internal int NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD;
        internal CellInputTextBox NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG;
        private bool disposed;

		/// <summary>
		/// Built empty for the grid, which sets the view, kind and index after; the field sits in
		/// its own pop-up and the list with its scroll bar in another, both inside the main form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CellComboBox() : base(Application.Instance.MainForm as AppShell.MainForm, true, GmsManager.ListBoxTyp.GdxDropDown)
		{
			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG = new CellInputTextBox(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this);
			GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE = new Form { Content = JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF, WindowStyle = WindowStyle.None };
			// GotFocus is raised again with this combo as sender, while KeyDown below keeps the
			// field as sender.
			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.GotFocus += (s, e) => MJFFNIMKFNPBPNEKOCBCDCOGHCHKABPFFJGP?.Invoke(this, e);
			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.KeyDown += (s, e) => IAGELECNKEFPBCLDNILGMNLLHMLHCEAPJCMJ?.Invoke(s, e);
		}

		/// <summary>Key-down of the field.</summary>
		internal event EventHandler<KeyEventArgs> IAGELECNKEFPBCLDNILGMNLLHMLHCEAPJCMJ;

		/// <summary>The field got the focus.</summary>
		internal event EventHandler<EventArgs> MJFFNIMKFNPBPNEKOCBCDCOGHCHKABPFFJGP;

		/// <summary>
		/// A read-only field maps to DropDownList and an editable one to DropDown; the setter below
		/// is the inverse, so any style other than DropDownList makes the field editable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal GmsManager.ComboBoxStyle IIDBKMCBGIMIMCMKLFKIIJHEDBEADFLBEDJI()
		{
			if (NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.ReadOnly) return GmsManager.ComboBoxStyle.DropDownList;

            return GmsManager.ComboBoxStyle.DropDown;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void DEOBDCEAOBLBCFGOJAKCNFOOBFLDKKNBOMJL(GmsManager.ComboBoxStyle style)
		{
			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.ReadOnly = style == GmsManager.ComboBoxStyle.DropDownList;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal override List<string> JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()
		{
			return base.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal override void BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(List<string> value)
		{
			// The base stores the items first, so the count read back below is the new one.
			base.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(value);

			// Example: 30 items at a font height of 15 give 450, which the cap of 200 below cuts
			// to 200 unless less room is left.
			int itemsHeight = JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count * AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font.Height;

			// Bottom edge of DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA minus a margin of 10 scaled by
			// the screen factor, so at a factor of 1.5 the margin is 15.
			int bottom = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Top + DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Height - (int)(10 * Fonts.ScreenResolutionFactor);

			int height = GmsManager.MathBase.Min(GmsManager.MathBase.Min(itemsHeight, bottom - (int)AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PointToScreen(new Point(0, 0)).Y), 200);

			// The form is resized only when it exists and the new height is positive and
			// different; when the list's screen top is at or below the margin, the height is zero
			// or less and the old size stays.
			if (GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE != null && height != GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Height && height > 0) GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Height = height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void ALCCHNPJLNMJOLEOADEOCDHBDHDECGAFDBIH()
		{
            // The field's parent window becomes IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP on
            // DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA before focus moves.
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP = NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.ParentWindow;

			if (!NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.ReadOnly)
			{
				NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Focus();
			}
			else if (GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Controls.Contains(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM))
				AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();

			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void GJPPCEPOFDKFOEEDIKGEMKECGJHFDDPDAOJI()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal bool FFOAIMLKJHMIMPEIFLNINDBDAFEMPGLJCGOG()
		{
			// True when the field, the list or ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA holds focus.
			return NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.HasFocus || AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.HasFocus || ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.HasFocus;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal bool BJPMHOGFMKBBCAMGOGKFMPNNOJHKEFEJHEKC()
		{
			return GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(bool value)
		{
			if (!value)
			{
				// Closing does nothing unless the field reports itself open; the form is closed
				// and unregistered only if it is shown.
				if (!NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.BJPMHOGFMKBBCAMGOGKFMPNNOJHKEFEJHEKC()) return;

				if (GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
				{
					GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Close();

					DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);
				}

				NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(value);

				return;
			}

			// Opening returns early when the field is already open.
			if (NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.BJPMHOGFMKBBCAMGOGKFMPNNOJHKEFEJHEKC()) return;

			Point location = NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Location;

			// An empty or null list leaves the form hidden, but the field still opens and the form
			// is still moved.
			if (JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() != null && JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count >= 1)
			{
				GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.ShowInsideForm(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);

				GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.BringToFront();

				DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Add(GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);
			}

			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(value);

			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.PHKEKAFDLLLLFPDBLHKEFGPCADDHPPONNNBG.BringToFront();

			// The form keeps the field's X position and sits lower by the value from
			// LPNMOHNDBDKNKOOAPFJPNGAKJIEIOPGMJGBA.
			GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Location = new Point(location.X, location.Y + NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.LPNMOHNDBDKNKOOAPFJPNGAKJIEIOPGMJGBA());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(Point value)
		{
			PointF screen = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PointToScreen(value);

			// On Windows the screen origin of DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA is subtracted;
			// on other systems the origin is zero.
			Point origin = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? (Point)DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PointToScreen(new Point(0, 0)) : Point.Empty;

			int x = (int)screen.X - origin.X;

			// Example on Windows: screen point (500, 300), PositionHelper Y of 20 and origin (100,
			// 80) give x = 400 and y = 300 - 20 - 80 = 200.
			int y = (int)screen.Y - AppShell.PositionHelper.GetPosition(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA).Y - origin.Y;

			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Location = new Point(x, y);

			GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Location = new Point(x, y + NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.LPNMOHNDBDKNKOOAPFJPNGAKJIEIOPGMJGBA());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal int MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA()
		{
			return NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC(int width)
		{
			// The form and the field get the same width, so the list lines up with the field.
			GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Width = width;

			NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC(width);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]~CellComboBox()
		{
			// The finalizer and Dispose both go through ReleaseResources, and the disposed flag
			// makes any repeat call do nothing.
			ReleaseResources(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void Dispose()
		{
			ReleaseResources(true);

			GC.SuppressFinalize(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ReleaseResources(bool disposing)
		{
			if (disposed) return;

			if (disposing)
			{
				// base.Dispose runs only on the explicit Dispose path, never from the finalizer.
				_ = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;

				base.Dispose();
			}

			disposed = true;
		}
	}
}
