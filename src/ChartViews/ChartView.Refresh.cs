using GmsManager;

namespace ChartViews
{
	internal partial class ChartView
	{
		/// <summary>After a changed chart font: the chart is drawn anew at the size it is shown.</summary>
		internal void Rebuild()
		{
			IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(ChartSkalaCreateMoveUpEnum.create, PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size);
		}

		/// <summary>The chart surface is painted again.</summary>
		internal void Redraw()
		{
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
		}
	}
}
