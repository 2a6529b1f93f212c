using Eto.Drawing;

namespace ChartViews
{
	internal partial class ChartView
	{
		/// <summary>Width in pixels of the edge of a selected part's frame that resizes it.</summary>
		private const int RandBreite = 5;

		// The first failure of a move or a drag is reported, the ones after it are not, until one
		// passes again.
		private bool MouseMoveFehlerGemeldet;
		private bool ZiehenFehlerGemeldet;

		// A press in the frame: not yet moved, drag not yet ended, and the frame's bounds at the
		// press as fractions of the chart surface.
		private bool KeineBewegung;
		private bool ZiehenBeendet;
		private RectangleF StartRechteckRelativ;

		/// <summary>
		/// The chart picture drawn anew from the values and settings the chart holds, while its
		/// frame is moved or sized; the picture shown stays when nothing has been drawn yet or the
		/// renderer is still drawing one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Bitmap ChartBildErstellen()
		{
			if (FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK == null || EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null
				|| FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA?.IsBusy == true)
			{
				return NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE;
			}
			FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.CFDNMBGCHEILJMDKFBNGMNOHEEDGFCAFPNEI(this);
			return FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE ?? NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE;
		}
	}
}
