/*
 * Holds three status labels for a document tab. OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO gives each
 * label the standard font at 8 points and indents the third label by a screen-scaled 10 pixels.
 * Only when GmsManager.Base.FileSystem is 0 does it also size the panel and all labels.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using System.Runtime.CompilerServices;

namespace GmsPrepare
{
	internal partial class StatusPanel : Panel
	{
		internal TextEditing.DocumentTab editor;

		internal AppShell.TextLabel GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC;

		internal AppShell.TextLabel JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP;

		internal AppShell.TextLabel EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
		{
			float factor = Fonts.ScreenResolutionFactor;
			// The indent scales with screen resolution, so a factor of 1.5 gives 15.
			EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.Left = (int)(10f * factor);
			GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			// Any non-zero value returns here with fonts set but heights left as they were.
			if (GmsManager.Base.FileSystem != 0)
			{
				return;
			}
			// Every height comes from the first label's font, so a font height of 11 gives 15 for
			// the panel and each label.
			Height = GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Font.Height + 4;
			GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Height = GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Font.Height + 4;
			JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP.Height = GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Font.Height + 4;
			EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ.Height = GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.Font.Height + 4;
		}
	}
}
