/*
 * Builds the text and positions of a chart's value axis labels, paints the chart background and
 * axis titles, and reacts to a render timer tick. BuildValueAxisLabels fills three parallel arrays
 * (label strings, label values and a float array sized to the label count) and records which index
 * holds zero. It then blanks label text so that labels do not crowd each other. The flag
 * FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL picks between two layouts, both for the setup call in
 * BuildValueAxisLabels and for where DrawAxisTitles puts the two titles.
 */
using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;

namespace ChartViews
{
	internal partial class ChartView : IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildValueAxisLabels(Graphics graphics)
		{
			if (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
			{
				GMPKJEMKOBENDJPCPNNLHCGLGCKOFMJOILBO();
			}
			else
			{
				KNJJHKIIOBFPMPKMIJINGIEDCDHOHLNLOMLC();
			}
			string firstText;
			string secondText;
			string thirdText;
			VALDAREN.GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN(), false, out firstText, out secondText, out thirdText);
			float xHeight = this.HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI.XHeight;
			int decimals;
			// The setting "Max" maps to 17 digits; any other value must parse as an integer, or
			// int.Parse throws.
			if (this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalCount == "Max")
			{
				decimals = 17;
			}
			else
			{
				decimals = int.Parse(this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalCount);
			}
			// The zero index is reset before the call below, so hasZeroIndex is true only if that
			// call left a nonzero index.
			this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN = 0;
			int count;
			JFAPJBCJEIEGAJLPOHDADLFHNKCGNCAHDBEH(decimals, out count, out this.CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN);
			bool hasZeroIndex = this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN != 0;
			this.CANALKFJDEANFBFBEHEKKICJOFGFABOMAOJG = 0f;
			double minimum;
			// For ZuHundertProzentSummiertChart the range is fixed to -100 or 0 below and 100 or 0
			// above, depending only on the sign of the stored extremes.
			if (this.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart)
			{
				minimum = this.IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK < 0.0 ? -100.0 : 0.0;
			}
			else
			{
				minimum = this.IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK;
			}
			double maximum;
			if (this.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart)
			{
				maximum = this.BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK > 0.0 ? 100.0 : 0.0;
			}
			else
			{
				maximum = this.BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK;
			}
			if (this.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart)
			{
				// Eleven labels give steps of 10 over 0..100, or steps of 20 over -100..100.
				count = 11;
			}
			this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = new string[count];
			this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE = new double[count];
			this.CNBKLEMOFPFJBFENPFOCHJKILDFONOEFIKJK = new float[count];
			// With an infinite end the labels are just minimum, 0 and maximum as plain strings,
			// and the method returns before measuring and thinning.
			if (double.IsInfinity(minimum) || double.IsInfinity(maximum))
			{
				this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE = new double[] { minimum, 0.0, maximum };
				this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = new string[this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE.Length];
				for (int k = 0; k < this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE.Length; k++)
				{
					this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK[k] = this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE[k].ToString();
				}
				return;
			}
			for (int j = 0; j < count; j++)
			{
				double value;
				if (count > 1)
				{
					// Labels are evenly spaced; e.g. -20 to 80 with 6 labels gives -20, 0, 20, 40,
					// 60, 80.
					value = minimum + (maximum - minimum) / (count - 1) * j;
				}
				else
				{
					value = 0.0;
				}
				if (this.CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN < 0)
				{
					// A negative digit setting rounds to its negated value in decimals, e.g. -2
					// rounds to 2 places.
					value = Math.Round(value, -this.CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN);
				}
				// An exact zero moves the zero index to this position; otherwise a label at an
				// index already marked as zero is forced to exactly 0.
				if (value == 0.0)
				{
					this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN = j;
				}
				else if (hasZeroIndex && this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN == j)
				{
					value = 0.0;
				}
				this.GIALBBAJHKBJFPHHPMHCPJHCLANBPBIKJKEE[j] = value;
				this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK[j] = value.ToString();
				// The accumulator passed by ref was reset to zero above, so it reflects only this
				// pass's labels.
				SymbolValues.SymbolValueTable.MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK[j], ref this.CANALKFJDEANFBFBEHEKKICJOFGFABOMAOJG, this.HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI);
			}
			// The ratio is the space per gap divided by 1.5 x-heights; e.g. 60 over 11 labels
			// gives 6 per gap, and with x-height 10 the ratio is 6/15 = 0.4, so the step is
			// (int)2.5 = 2. With one label the division yields infinity and the step stays 1.
			float ratio = this.OFIJKPFKHADEFKILADHEKMMKFOGJIDFDDDMK / (count - 1) / (xHeight * 1.5f);
			int step;
			if (ratio < 1f)
			{
				step = (int)(1f / ratio);
			}
			else
			{
				step = 1;
			}
			// A negative ratio gives a negative step, and then no label is blanked.
			if (step <= 0)
			{
				return;
			}
			// Thinning walks outward from the zero index in both directions and clears only the
			// text, leaving the values array intact.
			for (int l = this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN - 1; l >= 0; l--)
			{
				if (GmsManager.MathBase.Modulus(step, this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN - l) != 0)
				{
					this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK[l] = "";
				}
			}
			for (int m = this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN + 1; m < count; m++)
			{
				if (GmsManager.MathBase.Modulus(step, m - this.GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN) != 0)
				{
					this.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK[m] = "";
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnRenderTimerElapsed(object sender, EventArgs e)
		{
			// Both fields must be set. The timer is then disabled and the flag is raised before
			// Invalidate, so the repaint sees the flag. Exceptions are caught and ignored, so the
			// handler never throws.
			try
			{
				if (this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE != null)
				{
					if (this.LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN != null)
					{
						this.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = false;
						this.MONBHHEIPCADJAJAJBILOCOKIABHDENCAJMA = true;
						this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawBackground(Graphics graphics)
		{
			// The whole control is filled white unless the state is AllSelected, which uses the
			// system control colour.
			if (this.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ != GmsManager.ChartRectangleSelectedEnum.AllSelected)
			{
				graphics.FillRectangle(new SolidBrush(Colors.White), 0f, 0f, (float)this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width, (float)this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height);
				return;
			}
			graphics.FillRectangle(new SolidBrush(SystemColors.Control), 0f, 0f, (float)this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width, (float)this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(Exception exception, int code)
		{
			// Only the first reported code is kept and logged. Later calls do nothing while the
			// field is nonzero; e.g. code 12 logs "Error C12".
			if (this.BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP == 0)
			{
				this.BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP = code;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error C" + code, this, GmsManager.Severity.Normal, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawAxisTitles(Graphics graphics)
		{
			// The rectangle LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC is multiplied by the control
			// size, so its coordinates are fractions of it.
			if (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
			{
				if (!string.IsNullOrEmpty(this.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE))
				{
					float num = 0f;
					float centerX = this.MFBMAKCGPPOMPKCLAKEGIOGLEDJAHNCBJCFG.X;
					SizeF sizeF = graphics.MeasureString(this.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE, this.NGINMDNMNAOPAHIGHFKABCBKMIDDAFAICINC);
					// The first title is centred on the point's X but clamped so it never starts
					// left of 0.
					float x = GmsManager.MathBase.Max(num, centerX - sizeF.Width / 2f);
					Size size = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					PointF point = new PointF(x, size.Height * this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y - this.NGINMDNMNAOPAHIGHFKABCBKMIDDAFAICINC.Height - this.NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD);
					graphics.DrawText(this.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE, this.NGINMDNMNAOPAHIGHFKABCBKMIDDAFAICINC, new SolidBrush(Colors.Black), point);
				}
				if (!string.IsNullOrEmpty(this.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN))
				{
					float num2 = 0f;
					Size size2 = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					// The second title is placed at the rectangle's right edge, shifted by half of
					// one field and half of the font height, clamped to X ≥ 0, and centred
					// vertically about the point's Y plus half of another field.
					PointF pointF = new PointF(GmsManager.MathBase.Max(num2, size2.Width * (this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.X + this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Width) - this.NIBHONCEOOCMDFKCDOKNCLGHAAEKBIHANFOF / 2f + this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD.Height / 2f), this.MFBMAKCGPPOMPKCLAKEGIOGLEDJAHNCBJCFG.Y + this.FIDJKBMDJFGLEFNKJFFHPJHNNLODKBEAEBIL / 2f - this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD.Height / 2f);
					graphics.DrawText(this.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN, this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD, new SolidBrush(Colors.Black), pointF);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(this.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN))
				{
					Size size4 = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					// In this layout the second title is centred horizontally below the
					// rectangle's bottom edge, 1.5 font heights down.
					float x3 = size4.Width * this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.X + this.DEOBHFAOHEOAHBFJHKFGIAPAKNHIBGCJGMBJ;
					SizeF sizeF2 = graphics.MeasureString(this.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN, this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD);
					float x4 = x3 - sizeF2.Width / 2f;
					Size size5 = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					float y2 = size5.Height * (this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y + this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Height) + this.LEKMMAMBLGKKMCMIHHJKHEOFPNLCJJHGFIHE.Height * 1.5f;
					graphics.DrawText(this.JBGBHHIOAOJNPEEHOLDHECACGOEBJOFLEKHN, this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD, new SolidBrush(Colors.Black), new PointF(x4, y2));
				}
				if (!string.IsNullOrEmpty(this.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE))
				{
					Size size2 = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					// The first title sits 10 units right of the rectangle and is raised from its
					// bottom edge by a field plus half a font height.
					float x2 = size2.Width * (this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.X + this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Width) + 10f;
					Size size3 = this.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;
					float y = size3.Height * (this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y + this.LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Height) - this.NIBHONCEOOCMDFKCDOKNCLGHAAEKBIHANFOF - this.KDADOOFBGHECDCEMGPLOMABELFLEOLHCMOGD.Height / 2f;
					graphics.DrawText(this.MGCKJIJGIIOEOBBFKEPAMFHGFFDAOFDDMNNE, this.NGINMDNMNAOPAHIGHFKABCBKMIDDAFAICINC, new SolidBrush(Colors.Black), new PointF(x2, y));
				}
			}
		}
	}
}
