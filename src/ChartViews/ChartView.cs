/*
 * Provides the chart view's image export, mouse-down handling and resize arithmetic. Copy and save
 * both go through one method that renders the chart into a new bitmap: it clears the selection for
 * the paint call and then restores it. The save handler asks for a file name and picks the image
 * format from its extension. Mouse down starts an interaction only for allowed buttons, and the
 * resize helper turns the active resize handle and the mouse position into a new rectangle and a
 * fixed side.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace ChartViews
{
  #pragma warning disable 1591

  internal partial class ChartView: IDisposable
  {
    #region 70: Kopieren in Memory & dabei

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Eto.Drawing.Bitmap CPJAAGAAFFBDGLLDHGBOMPAFBNDKEIJPNLDK()
    {
      Eto.Drawing.Bitmap bitmap = null;
      // The selection is stored here and written back at the end, so callers see no lasting change
      // to it, whichever branch runs.
      GmsManager.ChartRectangleSelectedEnum previousSelection = EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ;

      // Only the listed selection states produce an image; any other state, such as a selected
      // headline, falls through and returns null.
      switch (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ)
      {
        case GmsManager.ChartRectangleSelectedEnum.NoneSelected:
        case GmsManager.ChartRectangleSelectedEnum.ChartImageSelected:
        case GmsManager.ChartRectangleSelectedEnum.AllSelected:
          // The selection is set to NoneSelected before the paint handler runs, so the paint call
          // sees no selection state while drawing into the bitmap.
          EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.NoneSelected;
          // The bitmap has the size of the chart area, with an alpha channel; the caller owns it
          // and must dispose it.
          bitmap = new Eto.Drawing.Bitmap(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width, PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height, Eto.Drawing.PixelFormat.Format32bppRgba);
          //Sub-Grphics
          Eto.Drawing.Graphics g = new Eto.Drawing.Graphics(bitmap);
          try
          {
            var rect = new Eto.Drawing.RectangleF(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Left, PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Top, PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width, PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height);
            // The paint handler is called directly with a graphics object on the bitmap instead of
            // the screen, so the chart is drawn off-screen with its normal painting code.
            AGJOBANOJIJCKMKNEBJJJFIOJDMNIEKKKGJF(this, new Eto.Forms.PaintEventArgs(g, rect ));
          }
          finally
          {
              // The graphics object is released even if painting throws; the exception still
              // reaches the caller.
              if (g != null) g.Dispose();
          }
          break;
        case GmsManager.ChartRectangleSelectedEnum.SkalaSelected:
          // With the scale selected, the image is a new bitmap copied from an existing image
          // rather than a fresh render.
          bitmap = new Eto.Drawing.Bitmap(LMHGFFLAHOBHKENBIDNGKFCODHMCNCKNKPIN);
          break;
      }

      EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = previousSelection;
      return bitmap;
    }

  #pragma warning restore 1591

  #pragma warning restore 1591
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal void FDJOCIKMJMOMPKMDJIGPHNGKHGAEHBMMKCIG(object sender, System.EventArgs e)
  {
    try
    {
      // The bitmap is created fresh and handed straight to the clipboard; any failure, including
      // in rendering, is caught and logged below.
      var bitmap = CPJAAGAAFFBDGLLDHGBOMPAFBNDKEIJPNLDK();
      var clipboard = new Eto.Forms.Clipboard();
      clipboard.Image = bitmap;
    }
    catch (Exception ex)
    {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error copying image.", GmsManager.Severity.critical, true);
    }
  }


    #endregion

    #region 74: speichern unter

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void FFPHGOJOBAJOMJPFMADPJBGJFMBFCBILJENC(object sender, System.EventArgs e)
      {
            Eto.Forms.SaveFileDialog dialog = default(Eto.Forms.SaveFileDialog);
            Eto.Drawing.ImageFormat format = default(Eto.Drawing.ImageFormat);
            string extension = default(string);
            Eto.Drawing.Bitmap bitmap = default(Eto.Drawing.Bitmap);

            try
            {
                string currentDirectory;
                // The current directory is saved before the dialog opens, because it is passed to
                // the same call again after the dialog closes.
                currentDirectory = System.IO.Directory.GetCurrentDirectory();

                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                {
                    // On Linux this call gets the folder part of a stored path before the dialog
                    // opens; if the dialog is cancelled, the second call below is never made.
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(System.IO.Path.GetDirectoryName(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
                }

                dialog = new Eto.Forms.SaveFileDialog();
                dialog.Filters.Add(new Eto.Forms.FileFilter("Images", new string[] { "png", "bmp", "jpg", "gif", "tiff" }));
                // PNG is the default, so any name without a known extension still gets a format.
                format = Eto.Drawing.ImageFormat.Png;
                if (dialog.ShowDialog(Eto.Forms.Application.Instance.MainForm) == Eto.Forms.DialogResult.Ok)
                {
                    // The extension is lowercased, so "Chart.PNG" matches ".png".
                    extension = System.IO.Path.GetExtension(dialog.FileName).ToLower();
                    switch (extension)
                    {
                        case ".png":
                            format = Eto.Drawing.ImageFormat.Png;
                            break;
                        case ".jpg":
                            format = Eto.Drawing.ImageFormat.Jpeg;
                            break;
                        case ".bmp":
                            format = Eto.Drawing.ImageFormat.Bitmap;
                            break;
                        case ".gif":
                            format = Eto.Drawing.ImageFormat.Gif;
                            break;
                        case ".tiff":
                            format = Eto.Drawing.ImageFormat.Tiff;
                            break;
                        // Any other extension, including ".jpeg" or ".tif", gets ".png" appended:
                        // "chart.jpeg" is saved as "chart.jpeg.png" in PNG format.
                        default:
                            dialog.FileName += ".png";
                            break;
                    }

                    if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(currentDirectory);
                    }

                    bitmap = CPJAAGAAFFBDGLLDHGBOMPAFBNDKEIJPNLDK();
                    // A null bitmap means no image was rendered for the current selection; it is
                    // logged without an exception.
                    if (bitmap == null)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error saving image file.", GmsManager.Severity.critical, true);
                    }
                    else
                    {
                        bitmap.Save(dialog.FileName, format);
                        // The bitmap is disposed only after a successful save; if Save throws, the
                        // catch below logs the error.
                        bitmap.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving image.", GmsManager.Severity.critical, true);
            }
      }
  #pragma warning restore 1591

    #endregion

    #region 70c: Mouse Down
 #pragma warning restore 1591
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void JMOKPFEKMIMANMBGIKABBIKCKMAGPEDMKDBN(object sender, Eto.Forms.MouseEventArgs e)
      {
            try
            {
                // The primary button always starts the interaction; the alternate button does so
                // only when the whole chart is not selected.
                if (e.Buttons == Eto.Forms.MouseButtons.Primary
                    || (e.Buttons == Eto.Forms.MouseButtons.Alternate && EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ != GmsManager.ChartRectangleSelectedEnum.AllSelected))
                {
                    PPHBPAKGBENINGEOBCDGAHIINEJAMJDGJOBG = true;
                    ECNAFPCMCOCKCBNADJEEMNBDDIINNIGADFJA = false;
                    BKNEKFFPLDMHGOBFNFBAEMJKBDHOGOPHEKNC(e);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdq(ex, "Error 13005", this, GmsManager.Severity.Normal);
            }
      }

    #endregion

    #region 70X: Mouse dragging und Move der ganzen Skala

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void MDFEDPMGHODMFAKBMCEELEHCKOMBIJGBEHHN(int left, int top, int width, int height, GmsManager.ChartSkalaSeiteFixedEnum fixedSide)
    {
      // Sizing der Skala wird hier weniger vom Benutzer verändert, von der Gestaltung her bringt das der mode ChartSkalaCreateMoveUpEnum.SizeChange
      IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = fixedSide;
      // The rectangle is stored relative to the chart area's size; for example, left 50 on a width
      // of 200 gives 0.25. The division is in float, so a zero size gives infinity or NaN instead
      // of an exception.
      NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = new Eto.Drawing.RectangleF(left / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width, top / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height, width / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width, height / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height);
      // The new fixed side and rectangle are stored before this notification with SizeChange, so
      // whatever handles it sees the updated values.
      HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ.HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI(this, GmsManager.ChartSkalaCreateMoveUpEnum.SizeChange);
   }

    #endregion

    #region 70Z: Mouse up

#pragma warning disable 1591
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void MHKKHLGAPIIMDJFIMFAGIMGNLIIMAJIBPKAA(Eto.Drawing.Rectangle bounds, int left, int top, ref int x, ref int y, ref int width, ref int height, Eto.Forms.MouseEventArgs mouse)
    {
      try
      {
        // Left-side handles move x and change width; right-side handles change only width. x is
        // left unchanged for right handles.
        if (CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.Left
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.BottomLeft
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.TopLeft)
        {
          // The new left edge follows the mouse offset from the stored point but is capped at the
          // right edge of the bounds. For example, bounds.X 100, width 50, mouse.X 20 and stored X
          // 30 give min(90, 150) = 90.
          x = GmsManager.MathBase.Min(bounds.X + mouse.X - APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB.X, bounds.X + bounds.Width);
          // The right edge stays where it was: with left 100, width 50 and new x 90, width becomes
          // 60. A minimum of 1 prevents zero or negative widths.
          width = GmsManager.MathBase.Max(width + left - x, 1);
          if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
          {
            IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = GmsManager.ChartSkalaSeiteFixedEnum.HoriLeftFixed;
          }
        }
        else if (CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.Right
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.BottomRight
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.TopRight)
        {
          // The left edge stays fixed and width is the mouse distance from it, for example mouse.X
          // 180 and left 100 give 80, and never less than 1.
          width = GmsManager.MathBase.Max(mouse.X - left, 1);
          if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
          {
            IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = GmsManager.ChartSkalaSeiteFixedEnum.HoriRightFixed;
          }
        }

        // This is a separate if, not an else, so corner handles run both a horizontal and a
        // vertical branch. For a selected scale, the vertical branch writes last, so corners end
        // with VertFixed.
        if (CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.Top
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.TopLeft
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.TopRight)
        {
          // Same rule as for the left edge: y follows the mouse but never goes below the bottom of
          // the bounds, and height keeps the bottom edge in place.
          y = GmsManager.MathBase.Min(bounds.Y + mouse.Y - APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB.Y, bounds.Y + bounds.Height);
          height = GmsManager.MathBase.Max(height + top - y, 1);
          if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
          {
            IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = GmsManager.ChartSkalaSeiteFixedEnum.VertFixed;
          }
        }
        else if (CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.Bottom
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.BottomLeft
            || CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.BottomRight)
        {
          height = GmsManager.MathBase.Max(mouse.Y - top, 1);
          if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected)
          {
            IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = GmsManager.ChartSkalaSeiteFixedEnum.VertFixed;
          }
        }

        // A selected headline always ends with no fixed side, overriding whatever the handle
        // branches set.
        if (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected)
        {
          IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM = GmsManager.ChartSkalaSeiteFixedEnum.none;
        }
      }
      catch (Exception ex)
      {
                AppShell.ErrorLog.bdq(ex, "Error GD1081", this, GmsManager.Severity.Normal);
      }
    }

    #endregion

  }
}
