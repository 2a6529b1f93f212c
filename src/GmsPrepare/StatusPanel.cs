using System;
using Eto.Drawing;
using Eto.Forms;
using System.Runtime.CompilerServices;

namespace GmsPrepare
{
	internal class StatusPanel : Panel
	{
		internal EditorView editor;

		internal InfoLabel mainLabel;

		internal InfoLabel secondLabel;

		internal InfoLabel thirdLabel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateFonts()
		{
			// Only the left inset scales with screen resolution; the fonts stay at a fixed 8
			// points.
			float factor = Fonts.ScreenResolutionFactor;
			thirdLabel.Left = (int)(10f * factor);
			mainLabel.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			secondLabel.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			thirdLabel.Font = new Font(GmsManager.Base.StandardFontName, 8f, FontStyle.None, FontDecoration.None);
			// When FileSystem is nonzero the panel and label heights are left unchanged.
			if (GmsManager.Base.FileSystem != 0)
			{
				return;
			}
			// Strip and labels take the font height plus 4 pixels of padding.
			Height = mainLabel.Font.Height + 4;
			mainLabel.Height = mainLabel.Font.Height + 4;
			secondLabel.Height = mainLabel.Font.Height + 4;
			thirdLabel.Height = mainLabel.Font.Height + 4;
		}
	}
}
