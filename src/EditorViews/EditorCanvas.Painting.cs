/*
 * Handles drag events and painting for the editor canvas. Drag enter and drag over go to one
 * static handler and drop goes to another, and any exception is logged under a fixed code and
 * swallowed. The paint entry DIKCGLAIDBPJFIDFCEIHKBIGIMMBPGLBILGG chooses a path by file
 * extension. Files ending in .log get one marker pass, one drawing pass and per-row text in two
 * colours; other files get five passes in a fixed order. Every paint failure goes through
 * ReportPaintError, which logs only while its stored code is zero, and the failing pass ends the
 * paint. Helpers turn a line and column into pixel points, find where runs of equal marker values
 * end, and draw wavy lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Eto;
using System.Runtime.CompilerServices;

namespace EditorViews
{
  internal partial class EditorCanvas : Eto.Forms.Drawable
  {
    /// <summary>
    /// Exceptions from the drop handler are logged as TB1071 and not rethrown, so a failing drop
    /// never leaves this event as an exception.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    protected override void OnDragDrop(Eto.Forms.DragEventArgs e)
    {
      try
      {
        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH(this, e);
      }
      catch (System.Exception ex)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1071", GmsManager.Severity.Normal);
      }
    }

    /// <summary>
    /// Drag enter and drag over share one handler, but each logs its own code (TB1072 and TB1073)
    /// so their failures can be told apart in the log.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    protected override void OnDragEnter(Eto.Forms.DragEventArgs e)
    {
      try
      {
        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL(this, e);
      }
      catch (System.Exception ex)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1072", GmsManager.Severity.Normal);
      }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    protected override void OnDragOver(Eto.Forms.DragEventArgs e)
    {
      try
      {
        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL(this, e);
      }
      catch (System.Exception ex)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1073", GmsManager.Severity.Normal);
      }
    }

    /// <summary>
    /// Logs only when CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM is zero and then stores the code, so
    /// later failures stay silent until that field is zero again. For example, a first failure 1973
    /// is logged as "Error T1973" and a following 1974 is not. The given code is returned in every
    /// case. A code of 0 is stored as 0, so it never stops later logging.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal int ReportPaintError(System.Exception exception, int errorCode)
    {
      if (CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0)
      {
        CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = errorCode;
        AppShell.ErrorLog.bdv(exception, "Error T" + errorCode, this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal, false);
      }
      return errorCode;
    }

    /// <summary>
    /// Paints a log file: the InputWithContinue marker pass, then the drawing pass, then each row's
    /// text. A failure in either pass is reported with its code and stops before any text is drawn.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    void PaintLogLines(int[] rowMap, Eto.Drawing.Graphics graphics, int firstRow, int lastRow, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] firstMarkers, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] secondMarkers, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorMarkers)
    {
      Eto.Drawing.SolidBrush normalBrush = new Eto.Drawing.SolidBrush(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN);
      Eto.Drawing.SolidBrush reservedBrush = new Eto.Drawing.SolidBrush(GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontReserved.ForegroundColor);
      try
      { this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, EditorCanvas.FormatPass.InputWithContinue, firstRow, lastRow); }
      catch (Exception ex)
      { this.ReportPaintError(ex, 19721); return; }
      try
      { this.ICELAEGEHLDHJMCIINMENIHJIMJCIDKGLDOD(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, (EditorCanvas.DrawTarget) 3, this.FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE(), this.EHPEOEONKKONNGKNDKJKABBAONFEGALAMFFE(), this.HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP(), this.IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM(), this.PCEPAFMEHCADACNPACCGKLHMNHACBDNOODKK(), this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO); }
      catch (Exception ex)
      { this.ReportPaintError(ex, 1973); return; }
      for (int index = firstRow; index <= lastRow; ++index)
      {
        int lineIndex = rowMap[index];
        // This static flag is checked before each row, so raising it stops the loop part way and
        // leaves the remaining rows unpainted.
        if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
          return;
        string text;
        string secondText;
        int num1;
        int num2;
        // When this call returns true, the row is drawn with the reserved font colour. Otherwise
        // it uses the normal brush, and the text set by the same call is still drawn.
        if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ELGGKAFEOOEJEOLOOIEGJPFAKLEMAMDCNEDL(lineIndex, out text, out secondText, out num1, out num2))
        {
          // The text is cut at the start column, and a row no longer than that column draws
          // nothing. For example, with start column 4, "abc" is skipped and "abcdef" draws "ef".
          if (this.GetStartColumn() < text.Length)
            graphics.DrawText(text.Substring(this.GetStartColumn()), this.GetMainFont(), reservedBrush, this.EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(rowMap, lineIndex, this.GetStartColumn()));
        }
        else if (this.GetStartColumn() < text.Length)
          graphics.DrawText(text.Substring(this.GetStartColumn()), this.GetMainFont(), normalBrush, this.EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(rowMap, lineIndex, this.GetStartColumn()));
      }
    }

    /// <summary>
    /// Chooses between the log-file path and the five-pass path. Each pass has its own error code,
    /// so the log shows which pass failed.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal virtual void DIKCGLAIDBPJFIDFCEIHKBIGIMMBPGLBILGG(int[] rowMap, Eto.Drawing.Graphics graphics, int firstRow, int lastRow, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] firstMarkers, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] secondMarkers, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorMarkers)
    {
      System.Diagnostics.Stopwatch.StartNew();
      // The name is lower-cased before the comparison, so "RUN.LOG" also takes the log path.
      if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC.ToLower().EndsWith(".log"))
      {
        try
        {
          this.PaintLogLines(rowMap, graphics, firstRow, lastRow, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 1981);
          return;
        }
      }
      else
      {
        try
        {
          // The layers are painted in order 1, 0, the separate pass, 3, then 2, so later layers
          // draw over earlier ones and the text lies on its background. Any failure reports its
          // code and skips every later layer for this paint.
          this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, EditorCanvas.FormatPass.InputWithContinue, firstRow, lastRow);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 19721);
          return;
        }
        try
        {
          this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, EditorCanvas.FormatPass.InputWithStop, firstRow, lastRow);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 1972);
          return;
        }
        try
        {
          this.ICELAEGEHLDHJMCIINMENIHJIMJCIDKGLDOD(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, (EditorCanvas.DrawTarget) 3, this.FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE(), this.EHPEOEONKKONNGKNDKJKABBAONFEGALAMFFE(), this.HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP(), this.IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM(), this.PCEPAFMEHCADACNPACCGKLHMNHACBDNOODKK(), this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 1973);
          return;
        }
        try
        {
          this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, EditorCanvas.FormatPass.InputWithReg, firstRow, lastRow);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 1974);
          return;
        }
        try
        {
          this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, EditorCanvas.FormatPass.InputWithVar, firstRow, lastRow);
        }
        catch (Exception ex)
        {
          this.ReportPaintError(ex, 1975);
          return;
        }
      }
    }

    /// <summary>
    /// Zeroes five canvas fields and sets COHOFKDHHLKKGAPGEBCEJLLPJEBEGHKEPIFP on the object from
    /// MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA to -1.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal void IMIDCHGMFCBLABBGJNKPKACLHLFAMOAGBAKP()
    {
      this.AODLAPPHAAPMEIFIHINKMOANIMDHCFLONBAN = 0;
      this.HLNGPILKGPAGNFLHKPBCLPJHOMCACBNCFLMG = 0;
      this.LBNJCGOHCJAFLOJIGFLOHKBNPMKPJOLAKIEP = 0;
      this.PKIAAKKONMKIJEBJMPPKFJMNEIOGFKDCJBLH = 0;
      this.EHEJFFOFNBGNBICKHNCFCKBAEFNHLHIJGOOL = 0;
      this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().COHOFKDHHLKKGAPGEBCEJLLPJEBEGHKEPIFP = -1;
    }

    /// <summary>
    /// Builds a bitmap one character wide and two pixels high, with a short line tracing a quarter
    /// sine wave across it. The caller owns the returned bitmap; the graphics object is disposed
    /// before the return.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    Eto.Drawing.Image CreateWaveImage(Eto.Drawing.Color color)
    {
      Eto.Drawing.Bitmap bitmap = new Eto.Drawing.Bitmap((int) this.GetCharWidth(), 2, Eto.Drawing.PixelFormat.Format32bppRgba);
      using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(bitmap))
      {
        Eto.Drawing.Point[] points = new Eto.Drawing.Point[(int) this.GetCharWidth()];
        Eto.Drawing.Pen pen = new Eto.Drawing.Pen(color, 0.02f);
        for (int index = 0; index < (int) this.GetCharWidth(); ++index)
        {
          // The quotient runs from 0 to just under 1, so the sine rises over a quarter period and
          // y is truncated to 0 or 1. With a width of 8, indexes 0 to 2 give y = 0 and indexes 3
          // to 7 give y = 1.
          points[index] = new Eto.Drawing.Point(index, (int) (System.Math.Sin(index / this.GetCharWidth() * System.Math.PI / 2.0) * 2.0));
          if (index > 0)
            graphics.DrawLine(pen, (Eto.Drawing.PointF) points[index - 1], (Eto.Drawing.PointF) points[index]);
        }
      }
      return bitmap;
    }

    /// <summary>
    /// Draws a wavy line from startX up to endX - 1 along baseY. If endX is at most startX + 1, the
    /// path gets no segments.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    void DrawWavePath(Eto.Drawing.Graphics graphics, Eto.Drawing.Color color, int startX, int endX, int baseY)
    {
      Eto.Drawing.GraphicsPath path = new Eto.Drawing.GraphicsPath();
      Eto.Drawing.PointF current = new Eto.Drawing.PointF((float) startX, (float) baseY);
      for (int x = startX + 1; x < endX; ++x)
      {
        Eto.Drawing.PointF previous = current;
        // The sine period is two character widths and the amplitude is 0.75 pixel, centred one
        // pixel above baseY. With a width of 8, x = 4 gives baseY + 0.75 - 1 = baseY - 0.25.
        current = new Eto.Drawing.PointF((float) x, (float) baseY + (float) (System.Math.Sin(x / this.GetCharWidth() * System.Math.PI) * 3.0 / 4.0) - 1f);
        Eto.Drawing.GraphicsPathExtensions.AddLine(path, previous, current);
      }
      graphics.DrawPath(new Eto.Drawing.Pen(color, 0.8f), path);
    }

    /// <summary>
    /// Returns the last index of the run of values equal to values[start]. The scan is capped at
    /// index KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + 1. For [A, A, B] with start 0 and a large
    /// cap, it returns 1.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    int FindRunEnd(int start, WorkspaceCore.PaintTypes.PaintType[] values)
    {
      // A start past the end returns the last index, which is -1 for an empty array.
      if (start >= values.Length)
        return values.Length - 1;
      WorkspaceCore.PaintTypes.PaintType value = values[start];
      int limit = GmsManager.MathBase.Min(values.Length, this.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + 1);
      for (int index = start + 1; index < limit; ++index)
      {
        if (!(values[index] == value))
          return index - 1;
      }
      // The run reached the cap or the end without a change, so the result is clamped both to the
      // array and to the cap.
      return GmsManager.MathBase.Min(values.Length - 1, this.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + 1);
    }

    /// <summary>
    /// Like FindRunEnd, but the scan runs to the end of the array, and only the no-change result is
    /// clamped by KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + 1. For [E, E, F] with start 0 it returns
    /// 1; for [E, E, E] with a cap result of 0 it returns min(2, 1) = 1.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    int FindErrorRunEnd(int start, GmsManager.FixedNormalErrorType[] values)
    {
      GmsManager.FixedNormalErrorType value = values[start];
      for (int index = start + 1; index < values.Length; ++index)
      {
        if (!(values[index] == value))
          return index - 1;
      }
      return GmsManager.MathBase.Min(values.Length - 1, this.KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() + 1);
    }

    /// <summary>
    /// Finds the row position of lineIndex in rowMap, clamps it to the last row, and converts it to
    /// a y pixel by multiplying by the font height and subtracting
    /// OHCLFCMFNPABCBCIKOPGJNMLPENDMAKLNLBF. For example, row 4 with height 15 and an offset of 30
    /// gives 30.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal float IKDFGPBPPLAOFFCNMNHECNLPEPKCALIJNADB(int[] rowMap, int lineIndex)
    {
      return (float) GmsManager.MathBase.Min(rowMap.Length - 1, SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(rowMap, lineIndex, 0, rowMap.Length - 1)) * (float) this.GetMainFont().Height - (float) this.OHCLFCMFNPABCBCIKOPGJNMLPENDMAKLNLBF;
    }

    /// <summary>
    /// The x pixel counts columns from the start column and subtracts
    /// GHDLLNPIEGMPAJHHOONLAJNDFOOKGLKFJPCI. For example, column 12 with start 10, width 8 and
    /// offset 0 gives x = 16. A column left of the start gives a negative x.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal Eto.Drawing.PointF EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(int[] rowMap, int lineIndex, int column)
    {
      return new Eto.Drawing.PointF((float) ((column - this.GetStartColumn()) * this.GetCharWidth() - this.GHDLLNPIEGMPAJHHOONLAJNDFOOKGLKFJPCI), this.IKDFGPBPPLAOFFCNMNHECNLPEPKCALIJNADB(rowMap, lineIndex));
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    internal Eto.Drawing.PointF MCKJMNJALFNJPIFFMOFJAJALEGBANBBFMAFB(int row, int column)
    {
      // Unlike EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO, the row is used directly as a screen row, without a lookup in
      // rowMap.
      return new Eto.Drawing.PointF((float) ((column - this.GetStartColumn()) * this.GetCharWidth() - this.GHDLLNPIEGMPAJHHOONLAJNDFOOKGLKFJPCI), (float) (row * this.GetMainFont().Height - this.OHCLFCMFNPABCBCIKOPGJNMLPENDMAKLNLBF));
    }

    /// <summary>
    /// Forwards to CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO for the given layer and row range.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    void PaintLayer(int[] rowMap, List<string> AlleZeilenFuerPaint_, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] firstMarkers, StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] secondMarkers, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorMarkers, Eto.Drawing.Graphics graphics, EditorCanvas.FormatPass layer, int firstRow, int lastRow, int extraStart, int extraEnd)
    { this.CABEAPOPLHLHEMKGMKHEEEGDCDGGIEFANKGO(rowMap, AlleZeilenFuerPaint_, firstMarkers, secondMarkers, errorMarkers, graphics, layer, firstRow, lastRow); }
  }
}
