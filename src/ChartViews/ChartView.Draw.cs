using Eto.Drawing;
using GmsManager;

namespace ChartViews
{
	internal partial class ChartView
	{
		/// <summary>The control the chart is shown in: its drawing surface.</summary>
		internal Eto.Forms.Drawable OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB => PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP;

		/// <summary>
		/// Draws the chart anew for the size of the panel it is shown in: the values of the
		/// symbol shown and their bounds, the chart options, the fonts, a colour per series, the
		/// value scale and the title; then the renderer draws the chart picture, then the scale,
		/// and the timer shows both.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(ChartSkalaCreateMoveUpEnum mode, Size size)
		{
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size = size;
			FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK ??= new ChartRendering.ChartRenderer(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
			HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ ??= new GmsManager.Optimisation.SkalaRenderer(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
			// Chart type, 3D and order as the chart toolbox sets them: points and lines are flat and
			// equally ranked, cylinders always 3D. The order comes first, because the values gathered
			// next follow it (their count, and the sums of a 100 % tower).
			GdxEditor.ChartStyleSettings settings = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().GBLFAAAILODDGPKONOHDOGIICKLMGAKMGHME;
			FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION = settings.chartTypes[settings.chartTypeDropDown.SelectedValue.ToString()];
			bool bars = FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION <= ChartTypenEnum.HorizontalCylinderBarChart;
			FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL = FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION != ChartTypenEnum.HorizontalBarChart && FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION != ChartTypenEnum.HorizontalCylinderBarChart;
			FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ = bars && (FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION >= ChartTypenEnum.CylinderBarChart || settings.threeDCheckBox.Checked == true);
			NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL = bars ? settings.arrangements[settings.arrangementDropDown.SelectedValue.ToString()] : ChartAnordnungEnum.Gleichwertig;
			if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null || (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = ECKJFKMOKMELFJDFGMMKPIOABIHDCOOAMJGO(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD)) == null)
			{
				return;
			}
			LoadFonts();
			JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN = BuildColorPalette(EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length == 0 ? 0 : EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length);
			using (Graphics graphics = new Graphics(new Bitmap(MathBase.Max(size.Width, 1), MathBase.Max(size.Height, 1), PixelFormat.Format32bppRgba)))
			{
				BuildValueAxisLabels(graphics);
			}
			CINAADLHNHKMFKMHCPFPBDBEKIEBPONLPDLL();
			FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK.HCOKADNBJEEPJMOMHNFMOPONGBHELCAFJLCO(this, mode);
		}
	}
}
