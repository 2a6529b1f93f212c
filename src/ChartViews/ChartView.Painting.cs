using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;

namespace ChartViews
{
	internal partial class ChartView : IDisposable
	{
		/// <summary>
		/// Upright chart: the picture's width is the room for the bars, its height the one for
		/// the values, which is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float GMPKJEMKOBENDJPCPNNLHCGLGCKOFMJOILBO()
		{
			KOOCFFKOJLAPFBAHOFBECMJKPLIJKFKHOOMD = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Width;
			return PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Height;
		}

		/// <summary>Lying chart: the same with width and height exchanged.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float KNJJHKIIOBFPMPKMIJINGIEDCDHOHLNLOMLC()
		{
			JGCNNCNFAFPKMGFFPLHDFDEFNHAPPCJONOAA = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Height;
			return PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Width;
		}

		/// <summary>A part's fractions of the surface as a pixel rectangle on it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Rectangle IKFLJDMBGJMDGLDCOIONMHPPDDFPGBFLPGIF(RectangleF bounds)
		{
			Size size = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
			return new Rectangle((int)(size.Width * bounds.X), (int)(size.Height * bounds.Y), (int)(size.Width * bounds.Width), (int)(size.Height * bounds.Height));
		}

		/// <summary>The frame of a selected part closes when it loses the focus.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FOHOGKHNOMFBJHEOLMIDGAKFKHEIHEHEBBMH(object sender, EventArgs e)
		{
			try
			{
				UpdateSelectedBounds();
				CloseSelectionForm();
				PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bdq(ex, "Error 13006", this, GmsManager.Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO(object sender, EventArgs e)
		{
			try
			{
				GmsManager.HelpKlasse.ShowHelp("https://www.product-docs.example/documentation/gdx-editor/#Charts");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Paints the surface: background, the chart picture, the scale and the title at their
		/// places, then the axis titles and the captions along both axes. Copying and saving the
		/// image paint through here too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AGJOBANOJIJCKMKNEBJJJFIOJDMNIEKKKGJF(object sender, Eto.Forms.PaintEventArgs e)
		{
			try
			{
				Graphics graphics = e.Graphics;
				Size size = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
				DrawBackground(graphics);
				if (NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE != null)
				{
					graphics.DrawImage(NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE, size.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.X + NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD, size.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y + NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD);
				}
				if (LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN != null)
				{
					graphics.DrawImage(LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN, size.Width * NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.X, size.Height * NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI.Y);
				}
				if (BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC != null)
				{
					graphics.DrawImage(BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC, size.Width * IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF.X, size.Height * IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF.Y);
				}
				DrawAxisTitles(graphics);
				// The element (or field) names of the grid's columns along the category axis, one
				// position per group as the renderer laid them out, and the scale's labels along the
				// value axis.
				if (NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD?.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM is int[][] keys)
				{
					float pitch = AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN * (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.NebenEinander ? LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF + OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP : NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.Gleichwertig ? 1f : 1f + OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP);
					float first = IMCEJHKAJACOOIGKIDPMEEELDPNGGJOCNPMG + (pitch - OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP * AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN) / 2f;
					string[][] labels = FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK.Select(label => new[] { label }).ToArray();
					DrawXAxisCaptions(graphics, keys, labels, JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X + first, FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? pitch : JLAAECLHFOMBDMAABLCOKAAJNKNCDCMBGHKA, LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED);
					DrawYAxisCaptions(graphics, keys, labels.Reverse().ToArray(), FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD + FIDJKBMDJFGLEFNKJFFHPJHNNLODKBEAEBIL : JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y - size.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y - first - (keys[0].Length - 1) * pitch, FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? JLAAECLHFOMBDMAABLCOKAAJNKNCDCMBGHKA : pitch, LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED);
				}
			}
			catch (Exception ex)
			{
				JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1001);
			}
		}

		/// <summary>
		/// The caption of a key in the given row of the grid's column keys: where that row is the
		/// field dimension of a variable or equation, the field's name, as the grid names it;
		/// otherwise the element's name from texts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string CaptionText(System.Collections.Generic.List<string> texts, int row, int key)
		{
			SymbolViews.SymbolViewData data = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
			return row < data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length && data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[row] == data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? GmsManager.Base.bratezaLMUpLoArray[key] : texts[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			if (FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN != null)
			{
				FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = false;
				FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Dispose();
			}
			FPJACHHBBEPPBAMPJAJGDAALDFGDODDGFINK?.Dispose();
			HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ?.Dispose();
			GC.SuppressFinalize(this);
		}
	}
}
