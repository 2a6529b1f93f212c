using Eto.Drawing;
using GmsManager;

namespace ODJPOKFDPHBBBDGNHNPHJFDGGIILIOFGFJCP
{
	internal partial class OBBDADLDKAGGCJDJEKKICJFCHPJECOPMCKIK
	{
		/// <summary>The control the chart is shown in: its drawing surface.</summary>
		internal Eto.Forms.Drawable OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB => PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP;

		/// <summary>
		/// Draws the chart anew for the size of the panel it is shown in; the renderer draws the
		/// chart picture, then the scale, and the timer shows both.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(ChartSkalaCreateMoveUpEnum mode, Size size)
		{
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size = size;
			FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HCOKADNBJEEPJMOMHNFMOPONGBHELCAFJLCO(this, mode);
		}
	}
}
