using System.Linq;
using Eto.Drawing;
using GmsManager;

namespace ChartViews
{
	internal partial class ChartView
	{
		/// <summary>
		/// The chart of a GDX view: its drawing surface with the paint and mouse handlers, the
		/// frame a selected part is held in, the redraw timer, and upright side-by-side columns
		/// with the picture, scale and title at their first places.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ChartView()
		{
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP = new Eto.Forms.Drawable();
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Paint += AGJOBANOJIJCKMKNEBJJJFIOJDMNIEKKKGJF;
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.MouseDown += JMOKPFEKMIMANMBGIKABBIKCKMAGPEDMKDBN;
			PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.MouseUp += NLBPKNGPIPGHJNGJCAKAFDHOFOOBELAHIPFI;
			BKBEJEMDIEIPJOHLBCPIFHDPGEAECHFHHHHI = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP;
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN = new Eto.Forms.ImageView();
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.MouseDown += PalettenFenster_MouseDown;
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.MouseMove += PalettenFenster_MouseMove;
			CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.SizeChanged += PalettenFenster_SizeChanged;
			JEOJHBPCHIHNEIEFPKBOIPLENNFALAKADGKB = new Eto.Forms.Form();
			FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN = new Eto.Forms.UITimer { Interval = 100d };
			FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Elapsed += OnRenderTimerElapsed;
			FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL = true;
			FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION = ChartTypenEnum.SaeuleChart;
			NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL = ChartAnordnungEnum.NebenEinander;
			LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC = new RectangleF(.1f, .2f, .65f, .65f);
			NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = new RectangleF(.8f, .05f, 1f, .9f);
			IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF = new RectangleF(.1f, .02f, 0f, 0f);
			CKIABJNHPHEJGJIMEFIIBADAFLPEMLFBDENP = 1f;
			OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP = .5f;
			DIHPLPHEMMHAIADKBNLFLIABGOAHGNLCNMLD = 1f;
			AHAGJJDPHHMGILLAFAAGDMNBAAFIOLEGCBLP = 30f;
			KPGPKEGMHAOJJCGBOHCIDOCPDADJEKIENJEM = 30f;
		}

		/// <summary>
		/// The fonts the chart settings name: title, caption of the x axis, caption of the y axis,
		/// labels of the y axis and labels of the x axis.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadFonts()
		{
			SteuerungsDateiInformationenStruct settings = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN();
			NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD = GmsManagerPrepare.FontManager.CreateFont(settings.GridSystemChartStyleTitle);
			KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD = GmsManagerPrepare.FontManager.CreateFont(settings.GridSystemChartStyleCaptionX);
			NGINMDNMNAOPAHIGHFKABCBKMIDDAFAICINC = GmsManagerPrepare.FontManager.CreateFont(settings.GridSystemChartStyleCaptionY);
			HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI = GmsManagerPrepare.FontManager.CreateFont(settings.GridSystemChartStyleLabelsY);
			LEKMMAMBLGKKMCMIHHJKHEOFPNLCJJHGFIHE = GmsManagerPrepare.FontManager.CreateFont(settings.GridSystemChartStyleLabelsX);
		}

		/// <summary>
		/// One colour per series: the named colours, each once, then random opaque ones while
		/// there are more series than named colours.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Color[] BuildColorPalette(int count)
		{
			var colors = new System.Collections.Generic.HashSet<Color>(typeof(Colors).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Select(p => (Color)p.GetValue(null)));
			var random = new System.Random();
			while (colors.Count < count)
			{
				colors.Add(Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255), 255));
			}
			return colors.ToArray();
		}
	}
}
