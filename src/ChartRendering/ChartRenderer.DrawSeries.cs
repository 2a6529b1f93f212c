/*
 * Paints chart series onto the shared graphics surface. MDKENDMALACHBFNPCKGKBLAGDIHCDPCBGKHH draws
 * point lists as lines and filled dots, and OOOBHKJEHGJGIIDEKGAPIHLIKAEHFBKOEIMG draws precomputed
 * rectangles as bars, cylinders or thin lines. Both walk points or categories, then series, in an
 * order set by their forward and ascending flags, and both stop at once when the worker's
 * CancellationPending is set. Colours come from the shared colour array; dark and light shades
 * come from GmsManager.PaintLight.
 */
using System;
using Eto.Drawing;

namespace ChartRendering
{
	internal partial class ChartRenderer : IDisposable
	{
		/// <summary>
		/// Fills rect with a two-colour gradient from darkColor to color, then hands the same rect
		/// to PFEFEHOEKFOAHPLPDHIIAGFGAELLMONJKCIJ and, when drawCap is true, to
		/// ANMMCNOIAIBKJGIGNNHCOLDBEKMINIDCEMPN. The flag FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL
		/// picks which offsets are applied and whether the gradient runs along X or along Y.
		/// </summary>
		private void PMKLLDIOHMCAGEMDMMMDLAODKMGCMIFPGMOE(Pen pen, Color color, Color darkColor, RectangleF rect, bool drawCap)
		{
			LinearGradientBrush gradientBrush;
			if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
			{
				rect.Y -= AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO / 2f;
				rect.X += EMDEKLMGOOFCPKHLFAKEPKFFJDEHPMBBPMNB / 2f;
				// The rectangle grows by 0.1 only for the fill and shrinks again afterwards, so
				// the later outline and cap calls get the shifted but unwidened rectangle.
				rect.Height += 0.1f;
				gradientBrush = new LinearGradientBrush(darkColor, color, new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top));
				PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(gradientBrush, rect);
				rect.Height -= 0.1f;
			}
			else
			{
				rect.X += AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO / 2f;
				rect.Y -= EMDEKLMGOOFCPKHLFAKEPKFFJDEHPMBBPMNB / 2f;
				rect.Width += 0.1f;
				gradientBrush = new LinearGradientBrush(darkColor, color, new PointF(rect.Left, rect.Top), new PointF(rect.Left, rect.Bottom));
				PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(gradientBrush, rect);
				rect.Width -= 0.1f;
			}

			PFEFEHOEKFOAHPLPDHIIAGFGAELLMONJKCIJ(rect, pen, new SolidBrush(darkColor), color, darkColor);
			if (drawCap)
			{
				ANMMCNOIAIBKJGIGNNHCOLDBEKMINIDCEMPN(rect, pen, new SolidBrush(darkColor), color, darkColor);
			}
		}

		private Pen KJCKHLBFLIIOKMLAOALIMBJAKHFMAEBFCHCA(Color color)
		{
			// Gives a hairline pen of width 0.01 in the given colour, used for bar edges.
			return new Pen(color, 0.01f);
		}

		private void MDKENDMALACHBFNPCKGKBLAGDIHCDPCBGKHH(bool forward, bool ascending, bool filled)
		{
			int firstPoint = forward ? OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF : LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED;
			int pointLimit = forward ? LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED + 1 : OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF + 1;
			int pointStep = forward ? 1 : -1;
			int seriesStep = ascending ? 1 : -1;
			int series = ascending ? LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO : PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB.Length - 1;
			int seriesLimit = ascending ? PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB.Length : LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO + 1;
			bool drawPoints = FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION == GmsManager.ChartTypenEnum.PointChart
				|| FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION == GmsManager.ChartTypenEnum.LinePointChart
				|| FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION == GmsManager.ChartTypenEnum.CurvePointChart;
			// The dot diameter is four times the line pen width, so a width of 1.5 gives a 6-unit
			// dot. Subtracting the half size of 3 centres each ellipse on its point.
			float pointSize = DIHPLPHEMMHAIADKBNLFLIABGOAHGNLCNMLD * 4f;
			float halfPointSize = pointSize / 2f;

			// In ascending order this runs from series LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO up to
			// the last point list.
			for (; series * seriesStep < seriesLimit; series += seriesStep)
			{
				if (DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
				{
					return;
				}

				SolidBrush brush = new SolidBrush(JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN[series]);
				Pen pen = new Pen(JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN[series], DIHPLPHEMMHAIADKBNLFLIABGOAHGNLCNMLD);
				PointF[] points = PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB[series];
				if (points.Length == 0)
				{
					continue;
				}

				if (points.Length == 1)
				{
					// A single point can't form a segment, so a zero-length line with the series
					// pen marks it.
					PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(pen, points[0], points[0]);
				}
				else
				{
					GmsManager.ChartTypenEnum chartType = FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION;
					// Connecting lines are drawn only for chart types whose enum values lie
					// between LineChart and LinePointChart, so the check depends on the order of
					// that enum's members.
					if (chartType >= GmsManager.ChartTypenEnum.LineChart && chartType <= GmsManager.ChartTypenEnum.LinePointChart)
					{
						GmsManager.Base.DrawLines(PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO, pen, points);
					}
				}

				if (!drawPoints)
				{
					continue;
				}

				// Going forward, dots are drawn for indices OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF
				// through LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED inclusive. Cancellation is checked
				// after each dot so that long series stop quickly.
				for (int point = firstPoint; point * pointStep < pointLimit; point += pointStep)
				{
					PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillEllipse(brush, points[point].X - halfPointSize, points[point].Y - halfPointSize, pointSize, pointSize);
					if (DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
					{
						return;
					}
				}
			}
		}

		private void OOOBHKJEHGJGIIDEKGAPIHLIKAEHFBKOEIMG(bool forward, bool ascending, bool darkFill)
		{
			int firstIndex = forward ? OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF : LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED;
			int indexLimit = forward ? LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED + 1 : OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF + 1;
			int indexStep = forward ? 1 : -1;
			int seriesStep = ascending ? 1 : -1;

			// With no colours there is nothing to draw, and any colour lookup below would fail.
			if (JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN.Length == 0)
			{
				return;
			}

			for (int index = firstIndex; index * indexStep < indexLimit; index += indexStep)
			{
				// Each category row has its own rectangle count, so the series range is worked out
				// again for every index.
				int series = ascending ? LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO : HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index].Length - 1;
				int seriesLimit = ascending ? HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index].Length : LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO + 1;

				for (; series * seriesStep < seriesLimit; series += seriesStep)
				{
					try
					{
						if (DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
						{
							return;
						}

						// Without a colour map, the series number is used directly as the colour
						// index.
						int colorIndex = JIHDKJCDCICBKAAKNJBCONLNOIHHBCEMINMC == null ? series : JIHDKJCDCICBKAAKNJBCONLNOIHHBCEMINMC[index][series];
						Color color = JELLHLNPGDBBALJAECIBDOHJDDHHCELJFOCN[colorIndex];
						Color darkColor = GmsManager.PaintLight.Dark(color);
						Color lightColor = GmsManager.PaintLight.Light(color);
						Pen darkPen = KJCKHLBFLIIOKMLAOALIMBJAKHFMAEBFCHCA(darkColor);
						Pen lightPen = KJCKHLBFLIIOKMLAOALIMBJAKHFMAEBFCHCA(GmsManager.PaintLight.Light(color));
						RectangleF rect = HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index][colorIndex];

						if (float.IsNaN(rect.Height))
						{
							continue;
						}
						// A bar is skipped when neither its top nor its bottom edge is above zero.
						// A NaN height is dropped by the check just before this.
						if (!(rect.Y > 0f) && !(rect.Y + rect.Height > 0f))
						{
							continue;
						}

						bool isCylinder = FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION == GmsManager.ChartTypenEnum.CylinderBarChart
							|| FKBBOMLEBFCOFAPMIKKEGAIGCKPDMNMCDION == GmsManager.ChartTypenEnum.HorizontalCylinderBarChart;
						// Cylinders are drawn only when the width is above 1. The cap is drawn for
						// arrangements that are not tower or summed-to-100% charts, and for their
						// last series.
						if (isCylinder && AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN > 1f)
						{
							PMKLLDIOHMCAGEMDMMMDLAODKMGCMIFPGMOE(darkPen, color, darkColor, rect,
								(NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.TowerChart && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart) || series == seriesLimit - 1);
							continue;
						}

						if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
						{
							// Very thin bars get a minimum thickness of 0.1 that keeps their sign.
							// A height of 0.03 becomes 0.1, -0.05 becomes -0.1, and exactly 0
							// becomes -0.1.
							if (GmsManager.MathBase.Abs(rect.Height) < 0.1)
							{
								rect.Height = rect.Height > 0f ? 0.1f : -0.1f;
							}
						}
						else if (GmsManager.MathBase.Abs(rect.Width) < 0.1)
						{
							rect.Width = rect.Width > 0f ? 0.1f : -0.1f;
						}

						// Wide bars are filled, using the dark shade only when darkFill is set and
						// FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL is false. Narrower bars fall back
						// to a single line as thick as the width value.
						if (AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN > 1f)
						{
							PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush((FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL || !darkFill) ? color : darkColor), rect);
						}
						else if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
						{
							PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(color, AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN), rect.X + rect.Width / 2f, rect.Y, rect.X + rect.Width / 2f, rect.Y + rect.Height);
						}
						else
						{
							PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawLine(new Pen(color, AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN), rect.X, rect.Y + AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN / 2f, rect.X + rect.Width, rect.Y + AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN / 2f);
						}

						if (FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ && AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN > 1f)
						{
							bool stacked = NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.TowerChart
								|| NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart;
							bool lastSeries = series == seriesLimit - seriesStep;

							// In stacked arrangements, inner segments get only one of the two edge
							// drawings, chosen by FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL. The last
							// series gets both.
							if (!stacked || FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL || lastSeries)
							{
								PIOCMEEHEDLCLENDOPPFDMMEONOBDBIPIEOD(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, darkPen, darkColor);
							}
							if (!stacked || !FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL || lastSeries)
							{
								HFHGOAMOLHKIHLHJMIJKJFEPLDBHGKKPHMNC(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, lightPen, lightColor);
							}
						}
					}
					catch (Exception ex)
					{
						// Any drawing error is logged with severity Normal and ends the whole
						// pass, not just the current bar.
						AppShell.ErrorLog.bdq(ex, "Error C1001", FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK, GmsManager.Severity.Normal);
						return;
					}
				}
			}
		}
	}
}
