/*
 * Subclasses the Eto splitter; the constructor makes one static call and sets nothing itself.
 */
using System.Runtime.CompilerServices;

namespace GmsPrepare
{
	internal class MainSplitPanel : Eto.Forms.Splitter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainSplitPanel()
		{
			IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
		}
	}
}
