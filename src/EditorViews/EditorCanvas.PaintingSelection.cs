/*
 * Paints the editor canvas's text selection, then repaints the formats that fall inside it. The
 * selection method clamps the selected lines to the visible lineNumbers and maps them to row
 * indexes. It then fills one rectangle for a block selection, or fills the selected lines row by
 * row. For Input and DirektPrint targets it hands the same rows to
 * CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO, or to CJJHFPGEHLGHHDFJOOJLEADGAENAPAEBIPFE for blocks,
 * which redraw highlights, formatted text and underlines. lineNumbers, AlleZeilenFuerPaint_ and
 * the three format arrays share one row index. Both methods stop when
 * LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ is set and pass any
 * exception with a numeric code to JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using System.Runtime.CompilerServices;
using DrawingColor = Eto.Drawing.Color;

namespace EditorViews
{
    partial class EditorCanvas : Drawable
    {
        /// <summary>
        /// Paints the selection between (startLine, startColumn) and (endLine, endColumn), in
        /// either order, onto the visible rows given by lineNumbers. For Input and DirektPrint
        /// targets it then redraws the format passes over the selected rows, so that the
        /// translucent fill does not hide them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ICELAEGEHLDHJMCIINMENIHJIMJCIDKGLDOD(int[] lineNumbers, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] stopFormats, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] continueFormats, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorFormats, Graphics graphics, DrawTarget paintMode, int startLine, int startColumn, int endLine, int endColumn, int blockColumn, bool blockSelection)
        {
            // The selection colour depends on the general font background: CornflowerBlue on a
            // white background, otherwise a fixed RGB value.
            DrawingColor selectionColor = GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Colors.White ? Colors.CornflowerBlue : DrawingColor.FromRgb(5539277);
            // For targets listed in AJBFHPMLKKJOOOJEMNICAFHKBOFJEDFLFJOO, the brush and pen use
            // LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH. For all
            // other targets the fill is built by PaintLight.FromArgb with 90 and the selection
            // colour.
            SolidBrush selectionBrush = new SolidBrush(AJBFHPMLKKJOOOJEMNICAFHKBOFJEDFLFJOO.Contains(paintMode) ? LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH : GmsManager.PaintLight.FromArgb(90, selectionColor));
            Pen selectionPen = new Pen(AJBFHPMLKKJOOOJEMNICAFHKBOFJEDFLFJOO.Contains(paintMode) ? LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH : selectionColor, 1f);
            // With no visible rows there is nothing to map the selection onto.
            if (lineNumbers.Length == 0)
            {
                return;
            }
            int firstLine = GmsManager.MathBase.Max(GmsManager.MathBase.Min(startLine, endLine), lineNumbers[0]);
            int lastLine = GmsManager.MathBase.Min(GmsManager.MathBase.Max(startLine, endLine), lineNumbers[lineNumbers.Length - 1]);
            if (firstLine > lineNumbers[lineNumbers.Length - 1] || lastLine < lineNumbers[0])
            {
                return;
            }
            // firstLine is at least lineNumbers[0] after the clamp, so the binary search always
            // runs here. The positions it returns serve as the row indexes of the first and last
            // selected lines.
            int firstIndex = firstLine >= lineNumbers[0] ? SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, firstLine, 0, lineNumbers.Length - 1) : 0;
            int lastIndex = lastLine <= lineNumbers[lineNumbers.Length - 1] ? SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, lastLine, 0, lineNumbers.Length - 1) : lineNumbers.Length - 1;
            if (blockSelection)
            {
                // Block columns are taken between the start column and blockColumn, not endColumn,
                // and are shifted by the value from GetStartColumn.
                int leftColumn = GmsManager.MathBase.Min(startColumn, blockColumn) - GetStartColumn();
                // Both column bounds are shifted by the same amount, so the block's width in
                // columns is |startColumn - blockColumn|.
                int rightColumn = GmsManager.MathBase.Max(startColumn, blockColumn) - GetStartColumn();
                // Row y positions assume every visible row has the main font's height. The bottom
                // edge therefore sits one row below lastIndex, so the last row is fully covered.
                float top = GetMainFont().Height * firstIndex;
                float bottom = GetMainFont().Height * (lastIndex + 1);
                // Both x edges are truncated to whole pixels and then moved by 0.3 pixels, the
                // same offset used by every fill in this file.
                float left = (int)(GetCharWidth() * leftColumn) + 0.3f;
                float right = (int)(GetCharWidth() * rightColumn) + 0.3f;
                // A block with zero width (startColumn equal to blockColumn) is drawn as a
                // one-pixel vertical line with the selection pen instead of an empty rectangle.
                if (left < right)
                {
                    graphics.FillRectangle(selectionBrush, left, top, right - left, bottom - top);
                } else {
                    graphics.DrawLine(selectionPen, left, top, left, bottom);
                }
                if (paintMode == DrawTarget.Input || paintMode == DrawTarget.DirektPrint)
                {
                    // The block redraw passes line numbers and column bounds, not row indexes, and
                    // uses only the stop and error passes.
                    CJJHFPGEHLGHHDFJOOJLEADGAENAPAEBIPFE(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithStop, firstLine, lastLine, leftColumn, rightColumn);
                    CJJHFPGEHLGHHDFJOOJLEADGAENAPAEBIPFE(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithReg, firstLine, lastLine, leftColumn, rightColumn);
                }
            }
            else
            {
                try
                {
                    int fromColumn;
                    int toColumn;
                    // For a multi-line selection, the column that belongs to the upper line starts
                    // the selection and the column of the lower line ends it. On a single line,
                    // the smaller column comes first.
                    if (startLine < endLine)
                    {
                        fromColumn = startColumn;
                        toColumn = endColumn;
                    }
                    else if (startLine > endLine)
                    {
                        fromColumn = endColumn;
                        toColumn = startColumn;
                    }
                    else
                    {
                        fromColumn = GmsManager.MathBase.Min(startColumn, endColumn);
                        toColumn = GmsManager.MathBase.Max(startColumn, endColumn);
                    }
                    // When the upper selection line is below MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO,
                    // painting of the first row starts at column 0 instead of fromColumn.
                    if (GmsManager.MathBase.Min(startLine, endLine) < MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO)
                    {
                        fromColumn = 0;
                    }
                    if (lastIndex > lineNumbers.Length - 1)
                    {
                        toColumn = AlleZeilenFuerPaint_[lineNumbers.Length - 1].Length;
                    }
                    // Keeps the loop within AlleZeilenFuerPaint_ when there are fewer text lines
                    // than entries in lineNumbers.
                    lastIndex = GmsManager.MathBase.Min(lastIndex, AlleZeilenFuerPaint_.Count - 1);
                    for (int index = firstIndex; index <= lastIndex; index++)
                    {
                        int line = lineNumbers[index];
                        // Only the last selected line ends at toColumn, clamped to the line
                        // length. Every other row is filled to the end of its text, because the
                        // selection continues past it.
                        int lineEnd = line == lastLine ? GmsManager.MathBase.Min(toColumn, AlleZeilenFuerPaint_[index].Length) : GmsManager.MathBase.Max(AlleZeilenFuerPaint_[index].Length, 0);
                        try
                        {
                            // The cancel flag is checked before each row. Returning here also
                            // skips the format passes below.
                            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
                            {
                                return;
                            }
                            int runStart = fromColumn;
                            if (fromColumn < lineEnd)
                            {
                                // lineEnd never exceeds the line length, so the first run already
                                // reaches lineEnd. Example: length 10, fromColumn 2 and lineEnd 10
                                // give runLength min(9, 8) = 8, column then becomes 9 and the loop
                                // ends, so each row gets one rectangle.
                                for (int column = fromColumn; column < lineEnd; column++)
                                {
                                    // The rectangle's position comes from the row index and column
                                    // through MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB, and its width
                                    // is runLength character widths.
                                    PointF point = MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB(index, column);
                                    int runLength = GmsManager.MathBase.Min(AlleZeilenFuerPaint_[index].Length - runStart + 1, lineEnd - column);
                                    graphics.FillRectangle(selectionBrush, point.X + 0.3f, point.Y, runLength * GetCharWidth(), (float)GetMainFont().Height);
                                    column += runLength - 1;
                                    fromColumn = column;
                                    runStart += runLength - 1;
                                }
                            }
                            else if (line != lastLine || (FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() > HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP() && line != FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() || FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() < HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP() && line != HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP()))
                            {
                                PointF endPoint = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(lineNumbers, line, lineEnd);
                                graphics.FillRectangle(selectionBrush, endPoint.X + 0.3f, endPoint.Y, GetCharWidth(), (float)GetMainFont().Height);
                            }
                            // Only the first row starts at fromColumn; every following row is
                            // selected from column 0.
                            fromColumn = 0;
                        }
                        catch (Exception ex)
                        {
                            // A failure on one row stops the whole selection paint, including the
                            // format passes.
                            JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1976);
                            return;
                        }
                    }
                    if (paintMode == DrawTarget.Input || paintMode == DrawTarget.DirektPrint)
                    {
                        // Order matters: the background highlights are filled first, then the
                        // stop-format text, then the underlines, so each later pass is drawn on
                        // top of the earlier ones and no highlight covers the text.
                        CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithContinue, firstIndex, lastIndex);
                        CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithStop, firstIndex, lastIndex);
                        CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithVar, firstIndex, lastIndex);
                        CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(lineNumbers, AlleZeilenFuerPaint_, stopFormats, continueFormats, errorFormats, graphics, FormatPass.InputWithReg, firstIndex, lastIndex);
                    }
                }
                catch (Exception ex)
                {
                    // Failures outside the row loop are reported with their own code, and the
                    // method then ends.
                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1977);
                }
            }
        }
        /// <summary>
        /// Looks up a format's font and foreground colour. The font information is indexed by the
        /// format's paint type, and the font is then chosen by that entry's style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetFontAndColor(StaticCpForProGui.MinMax<WorkspaceCore.PaintTypes.PaintType> FontInfo, out Eto.Drawing.Font font, out DrawingColor color)
        {
            GmsManager.GMSFontInformationenStruct fontInformation = GetFontInformation()[FontInfo.Information];
            font = GetFontsByStyle()[fontInformation.fontStyle];
            color = fontInformation.ForegroundColor;
        }
        /// <summary>
        /// The inclusive end column of a format run is its Max, clamped to the last character of
        /// the line. Example: a line of length 8 with Max 20 gives end 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetFormatEnd(StaticCpForProGui.MinMax<WorkspaceCore.PaintTypes.PaintType> FontInfo, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType> GMSFontFormatJeBuchstabeInDerZeile, string line, int count, ref int index, out int end)
        {
            end = GmsManager.MathBase.Min(line.Length - 1, FontInfo.Max);
        }
        /// <summary>
        /// Runs one FormatPass over rows firstIndex..lastIndex. The row range is clamped so it
        /// stays inside both AlleZeilenFuerPaint_ and stopFormats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(int[] lineNumbers, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] stopFormats, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] continueFormats, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorFormats, Graphics graphics, FormatPass formatKind, int firstIndex, int lastIndex)
        {
            for (int last = GmsManager.MathBase.Min(GmsManager.MathBase.Min(lastIndex, AlleZeilenFuerPaint_.Count - 1), stopFormats.Length - 1), index = firstIndex; index <= last; index++)
            {
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
                {
                    return;
                }
                try
                {
                    string line = AlleZeilenFuerPaint_[index];
                    switch (formatKind)
                    {
                        case FormatPass.InputWithStop:
                        try
                        {
                            // Each stop format is drawn as a text run that starts at its Min
                            // column and ends at the column from GetFormatEnd.
                            int lineLength = line.Length;
                            StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType> stopList = stopFormats[index];
                            int stopCount = stopList.Count;
                            for (int formatIndex = 0; formatIndex < stopCount; formatIndex++)
                            {
                                StaticCpForProGui.MinMax<WorkspaceCore.PaintTypes.PaintType> format = stopList[formatIndex];
                                PointF position = MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB(index, format.Min);
                                string text = "";
                                int end;
                                GetFormatEnd(format, stopList, line, stopCount, ref formatIndex, out end);
                                // Example with "abcdef" (length 6): Min 2 and Max 3 give end 3 and
                                // text "cd". Min 4 and Max 9 give end 5, which reaches the last
                                // character, so the text is "ef". A Min of 6 or more leaves the
                                // text empty.
                                if (end >= lineLength - 1)
                                {
                                    if (format.Min < lineLength)
                                    {
                                        text = line.Substring(format.Min);
                                    }
                                }
                                else
                                {
                                    text = line.Substring(format.Min, end - format.Min + 1);
                                }
                                // Paint types found in OOLEFOCIJDCIPDKKODNPGPLJCIBANLJLLNDE are
                                // drawn with the font from MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA in
                                // the colour that dictionary holds.
                                if (WorkspaceCore.PaintTypes.OOLEFOCIJDCIPDKKODNPGPLJCIBANLJLLNDE.ContainsKey(format.Information))
                                {
                                    // The text position is moved up by half the height difference
                                    // between the two fonts, and left by a matching share of a
                                    // character width, to centre the other font on the row.
                                    position.X -= GetCharWidth() * (MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA().Height - GetMainFont().Height) / MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA().Height / 2f;
                                    position.Y -= (MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA().Height - GetMainFont().Height) / 2;
                                    graphics.DrawText(text, MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA(), new SolidBrush(WorkspaceCore.PaintTypes.OOLEFOCIJDCIPDKKODNPGPLJCIBANLJLLNDE[format.Information]), position);
                                } else if (GetFontInformation() != null) {
                                    GmsManager.GMSFontInformationenStruct fontInformation = GetFontInformation()[format.Information];
                                    graphics.DrawText(text, GetFontsByStyle()[fontInformation.fontStyle], new SolidBrush(fontInformation.ForegroundColor), position);
                                } else {
                                    graphics.DrawText(text, GetMainFont(), new SolidBrush(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN), position);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1978);
                            return;
                        }
                        break;
                        // Background highlights are drawn only when font information exists.
                        case FormatPass.InputWithContinue:
                        StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType> continueList = continueFormats[index];
                        int continueCount = continueList.Count;
                        for (int continueIndex = 0; continueIndex < continueCount; continueIndex++)
                        {
                            StaticCpForProGui.MinMax<WorkspaceCore.PaintTypes.PaintType> format = continueList[continueIndex];
                            PointF position = MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB(index, format.Min);
                            if (GetFontInformation() != null)
                            {
                                try
                                {
                                    WorkspaceCore.PaintTypes.PaintType formatType = format.Information;
                                    if (GetFontInformation().ContainsKey(formatType))
                                    {
                                        // A highlight is filled only when the format's background
                                        // differs from CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH, in a
                                        // lightened version of that background produced by
                                        // PaintLight.LightLight. The fill spans from Min to the
                                        // clamped end, one character width per column.
                                        if (GetFontInformation()[formatType].BackgroundColor != LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH)
                                        {
                                            // A format that starts past the end of the line is
                                            // skipped, and the next format on the same row is
                                            // checked.
                                            if (format.Min > line.Length - 1)
                                            {
                                                continue;
                                            }
                                            int end = GmsManager.MathBase.Min(line.Length - 1, format.Max);
                                            graphics.FillRectangle(new SolidBrush(GmsManager.PaintLight.LightLight(GetFontInformation()[formatType].BackgroundColor)), position.X + 0.3f, position.Y, (end - format.Min + 1) * GetCharWidth(), (float)GetMainFont().Height);
                                        }
                                    }
                                    else if (WorkspaceCore.PaintTypes.HEOINACIOEEMDOOAGPEEOEDFAOMLHFIGNFAG.ContainsKey(formatType))
                                    {
                                        if (format.Min > line.Length - 1)
                                        {
                                            continue;
                                        }
                                        int end = GmsManager.MathBase.Min(line.Length - 1, format.Max);
                                        graphics.FillRectangle(new SolidBrush(GmsManager.PaintLight.LightLight(WorkspaceCore.PaintTypes.HEOINACIOEEMDOOAGPEEOEDFAOMLHFIGNFAG[formatType])), position.X + 0.3f, position.Y, (end - format.Min + 1) * GetCharWidth(), (float)GetMainFont().Height);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1979);
                                    return;
                                }
                            }
                        }
                        break;
                        case FormatPass.InputWithReg:
                        StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType> errorList = errorFormats[index];
                        int errorCount = errorList.Count;
                        for (int errorIndex = 0; errorIndex < errorCount; errorIndex++)
                        {
                            StaticCpForProGui.MinMax<GmsManager.FixedNormalErrorType> error = errorList[errorIndex];
                            PointF position = MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB(index, error.Min);
                            try
                            {
                                // Underlines are drawn 3 pixels above the row's bottom edge when
                                // FileSystem is Windows, and 1 pixel above it otherwise.
                                int offset = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? 3 : 1;
                                if (error.Min > line.Length - 1)
                                {
                                    continue;
                                }
                                int end = GmsManager.MathBase.Min(line.Length - 1, error.Max);
                                // A CursorUnderline entry draws a straight line in the general
                                // foreground colour, spanning the run's columns.
                                if (error.Information == GmsManager.FixedNormalErrorType.CursorUnderline)
                                {
                                    DrawingColor color = GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.ForegroundColor;
                                    graphics.DrawLine(color, position.X, position.Y - offset + GetMainFont().Height, position.X + (end - error.Min + 1) * GetCharWidth(), position.Y - offset + GetMainFont().Height);
                                }
                                else if (error.Information != 0)
                                {
                                    GFAEJPIENNOACAFGPJAMOBGHBNKFILEGKENF(graphics, error.Information == GmsManager.FixedNormalErrorType.fixedError ? DrawingColor.FromRgb(15443331) : Colors.Red, (int)position.X, (int)(position.X + (end - error.Min + 1) * GetCharWidth()), (int)position.Y - offset + GetMainFont().Height);
                                }
                            }
                            catch (Exception ex)
                            {
                                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1980);
                                return;
                            }
                        }
                        break;
                    }
                }
                catch (Exception ex)
                {
                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1981);
                    // A failure that the inner handlers do not catch ends this pass for all
                    // remaining rows.
                    break;
                }
            }
        }
    }
}
