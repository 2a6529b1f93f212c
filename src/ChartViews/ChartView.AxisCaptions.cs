/*
 * Draws the captions along the horizontal and vertical chart axes onto an Eto Graphics, and thins
 * them so that neighbouring labels do not overlap. Both methods step through columns or rows at a
 * fixed pitch and keep a running "next free" coordinate. A caption is drawn only when its slot
 * starts at or beyond that coordinate, and a skipped slot can still get an axis segment. The flag
 * FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL chooses between index arrays resolved through CaptionText
 * and literal caption strings, and the two methods read it in opposite senses. An exception is
 * passed to JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD with a code, and drawing for that call stops.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;

namespace ChartViews {
    partial class ChartView : IDisposable {
        /// <summary>
        /// Lays out one caption per column from left to right, starting at start or at the plot's
        /// left edge. It stacks one text line per captionIndices row when the flag is set, and
        /// draws captions[column][0] otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DrawXAxisCaptions(Graphics graphics, int[][] captionIndices, string[][] captions, float start, float columnWidth, int group)
        {
            float[] captionWidths;
            float nextFreeX, columnCenter;
            Eto.Forms.HorizontalAlignment alignment;
            float textTop, axisY, tickLength;
            bool ticksDown;
            Font font;
            float slantOffset, captionWidth;
            List<String> texts;
            Size size;
            GmsManager.VerticalCaptionPositionsEnum position;
            Pen pen;

            // The sizing follows the loop bound: the column count is captionIndices[0].Length in
            // index mode and captions.Length otherwise.
            if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                captionWidths = new float[captionIndices[0].Length];
            else
                captionWidths = new float[captions.Length];

            size = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;

            if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                columnCenter = start;
            else
                columnCenter = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Left;

            // In Gestapelt arrangement the first centre sits half of
            // AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN right of the plot's left edge, whatever start
            // was.
            if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.Gestapelt)
                columnCenter = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Left + AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN / 2f;
            else if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.NebenEinander)
                columnCenter -= EMDEKLMGOOFCPKHLFAKEPKFFJDEHPMBBPMNB / 2f;

            alignment = Eto.Forms.HorizontalAlignment.Center;
            textTop = 0f;
            axisY = 0f;
            tickLength = 2f;
            ticksDown = false;
            position = BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN;

            // Oben puts the text block above the axis, and XAxis and Unten put it below with ticks
            // pointing down. Any other position leaves axisY and textTop at 0.
            switch (position)
            {
                case GmsManager.VerticalCaptionPositionsEnum.Oben:
                    axisY = size.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y;
                    // The text is raised by one font height per stacked caption line plus the tick
                    // length, so the block ends just above the ticks.
                    textTop = axisY - (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captionIndices.Length * HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI.Height : captions.Length * LEKMMAMBLGKKMCMIHHJKHEOFPNLCJJHGFIHE.Height) - tickLength;
                    ticksDown = false;
                    break;
                case GmsManager.VerticalCaptionPositionsEnum.XAxis:
                    axisY = JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y;
                    textTop = JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y + tickLength;
                    ticksDown = true;
                    break;
                case GmsManager.VerticalCaptionPositionsEnum.Unten:
                    axisY = size.Height * (LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y + LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Height);
                    textTop = axisY + tickLength;
                    ticksDown = true;
                    break;
            }

            if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                font = LEKMMAMBLGKKMCMIHHJKHEOFPNLCJJHGFIHE;
            else
                font = HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI;

            // The cotangent of the converted angle times tickLength gives the horizontal shift of
            // a slanted tick. If the conversion yields π/4, tan is 1 and slantOffset is 2.
            slantOffset = (float)(1d / Math.Tan(GmsManager.MathBase.BogenMaßAusWinkelBerechnen(KPGPKEGMHAOJJCGBOHCIDOCPDADJEKIENJEM))) * tickLength;

            if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.Gestapelt)
                slantOffset = 0f;

            // Each caption gets at least two font heights of width. For example, a 10-wide column
            // with a 12-high font gives 24.
            captionWidth = GmsManager.MathBase.Max(columnWidth, font.Height * 2);

            // nextFreeX starts at the left edge of a caption centred on the first column, so the
            // first column always passes the overlap test.
            nextFreeX = columnCenter - captionWidth / 2f;

            texts = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

            for (int column = 0; column < (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captionIndices[0].Length : captions.Length); column++)
            {
                try
                {
                    // The slot edge uses columnWidth, but nextFreeX advances by captionWidth. With
                    // column 10, caption 24 and a first centre c, captions land on columns 0, 2
                    // and 5: c-5 ≥ c-12, c+15 ≥ c+12, c+45 ≥ c+36, while c+35 < c+36 is skipped.
                    float captionLeft = columnCenter - columnWidth / 2f;

                    // The 0.01 tolerance keeps float rounding from dropping a caption that starts
                    // exactly at the free edge.
                    if (captionLeft >= nextFreeX - 0.01f)
                    {
                        if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                        {
                            for (int row = 0; row < captionIndices.Length; row++)
                            {
                                // Each row's text is handed, with its slot in captionWidths, to
                                // MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL before it is drawn. Row r
                                // sits r font heights below textTop.
                                SymbolValues.SymbolValueTable.MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, CaptionText(texts, row, captionIndices[row][column]), ref captionWidths[row], font);
                                graphics.DrawText(CaptionText(texts, row, captionIndices[row][column]), font, new SolidBrush(Colors.Black), new RectangleF(captionLeft + 1f - slantOffset, textTop + row * font.Height, captionWidth - 1f - slantOffset, font.Height + 1), alignment);
                            }
                        }
                        else
                        {
                            SymbolValues.SymbolValueTable.MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, captions[column][0], ref captionWidths[column], font);
                            graphics.DrawText(captions[column][0], font, new SolidBrush(Colors.Black), new RectangleF(captionLeft + 1f - slantOffset, textTop, captionWidth - 1f - slantOffset, font.Height + 1), alignment);
                        }

                        // Axis segments and ticks are drawn only in index mode and when the
                        // captions are not placed on the X axis itself.
                        if (BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN != GmsManager.VerticalCaptionPositionsEnum.XAxis && FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                        {
                            if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Gestapelt)
                            {
                                // The segment colour alternates by column parity: even columns are
                                // black and odd ones light gray.
                                pen = new Pen(column % 2 == 1 ? Colors.LightGray : Colors.Black, 2f);
                                graphics.DrawLine(pen, captionLeft, axisY - 1f, captionLeft + captionWidth, axisY - 1f);
                            }

                            float tickX = captionLeft + columnWidth / 2f;

                            // Ticks appear only when there are more than five caption rows. A
                            // downward tick slants left by slantOffset, and an upward one slants
                            // right.
                            if (captionIndices.Length > 5)
                            {
                                if (ticksDown)
                                    graphics.DrawLine(EBBDOHFPNBHGIHMDNKFKMKHIDPEOOKIJDGFM, tickX, axisY, tickX - slantOffset, axisY + tickLength);
                                else
                                    graphics.DrawLine(EBBDOHFPNBHGIHMDNKFKMKHIDPEOOKIJDGFM, tickX, axisY - tickLength, tickX + slantOffset, axisY);
                            }
                        }

                        nextFreeX += captionWidth;
                    }
                    else if (BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN != GmsManager.VerticalCaptionPositionsEnum.XAxis && FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL && FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Gestapelt)
                    {
                        graphics.DrawLine(new Pen(column % 2 == 1 ? Colors.LightGray : Colors.Black, 2f), captionLeft, axisY, captionLeft + columnWidth, axisY);
                    }

                    columnCenter += columnWidth;

                    if (BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP == 1048)
                        BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP = 0;
                }
                catch (Exception ex)
                {
                    // Returning here abandons all remaining columns, not just the failing one.
                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1048);
                    return;
                }
            }
        }

        /// <summary>
        /// Lays out one caption block per row, stepping downward by rowHeight from the plot top
        /// plus offsetY. Captions are right-aligned in the space left of the axis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DrawYAxisCaptions(Graphics graphics, int[][] captionIndices, string[][] captions, float offsetY, float rowHeight, int group)
        {
            Font font;
            float blockHeight, nextFreeY, rowCenter;
            Eto.Forms.HorizontalAlignment alignment;
            float gap, axisX;
            List<String> texts;
            Size size;
            float lineTop;
            Pen linePen, gapPen;

            if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                font = HIJFMIJJMGFALEEHJAIIONBPAOBMJGCOBEMI;
            else
                font = LEKMMAMBLGKKMCMIHHJKHEOFPNLCJJHGFIHE;

            // blockHeight is one font height per text line in a row. For example, three lines at
            // height 8 make 24.
            blockHeight = font.Height * (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captions[0].Length : captionIndices.Length);

            size = PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size;

            // nextFreeY and rowCenter start so that the first block is centred on the plot top
            // plus offsetY.
            nextFreeY = size.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y + offsetY - blockHeight / 2f;

            rowCenter = nextFreeY + blockHeight / 2f;

            if (!FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.NebenEinander)
                rowCenter -= EMDEKLMGOOFCPKHLFAKEPKFFJDEHPMBBPMNB / 2f;

            alignment = Eto.Forms.HorizontalAlignment.Right;

            gap = 6f;

            axisX = size.Width * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.X;

            texts = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

            for (int row = 0; row < (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captions.Length : captionIndices[0].Length); row++)
            {
                try
                {
                    // After a draw, nextFreeY becomes the bottom of that block. With rowHeight 10
                    // and blockHeight 24, rows 0 and 3 are drawn: row 1 starts at -2, and row 2
                    // starts at 8, which is still above 12.
                    float captionTop = rowCenter - blockHeight / 2f;

                    lineTop = rowCenter - rowHeight / 2f;

                    // Row 0 always passes the overlap test. In Oben position the block must also
                    // start below the plot top minus NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD, unless
                    // there are exactly three rows or lines.
                    if ((captionTop >= nextFreeY || row == 0) &&
                        (captionTop > PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height * LPDPDMAOHCOOOPOECKHAGLHLOKAJLCPJFIGC.Y - NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD ||
                         BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN != GmsManager.VerticalCaptionPositionsEnum.Oben ||
                         (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captions.Length == 3 : captionIndices.Length == 3)))
                    {
                        if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                        {
                            for (int line = 0; line < captions[0].Length; line++)
                                graphics.DrawText(captions[row][line], font, new SolidBrush(Colors.Black), new RectangleF(0f, captionTop + line * font.Height, axisX - NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD - gap, blockHeight), alignment);
                        }
                        else
                        {
                            // The index is read from the end, so with four entries row 0 shows
                            // index 3. The rows come out in reverse order.
                            for (int series = 0; series < captionIndices.Length; series++)
                                graphics.DrawText(CaptionText(texts, series, captionIndices[series][captionIndices[0].Length - row - 1]), font, new SolidBrush(Colors.Black), new RectangleF(0f, captionTop + series * font.Height, axisX - NJGMMBALKFGPACNPJKPEAKCMFBIMDLFDLEFD - gap, blockHeight), alignment);
                        }

                        if (BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN != GmsManager.VerticalCaptionPositionsEnum.XAxis && !FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Gestapelt)
                        {
                            // The vertical segment alternates colour by row parity and spans the
                            // full rowHeight, even though the text block may be taller.
                            linePen = new Pen(row % 2 == 1 ? Colors.LightGray : Colors.Black, 2f);
                            graphics.DrawLine(linePen, axisX - 1f, lineTop, axisX - 1f, lineTop + rowHeight);
                        }

                        // A horizontal tick of length gap is drawn only when there are more than
                        // five entries.
                        if (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? captions.Length > 5 : captionIndices.Length > 5)
                            graphics.DrawLine(EBBDOHFPNBHGIHMDNKFKMKHIDPEOOKIJDGFM, axisX - gap, rowCenter, axisX, rowCenter);

                        nextFreeY = rowCenter + blockHeight / 2f;
                    }
                    else if (BCOIMIALINNKNJMKIIODJOBJGNNBPLNKAPAN != GmsManager.VerticalCaptionPositionsEnum.XAxis && !FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL && NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Gestapelt)
                    {
                        gapPen = new Pen(row % 2 == 1 ? Colors.LightGray : Colors.Black, 2f);
                        graphics.DrawLine(gapPen, axisX - 1f, lineTop, axisX - 1f, lineTop + rowHeight);
                    }

                    // In index mode, and for arrangements other than Hintereinander, Gestapelt and
                    // NebenEinander, a three-point leader runs from the axis. It goes up and to
                    // the right by half of the two fields, then continues flat for gap.
                    if (!FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL &&
                        NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Hintereinander &&
                        NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Gestapelt &&
                        NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.NebenEinander)
                    {
                        GmsManager.Base.DrawLines(graphics, EBBDOHFPNBHGIHMDNKFKMKHIDPEOOKIJDGFM, new PointF[]
                        {
                            new PointF(axisX, rowCenter),
                            new PointF(axisX + FIDJKBMDJFGLEFNKJFFHPJHNNLODKBEAEBIL / 2f, rowCenter - NIBHONCEOOCMDFKCDOKNCLGHAAEKBIHANFOF / 2f),
                            new PointF(axisX + FIDJKBMDJFGLEFNKJFFHPJHNNLODKBEAEBIL / 2f + gap, rowCenter - NIBHONCEOOCMDFKCDOKNCLGHAAEKBIHANFOF / 2f)
                        });
                    }

                    rowCenter += rowHeight;

                    if (BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP == 1053)
                        BHOAALEECBHIHEIKPDKKOJNNOABLPBAHJNHP = 0;
                }
                catch (Exception ex)
                {
                    // As in the X-axis method, one failure ends drawing for every remaining row.
                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1053);
                    return;
                }
            }
        }
    }
}
